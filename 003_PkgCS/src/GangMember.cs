/*
 * Plain data for one guild member, with no methods. Only the guild id, logout time, title and the
 * contribution, fighting and prosperous counts get explicit zero starts. The other fields take
 * type defaults, so the name, OpenId and head icon strings stay null until set.
 */
using Assets.Scripts.Common;
using UnityEngine;
using PkgCS;

public class GangMember : UIItemData                                    //公会成员信息
{
    public uint PlayerId;                                               //玩家角色Id
    public string PlayerOpenId;                                         //玩家QQ/微信Id
    public uint PlayerGangId = 0;                                 //玩家公会Id
    public string PlayerName;                                           //玩家名
    public uint PlayerLevel;                                            //玩家等级
    /// <summary>
    /// The only signed numeric field of the class.
    /// </summary>
    public int LastLogoutTime = 0;                                      //上次离线时间
    public string PlayerHeadIcon;                                       //玩家头像
    public string PlayerHeadIconBox;                                    //玩家头像框
    public uint PlayerGangTitle = 0;                                    //玩家公会职位
    public uint PlayerDailyContribution = 0;                            //玩家每日贡献
    public uint PlayerWeeklyContribution = 0;                           //玩家周贡献
    public uint PlayerTotalContribution = 0;                            //玩家总贡献
    public uint PlayerFighting = 0;                                     //玩家战力
    public uint PlayerProsperous = 0;                                   //成员繁荣度
}
