/*
 * Holds one alliance help request as read-only values. The constructor copies every field once
 * from a PkgCS.GangInvite packet, and each property only returns its copied field, so showing a
 * changed request means building a new HelpDate.
 */
using Assets.Scripts.UI;
using Assets.Scripts.Common;
using System.Collections.Generic;
using UnityEngine;

#region 此数据不需要公用部分
//帮助数据
public class HelpDate
{
    private string mName;

    public string Name
    {
        get { return mName; }
    }
    private string mHeadIcon;

    public string HeadIcon
    {
        get { return mHeadIcon; }
    }
    private string mPlayerID;
    /// <summary>
    ///		发送邀请的玩家ID
    /// </summary>
    public string PlayerID
    {
        get { return mPlayerID; }
    }
    private int mVipLv;
    /// <summary>
    ///		vip等级
    /// </summary>
    public int VipLv
    {
        get { return mVipLv; }
    }
    private int mHelpType;
    /// <summary>
    /// 帮助类型:
    /// ITEM_FUNC_BUILDING_SPEEDUP  建筑升级加速
    /// ITEM_FUNC_CURETOWER_SPEEDUP  兵营训练加速
    /// ITEM_FUNC_FORGING_SPEEDUP  兵工厂加速
    /// ITEM_FUNC_ABSKILL_SPEEDUP  技能学院研究加速
    /// ITEM_FUNC_WORKSHOP_SPEEDUP  维修工厂维修时间加速
    /// </summary>
    public int HelpType
    {
        get { return mHelpType; }
    }
    private int mBuildInfoType;
    /// <summary>
    /// 加速的地块类型
    /// </summary>
    public int BuildInfoType
    {
        get { return mBuildInfoType; }
    }

    private int mBuildInfoPos;
    /// <summary>
    /// 加速的地块Id
    /// </summary>
    public int BuildInfoPos
    {
        get { return mBuildInfoPos; }
    }

    /// <summary>
    /// Filled from the packet's iSkillID field.
    /// </summary>
    private int mMilitaryCampIDAndSkillID;

    public int MilitaryCampIDAndSkillID
    {
        get { return mMilitaryCampIDAndSkillID; }
    }
    /// <summary>
    /// 被使用的帮助次数
    /// </summary>
    private int mUseNum;

    public int UseNum
    {
        get { return mUseNum; }
    }
    /// <summary>
    /// 一共接受的次数
    /// </summary>
    private int mCountNum;

    public int CountNum
    {
        get { return mCountNum; }
    }
    private int mBuildLv;

    public int BuildLv
    {
        get { return mBuildLv; }
    }

    private uint mBeginTime;

    public uint BeginTime
    {
        get { return mBeginTime; }
    }

    /// <summary>
    /// Copies one alliance help request from the server packet; byte and string fields become int
    /// and string.
    /// </summary>
    public HelpDate(PkgCS.GangInvite date)
    {
        // The ID, head icon and name arrive as UTF-8 byte arrays and are decoded with
        // StringUtility.UTF8BytesToString.
        this.mPlayerID = StringUtility.UTF8BytesToString(date.szPlayerID);
        this.mHelpType = date.bHelpType;
        // The land type and position come from the nested stBuildinfo record, not from top-level
        // packet fields.
        this.mBuildInfoType = date.stBuildinfo.bLandType;
        this.mBuildInfoPos = date.stBuildinfo.iLandPostion;
        // The use and total counts come from byte fields, so each stays within 0 to 255 after
        // widening to int.
        this.mUseNum = date.bUseHelpNum;
        this.mCountNum = date.bCountHelpNum;
        this.mMilitaryCampIDAndSkillID = date.iSkillID;
        this.mVipLv = date.bViplv;
        mHeadIcon = StringUtility.UTF8BytesToString(date.szHeadIcon);
        mName = StringUtility.UTF8BytesToString(date.szName);
        this.mBuildLv = date.bBuildlv;
        // The begin time is copied as the packet's uint, unconverted.
        this.mBeginTime = date.dwBeginTime;
    }
}
#endregion
