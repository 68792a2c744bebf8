/*
 * Drives the furnace building. LoadConfig fills per-level and per-item maps from ForgingCfg.bin.
 * The manager keeps the latest server furnace data, derives the forging and complete states from
 * it, computes forging times and diamond costs, and sends building operation requests. Init loads
 * config and registers the OnForgingComplete message, which opens the UIForgingSucces form.
 * UpdateNetData stores each new packet, refreshes the building's tip and broadcasts
 * UpdateForgingData. The request callback raises OnForgingComplete after a successful collect or
 * fast forge.
 */
using System.Collections.Generic;
using UnityEngine;
using PkgCS;
using RESINFO;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using LuaFramework;

public class ForgingMgr : FunctionManager
{

    /// <summary>
    /// Level -&gt; item ID -&gt; config; _forgingIDCfg indexes the same rows by item ID alone.
    /// </summary>
    private Dictionary<int, Dictionary<int, ForgingCfg>> _forgingCfg = new Dictionary<int, Dictionary<int, ForgingCfg>>();
    private Dictionary<int, ForgingCfg> _forgingIDCfg = new Dictionary<int, ForgingCfg>();
    /// <summary>
    /// One config per level: the first entry enumerated from that level's item map.
    /// </summary>
    private List<ForgingCfg> _levelOneCfg = new List<ForgingCfg>();
    public List<ForgingCfg> LevelOneCfg { get { return _levelOneCfg; } }
    private ComDtFurnaceData _forgingNetData;
    public BUILDING_TYPE_DEF BuildType = BUILDING_TYPE_DEF.BUILDING_TYPE_FURNACE;

    public int Level
    {
        get
        {
            return CityMgr.Inst.GetBuildingLevel(BuildType);
        }
    }

    public BUILDING_STATE_DEF BuildState
    {
        get
        {
            BuildInfo info = CityMgr.Inst.GetBuildInfo(BuildType);
            if (info != null)
                return info.State;
            return BUILDING_STATE_DEF.BUILDING_STATE_NONE;
        }
    }

    public ComDtFurnaceData ForgingNetData
    {
        get
        {
            return _forgingNetData;
        }
    }

    /// <summary>
    /// Set to the item ID of the last request sent by SendNetForgingReq.
    /// </summary>
    public static int GetItemID = 0;

    /// <summary>
    /// base.Init runs LoadConfig before the message handler is registered.
    /// </summary>
    public override void Init()
    {
        base.Init();
        SingleObj<GameMsgMrg>.Inst.RegMsg("OnForgingComplete", OnForgingComplete);
    }

    void OnForgingComplete(object obj = null)
    {
        MonoSingleton<FormManager>.Instance().PushForm("UIForgingSucces", true);
    }

    #region check state

    /// <summary>
    /// The FORGING building state counts directly. In the NORMAL state the method falls back to the
    /// server data, where a nonzero dwResID means an item is in the furnace. Any other state, or
    /// missing data, gives false.
    /// </summary>
    public bool CheckIsForgingState()
    {
        bool isForgingState = false;
        if (BuildState == BUILDING_STATE_DEF.BUILDING_STATE_FORGING)
            isForgingState = true;
        else if (BuildState == BUILDING_STATE_DEF.BUILDING_STATE_NORMAL)
        {
            if (CheckNetData())
            {
                // dwForgingTime is unsigned, so only the dwResID test can be false here.
                isForgingState = _forgingNetData.dwForgingTime >= 0 && _forgingNetData.dwResID != 0;
            }
        }
        Debug.LogWarning(string.Format("锻造：BuildState={0} IsForgingState = {1}", BuildState.ToString(), isForgingState));
        return isForgingState;
    }



    /// <summary>
    /// True only when there is server data, the item has a forging config, and the remaining time
    /// to dwForgingTime, read as an end server second, has reached 0.
    /// </summary>
    public bool CheckIsCompleteState()
    {
        bool isCompleteState = false;
        if (CheckNetData())
        {
            ForgingCfg cfg = GetForgingCfgByItemID((int)_forgingNetData.dwResID);
            if (cfg != null)
            {
                // GetForgingCountTime already reports under 2 seconds left as 0, so the item
                // counts as complete slightly early.
                int remainTime = (int)GetForgingCountTime(_forgingNetData.dwForgingTime);
                isCompleteState = remainTime <= 0;
            }
        }
        Debug.LogWarning(string.Format("锻造：isCompleteState = {0}", isCompleteState));
        return isCompleteState;
    }
    #endregion

