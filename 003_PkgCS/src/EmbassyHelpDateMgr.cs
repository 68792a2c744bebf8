/*
 * Holds the alliance help requests shown in the help list and builds their display text.
 * ReflashDate replaces the whole list from a server EmbassyHelpDate packet with the logged-in
 * player's own entries first, then asks an open GangHelpForm to redraw and may place a tip on the
 * embassy building. The ownership checks compare each entry's PlayerID with SSNetwork's
 * LoginOpenID. The text methods map ITEM_FUNC_TYPE values to sentences, taking building, skill or
 * camp names from the config managers.
 */
using Assets.Scripts.UI;
using Assets.Scripts.Common;
using System.Collections.Generic;
using UnityEngine;


public class EmbassyHelpDateMgr : SingleObj<EmbassyHelpDateMgr>
{
    #region 主数据
    /// <summary>
    /// The list object is never replaced, only cleared and refilled, so anyone holding HelpDateList
    /// sees each update. GangHelpForm and EmbassyHelpNet read it.
    /// </summary>
    private List<HelpDate> mHelpDateList = new List<HelpDate>();

    public List<HelpDate> HelpDateList
    {
        get { return mHelpDateList; }
    }

    #endregion
    #region 操作

    public void ReflashDate(PkgCS.EmbassyHelpDate date)
    {
        // Two passes over the first iCnt packet entries order the list with the player's own
        // requests first and keep the packet order within each group. For example, packet entries
        // A (other), B (self), C (other) become B, A, C. Every entry matches exactly one pass, so
        // the count equals iCnt.
        mHelpDateList.Clear();
        for (int i = 0; i < date.iCnt; i++)
        {
            HelpDate newDate = new HelpDate(date.astDataList[i]);
            if (newDate.PlayerID == MonoSingleton<SSNetwork>.Instance().LoginOpenID)
                mHelpDateList.Add(newDate);
        }

        for (int i = 0; i < date.iCnt; i++)
        {
            HelpDate newDate = new HelpDate(date.astDataList[i]);
            if (newDate.PlayerID != MonoSingleton<SSNetwork>.Instance().LoginOpenID)
                mHelpDateList.Add(newDate);
        }
        // Redraws the help list only if GangHelpForm has registered an instance.
        if (GangHelpForm.GetInstance() != null)
        {
            GangHelpForm.GetInstance().ReFresh();
        }
        PopTips();
    }
    public void PopTips()
    {
        // Does nothing when there is no embassy building or no ally request to help. The tip is
        // placed at the embassy's position.
        BuildInfo EmbassyBuild = SingleObj<CityMgr>.Inst.GetBuildInfo(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_EMBASSY);
        if (EmbassyBuild != null)
        {
            if (IsCanUseAllHelp())
            {
                SingleObj<CityMgr>.Inst.CreateTips(EmbassyBuild.Pos);
            }
        }
    }
    /// <summary>
    /// Returns true at the first entry owned by another player. It returns false for an empty list
    /// or a list holding only the player's own requests.
    /// </summary>
    public bool IsCanUseAllHelp()
    {
        //检测是否可以帮助别人
        foreach (HelpDate date in mHelpDateList)
        {
            if (date.PlayerID != MonoSingleton<SSNetwork>.Instance().LoginOpenID)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Uses the same ownership test as IsCanUseAllHelp but counts the matches; for example, one own
    /// request plus two allies' requests gives 2.
    /// </summary>
    public int IsCanUseHelpNum()
    {
        //检测是否可以帮助别人
        int Num = 0;
        foreach (HelpDate date in mHelpDateList)
        {
            if (date.PlayerID != MonoSingleton<SSNetwork>.Instance().LoginOpenID)
                Num++;
        }
        return Num;
    }


    /// <summary>
    /// Maps a building state to the speed-up item type used for help. Building and upgrading share
    /// the building speed-up, and any state not listed yields ITEM_FUNC_INVALID.
    /// </summary>
    public PkgCS.ITEM_FUNC_TYPE GetHelpType(PkgCS.BUILDING_STATE_DEF State)
    {
        switch (State)
        {
            //建造
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_BUILDING:
                return PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_BUILDING_SPEEDUP;
            //治疗
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_CURING:
                return PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_CURETOWER_SPEEDUP;
            //经行
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_LVUP:
                return PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_BUILDING_SPEEDUP;
            //维修
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_REPAIR:
                return PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_WORKSHOP_SPEEDUP;
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_FORGING:
                return PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_FORGING_SPEEDUP;
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_STUDY:
                return PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_ABSKILL_SPEEDUP;
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_CAMPSITE_LVUP:
                return PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_NORMARL_SPEEDUP;
            default:
                return PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_INVALID;
        }
    }

    #endregion

    #region 界面文字

    public string GetHelpDecs(HelpDate date)
    {
        // The whole assembled sentence is the key passed to GetLangString, so the building case
        // looks up, for example, 帮助我建造5级 plus the building name for BuildLv 5.
        // MilitaryCampIDAndSkillID serves as a skill id for the skill case and as a camp id for
        // the camp case. Unknown types return null.
        switch ((PkgCS.ITEM_FUNC_TYPE)date.HelpType)
        {
            case PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_BUILDING_SPEEDUP:
                return ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("帮助我建造" + date.BuildLv +"级" +GetBuildTypeString((ushort)date.BuildInfoType));

            case PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_CURETOWER_SPEEDUP:
                return ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("帮助我训练士兵");

            case PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_FORGING_SPEEDUP:
                return ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("帮助我锻造装备");

            case PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_ABSKILL_SPEEDUP:
                return ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("帮助我研究" + SingleObj<CollegeMgr>.Inst.GetSkillConfigName((uint)date.MilitaryCampIDAndSkillID));

            case PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_WORKSHOP_SPEEDUP:
                return ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("帮助我修理装备");
            case PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_NORMARL_SPEEDUP:
                RESINFO.MilitaryCampConfig config = ResDataSingleton<MilitaryDataMgr>.Instance().GetMilitaryCampConfigId((ushort)date.MilitaryCampIDAndSkillID);
                // Falls back to the generic camp sentence when the camp id has no config.
                if (config != null)
                    return ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("帮助我" + StringUtility.UTF8BytesToString(config.szName) + "营地升级");
                else
                    return ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("帮助我营地升级");
            default:
                return null;
        }
    }
    /// <summary>
    /// Builds the notice shown when someone has helped this player: the helper's name decoded from
    /// szName, followed by the action text. The result is not localized here, because
    /// EmbassyHelpNet.GetHelped passes it through GetLangString. Unknown types return null.
    /// </summary>
    public string GetHelpedDecs(PkgCS.EmbassyHelped date)
    {
        string DecsName = StringUtility.UTF8BytesToString(date.szName);
        switch ((PkgCS.ITEM_FUNC_TYPE)date.bHelpType)
        {

            case PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_BUILDING_SPEEDUP:
                DecsName = DecsName + "帮助我建造" + date.bBuildLv + "级" + GetBuildTypeString(date.bBuildType);
                return DecsName;

            case PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_CURETOWER_SPEEDUP:
                return DecsName = DecsName + "帮助我训练士兵";

            case PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_FORGING_SPEEDUP:
                return DecsName = DecsName + "帮助我锻造装备";

            case PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_ABSKILL_SPEEDUP:
                return DecsName = DecsName + "帮助我研究" + SingleObj<CollegeMgr>.Inst.GetSkillConfigName((uint)date.iSkillID);

            case PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_WORKSHOP_SPEEDUP:
                return DecsName = DecsName + "帮助我修理装备";
            case PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_NORMARL_SPEEDUP:
                return DecsName = DecsName + "帮助我营地升级";
            default:
                return null;
        }
    }
    /// <summary>
    /// Returns null when the building type has no config; C# then concatenates the null as empty
    /// text, so the building sentences end without a name.
    /// </summary>
    public string GetBuildTypeString(ushort type)
    {
        RESINFO.BuildConfig config = SingleObj<CityMgr>.Inst.GetBuildConfig(type);
        if (config != null)
            return StringUtility.UTF8BytesToString(config.szName);
        return null;
    }


    #endregion

}
