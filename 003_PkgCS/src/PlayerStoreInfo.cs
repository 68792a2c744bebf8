/*
 * Keeps a static, client-side cache of the player's markets as the server sends them, along with
 * when each market was received and the player's store currency amounts, and turns that cache into
 * UI text and flags. Market data comes in three ways: the full-list response (ReqStoreAllInfo then
 * UpdateStoreInfo), single-market responses, and push notifications through CommonUpdate. All
 * three end in DoStoreDataUpdate, which stores the market and stamps the current server time. The
 * open-store id, set before that store's data is requested, chooses which cached market most
 * getters read. Refresh timers and timed-store countdowns compare that stamp with second counts
 * sent by the server. Lazily rebuilt equipment lists, an ItemKey-keyed tip table and a red-point
 * id list feed UI hints.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Framework.ResDataModule;
using GameRes.Common;
using PkgCS;
using Assets.Scripts.Common;
using UnityEngine;

public class PlayerStoreInfo
{
    /// <summary>
    /// Cached markets keyed by dwMarketID. A key being present is what IsStoreUnLock treats as
    /// unlocked, and every getter that reads the open store looks it up here.
    /// </summary>
    private static KV<uint, CSMarketOneInfo> m_dictUnLockStore = new KV<uint, CSMarketOneInfo>();
    /// <summary>
    /// Id of the store the UI is showing; 0 means none. It must be set before SendReqOneStoreInfo,
    /// because that request reads it.
    /// </summary>
    private static uint m_CurrentOpenStoreId = 0;
    /// <summary>
    /// Id from the latest activation notice for stores 1 to 3, or 0 when there is none. It stays
    /// set until ClearNewActiveStoreState or ClearStoreInfo resets it.
    /// </summary>
    private static uint m_ActiveStoreId = 0;
    
    /// <summary>
    /// Value of HeartBeat.Instance.CurrentServerTime when each market was last stored. Refresh and
    /// countdown timers measure elapsed seconds from this stamp.
    /// </summary>
    private static KV<uint, double> m_dictUnLockStoreRefreshTime = new KV<uint, double>();
    /// <summary>
    /// Set to true by GetStoreTimeCountDownTips once a timed store's countdown reaches zero. Only
    /// ClearStoreInfo sets it back to false here.
    /// </summary>
    public static bool StoreCountDownEndTag = false;
    /// <summary>
    /// Store currency amount per attribute type, filled by UpdateStoreCurrencyData. A type that has
    /// never been set reads as 0.
    /// </summary>
    private static KV<ATTRDATATYPE, int> m_dictCurrencyData = new KV<ATTRDATATYPE, int>();

    public delegate void CurrencyRefreshCallBack();
    /// <summary>
    /// Invoked after every UpdateStoreCurrencyData call, so subscribers can redraw currency
    /// displays.
    /// </summary>
    public static CurrencyRefreshCallBack OnCurrencyRefreshDlg;

    public delegate void StoreRedPointTipsCall();
    public static StoreRedPointTipsCall OnUpdateRedPointTipsDlg;

    #region  交换服务器数据处理

    /// <summary>
    /// 服务器推送通知store数据
    /// </summary>
    /// <param name="eType"></param>
    /// <param name="storeInfo"></param>
    public static void NotifyUpdate(MARKET_NOTIFY_TYPE eType, CSMarketOneInfo storeInfo)
    {
        // The market is cached first, whatever the notice type, so an activation notice only
        // records the id of a market that is already stored.
        CommonUpdate(storeInfo);

        // Only activation notices for ids 1 to 3 set the new-active id. StoreActiveTipsCheck then
        // reports true until the id is cleared.
        if ((eType == MARKET_NOTIFY_TYPE.MARKET_NOTIFY_ACTIVE) && (storeInfo.dwMarketID <= 3))
        {
            m_ActiveStoreId = storeInfo.dwMarketID;
        }
    }
    /// <summary>
    /// Null input is ignored. Otherwise the item array is cut down to dwMarketItemCount entries
    /// before caching, so readers of astMarketItemInfoList see only the entries the server counts.
    /// </summary>
    public static void CommonUpdate(CSMarketOneInfo storeInfo)
    {
        if (storeInfo != null)
        {
            // For example, a count of 4 with a 10-slot array gives a 4-slot array. The incoming
            // array must hold at least dwMarketItemCount entries, or the copy throws.
            CSMarketItemInfo[] marketList = new CSMarketItemInfo[storeInfo.dwMarketItemCount];
            for (int k = 0; k < storeInfo.dwMarketItemCount; k++)
            {
                marketList[k] = storeInfo.astMarketItemInfoList[k];
            }

            CSMarketOneInfo t_Store = storeInfo;
            // t_Store is the same object as storeInfo, because the type is compared with null
            // above. The caller's object gets the trimmed array, and that object is what gets
            // cached, not a copy.
            t_Store.astMarketItemInfoList = marketList;

            DoStoreDataUpdate(t_Store);
        }
    }

    /// <summary>
    /// 商店的更新数据
    /// </summary>
    /// <param name="storeInfo"></param>
    private static void DoStoreDataUpdate(CSMarketOneInfo storeInfo)
    {
        //刷新玩家商店数据
        if (m_dictUnLockStore.ContainsKey(storeInfo.dwMarketID))
        {
            // Insert or overwrite, so a repeated id keeps only the newest market data.
            m_dictUnLockStore[storeInfo.dwMarketID] = storeInfo;
        }
        else
        {
            m_dictUnLockStore.Add(storeInfo.dwMarketID, storeInfo);
        }
        //刷新玩家商店刷新时间
        if (m_dictUnLockStoreRefreshTime.ContainsKey(storeInfo.dwMarketID))
        {
            // Stamped together with the market entry above, so every cached market id also has a
            // time entry. GetStoreTimeCountDownIsExpire and GetStoreTimeCountDownTips rely on this
            // when they index the time dictionary directly.
            m_dictUnLockStoreRefreshTime[storeInfo.dwMarketID] = HeartBeat.Instance.CurrentServerTime;
        }
        else
        {
            m_dictUnLockStoreRefreshTime.Add(storeInfo.dwMarketID, HeartBeat.Instance.CurrentServerTime);
        }
    }

    /// <summary>
    /// 请求init游戏时,服务器下发的mall信息
    /// </summary>
    /// <param name="unLockNum"></param>
    /// <param name="info"></param>
    public static void UpdateStoreInfo(uint unLockNum, CSMarketOneInfo[] info)
    {
        // The market cache is emptied (or recreated if null) so the full list replaces it. Time
        // stamps are not cleared, but any market added again is re-stamped by DoStoreDataUpdate.
        if (m_dictUnLockStore != null)
        {
            m_dictUnLockStore.Clear();
        }
        else
        {
            m_dictUnLockStore = new KV<uint, CSMarketOneInfo>();
        }
        // Processes the first unLockNum entries, so info must hold at least that many. A count of
        // 0 leaves the cache empty, and every store then reads as locked.
        for (int i = 0; unLockNum > i; ++i)
        {
            // Same trimming as in CommonUpdate, applied to each market in the full list.
            CSMarketItemInfo[] marketList = new CSMarketItemInfo[info[i].dwMarketItemCount];
            for (int k = 0; k < info[i].dwMarketItemCount; k++)
            {
                marketList[k] = info[i].astMarketItemInfoList[k];
            }

            CSMarketOneInfo t_Store = info[i];
            t_Store.astMarketItemInfoList = marketList;
            DoStoreDataUpdate(t_Store);
        }
    }

    #endregion



    /// <summary>
    /// 检查当前商店是否激活
    /// </summary>
    /// <param name="eType"></param>
    /// <returns></returns>
    public static bool IsStoreActive(StoreType eType)
    {
        uint dwType = (uint)eType;
        // Active needs both a cached entry and a nonzero bActiveState. A store that is not cached
        // reads as inactive.
        if (m_dictUnLockStore.ContainsKey(dwType))
        {
            return (m_dictUnLockStore[dwType].bActiveState != 0);
        }
        else
        {
            return false;
        }
    }

    private static bool ActivePatternCheck(uint pid,StoreType eType)
    {
        bool b_Check = false;
        RESINFO.StoreActivePattern activeCondition = ResDataSingleton<StoreDataManager>.Instance().GetStoreActivePattern(pid);
        if (activeCondition != null)
        {
            switch (activeCondition.nPatternType)
            {
                case 1:		//VIP等级
                    if (PlayerVipInfo.CurrentVipLv >= activeCondition.nPatternValue)
                    {
                        b_Check = true;
                    }
                    break;
                case 2:		//积分
                    if (GetStoreActiveIntegration((uint)eType) >= activeCondition.nPatternValue)
                    {
                        b_Check = true;
                    }
                    break;
            }
        }

        return b_Check;
    }

    /// <summary>
    /// 检查当前商店是否解锁
    /// </summary>
    /// <param name="eType"></param>
    /// <returns></returns>
    public static bool IsStoreUnLock(StoreType eType)
    {
        uint dwType = (uint)eType;
        // Unlocked only means the server has sent this market. Its active state is not checked.
        return m_dictUnLockStore.ContainsKey(dwType);
    }

    /// <summary>
    /// 检查商店是否还在开启时间内
    /// </summary>
    /// <param name="storeId"></param>
    /// <returns></returns>
    public static bool IsStoreRemainTimeValid(uint storeId)
    {
        return true;
    }

    /// <summary>
    /// 当前打开的商店道具信息列表
    /// </summary>
    /// <returns></returns>
    public static CSMarketItemInfo[] GetCurrentOpenStoreProps()
    {
        // Returns the cached array itself, or null when the open id has no cached market. This
        // includes id 0 when no store is open.
        if (m_dictUnLockStore.ContainsKey(m_CurrentOpenStoreId))
        {
            return m_dictUnLockStore[m_CurrentOpenStoreId].astMarketItemInfoList;
        }
        else
        {
            return null;
        }
    }

    public static CSMarketOneInfo GetCurrentOpenStoreInfo()
    {
        // Returns the cached object itself, so any change a caller makes to it also changes the
        // cache that the timers read.
        if (m_dictUnLockStore.ContainsKey(m_CurrentOpenStoreId))
        {
            return m_dictUnLockStore[m_CurrentOpenStoreId];
        }
        else
        {
            return null;
        }
    }

    private static bool IsActiveForIntegration(uint storeId)
    {
        if (m_dictUnLockStore.ContainsKey(storeId))
        {
            CSMarketOneInfo pInfo = m_dictUnLockStore[storeId];
            RESINFO.StoreActivePattern activeCondition = ResDataSingleton<StoreDataManager>.Instance().GetStoreActivePattern(pInfo.dwActiveUseRuleID);
            if (activeCondition != null && activeCondition.nPatternType == 2
                && pInfo.bActiveState != 0)
            {
                return true;
            }
        }

        return false;
    }

    private static uint GetStoreActiveIntegration(uint storeId)
    {
        if (m_dictUnLockStore != null && m_dictUnLockStore.ContainsKey(storeId))
        {
            CSMarketOneInfo pInfo = m_dictUnLockStore[storeId];
            RESINFO.StoreActivePattern activeCondition = ResDataSingleton<StoreDataManager>.Instance().GetStoreActivePattern(pInfo.dwActiveUseRuleID);
            if (activeCondition != null && activeCondition.nPatternType == 2
                && pInfo.bActiveState != 0)
            {
                return pInfo.dwActRuleData_StageScore;
            }
        }

        return 0;
    }

    public static void SetOpenStoreId(uint storeId)
    {
        // Any id is accepted. Getters that find no cached market for it return null, 0 or an empty
        // string.
        m_CurrentOpenStoreId = storeId;
    }

    public static uint GetOpenStoreId()
    {
        return m_CurrentOpenStoreId;
    }

    /// <summary>
    /// 清理商店数据
    /// </summary>
    public static void ClearStoreInfo()
    {
        // Resets the market cache, time stamps, currency amounts, open and active ids, and the
        // countdown flag.
        m_dictUnLockStore.Clear();
        m_dictUnLockStoreRefreshTime.Clear();
        m_dictCurrencyData.Clear();
        m_ActiveStoreId = 0;
        m_CurrentOpenStoreId = 0;
        StoreCountDownEndTag = false;

        m_EquipChipList.Clear();
        m_EquipList.Clear();
        // Set to true so the next equipment-list getter runs the rebuild step again.
        IsNeedUpdateEquipChipListState = true;

        m_HeroEquipList.Clear();
        m_HeroEquipChipList.Clear();
        m_StoreEquipTips.Clear();
    }



    #region 进入Store


    /// <summary>
    /// 请求进入Store
    /// </summary>
    /// <param name="eType"></param>
    public static void OnButtonEnterStore(StoreType eType)
    {
        // The click sound plays even when the gate below then stops the store from opening.
        MonoSingleton<SoundManager>.Instance().PlayUISound("UI_click", false);

        // Stores 1 to 3 always go ahead. Higher ids need StoreIsAllowOpen, which reads the global
        // bStoreOpenState flag.
        if ((int)eType > 3)
        {
            if (!StoreIsAllowOpen())
            {
                return;
            }
        }

        //先损在这里打开store,之后在window_store里做刷新跳转
        SetOpenStoreId((uint)eType);
        // Must follow SetOpenStoreId, because the request body takes m_CurrentOpenStoreId. The
        // reply is cached through CallbackReqInfo.
        SendReqOneStoreInfo();
    }

    private static void SendReqOneStoreInfo()
    {
        // Builds a single-market info request addressed to the currently open store id.
        CSPKG pkg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_MARKET_GETONEINFO_REQ);
        CSMarketGetOneInfoReq pkgBody = pkg.stBody.stCSMarketGetOneInfoReq;
        pkgBody.dwMarketID = m_CurrentOpenStoreId;
        // Sends asynchronously. CallbackReqInfo runs when the reply arrives, and by then the open
        // id may already have changed.
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref pkg, CallbackReqInfo, false);
    }
    private static void CallbackReqInfo(CSMsgResult result, CSPKG msg)
    {
        // A failed send or a missing packet goes to the network's default error handler.
        if (result == CSMsgResult.Success && msg != null)
        {
            CSMarketGetOneInfoRes rsp = msg.stBody.stCSMarketGetOneInfoRes;

            // A server-side error result is only logged, and the cache keeps its old data for this
            // market.
            if (rsp != null && rsp.iResult == (int)CS_RESULT.RES_SUCCESS)
            {

                // A successful reply goes through the same trimming and caching path as push
                // notifications.
                CommonUpdate(rsp.stMarketOneInfo);
            }
            else
            {
                ssLogger.Log("req store one info fail!");
            }
        }
        else
        {
            MonoSingleton<SSNetwork>.Instance().DefaultErrorHandler(true);
        }
    }

    public static string GetPropsName(RESINFO.AwardItem award)
    {
        string propsName = "";
        // Gold, card and chip item types all get the localized text for the "Mission_Title_Gold"
        // key. Every other type returns an empty string.
        switch ((ITEM_TYPE)award.bType)
        {
            case ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
            case ITEM_TYPE.ITEM_TYPE_CARD_TOWER:
            case ITEM_TYPE.ITEM_TYPE_CARD_HERO:
            case ITEM_TYPE.ITEM_TYPE_CHIP_HERO:
            case ITEM_TYPE.ITEM_TYPE_CHIP_TOWER:
                propsName = Localization.Get("Mission_Title_Gold");
                break;
            case ITEM_TYPE.ITEM_TYPE_GEM:
                break;
            case ITEM_TYPE.ITEM_TYPE_DIAMOND:
                break;
            case ITEM_TYPE.ITEM_TYPE_ITEM:
                break;
            case ITEM_TYPE.ITEM_TYPE_EXP:
                break;
            case ITEM_TYPE.ITEM_TYPE_SCORE:
                break;

        }
        return propsName;
    }

    #endregion

    public static uint GetNewActiveStore()
    {
        // 0 means no activation notice is pending.
        return m_ActiveStoreId;
    }

    public static void ClearNewActiveStoreState()
    {
        m_ActiveStoreId = 0;
    }

    /// <summary>
    /// 检查store红点应该提示的时间
    /// </summary>
    /// <returns></returns>
    public static bool StoreActiveTipsCheck()
    {
        // True while an activation notice is pending, whichever of stores 1 to 3 it was for.
        if (PlayerStoreInfo.GetNewActiveStore() != 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 检查当前商店是否已经可以刷新了
    /// </summary>
    /// <returns></returns>
    public static bool StoreRefreshTimeIsExpire()
    {
        bool b_Expire = false;
        // Needs an open store (id above 0) that is cached. Without one, the store reads as not
        // expired.
        if (m_CurrentOpenStoreId > 0
            && m_dictUnLockStore.ContainsKey(m_CurrentOpenStoreId))
        {
            CSMarketOneInfo cInfo = m_dictUnLockStore[m_CurrentOpenStoreId];
            if (cInfo != null
                && cInfo.iToNextAutoRefreshtime != -1)
            {
                double dValue = 0;
                if (m_dictUnLockStoreRefreshTime.TryGetValue(m_CurrentOpenStoreId, out dValue))
                {
                    // For example, stamped at 1000 with an interval of 3600: at server time 4601
                    // the elapsed 3601 is greater than 3600, so this returns true. At exactly 4600
                    // it returns false.
                    if (HeartBeat.Instance.CurrentServerTime - dValue > cInfo.iToNextAutoRefreshtime)
                    {
                        b_Expire = true;
                    }
                }
            }
        }
        return b_Expire;
    }

    /// <summary>
    /// opstore,获取自动刷新计时器
    /// </summary>
    /// <returns></returns>
    public static string GetStoreRemainTimeTips(uint storeId)
    {
        string strTips = string.Empty;
        // Returns an empty string when the store has no refresh interval, or when the stamp is
        // missing.
        if (m_CurrentOpenStoreId > 0
            && m_dictUnLockStore.ContainsKey(storeId))
        {
            // Timed stores (iToActiveEndtime not -1) get no refresh text here. Their countdown
            // text comes from GetStoreTimeCountDownTips.
            if (m_dictUnLockStore[m_CurrentOpenStoreId].iToActiveEndtime != -1)
            {
                //限时商店的计时器在下面
            }
            else if (m_dictUnLockStore[m_CurrentOpenStoreId].iToNextAutoRefreshtime != -1)
            {
                double dValue = 0;
                if (m_dictUnLockStoreRefreshTime.TryGetValue(m_CurrentOpenStoreId, out dValue))
                {
                    // The next refresh time is LocalOrgTime plus the stamp, plus the interval,
                    // plus 30 more seconds, all added as seconds. For example, stamp 1000 and
                    // interval 3600 give LocalOrgTime + 4630 s.
                    DateTime nextRefreshTime = HeartBeat.LocalOrgTime;
                    nextRefreshTime = nextRefreshTime.AddSeconds(dValue 
                        + m_dictUnLockStore[m_CurrentOpenStoreId].iToNextAutoRefreshtime + 30);
                    string timeName = "";
                    // Only the day-of-month values are compared, and the key chosen picks the
                    // "today" or "next day" wording.
                    if (HeartBeat.Instance.CurrentServerDateTime.Day == nextRefreshTime.Day)
                    {
                        timeName = "Store_Today";
                    }
                    else
                    {
                        timeName = "Store_NextDay";
                    }
                    // Format arguments are the localized day word and the hour of the next
                    // refresh. Minutes are not passed.
                    strTips = string.Format(Localization.Get("Store_NextTimes_Refresh"), 
                        Localization.Get(timeName),nextRefreshTime.Hour);
                }
            }
        }
        return strTips;
    }

    public static bool GetStoreTimeCountDownIsExpire(uint storeId)
    {
        // Id 0, a store that is not cached, or a store without a countdown (-1) all read as not
        // expired.
        if (storeId > 0 && m_dictUnLockStore.ContainsKey(storeId))
        {
            if (m_dictUnLockStore[storeId].iToActiveEndtime != -1)
            {
                double dRefreshstamp = m_dictUnLockStoreRefreshTime[storeId];
                int curTime = (int)(HeartBeat.Instance.CurrentServerTime - dRefreshstamp);
                // For example, end time 600 with 600 seconds elapsed leaves 0, which is below 1,
                // so the countdown reads as expired.
                int timeremain = m_dictUnLockStore[storeId].iToActiveEndtime - curTime;
                return timeremain < 1;
            }
        }
        return false;
    }

    public static string GetStoreTimeCountDownTips()
    {
        string strTips = string.Empty;
        
        // Produces text only for a cached open store that has a countdown. Otherwise it returns an
        // empty string.
        if (m_CurrentOpenStoreId > 0 
            && m_dictUnLockStore.ContainsKey(m_CurrentOpenStoreId))
        {
            if (m_dictUnLockStore[m_CurrentOpenStoreId].iToActiveEndtime != -1)
            {
                double dRefreshstamp = m_dictUnLockStoreRefreshTime[m_CurrentOpenStoreId];
                int curTime = (int)(HeartBeat.Instance.CurrentServerTime - dRefreshstamp);
                int timeremain = m_dictUnLockStore[m_CurrentOpenStoreId].iToActiveEndtime - curTime;
                if (timeremain > 0)
                {
                    // For example, 3725 s left gives hour 1, minute 2, seconds 5. That splits into
                    // digits 0 and 5, so the seconds can be shown as two digits.
                    int hour = timeremain / 3600;
                    int minute = timeremain % 3600 / 60;
                    int seconds = timeremain % 60;
                    int sLeft = seconds /10;
                    int sRight = seconds % 10;
                    strTips = string.Format(Localization.Get("Store_NextTimes_Remain"), hour, minute, sLeft,sRight);
                }
                else
                {
                    // After expiry the cached market is marked inactive, its stage score is set to
                    // 0 and its countdown is turned off. Later calls then return an empty string,
                    // IsStoreActive returns false, and the flag tells callers the countdown ended.
                    m_dictUnLockStore[m_CurrentOpenStoreId].bActiveState = 0;
                    m_dictUnLockStore[m_CurrentOpenStoreId].dwActRuleData_StageScore = 0;
                    m_dictUnLockStore[m_CurrentOpenStoreId].iToActiveEndtime = -1;
                    StoreCountDownEndTag = true;
                }
            }
        }
        return strTips;
    }

    /// <summary>
    /// 刷新商店的货币消耗 tips
    /// </summary>
    /// <returns></returns>
    public static string GetStoreRefreshCostTips()
    {
        string strTips = string.Empty;
        // Needs an open store and its base config. Without either, the result is an empty string.
        if (m_CurrentOpenStoreId != 0)
        {
            RESINFO.StoreBaseInfo baseinfo = ResDataSingleton<StoreDataManager>.Instance().GetStoreBaseInfoById(m_CurrentOpenStoreId);
            uint n_manualTimes = 0;
            uint n_CostNum = 0;
            uint n_tableIndex = 0;
            if (baseinfo != null)
            {
                if (m_dictUnLockStore.ContainsKey(m_CurrentOpenStoreId))
                {
                    n_manualTimes = m_dictUnLockStore[m_CurrentOpenStoreId].dwManulRefreshNum;
                    // The manual refresh count indexes the price table and is clamped to its last
                    // entry. With 3 prices, count 1 uses index 1 and count 5 uses index 2.
                    if (n_manualTimes >= baseinfo.nRefreshPriceNum)
                    {
                        n_tableIndex = (uint)(baseinfo.nRefreshPriceNum - 1);
                    }
                    else
                    {
                        n_tableIndex = n_manualTimes;
                    }

                    // If the market is not cached, the cost and count stay 0, but the confirm text
                    // is still built with the currency name.
                    n_CostNum = baseinfo.RefreshPrices[n_tableIndex];
                }
                strTips = string.Format(Localization.Get("Store_Refresh_Confirm"),
                    n_CostNum, GetStoreCurrencyName((ITEM_TYPE)baseinfo.nRefreshCostType), n_manualTimes);
            }
        }

        return strTips;
    }

    private static bool PlayerOwnCurrencyCheck(ATTRDATATYPE _type, uint costNum)
    {
        return GetStoreCurrencyData(_type) >= costNum;
    }

    /// <summary>
    /// 查看道具信息的时候,获得购买消费描述
    /// </summary>
    /// <param name="data"></param>
    /// <param name="propsName"></param>
    /// <returns></returns>
    public static string GetStoreBuyCostTips(CSMarketItemInfo data,string propsName)
    {
        string strTips = string.Empty;
        if (m_CurrentOpenStoreId != 0)
        {
            // Arguments are the item price, a currency name looked up from the item's bType, the
            // item count and the given name. The result is empty when no store is open.
            strTips = string.Format(Localization.Get("Store_Buy_Confirm"), 
                data.dwItemPrice, GetStoreCurrencyName((ITEM_TYPE)data.bType), data.dwNum,propsName);
        }
     

        return strTips;
    }
    /// <summary>
    /// 获得商店货币的名称
    /// </summary>
    /// <param name="_type"></param>
    /// <returns></returns>
    public static string  GetStoreCurrencyName(ITEM_TYPE _type)
    {
        string name = string.Empty;
        string key = string.Empty;
        switch (_type)
        {
            case ITEM_TYPE.ITEM_TYPE_NONE:
                break;
            case ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
                key = "Golden";
                break;
            case ITEM_TYPE.ITEM_TYPE_DIAMOND:
                key = "Diamond";
                break;
            case ITEM_TYPE.ITEM_TYPE_DOTAPVPMONEY:
                key = "Store_PVPADCurrency";
                break;
            case ITEM_TYPE.ITEM_TYPE_PVPMONEY:
                key = "Store_PVPCurrency";
                break;
            case ITEM_TYPE.ITEM_TYPE_ENDLESSMONEY:
                key = "Store_EndlessCurrency";
                break;
            case ITEM_TYPE.ITEM_TYPE_BOSSMODEMONEY:
                key = "Store_WorldBossCurrency";
                break;
            case ITEM_TYPE.ITEM_TYPE_ANTMONEY:
                key = "Store_AntCurrency";
                break;
            case ITEM_TYPE.ITEM_TYPE_GEM:
                break;
        }

        // Types with no key, such as NONE, GEM or any unlisted type, return an empty name without
        // calling Localization.
        if (string.Empty != key)
        {
            name = Localization.Get(key);
        }

        return name;
    }

    /// <summary>
    /// 获得当前商店的货币种类
    /// </summary>
    /// <returns></returns>
    public static ATTRDATATYPE GetCurrentStoreCurrencyType(ref StoreCurrencyType index)
    {
        // Looks up the open store's base config. Returns ATTR_COUNT and leaves index unchanged
        // when the config is missing or the store type is not listed below.
        RESINFO.StoreBaseInfo baseinfo = ResDataSingleton<StoreDataManager>.Instance().GetStoreBaseInfoById(m_CurrentOpenStoreId);
        if (baseinfo != null)
        {
            // The switch uses the config's dwStoreId, not the open id directly.
            switch ((StoreType)baseinfo.dwStoreId)
            {
                case StoreType.STORE_PVP:
                    index = StoreCurrencyType.STORE_CURRENCY_PVP;
                    return ATTRDATATYPE.ATTR_DOTAPVP_MONEY;
                case StoreType.STORE_DOTA_PVP:
                    index = StoreCurrencyType.STORE_CURRENCY_PVPMK;
                    return ATTRDATATYPE.ATTR_PVP_MONEY;
                case StoreType.STORE_ENDLESS:
                    index = StoreCurrencyType.STORE_CURRENCY_ENDLESS;
                    return ATTRDATATYPE.ATTR_ENDLESS_MONEY;
                case StoreType.STORE_BOSSMODE:
                    index = StoreCurrencyType.STORE_CURRENCY_BOSS;
                    return ATTRDATATYPE.ATTR_ENDLESS_MONEY;
                case StoreType.STORE_ANTMODE:
                    index = StoreCurrencyType.STORE_CURRENCY_ANT;
                    return  ATTRDATATYPE.ATTR_ANT_MONEY;
            }
        }
        return ATTRDATATYPE.ATTR_COUNT;
    }

    public static int GetStorePropsCurrencyTypeIndex(ITEM_TYPE _type)
    {
        // NONE, GEM and unlisted types fall through to 0, the same index as gold. Ant money maps
        // to 5 and boss-mode money to 6.
        int index = 0;
        switch (_type)
        {
            case ITEM_TYPE.ITEM_TYPE_NONE:
                break;
            case ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
                index = 0;
                break;
            case ITEM_TYPE.ITEM_TYPE_DIAMOND:
                index = 1;
                break;
            case ITEM_TYPE.ITEM_TYPE_DOTAPVPMONEY:
                index = 2;
                break;
            case ITEM_TYPE.ITEM_TYPE_PVPMONEY:
                index = 3;
                break;
            case ITEM_TYPE.ITEM_TYPE_ENDLESSMONEY:
                index = 4;
                break;
            case ITEM_TYPE.ITEM_TYPE_BOSSMODEMONEY:
                index = 6;
                break;
            case ITEM_TYPE.ITEM_TYPE_ANTMONEY:
                index = 5;
                break;
            case ITEM_TYPE.ITEM_TYPE_GEM:
                break;
        }
        return index;
    }

    /// <summary>
    /// 更新当前store的货币数量
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="v"></param>
    public static void UpdateStoreCurrencyData(ATTRDATATYPE _type, int v)
    {
        // Insert or overwrite, so only the latest amount per type is kept.
        if (m_dictCurrencyData.ContainsKey(_type))
        {
            m_dictCurrencyData[_type] = v;
        }
        else
        {
            m_dictCurrencyData.Add(_type, v);
        }

        // Fires on every call, even when the value did not change. Nothing happens if there is no
        // subscriber.
        if (OnCurrencyRefreshDlg != null)
        {
            OnCurrencyRefreshDlg();
        }
    }

    /// <summary>
    /// 获取当前store的货币数量
    /// </summary>
    /// <param name="_type"></param>
    /// <returns></returns>
    public static int GetStoreCurrencyData(ATTRDATATYPE _type)
    {
        // A type that has never been updated reads as 0.
        if (m_dictCurrencyData.ContainsKey(_type))
        {
            return m_dictCurrencyData[_type];
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// 获取当前打开商店的刷新次数
    /// </summary>
    /// <returns></returns>
    public static uint GetStoreCurrentPropsRefreshTag()
    {
        if (m_dictUnLockStore.ContainsKey(m_CurrentOpenStoreId))
        {
            // Returns dwMarketVersion, which callers can compare to spot a changed item list. It
            // is 0 when the open store is not cached.
            return m_dictUnLockStore[m_CurrentOpenStoreId].dwMarketVersion;
        }
        return 0;
    }

    /// <summary>
    /// 获取当前商店的手动刷新次数
    /// </summary>
    /// <returns></returns>
    public static int GetStoreRefreshFreeTimes()
    {
        // Free refreshes apply only to ids up to 3, which includes 0 when no store is open. Every
        // other store returns 0.
        if (GetOpenStoreId() <= 3)
        {
            //e.g: Max = 1, Used = 0, left = 1;
            //e.g: Max = 1, Used = 1, left = 0;
            int nMaxTimes = ResDataSingleton<VipDataManager>.Instance().getVipPrivilegeTimes(PlayerVipInfo.CurrentVipLv, VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_SHOP_FREE_REFRESH);
            int nUsedTimes = PlayerVipInfo.GetVipPriUsedTimesByType(VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_SHOP_FREE_REFRESH);
            // The VIP privilege maximum for the current level minus the uses already spent,
            // returned without change.
            return nMaxTimes - nUsedTimes;
        }
        return 0;
    }

    public static void GetStoreRefreshInfo(ref uint cost, ref int refreshType)
    {
        // Outputs are set to zero first, so callers get cost 0 and type 0 when the config or
        // cached market is missing.
        cost = 0;
        refreshType = 0;
        uint n_manualTimes = 0;
        uint n_tableIndex = 0;
        RESINFO.StoreBaseInfo baseinfo = ResDataSingleton<StoreDataManager>.Instance().GetStoreBaseInfoById(m_CurrentOpenStoreId);
        if (baseinfo != null)
        {
            if (m_dictUnLockStore.ContainsKey(m_CurrentOpenStoreId))
            {
                n_manualTimes = m_dictUnLockStore[m_CurrentOpenStoreId].dwManulRefreshNum;
                // Same clamped price lookup as GetStoreRefreshCostTips, so the cost shown and the
                // cost returned here agree.
                if (n_manualTimes >= baseinfo.nRefreshPriceNum)
                {
                    n_tableIndex = (uint)(baseinfo.nRefreshPriceNum - 1);
                }
                else
                {
                    n_tableIndex = n_manualTimes;
                }
                cost = baseinfo.RefreshPrices[n_tableIndex];
                // The raw cost type from the config. GetStoreRefreshCostTips casts this same value
                // to ITEM_TYPE to name the currency.
                refreshType = baseinfo.nRefreshCostType;
            }
            
        }
    }


    #region

    /// <summary>
    /// 请求所有的商店数据
    /// </summary>
    public static void ReqStoreAllInfo()
    {
        // Requests every market at once. The reply replaces the whole market cache through
        // CallbackReqAllInfo.
        CSPKG pkg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_MARKET_GETINFO_REQ);
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref pkg, CallbackReqAllInfo, false);
    }
    private static void CallbackReqAllInfo(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.Success && msg != null)
        {
            CSMarketGetInfoRes rsp = msg.stBody.stCSMarketGetInfoRes;

            if (rsp != null && rsp.iResult == (int)CS_RESULT.RES_SUCCESS)
            {
                // wMarketInfoCnt gives how many list entries UpdateStoreInfo reads.
                UpdateStoreInfo(rsp.wMarketInfoCnt, rsp.astMarketInfoList);
            }
            else
            {
                ssLogger.Log("req store all info fail!");
            }
        }
        else
        {
            // A failed send or a missing packet uses the default error handler. The cache is not
            // changed.
            MonoSingleton<SSNetwork>.Instance().DefaultErrorHandler(true);
        }
    }


    #endregion


    /// <summary>
    /// 检查是否可以打开商城
    /// </summary>
    /// <returns></returns>
    public static bool StoreIsAllowOpen()
    {
        // Only a flag value of exactly 1 allows stores above id 3 to open.
        return ResDataSingleton<GlobalDataManager>.Instance().ResData.bStoreOpenState == 1;
    }

    /// <summary>
    /// ops用的
    /// </summary>
    /// <param name="isNext"></param>
    /// <returns></returns>
    public static uint GetGoToStoreId(bool isNext)
    {
        // Finds the nearest active store id above (isNext) or below the open one. For example,
        // active ids {1,2,3,5} with 2 open give 3 for next and 1 for previous. Returns 0 when
        // there is none in that direction.
        uint targetId = 0;
        List<uint> ids = m_dictUnLockStore.Keys;
        for (int i = 0; i < ids.Count; i++)
        {
            // Inactive markets are skipped, so navigation passes over them even though they are
            // cached.
            if (m_dictUnLockStore[ids[i]].bActiveState == 0)
            {//限时商店的情况，如果开启的话前面几个商店会常驻，第一个商店不一定是1
                continue;
            }
            if (isNext)
            {
                if (ids[i] > m_CurrentOpenStoreId)
                {
                    // 0 serves as the "nothing found yet" mark. After that, each higher candidate
                    // is compared with Math.Min to keep the closest one.
                    targetId = (targetId == 0) ? ids[i] : Math.Min(ids[i], targetId);
                }
            }
            else
            {
                if (ids[i] < m_CurrentOpenStoreId)
                {
                    targetId = (targetId == 0) ? ids[i] : Math.Max(ids[i], targetId);
                }
            }
        }
        return targetId;
    }

    public static uint GetMinStoreId(bool isMin = true)
    {
        // Starts from 10000 for the minimum or 0 for the maximum, so an empty cache returns those
        // values. Inactive stores are counted here, unlike in GetGoToStoreId.
        uint minId = (uint)(isMin ? 10000 : 0);
        List<uint> ids = m_dictUnLockStore.Keys;
        for (int i = 0; i < ids.Count; i++)
        {
            if (isMin)
            {
                minId = Math.Min(ids[i], minId);
            }
            else
            {
                minId = Math.Max(ids[i], minId);
            }
        }
        return minId;
    }

    /// <summary>
    /// 获取玩家拥有的英雄的装备列表
    /// </summary>
    /// <returns></returns>
    public static List<uint> GetPlayerOwnTowerNeedEquipChip()
    {
        // The rebuild runs only while the flag is true: it clears the tip table and then clears
        // the flag. Later calls skip it until the flag is set true again.
        if (IsNeedUpdateEquipChipListState)
        {
            m_StoreEquipTips.Clear();
            //处理英雄数据
            Dictionary<ushort, TowerDataManager.TowerInfo> heroList = ResDataSingleton<TowerDataManager>.Instance().TowerInfoTable;
            var it = heroList.GetEnumerator();
            while(it.MoveNext())
            {
                uint towerid = it.Current.Key;
                TowerCard pCard = CardPack.GetOwnedTowerCard(towerid);
            }
            IsNeedUpdateEquipChipListState = false;
        }
         
        // Returns the static list itself, so any change a caller makes to it persists until it is
        // cleared.
        return m_EquipChipList;
    }

    /// <summary>
    /// 获取玩家拥有的英雄还需要装备的天赋列表
    /// </summary>
    /// <returns></returns>
    public static List<uint> GetPlayerOwnTowerNeedEquip()
    {
        if (IsNeedUpdateEquipChipListState)
        {
            // Runs the shared rebuild step first if it is still pending, then returns its own
            // list.
            GetPlayerOwnTowerNeedEquipChip();
        }
        return m_EquipList;
    }

    public static List<uint> GetPlayerOwnHeroNeedEquip()
    {
        if (IsNeedUpdateEquipChipListState)
        {
            GetPlayerOwnTowerNeedEquipChip();
        }
        return m_HeroEquipList;
    }

    public static List<uint> GetPlayerOwnHeroNeedEquipChip()
    {
        if (IsNeedUpdateEquipChipListState)
        {
            GetPlayerOwnTowerNeedEquipChip();
        }
        return m_HeroEquipChipList;
    }

    /// <summary>
    /// 根据key获取对提示元素
    /// </summary>
    /// <param name="k"></param>
    private static void addStoreEquipTipsData(uint k, uint v, uint type, CardType ktype)
    {
        List<uint[]> slist = null;
        ItemKey item = new ItemKey(k, ktype);
        uint[] value = { v, type };
        if (m_StoreEquipTips.ContainsKey(item))
        {
            if (m_StoreEquipTips.TryGetValue(item, out slist))
            {
                if (null == slist)
                {
                    slist = new List<uint[]>();
                }
                if (!slist.Contains(value))
                {
                    slist.Add(value);
                }
            }
        }
        else
        {
            slist = new List<uint[]>();
            slist.Add(value);
            m_StoreEquipTips.Add(item, slist);
        }
    }
    /// <summary>
    /// 根据key获取对提示元素列表
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static List<uint[]> GetStoreEquipTipsData(uint key, CardType cardType)
    {
        // Builds an ItemKey from the id and card type, which Equals compares field by field.
        ItemKey item = new ItemKey(key, cardType);
        if (m_StoreEquipTips != null && m_StoreEquipTips.ContainsKey(item))
        {
            // Returns the stored list itself, so appending to it changes the tip table.
            return m_StoreEquipTips[item];
        }
        // A miss returns a fresh empty list, never null, so callers can iterate without checking.
        return new List<uint[]>();
    }

    /// <summary>
    /// 设置是否更新标志
    /// </summary>
    public static bool SetNeedUpdateEquipChipListState
    {
        get { return IsNeedUpdateEquipChipListState; }
        set
        {
            // Setting true empties the four equipment lists so the next getter starts from empty
            // lists. Setting false leaves them as they are.
            if (value)
            {
                m_EquipChipList.Clear();
                m_EquipList.Clear();

                m_HeroEquipList.Clear();
                m_HeroEquipChipList.Clear();
            }
            IsNeedUpdateEquipChipListState = value;
        }
    }

    private static List<uint> m_EquipChipList = new List<uint>();
    private static List<uint> m_EquipList = new List<uint>();
    /// <summary>
    /// True at startup and after ClearStoreInfo, so the first getter call runs the rebuild step.
    /// </summary>
    private static bool IsNeedUpdateEquipChipListState = true;
    /// <summary>
    /// 英雄装备数
    /// </summary>
    private static List<uint> m_HeroEquipList = new List<uint>();
    /// <summary>
    /// 英雄天赋数
    /// </summary>
    private static List<uint> m_HeroEquipChipList = new List<uint>();
    /// <summary>
    /// 英雄数据对应的提示数据key(itmeID,英雄|Type,0是武器，1是兵团，2是天赋) value 列表key(hero|id|pos|cardID, type)
    /// </summary>
    private static KV<ItemKey, List<uint[]>> m_StoreEquipTips = new KV<ItemKey, List<uint[]>>();
    
    /// <summary>
    /// Key made of a resource id and a card type. Two keys are equal only when both fields match.
    /// </summary>
    private class ItemKey : IEquatable<ItemKey>
    {
        public ItemKey(uint resId, CardType cardType)
        {
            _resId = resId;
            _cardType = cardType;
        }

        public bool Equals(ItemKey item)
        {
            return (_resId == item._resId) && (_cardType == item._cardType);
        }

        public uint _resId;
        public CardType _cardType;
    }

    /// <summary>
    /// store红点提示
    /// </summary>
    private static List<uint> m_StoreRedPointTips = new List<uint>();
    /// <summary>
    /// 键值提示
    /// </summary>
    public static bool GetStoreTips(uint storeid = 0)
    {
        // Id 0 asks whether any store has a tip. Any other id asks about that store only.
        if (storeid == 0)
        {
            return m_StoreRedPointTips.Count > 0;
        }
        else
        {
            return m_StoreRedPointTips.Contains(storeid);
        }
    }
    /// <summary>
    /// 刷新红点
    /// </summary>
    /// <param name="btn"></param>
    /// <param name="storeid"></param>
    /// <param name="isF"></param>
    public static void RefreshRedPoint(GameObject btn, uint storeid = 0, bool isF = true)
    {
        if (null != btn)
        {
            // Looks for a direct child named "RedPoint". If the button or the child is missing,
            // nothing changes.
            Transform redpoint = btn.transform.FindChild("RedPoint");
            if (null != redpoint)
            {
                // isF true shows the dot according to GetStoreTips. isF false always hides it.
                if (isF)
                {
                    NGUITools.SetActive(redpoint.gameObject, GetStoreTips(storeid));
                }
                else
                {
                    NGUITools.SetActive(redpoint.gameObject, isF);
                }
            }
        }
    }
    /// <summary>
    /// 钻石和金币商店是否有提示
    /// </summary>
    /// <param name="btn"></param>
    public static void RefreshRedPointForSP(GameObject btn)
    {
        if (null != btn)
        {
            Transform redpoint = btn.transform.FindChild("RedPoint");
            if (null != redpoint)
            {
                // The dot shows when store 1, 2 or 3 has a pending tip.
                NGUITools.SetActive(redpoint.gameObject, (m_StoreRedPointTips.Contains(3) || m_StoreRedPointTips.Contains(2))
                    || m_StoreRedPointTips.Contains(1));
            }
        }
    }
}