    #region config

    #region config Get
    protected override void LoadConfig()
    {
        ResDataModule data = Singleton<ResDataModule>.Instance();

        //forging
        ForgingCfg[] dataList = data.GetTdrData<ForgingCfg>("ForgingCfg.bin");
        // Clearing first lets a repeated Init rebuild the tables instead of adding duplicate keys.
        _forgingCfg.Clear();
        _forgingIDCfg.Clear();
        foreach (ForgingCfg item in dataList)
        {
            Dictionary<int, ForgingCfg> idValue = null;
            if (!_forgingCfg.TryGetValue(item.iLevel, out idValue))
            {
                idValue = new Dictionary<int, ForgingCfg>();
                _forgingCfg.Add(item.iLevel, idValue);
            }
            if (idValue.ContainsKey(item.iItemID))
            {
                Debug.LogWarning(string.Format("ForgingCfg level={0} have same itemID={1}", item.iLevel, item.iItemID));
            }
            idValue.Add(item.iItemID, item);
            _forgingIDCfg.Add(item.iItemID, item);
        }

        _levelOneCfg.Clear();
        foreach (var v in _forgingCfg)
        {
            foreach (var t in v.Value)
            {
                _levelOneCfg.Add(t.Value);
                break;
            }
        }
    }

    List<ForgingCfg> GetForgingCfgLevelOne()
    {
        return new List<ForgingCfg>();
    }

    public Dictionary<int, ForgingCfg> GetForgingCfgByLevel(int level)
    {
        Dictionary<int, ForgingCfg> cfg = null;
        _forgingCfg.TryGetValue(level, out cfg);
        return cfg;
    }


    /// <summary>
    /// Returns null when either the level or the item is missing at that level.
    /// </summary>
    public ForgingCfg GetForgingCfg(int level, int itemID)
    {
        ForgingCfg cfg = null;
        Dictionary<int, ForgingCfg> itemID2Cfg = GetForgingCfgByLevel(level);
        if (itemID2Cfg != null)
        {
            itemID2Cfg.TryGetValue(itemID, out cfg);
        }
        return cfg;
    }

    public ForgingCfg GetForgingCfgByItemID(int itemID)
    {
        ForgingCfg cfg = null;
        _forgingIDCfg.TryGetValue(itemID, out cfg);
        return cfg;
    }

    #endregion

    #endregion

    #region data process

    /// <summary>
    /// Null data is accepted; the tip refresh and the UpdateForgingData broadcast still run.
    /// </summary>
    public void UpdateNetData(ComDtFurnaceData data)
    {
        _forgingNetData = data;
        if (_forgingNetData != null)
        {
            Debug.LogWarning(
    string.Format(
    "锻造: dwResID={0}, dwForgingTime={1}, CurrentServerSec={2}",
    _forgingNetData.dwResID, _forgingNetData.dwForgingTime, HeartBeat.Instance.CurrentServerSec)
    );
            // Both checks are called here for their log output; the results are not read.
            bool isFingState = CheckIsForgingState();
            bool isCompleteState = CheckIsCompleteState();
        }

        CheckForgingTip();
        SingleObj<GameMsgMrg>.Inst.SendMsg("UpdateForgingData");
    }

    bool CheckNetData()
    {
        bool valid = _forgingNetData != null;
        if (!valid) Debug.LogWarning("_forgingNetData == null");
        return valid;
    }

    /// <summary>
    /// Returns dwNum of the first cost of the given type, or 0 for a null list or no match.
    /// </summary>
    public int GetResNumFromList(ITEM_TYPE resType, List<ItemResCost> resCost)
    {
        int res = 0;
        if (resCost == null) return 0;
        foreach (ItemResCost item in resCost)
        {
            if (item.wType == (ushort)resType)
            {
                res = (int)item.dwNum;
                break;
            }
        }
        return res;
    }

    #endregion

