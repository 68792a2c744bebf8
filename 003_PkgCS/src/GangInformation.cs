/*
 * Summary data for one guild. The constructor sets explicit defaults instead of leaving type
 * defaults: empty strings rather than null, a level limit of 1, icon 1, a member cap of 50 and a
 * leader level of 1. Status, ProvingType, MemberCount, ChangeShortNameCount and Flag start at 0.
 */
using Assets.Scripts.Common;
using UnityEngine;
using PkgCS;

public class GangInformation : UIItemData                               
{
    public uint GangId;                                                 //公会Id
    public string GangName;                                             //公会名
    public string GangNotice;                                           //公会通告
    public uint PlayerLevelLimit;                                       //入会等级限制
    public uint ProvingType;                                            //入会条件，0是自由加入；1是限制等级；2是需要认证
    public uint MemberCount;                                            //公会成员数量
    public uint MaxMemberCount;                                         //公会成员数量上限
    public string GangShortName;                                        //公会简称
    public uint GangIcon;                                               //公会徽章
    public byte Status;                                                 //公会状态
    public string GangLeaderName;                                       //公会会长昵称
    public string GangLeaderOpenId;                                     //公会会长QQ/微信Id
    public int GangLeaderLevel;                                         //公会会长等级
    public uint ChangeShortNameCount;                                   //公会简称更改次数
    public uint GangFighting;                                           //公会战力
    public int Flag;
    /// <summary>
    /// Every string field starts as "", so a fresh instance holds no null strings. GangFighting is
    /// the only field not set here and keeps the uint default of 0.
    /// </summary>
    public GangInformation()
    {
        GangId = 0;
        GangName = "";
        GangNotice = "";
        PlayerLevelLimit = 1;
        ProvingType = 0;
        MemberCount = 0;
        // The cap of 50 holds only until real guild data overwrites it.
        MaxMemberCount = 50;
        GangShortName = "";
        GangIcon = 1;
        Status = 0;
        GangLeaderName = "";
        GangLeaderOpenId = "";
        GangLeaderLevel = 1;
        ChangeShortNameCount = 0;
        Flag = 0;
    }
}
