/*
 * Holds the logged-in player's VIP state in static fields. This covers the VIP level, how many
 * times each privilege type has been used, reset usage for each elite stage, and the counters for
 * the endless tower, the gold-monkey PvP mode and the dragon mode. Server notifications reach
 * VipPrivilegeInfoNtf, which passes the level and data to Update; Update merges the data into the
 * dictionaries and then runs the registered refresh callbacks. The query and tip methods compare
 * per-level limits from VipDataManager with the stored used counts to work out remaining times,
 * purchase rows, localized tips and a VipCheckReturnType for the UI. OnLogout and LogoutClear
 * reset the state, and OnDaily5Reset zeroes the item-use counts of three privilege types.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using Object = UnityEngine.Object;
using VIP_PRIVILEGE_TYPE = PkgCS.VIP_PRIVILEGE_TYPE;

/// <summary>
/// Vip 信息;
/// </summary>
public class PlayerVipInfo
{
    /// <summary>
    /// Keyed by privilege type as an int. Update replaces entries one key at a time, so a type
    /// missing from a later update keeps its old entry unless clearOldPrivilege is passed.
    /// </summary>
    private static readonly KV<int, PkgCS.PrivilegeInfo> dictVipInfo = new KV<int, PkgCS.PrivilegeInfo>();  //本次登录已使用Vip次数;
    /// <summary>
    /// Keyed by elite stage ID. Entries are merged in the same way as dictVipInfo.
    /// </summary>
    private static readonly KV<uint, PkgCS.EliteLevInfo> dictEliteLevInfo = new KV<uint, PkgCS.EliteLevInfo>(); //本次登录已使用重置精英副本次数
    /// <summary>
    /// Returned by CurrentVipLv only while the special VIP in m_sprVip has not expired.
    /// </summary>
    private static int iVipLv = 0;
    private static PkgCS.SpeVipAttr m_sprVip = null;
    /// <summary>
    /// Set by GetBuyGoodsTips when it offers a priced purchase, and exposed through
    /// CurrentPrivilegeCfg and CurrentUseBuyTimes for the purchase that follows.
    /// </summary>
    private static RESINFO.PrivilegeCfg curUsePrivilegeCfg;
    private static int curUseBuyTimes = 0;
    /// <summary>
    /// Stays false until the first Update after a clear, so the first level received never counts
    /// as a level-up.
    /// </summary>
    private static bool IsHadInitVipLv = false;

    public delegate void VipLvUpdateDelegate(int vipLv);
    public static VipLvUpdateDelegate OnVipLvUpdate;
    public delegate void EliteLevelUpdateDelegate();
    public static EliteLevelUpdateDelegate onEliteLevelUpdate;

	public static int EndlessUsedTimes = 0;         //已经使用无尽之塔挑战次数;
	public static int EndlessLeftTimes = 0;         //剩余无尽之塔挑战次数;
    public delegate void EndlessTimesResetCallback();
    public static EndlessTimesResetCallback OnEndlessTimesResetRefreshDlg;

	public static int MonkeyPvPUsedBuyTimes = 0;    //已经使用金猴竞技购买次数;
	public static int MoneyPvPLeftTimes = 0;        //剩余金猴竞技购买次数;
    public delegate void MKPvPModeBuyTimesRefreshCallBack();
    public static MKPvPModeBuyTimesRefreshCallBack OnMKPvPModeBuyTimesRefreshDlg;

    /// <summary>
    /// Update resets both of these to zero whenever it receives data.
    /// </summary>
    public static int BossModeUsedBuyTimes = 0;    //已经使用巨龙模式购买次数;
    public static int BossModeLeftTimes = 0;        //剩余巨龙模式购买次数;
    public delegate void BossModeTimesResetCallback();
    public static BossModeTimesResetCallback OnBossModeTimesResetRefreshDlg;

    /// <summary>
    /// Once set, it stays true through later updates until LogoutClear resets it.
    /// </summary>
    public static bool IsLevelUp = false;   //重新登录进入游戏要提示VIP升级

    public static string VipDlgPrefab = "MenuVipTip";
    public static string VipDlgPrefabInGame = "MenuVipTipInGame";
    
    public static bool isUseVipHeroRelive = false;

    public static int VipLevelUpAwardNum = 0;   //VIP升级礼包物品数量
    public static PkgCS.AwardItem[] VipLevelUpAwardItem;   //VIP升级礼包物品

    /// <summary>
    /// 根据VIP等级刷新VIP数据等数据;
    /// </summary>
    /// <param name="vipLv">VIP等级;</param>
    /// <param name="data">是否需要清除老的VIP权限信息;</param>
    public static void Update(int vipLv, PkgCS.VIPData data, bool clearOldPrivilege = false)
    {
        // Clearing before merging stops entries from the previous data from surviving. LogoutClear
        // also sets IsHadInitVipLv to false, so this call will not set IsLevelUp.
        if(clearOldPrivilege)
        {
            dictVipInfo.Clear();
            dictEliteLevInfo.Clear();

            LogoutClear();
        }

        // CurrentVipLv is read before it is overwritten. For example, a stored level of 2 followed
        // by an update to 3 sets IsLevelUp.
        if(!IsLevelUp && IsHadInitVipLv)    //未初始化 CVipLevelUpAwardNtf
        {
            IsLevelUp = CurrentVipLv != vipLv;
        }            
        IsHadInitVipLv = true;

        // Negative levels are stored as 0. The setter only writes iVipLv, which the getter uses
        // only during an active special VIP.
        CurrentVipLv = vipLv < 0 ? 0 : vipLv;
        if (data != null)
        {
            // Only the first iUsedPrivilegeNum entries are read. If a type appears twice, the
            // later entry wins.
            for(int n = 0; n < data.iUsedPrivilegeNum; ++n)
            {
                dictVipInfo[data.astUsedPrivilege[n].iType] = data.astUsedPrivilege[n];
            }

            for (int n = 0; n < data.stEliteLevPrivilege.iUsedEliteLevNum; ++n)
            {
                dictEliteLevInfo[data.stEliteLevPrivilege.astEliteLevInfo[n].dwStageID] = data.stEliteLevPrivilege.astEliteLevInfo[n];
            }

			EndlessUsedTimes = (int)data.stEndlessInfo.dwFightNum;
			EndlessLeftTimes = (int)data.stEndlessInfo.dwLeftFightNum;
            if (null != OnEndlessTimesResetRefreshDlg)
            {
                OnEndlessTimesResetRefreshDlg();
            }

			// The used buy count comes from the BUYPVP entry just merged into dictVipInfo, while
			// the left count comes straight from the data.
			MonkeyPvPUsedBuyTimes = (dictVipInfo.ContainsKey((int)VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_BUYPVP) ? dictVipInfo[(int)VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_BUYPVP].iCount : 0);
			MoneyPvPLeftTimes = (int)data.stMonkeyPvpInfo.dwLeftMonkeyPvpNum;
            if (null != OnMKPvPModeBuyTimesRefreshDlg)
            {
                OnMKPvPModeBuyTimesRefreshDlg();
            }

            BossModeUsedBuyTimes = 0;
            BossModeLeftTimes = 0;
            if(null != OnBossModeTimesResetRefreshDlg)
            {
                OnBossModeTimesResetRefreshDlg();
            }
        }

        // The level and elite callbacks run even when data is null. The mode callbacks above run
        // only when data is present.
        if (null != OnVipLvUpdate)
        {
            OnVipLvUpdate(CurrentVipLv);
        }

        if (onEliteLevelUpdate != null)
        {
            onEliteLevelUpdate();
        }
    }

    #region GetVipPriUsedCountByType 返回已使用的次数
    public static int GetVipPriUsedTimesByType(VIP_PRIVILEGE_TYPE ePriType)
    {
        return GetVipPriUsedTimesByType((int)ePriType);
    }

    public static int GetVipPriUsedTimesByType(int priType)
    {
        if (dictVipInfo.ContainsKey(priType))
        {
            return dictVipInfo[priType].iCount;
        }

        return 0;
    }

    /// <summary>
    /// Stage uses paid for with items are not counted. For example, iCount 3 with dwUseItemCount 1
    /// gives 2.
    /// </summary>
    public static int GetVipLvPriUsedTimesById(uint iLvId)
    {
        if (dictEliteLevInfo.ContainsKey(iLvId))
        {
            return dictEliteLevInfo[iLvId].iCount - (int)dictEliteLevInfo[iLvId].dwUseItemCount;
        }

        return 0;
    }

    public static PkgCS.EliteLevInfo GetEliteLevInfo(uint iLvId)
    {
        if (dictEliteLevInfo.ContainsKey(iLvId))
        {
            return dictEliteLevInfo[iLvId];
        }

        return null;
    }
    #endregion

    #region GetValidVipPriCount 返回能使用的权利次数(配置次数-已使用的)
    public static int GetValidVipPriTimes(VIP_PRIVILEGE_TYPE ePriType)
    {
        return GetValidVipPriTimes((int)ePriType);
    }
    /// <summary>
    /// Remaining equals the configured maximum for the current level minus used times. Maximum 5
    /// with 2 used gives 3; a maximum of 0 or less, or 6 used against 5, gives 0.
    /// </summary>
    public static int GetValidVipPriTimes(int ePriType)
    {
		int maxTimes = ResDataSingleton<VipDataManager>.Instance().getVipPrivilegeTimes(CurrentVipLv, ePriType);
		if (maxTimes > 0)
		{
			int usedTimes = PlayerVipInfo.GetVipPriUsedTimesByType(ePriType);
			if (usedTimes <= maxTimes)
			{
				return maxTimes - usedTimes;
			}
		}

        return 0;
    }

    //获取最近一次VIP权限使用的道具的剩余数量
    public static uint GetVipBuyUsedConsumablesCountByType(VIP_PRIVILEGE_TYPE vType)
    {
        return GetVipBuyUsedConsumablesCountByType((int)vType);
    }

    /// <summary>
    /// Returns 0 when the type has no stored entry.
    /// </summary>
    public static uint GetVipBuyUsedConsumablesCountByType(int vType)
    {
        if(dictVipInfo != null && dictVipInfo.ContainsKey(vType) && dictVipInfo[vType] != null)
        {
            return dictVipInfo[vType].dwUseItemCount;
        }

        return 0;
    }

    public static uint GetVipBuyEliteNumUseCardCount(int LevelID)
    {
        if(dictEliteLevInfo != null && dictEliteLevInfo.ContainsKey((uint)LevelID))
        {
            return dictEliteLevInfo[(uint)LevelID].dwUseItemCount;
        }

        return 0;
    }

    static void ResetVipBuyUsedConsumablesCountByType(VIP_PRIVILEGE_TYPE vType)
    {
        ResetVipBuyUsedConsumablesCountByType((int)vType);
    }

    /// <summary>
    /// Changes only an entry that already exists; it never adds one.
    /// </summary>
    static void ResetVipBuyUsedConsumablesCountByType(int vType)
    {
        if (dictVipInfo != null && dictVipInfo.ContainsKey(vType) && dictVipInfo[vType] != null)
        {
            dictVipInfo[vType].dwUseItemCount = 0;
        }
    }

    /// <summary>
    /// Uses the RESETELITE limit for the current level but counts usage per stage through
    /// GetVipLvPriUsedTimesById, so each stage has its own allowance.
    /// </summary>
    public static int GetValidVipPriTimesForLevel(int iLvId)
    {
        int maxTimes = ResDataSingleton<VipDataManager>.Instance().getVipPrivilegeTimes(CurrentVipLv, VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_RESETELITE);
        if (maxTimes > 0)
        {
            int usedTimes = GetVipLvPriUsedTimesById((uint)iLvId);
            if (usedTimes <= maxTimes)
            {
                return maxTimes - usedTimes;
            }
        }

        return 0;
    }
    #endregion

    #region 返回Vip等级及各权限信息回调
    /// <summary>
    /// Failed results and other command IDs are ignored. Update is called without clearing, so the
    /// new data is merged over the old.
    /// </summary>
    public static void VipPrivilegeInfoNtf(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result == CSMsgResult.Success && msg != null)
        {
            if (msg.stHead.dwCmd == (uint)PkgCS.CSCMDID.CS_NTF_VIP_PRIVILEGE)
            {
                PkgCS.CSNtfVipPrivilege vipPrivilege = msg.stBody.stCSNtfVipPrivilege;
                Update(vipPrivilege.iVIPLevel, vipPrivilege.stVIPData);
            }
        }        
    }
    #endregion

    public static bool IsVip()
    {
        return CurrentVipLv > 0;
    }
    //是否可免vip激活(目前只有快速扫荡)
    public static bool IsVip0Valid(VIP_PRIVILEGE_TYPE eType)
    {
        // True when the privilege's minimum VIP level is 0, which lets GetResetEliteLevelTips skip
        // its VIP gate.
        return ResDataSingleton<VipDataManager>.Instance().getVipMinPrivilegeLvByType(eType) == 0;
    }


    #region 属性

    /// <summary>
    /// While sprVip exists and server time is before dwEndTime, this returns the stored iVipLv.
    /// Otherwise the level is derived from the player's VipExp through getVipLvByDiamond and the
    /// stored value is ignored.
    /// </summary>
    public static int CurrentVipLv
    {
        get 
        {
            if (sprVip != null && (int)HeartBeat.Instance.CurrentServerTime < sprVip.dwEndTime)
            {
                return iVipLv;
            }else
            {
                return ResDataSingleton<VipDataManager>.Instance().getVipLvByDiamond((int)Singleton<PlayerGameInfo>.Instance().VipExp);
            }
        }
        set { iVipLv = value; }
    }

    public static PkgCS.SpeVipAttr sprVip
    {
        get { return m_sprVip; }
        set { m_sprVip = value; }
    }

    public static RESINFO.PrivilegeCfg CurrentPrivilegeCfg
    {
        get { return curUsePrivilegeCfg; }
    }

    public static int CurrentUseBuyTimes
    {
        get { return curUseBuyTimes; }
    }
    #endregion

    #region Get BuyGoodsData

    /// <summary>
    /// Returns null when no uses remain. Otherwise it copies the config row for the next purchase:
    /// with 2 used, row 3 is read.
    /// </summary>
    public static PkgCS.VIPShopDiamondData GetBuyGoodsData(VIP_PRIVILEGE_TYPE eType)
    {
        PkgCS.VIPShopDiamondData buyGoodsData = new PkgCS.VIPShopDiamondData();
        int vipValidTimes = GetValidVipPriTimes(eType);
        int usedTimes = GetVipPriUsedTimesByType(eType);

        if (vipValidTimes <= 0)
            return null;
        else
        {
            var item = ResDataSingleton<VipDataManager>.Instance().getPrivilegeCfgRow((VIP_PRIVILEGE_TYPE)eType, (int)usedTimes + 1);
            buyGoodsData.iPrice = item.iPrice;
            buyGoodsData.iQuantity = item.iQuantity;
            buyGoodsData.iUseNum = item.nUsedNum;
            buyGoodsData.nType = (short)eType;
            return buyGoodsData;
        }
    }

    /// <summary>
    /// The config row is chosen by usedTimes + 1, while freeUsedTimes only raises the count shown
    /// in the tip. In the warning branch tips stays empty and purchaseType is left unchanged.
    /// </summary>
    public static string GetBuyGoodsTips(VIP_PRIVILEGE_TYPE eType, int freeUsedTimes, ref PurchaseType purchaseType)
    {
        string tips = "";

        // Any type other than BUYHEART is labelled with the "Golden" string.
        string ePriString = eType == VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_BUYHEART ? Localization.Get("Heart") : Localization.Get("Golden");
        int vipValidTimes = GetValidVipPriTimes(eType);
        int usedTimes = GetVipPriUsedTimesByType(eType);
        int curTimes = usedTimes + freeUsedTimes;

        var item = ResDataSingleton<VipDataManager>.Instance().getPrivilegeCfgRow((VIP_PRIVILEGE_TYPE)eType, (int)usedTimes+1);
        if (vipValidTimes > 0)
        {
            if (item != null && item.iPrice > 0)
            {
                tips = string.Format(Localization.Get("Vip_BuyGoods_Ok"), item.iPrice, item.iQuantity, curTimes, vipValidTimes, ePriString);
                purchaseType = PurchaseType.VipType;
                // Recorded so the purchase step can read the chosen row and its buy count later.
                curUsePrivilegeCfg = item;
                curUseBuyTimes = usedTimes + 1;
            }
            else
            {
                ssLogger.LogWarning(string.Format("购买该次{2}所需钻石检测异常：(花费:购买总数)/{0}:{1}", item == null ? 0 : item.iPrice, Singleton<PlayerGameInfo>.Instance().Diamond.Value, ePriString));
            }
        }
        else
        {
            // If a higher level that unlocks more uses exists within the maximum level, the tip
            // invites a level-up. Otherwise it reports that every use is gone.
            int nextOpenLv = ResDataSingleton<VipDataManager>.Instance().getVipNextPrivilegeLv(eType, CurrentVipLv);
            if (nextOpenLv > CurrentVipLv && nextOpenLv <= ResDataSingleton<VipDataManager>.Instance().getVipLevelMax)
            {
                tips = string.Format(Localization.Get("Vip_BuyGoods_LevelUpPri"), curTimes, ePriString);
            }
            else
            {
                tips = string.Format(Localization.Get("Vip_BuyGoods_UsedAll"), ePriString);
            }

            purchaseType = PurchaseType.ViewPrivilege;
        }
        return tips;
    }

    #endregion


    /// <summary>
    /// TENTIMES maps to 10 raids and THREETIMES to 3; any other type uses 0 with the
    /// "Vip_MoreTimes" label. Non-VIPs and players below the minimum level get the open-privilege
    /// tip and ViewPrivilege. A missing config row returns Invalid. A positive curRaidNum returns
    /// Normal with no tip; otherwise the result is Diamond with a cost tip.
    /// </summary>
    public static VipCheckReturnType GetTenTimesRaidTips(VIP_PRIVILEGE_TYPE eType, int curRaidNum, ref string outTips)
    {
        VipCheckReturnType retType = VipCheckReturnType.Invalid;
        outTips = "";
        int minLv = ResDataSingleton<VipDataManager>.Instance().getVipMinPrivilegeLvByType(eType);
        int raidsTimes = 0;
        string VipString = "";

        switch(eType)
        {
            case VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_TENTIMES:
                raidsTimes = 10;
                VipString = raidsTimes.ToString();
                break;
            case VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_THREETIMES:
                raidsTimes = 3;
                VipString = raidsTimes.ToString();
                break;
            default:
                raidsTimes = 0;
                VipString = Localization.Get("Vip_MoreTimes");
                break;
        };

        if (!IsVip())
        {
            outTips = string.Format(Localization.Get("Vip_TenRaids_OpenPri"), minLv, VipString);
            retType = VipCheckReturnType.ViewPrivilege;

            return retType;
        }
        else
        {
            RESINFO.PrivilegeCfg raidsPrivilegeCfg = ResDataSingleton<VipDataManager>.Instance().getPrivilegeCfgRow(eType, 1);
            if (CurrentVipLv >= minLv)
            {
                if (raidsPrivilegeCfg == null)
                {
                    outTips = string.Format("连续扫荡配置数据异常,错误码: {0}", raidsTimes);
                    return retType;
                }

                if (curRaidNum > 0)
                {
                    //can try again
                    if (curRaidNum < raidsPrivilegeCfg.iRaidNum)
                    {
                        retType = VipCheckReturnType.Normal;
                    }
                    else
                    {
                        retType = VipCheckReturnType.Normal;
                    }
                }
                else
                {
                    // The cost is the price raised to at least 1, times the raid count. A price of
                    // 0 for ten raids shows 10; for other types the raid count is 0, so the tip
                    // shows an empty string.
                    int minCost = raidsPrivilegeCfg.iPrice < 1 ? 1 : raidsPrivilegeCfg.iPrice;
                    minCost *= raidsTimes;
                    outTips = string.Format(Localization.Get("Vip_TenRaids_Ok"), (minCost == 0 ? "" : minCost.ToString()));
                    retType = VipCheckReturnType.Diamond;
                }
            }
            else
            {
                outTips = string.Format(Localization.Get("Vip_TenRaids_OpenPri"), minLv, VipString);
                retType = VipCheckReturnType.ViewPrivilege;
            }

            return retType;
        }
    }
    

    /// <summary>
    /// A missing config row returns Invalid before any other check, and any positive curRaidNum
    /// returns Normal. For zero raids, a VIP gets a Diamond tip at the single-raid price.
    /// </summary>
    public static VipCheckReturnType GetQuickRaidsTips(VIP_PRIVILEGE_TYPE eType, int curRaidNum, ref string outTips)
    {
        VipCheckReturnType retType = VipCheckReturnType.Invalid;
        outTips = "";
        int minLv = ResDataSingleton<VipDataManager>.Instance().getVipMinPrivilegeLvByType(eType);
        RESINFO.PrivilegeCfg raidsPrivilegeCfg = ResDataSingleton<VipDataManager>.Instance().getPrivilegeCfgRow(eType, 1);
        if (raidsPrivilegeCfg == null)
        {
            outTips = string.Format("快速扫荡配置数据异常,错误码: {0}", 1);
            return retType;
        }

        if (curRaidNum < 1)
        {
            {
                if (IsVip())
                {
                    outTips = string.Format(Localization.Get("Vip_TenRaids_Ok"), raidsPrivilegeCfg.iPrice);
                    retType = VipCheckReturnType.Diamond;
                }
                else
                {
                    //vip0是否有多余的免费快扫次数
                    if (Singleton<GlobalConfig>.Instance().ResData.dwVIP0BuyRaidsLimitMax != 0 && Singleton<PlayerGameInfo>.Instance().Raids.RaidsByDiamondInfo.dwUseCount < Singleton<GlobalConfig>.Instance().ResData.dwVIP0BuyRaidsLimitMax)
                    {
                        outTips = "";
                        retType = VipCheckReturnType.Vip0Diamand;
                    }
                    else
                    {
                        outTips = string.Format(Localization.Get("Vip_Raids_OpenPri"), minLv);
                        retType = VipCheckReturnType.ViewPrivilege;
                    }
                }
            }
        }
        else
        {
            //can try again
            retType = VipCheckReturnType.Normal;
        }

        return retType;
    }

    #region ResetElite    

    /// <summary>
    /// When isFromPlusBtn is set, "_PlusBtn" is appended to every localization key. Players below
    /// the minimum level are sent to the privilege view unless the privilege's minimum level is 0.
    /// </summary>
    public static VipCheckReturnType GetResetEliteLevelTips(VIP_PRIVILEGE_TYPE eType, int LevelId, ref string outTips, bool isFromPlusBtn)
    {
        VipCheckReturnType retType = VipCheckReturnType.Invalid;
        outTips = "";
        int minLv = ResDataSingleton<VipDataManager>.Instance().getVipMinPrivilegeLvByType(eType);
        string isFromPlusString = isFromPlusBtn ? "_PlusBtn" : "";

        int vipValidTimes = GetValidVipPriTimesForLevel(LevelId);
        int usedTimes = GetVipLvPriUsedTimesById((uint)LevelId);

        if ((!IsVip() || CurrentVipLv < minLv) && !IsVip0Valid(eType))
        {
            retType = VipCheckReturnType.ViewPrivilege;
            outTips = string.Format(Localization.Get(string.Format("Vip_ResetElite_OpenPri{0}", isFromPlusString)), minLv);
            return retType;
        }

        var item = ResDataSingleton<VipDataManager>.Instance().getPrivilegeCfgRow((VIP_PRIVILEGE_TYPE)eType, (int)usedTimes + 1);
        if (vipValidTimes > 0)
        {
            if (item != null && item.iPrice > 0)
            {
                // The tip shows usedTimes as it is, while the price comes from row usedTimes + 1.
                outTips = string.Format(Localization.Get(string.Format("Vip_ResetElite_Ok{0}", isFromPlusString)), item.iPrice, usedTimes, vipValidTimes);
                retType = VipCheckReturnType.Normal;
            }
            else
            {
                // A missing row or a zero price leaves the result as Invalid with an error text.
                outTips = string.Format("重置精英关配置数据异常,错误码: {0}", (usedTimes + 1));
            }
        }
        else
        {
            int nextOpenLv = ResDataSingleton<VipDataManager>.Instance().getVipNextPrivilegeLv(eType, CurrentVipLv);
            if (nextOpenLv > CurrentVipLv && nextOpenLv <= ResDataSingleton<VipDataManager>.Instance().getVipLevelMax)
            {
                outTips = string.Format(Localization.Get(string.Format("Vip_ResetElite_LevelUpPri{0}", isFromPlusString)), nextOpenLv);
            }
            else
            {
                outTips = string.Format(Localization.Get(string.Format("Vip_ResetElite_UsedAll{0}", isFromPlusString)));
            }

            retType = VipCheckReturnType.ViewPrivilege;
        }

        return retType;
    }
    #endregion

    /// <summary>
    /// Resets the scalar state and the level-up award. It leaves the two dictionaries, sprVip and
    /// the dragon-mode counters untouched; OnLogout clears the dictionaries before calling it.
    /// </summary>
    public static void LogoutClear()
    {
        curUseBuyTimes = 0;
        curUsePrivilegeCfg = null;
        CurrentVipLv = 0;

        EndlessUsedTimes = 0;
        EndlessLeftTimes = 0;
        MonkeyPvPUsedBuyTimes = 0;
        MoneyPvPLeftTimes = 0;
        IsLevelUp = false;
        IsHadInitVipLv = false;
        isUseVipHeroRelive = false;
        ResetVipLevelUpAward();
    }

    static void dlgClose(object[] para)
    {
    }

    //退出登录调用
    public static void OnLogout()
    {
        dictVipInfo.Clear();
        dictEliteLevInfo.Clear();

        LogoutClear();
    }

    /// <summary>
    /// Only dwUseItemCount of entries already in dictVipInfo is zeroed; iCount is kept. The
    /// RESETELITE reset does not touch the per-stage entries in dictEliteLevInfo.
    /// </summary>
    public static void OnDaily5Reset()
    {
        //单独处理某些vip数据重置问题-> CS_DAILY5RESET_NTF
        ResetVipBuyUsedConsumablesCountByType(VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_RESETELITE);
        ResetVipBuyUsedConsumablesCountByType(VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_ENDLESS);
        ResetVipBuyUsedConsumablesCountByType(VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_BUYPVP);
    }

    /// <summary>
    /// The award stays stored until ResetVipLevelUpAward or LogoutClear clears it.
    /// </summary>
    public static void OnVipLevelUpAward(PkgCS.CVipLevelUpAwardNtf ntf)
    {
        ssLogger.Log("OnVipLevelUpAward, level: {0}", ntf.dwVipLevel);
        VipLevelUpAwardNum = ntf.bAwardNumber;
        VipLevelUpAwardItem = ntf.astAward;
    }
    public static void ResetVipLevelUpAward()
    {
        VipLevelUpAwardNum = 0;
        VipLevelUpAwardItem = null;
    }
}