    #region Functional
    /// <summary>
    /// For each forging cost of the item, any amount above what GlobalFunction.GetResValue reports
    /// is recorded in resCost and converted to diamonds. For example, a cost of 500 against a
    /// current 300 records 200. The result is true when nothing is short; a missing item config
    /// also gives true with an empty list.
    /// </summary>
    public bool CheckIsEnoughRes(int itemID, out int resToDm, out List<ItemResCost> resCost)
    {
        bool isEnough = false;
        resToDm = 0;
        resCost = new List<ItemResCost>();
        ResItemConfig config = SingleObj<ItemMgr>.Inst.GetItemConfig((uint)itemID, true);
        if (config != null)
        {
            // Reads no further than wResTypeNum and never past the array's end.
            int length = Mathf.Min(config.astForgingResCostList.Length, config.wResTypeNum);
            for (int i = 0; i < length; i++)
            {
                ItemResCost cost = config.astForgingResCostList[i];
                ITEM_TYPE resType = (ITEM_TYPE)cost.wType;
                int haveNum = (int)cost.dwNum;
                int resNum = GlobalFunction.GetResValue(resType);
                int surplanNum = haveNum - resNum;
                if (surplanNum > 0)
                {
                    ItemResCost toCost = new ItemResCost();
                    toCost.wType = (ushort)resType;
                    toCost.dwNum = (uint)surplanNum;
                    resCost.Add(toCost);
                    resToDm += GetResToDM(resType, surplanNum);
                }

            }
        }

        isEnough = resToDm == 0;
        return isEnough;
    }

    /// <summary>
    /// timeAdd is in ten-thousandths and shortens the base time. For example, a base of 600 with
    /// 2500 gives 600 - floor(150) = 450.
    /// </summary>
    public static int GetForgingTime(int timeBase, int timeAdd)
    {
        return timeBase - Mathf.FloorToInt(timeBase * (timeAdd / 10000f));
    }

    public static ulong GetForgingCountTime(ulong endServerTime)
    {
        // Computed in long so an end time already past gives a negative value, which is then
        // clamped to 0 along with anything under 2 seconds. For example, end 1001 at server second
        // 1000 gives 0.
        long remainTime = (long)endServerTime - (long)HeartBeat.Instance.CurrentServerSec;
        if (remainTime < 2)
            remainTime = 0;
        return (ulong)remainTime;
    }

    /// <summary>
    /// Diamond price of skipping time: ceil(fRatioForging * time). For example, 0.05 * 450 = 22.5
    /// gives 23.
    /// </summary>
    public static int GetFastForgingCost(int time)
    {
        return Mathf.CeilToInt(CityMgr.Inst.CityConfig.fRatioForging * time);
    }

    /// <summary>
    /// Adds the time price from GetFastForgingCost's formula. When the furnace is not already
    /// forging this item, it also adds the diamond value of the missing resources.
    /// </summary>
    public int GetImmediateForgingCost(int itemID, int time)
    {
        int cost = 0;
        if (!(CheckIsForgingState() && _forgingNetData.dwResID == itemID))
        {
            ResItemConfig config = SingleObj<ItemMgr>.Inst.GetItemConfig((uint)itemID, true);
            List<ItemResCost> resCosts = null;
            int resToDm = 0;
            bool enough = CheckIsEnoughRes(itemID, out resToDm, out resCosts);
            cost += resToDm;
        }
        cost += Mathf.CeilToInt(CityMgr.Inst.CityConfig.fRatioForging * time);
        return cost;
    }

    /// <summary>
    /// Rounds up, so any nonzero shortfall with a positive ratio costs at least one diamond.
    /// </summary>
    public static int GetResToDM(ITEM_TYPE resType, int resNum)
    {
        float resToDMRatio = GlobalFunction.GetResToDimFRatio(resType);
        return Mathf.CeilToInt(resToDMRatio * resNum);
    }

