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

public class GangApplicant : UIItemData                                 //公会申请者信息
{
    public string PlayerId;                                             //申请者QQ/微信Id
    public string PlayerName;                                           //申请者名字
    public uint PlayerLevel;                                            //申请者等级
    public uint PlayerFighting = 0;                                     //申请者战斗力
}

public class GangInformation : UIItemData                               
{
    public uint GangId;                                                 //公会Id
    public string GangName;                                             //公会名
    public string GangNotice;                                           //公会通告
    public uint PlayerLevelLimit;                                       //入会等级限制
    /// <summary>
    /// The constructor sets 0 here, which means free joining.
    /// </summary>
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
    /// Default values used for display before server data arrives. The member cap is 50, and the
    /// icon, level limit and leader level each start at 1.
    /// </summary>
    public GangInformation()
    {
        GangId = 0;
        GangName = "";
        GangNotice = "";
        PlayerLevelLimit = 1;
        ProvingType = 0;
        MemberCount = 0;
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

public class GangTechInfo : UIItemData                                  //公会科技信息
{
    public uint TechIndex;                                               //科技Id
    public string TechName = "";                                         //科技名称
    public string TechIcon = "";                                         //科技图标
    public uint TechLevel;                                               //科技等级
    public uint TechMainLevel;                                           //科技主等级
    public uint TechExp;                                                 //科技经验
    public uint TechUpgradeTime;                                         //科技升级时间
    /// <summary>
    /// Effect types and values are paired by index, with at most 3 effects.
    /// </summary>
    public uint[] TechEffectType = new uint[3];                          //科技效果种类
    public uint[] TechEffectValue = new uint[3];                         //科技效果数值
    public uint Status;                                                  //科技解锁状态
}

public class GangMallCommodityInfo : UIItemData                          //公会商会商品信息
{
    public uint ItemId = 0;                                               //公会商城商品Id
    public uint GroupNum = 0;                                             //该商品组已经兑换的数量
}

public class GangMemberRankExploit : UIItemData                          //公会排行
{
    public int Position;                                                //会长:0;副会长:1;精英:2;会员:3
    public string OpenId;                                               //Open Id
    public string NickName;                                             //昵称
    public string Potrait;                                              //头像
    public ushort Level;                                                //玩家等级
    public int Flower;                                                  //鲜花
    /// <summary>
    /// Which of the two quantities this holds depends on the ranking being shown: that day's total
    /// dungeon damage, or flowers received this week.
    /// </summary>
    public uint RankExploit;                                            //排行值（当天副本累积造成总伤害、本周内累计鲜花）
};