    /// <summary>
    /// While forging, refreshes the building's MaxTime from config. It then shows the tip at the
    /// building's position when the item is ready and removes it otherwise.
    /// </summary>
    public void CheckForgingTip()
    {
        BuildInfo build = CityMgr.Inst.GetBuildInfo(BuildType);
        if (build != null)
        {
            if (build.State == BUILDING_STATE_DEF.BUILDING_STATE_FORGING)
                build.MaxTime = GetCurrentForgingMaxTime();

            bool isCompleteState = CheckIsCompleteState();
            if (isCompleteState)
            {
                CityMgr.Inst.CreateTips(build.Pos);
            }
            else
            {
                CityMgr.Inst.DeleteTips(build.Pos);
            }
        }
    }

    /// <summary>
    /// Reads the data through the factory's registered ForgingMgr. Returns 0 if there is no data or
    /// either config is missing; fForgeTime is truncated to int before the time reduction is
    /// applied.
    /// </summary>
    public uint GetCurrentForgingMaxTime()
    {
        ComDtFurnaceData data = SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>().ForgingNetData;
        if (data == null)
            return 0;
        ResItemConfig resItemCfg = SingleObj<ItemMgr>.Inst.GetItemConfig(data.dwResID, true);
        ForgingCfg forgingCfg = SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>().GetForgingCfgByItemID((int)data.dwResID);
        if (resItemCfg == null || forgingCfg == null)
            return 0;
        return (uint)GetForgingTime((int)resItemCfg.fForgeTime, forgingCfg.iForgingTimeAdd);
    }
    #endregion

    #region net
    public override void RegNetMsg()
    {

    }

    public override void UnRegNetMsg()
    {

    }

    /// <summary>
    /// Builds a CS_BUILDING_OPERATION_REQ with the operation code, the furnace's land type and
    /// position, and the target item. The log line runs right after sending, before the reply
    /// arrives.
    /// </summary>
    public void SendNetForgingReq(uint itemId, BUILDING_OP_DEF type)
    {
        BuildInfo forgingInfo = CityMgr.Inst.GetBuildInfo(BUILDING_TYPE_DEF.BUILDING_TYPE_FURNACE);
        CSPKG package = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BUILDING_OPERATION_REQ);

        CSBuildingOperationReq body = package.stBody.stCSBuildingOperationReq;
        body.bOp = (byte)(type);
        body.stLandInfo.stForgingData = new CSForgingData();
        body.stLandInfo.stForgingData.stLandBlock.bLandType = (byte)forgingInfo.Type;
        body.stLandInfo.stForgingData.stLandBlock.iLandPostion = forgingInfo.Pos;
        body.stLandInfo.stForgingData.dwTargetID = itemId;
        GetItemID = (int)itemId;
        // The reply callback runs later. A successful collect raises OnForgingComplete and moves
        // the tutorial on. A successful fast forge pops a message and raises both
        // UpdateForgingData and OnForgingComplete.
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref package, delegate (CSMsgResult result, CSPKG rspMsg)
        {
            if (type == BUILDING_OP_DEF.BUILDING_OP_GET_FORGING && result == CSMsgResult.NoError)
            {
                SingleObj<GameMsgMrg>.Inst.SendMsg("OnForgingComplete");
                ///告诉lua：获取锻造道具！
                MonoSingleton<LuaManager>.Instance().EndTutorial();
                MonoSingleton<LuaManager>.Instance().TriggerTutorial(7, 66, 0);
            }

            ForgingMgr mgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>();
            bool valid = mgr.CheckIsForgingState() && mgr._forgingNetData.dwResID == itemId;
            if (result == 0 && type == BUILDING_OP_DEF.BUILDING_OP_FASTFORGING)
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("锻造成功!"), null);
                SingleObj<GameMsgMrg>.Inst.SendMsg("UpdateForgingData");
                SingleObj<GameMsgMrg>.Inst.SendMsg("OnForgingComplete");
            }

        }, false);

        Debug.LogWarning(string.Format("SendNetForgingReq: itemID={0}, op={1}", itemId, type.ToString()));
    }
    #endregion

    /// <summary>
    /// Sends the collect request only when the complete state holds; otherwise it only logs.
    /// </summary>
    public void CheckAndSendGetItem()
    {
        if (CheckIsCompleteState())
            SendNetForgingReq(ForgingNetData.dwResID, BUILDING_OP_DEF.BUILDING_OP_GET_FORGING);
        else
            Debug.LogWarning("锻造： valid forging state, try SendGetItem");
    }



}
