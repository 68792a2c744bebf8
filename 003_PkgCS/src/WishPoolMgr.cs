/*
 * Drives the wish pool building from loaded configs and the latest server snapshot of wishes.
 * UpdateData stores the snapshot and broadcasts OnUpdateWishPool. GetWishTime and GetWishPoolData
 * combine that snapshot with the config for the current building level to derive remaining wishes,
 * free or paid mode, price and yield per resource. SendNetWishResReq posts a wish with
 * RecevWishResRep as its callback, which reads the crit result and plays fly animations, sounds,
 * number tips and camera shake on the open form. Queries give empty or null results until
 * UpdateData supplies data.
 */
using System;
using System.Collections.Generic;
using RESINFO;
using UnityEngine;
using PkgCS;
using Assets.Scripts.Common;
using Assets.Scripts.Framework;
using Assets.Scripts.Framework.ResDataModule;


/// <summary>
/// One wish offer as the UI shows it: the resource and amount gained, the currency and price paid,
/// and _IsFree while free wishes remain.
/// </summary>
public class WishPoolData : UIItemData
{
    public PkgCS.ITEM_TYPE _getResType;
    public int _getNum;
    public PkgCS.ITEM_TYPE _coinType;
    public int _coinNum;
    public bool _IsFree = false;
}
public class WishPoolMgr : FunctionManager
{
    /// <summary>
    /// Per-level wish settings keyed by building level.
    /// </summary>
    private Dictionary<int, RESINFO.WishPoolConfig> _wishPoolCfg = new Dictionary<int, RESINFO.WishPoolConfig>();
    /// <summary>
    /// Global cost and yield factors. This stays a default instance unless the table has rows, and
    /// then only the first row is used.
    /// </summary>
    private RESINFO.WishPoolGlobleConfig _wishPoolGCfg = new RESINFO.WishPoolGlobleConfig();


    public Dictionary<int, RESINFO.WishPoolConfig> WishPoolCfg
    {
        get
        {
            return _wishPoolCfg;
        }

    }

    public PkgCS.BUILDING_TYPE_DEF BuildType
    {
        get
        {
            return PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_TREVIFOUNTAIN;
        }
    }


    /// <summary>
    /// Read from CityMgr on each access, so every lookup keyed by level follows the current
    /// fountain level.
    /// </summary>
    public int Level
    {
        get
        {
            return SingleObj<CityMgr>.Inst.GetBuildingLevel(BuildType);
        }
    }


    public bool IsLevelUping
    {
        get
        {
            BuildInfo build = SingleObj<CityMgr>.Inst.GetBuildInfo(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_TREVIFOUNTAIN);
            return build != null && build.State == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_LVUP;
        }
    }

    protected override void LoadConfig()
    {
        ResDataModule rd = Singleton<ResDataModule>.Instance();
        // Clearing lets a reload replace the table; a repeated dwLevel still throws from Add.
        _wishPoolCfg.Clear();
        RESINFO.WishPoolConfig[] arrWishPoolCfg = rd.GetTdrData<RESINFO.WishPoolConfig>("WishPoolConfig.bin");
        foreach (RESINFO.WishPoolConfig config in arrWishPoolCfg)
        {
            _wishPoolCfg.Add((int)config.dwLevel, config);
        }
        RESINFO.WishPoolGlobleConfig[] arrwishPoolGCfg=rd.GetTdrData<RESINFO.WishPoolGlobleConfig>("WishPoolGlobleConfig.bin");
        if(arrwishPoolGCfg.Length>0)
            _wishPoolGCfg=arrwishPoolGCfg[0];
    }


    public override void RegNetMsg()
    {
    }


    public override void UnRegNetMsg()
    {
    }


    /// <summary>
    /// 当许愿池数据更新的时候
    /// example:每日免费次数刷新了、商业许愿一次后
    /// </summary>
    PkgCS.ComDtTreviData _wishData;
    /// <summary>
    /// Stores the snapshot, which may be null, logs each of its first bResNum resource entries, and
    /// then notifies listeners so the form can query again.
    /// </summary>
    public void UpdateData(PkgCS.ComDtTreviData data)
    {
        _wishData = data;
        if (_wishData != null)
        {
            for (int i = 0; i < _wishData.bResNum; i++)
            {
                var item = _wishData.astWishInfo[i];
                string s = string.Format("{{typ={0}, paidTime={1}, lastNum={2}}}",
                    ((ITEM_TYPE)item.bResType).ToString(),
                    item.bPaidTimes, item.iResNum);
                ssLogger.Log(s);
            }
        }
        ssLogger.Log("wishPool::UpdateData, _wishData={0}", _wishData == null ? "null" : "data");

		// Sent even when the data is null, so listeners must handle query methods returning zero,
		// empty or null.
		SingleObj<GameMsgMrg>.Inst.SendMsg("OnUpdateWishPool", null);
    }


    /// <summary>
    /// Free wishes are used first and paid ones after, and both are counted in iTotalTimes. For
    /// example, with 3 free and 5 paid wishes per level, iTotalTimes 1 means free with 2 left.
    /// iTotalTimes 4 means paid with 5 - (4 - 3) = 4 left. With no snapshot it reports 0 and free.
    /// </summary>
    public void GetWishTime(out int wishTime, out bool isFree)
    {
        wishTime = 0;
        isFree = true;
        if (_wishData == null)
            return;
        int wishFreTime = GetTotalFreeWishTime();
        int wishCostTime = GetTotalCostWishTime();
        isFree = _wishData.iTotalTimes < wishFreTime;
        wishTime = isFree ? wishFreTime - _wishData.iTotalTimes : wishCostTime - (_wishData.iTotalTimes - wishFreTime);
    }


    private bool CheckWishData()
    {
        if (_wishData == null)
        {
			UnityEngine.Debug.LogWarning("wishData == null");
            return false;
		}
        return true;
    }


    /// <summary>
    /// 获取许愿池数据
    /// </summary>
    public List<UIItemData> GetWishPoolData()
    {
                if (!CheckWishData())
            			return null;
        List<UIItemData> list = new List<UIItemData>();
        bool IsFree=true;
        int wishTotalNum=0;
        GetWishTime(out wishTotalNum,out IsFree);
        WishPoolConfig cfgLv = null;
        // Both a missing snapshot and a missing config for the current level yield null, not an
        // empty list.
        if (!_wishPoolCfg.TryGetValue(Level, out cfgLv))
            return null;
        // basic infomation
        WishPoolConfig cfg=GetConfigByLevel(Level);
        for(int i=0;i<cfg.wResCount;i++)
        {
            var resTypeCfg=cfg.astResList[i];
            ComDtWishResInfo dtItem = null;
            // data part
            //get left costNum and desGetResNum
            for (int j = 0; j < _wishData.bResNum; ++j )
            {
                if ( _wishData.astWishInfo[j].bResType == resTypeCfg.wType )
                {
                    dtItem = _wishData.astWishInfo[j];
                    break;
                }
            }
            WishPoolData data = new WishPoolData();
            data._IsFree = IsFree;
            data._getResType=(ITEM_TYPE)resTypeCfg.wType;

            int usedTime = 0;
            // basic param get
            if (IsFree)
            {
                usedTime = _wishData.iTotalTimes;
            }
            else
            {
                usedTime = dtItem == null ? 0 : dtItem.bPaidTimes;
                data._coinType = ITEM_TYPE.ITEM_TYPE_DIAMOND;
            }

            int baseGetResNum = dtItem == null ? (int)resTypeCfg.dwNum : dtItem.iResNum;
            // Prices the next wish, hence usedTime + 1.
            GetResCountInfo(usedTime + 1, baseGetResNum, out data._coinNum, out data._getNum);
            list.Add(data);
        }

        return list;
    }

    public WishPoolConfig GetConfigByLevel(int level)
    {
        WishPoolConfig cfg=null;
        _wishPoolCfg.TryGetValue(level,out cfg);
        return cfg;
    }


    /// <summary>
    /// Cost is dwCostBaseNum plus ceil(usedTime x fCostAddNum), and yield is ceil(base x (1 +
    /// fResAddNum)). For example, base cost 10 with fCostAddNum 0.5 and usedTime 3 gives 10 +
    /// ceil(1.5) = 12. A base of 100 with fResAddNum 0.2 gives 120.
    /// </summary>
    private void GetResCountInfo(int usedTime, int baseGetResNum, out int costNum, out int getResNum)
    {
        costNum = 0;
        getResNum = 0;
        if (_wishPoolGCfg == null)
            return;
        costNum = (int)_wishPoolGCfg.dwCostBaseNum + Mathf.CeilToInt(usedTime * _wishPoolGCfg.fCostAddNum);
        getResNum = Mathf.CeilToInt(baseGetResNum * (1 + _wishPoolGCfg.fResAddNum));
    }


    /// <summary>
    /// get config
    /// </summary>
    private int GetTotalFreeWishTime()
    {
        int freeTime = 0;
        int curLevel = Level;
        WishPoolConfig cfg;
        if (!_wishPoolCfg.TryGetValue(curLevel, out cfg))
            return freeTime;

        freeTime = (int)cfg.dwFreeTime;
        return freeTime;
    }


    private int GetTotalCostWishTime()
    {
        int costTime = 0;
        int curLevel = Level;
        WishPoolConfig cfg;
        if (!_wishPoolCfg.TryGetValue(curLevel, out cfg))
            return costTime;

        costTime = (int)cfg.dwCostTime;
        return costTime;
    }


    /// <summary>
    /// Sums the per-resource free counts over the entries present. The count is capped by the array
    /// length, so a bResNum larger than the array cannot index past it.
    /// </summary>
    private int GetWishFreeTime()
    {
        int freeTime = 0;
        if (_wishData == null)
            return freeTime;
        int totalFreeTime = GetTotalFreeWishTime();
        int count = _wishData.bResNum < _wishData.astWishInfo.Length ? _wishData.bResNum : _wishData.astWishInfo.Length;
        for (int i = 0; i < count; ++i)
        {
            ComDtWishResInfo dtItem = _wishData.astWishInfo[i];
            freeTime += dtItem.bFreeTimes;
        }
        return freeTime;
    }


    /// <summary>
    /// Same pattern as GetWishFreeTime, but summing the per-resource paid counts.
    /// </summary>
    private int GetWishCostTime()
    {
        int costTime = 0;
        if (_wishData == null)
            return costTime;
        int totalCostTime = GetTotalCostWishTime();
        int count = _wishData.bResNum < _wishData.astWishInfo.Length ? _wishData.bResNum : _wishData.astWishInfo.Length;
        for (int i = 0; i < count; ++i)
        {
            ComDtWishResInfo dtItem = _wishData.astWishInfo[i];
            costTime += dtItem.bPaidTimes;
        }
        return costTime;
    }


    /// <summary>
    /// Builds a building-operation request with op code 29, carrying the resource type and the
    /// fountain's land type and position. The fountain building has to exist for this. Immediate
    /// refresh of the open form's resource labels is switched off before sending.
    /// </summary>
    public void SendNetWishResReq(ITEM_TYPE resType)
    {
        var build = SingleObj<CityMgr>.Inst.GetBuildInfo(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_TREVIFOUNTAIN);
        CSPKG kg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BUILDING_OPERATION_REQ);
        CSBuildingOperationReq info = kg.stBody.stCSBuildingOperationReq;
        info.bOp = 29;
        CSBuildingOperationData data = new CSBuildingOperationData();
        CSTreviData build_OP_Data = new CSTreviData();
        build_OP_Data.iResType = (Int32)resType;
        build_OP_Data.stLandBlock = new CSLandBlock();
        build_OP_Data.stLandBlock.bLandType = (Byte)build.Type;
        build_OP_Data.stLandBlock.iLandPostion = build.Pos;
        data.stWishData = build_OP_Data;
        info.stLandInfo = data;
        WishPoolForm form=MonoSingleton<FormManager>.Instance().GetForm("WishPoolForm") as WishPoolForm;
        if(null!=form)
        {
            form.TheShortcutForm.RefreshResLabelRightNow=false;
        }
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref kg, RecevWishResRep);
    }


    /// <summary>
    /// Duration handed to SetFlyRes for the reward fly animation.
    /// </summary>
    public float TestFlyDuretion = 0.3f;


    /// <summary>
    /// 服务器返回祈祷界面
    /// </summary>
    private void RecevWishResRep(CSMsgResult result, CSPKG msg)
    {
        // Effects run only for a successful reply that carries op 29 while the wish pool form is
        // active and found; any other reply is ignored.
        if (result == CSMsgResult.NoError)
        {
            if (MonoSingleton<FormManager>.Instance().IsFormActive(FormType.FORM_TYPE_WISHPOOL))
            {
                WishPoolForm form = MonoSingleton<FormManager>.Instance().GetForm("WishPoolForm") as WishPoolForm;
                if (form != null)
                {
                    if (msg == null)
                        return;
                    CSBuildingOperationRes operationRes=msg.stBody.stCSBuildingOperationRes;
                    if(operationRes.bOp==29)
                    {
                        CritData critData=operationRes.stRes.stCritData;
                        if(critData!=null)
                        {
                            ssLogger.Log(string.Format("wishPool getRes, {0},{1},{2}", critData.bCrit, critData.bCritType, critData.dwCritValue));
                            // A zero crit value skips the fly animation, the sounds and the number
                            // tip.
                            if (critData.dwCritValue != 0)
                            {
                                form.TheShortcutForm.SetFlyRes(critData.dwCritValue, 1000, (ITEM_TYPE)critData.bCritType, form.EfectPlayPos, TestFlyDuretion);
                                int tipIndex=0;
                                if(critData.bCritType==(int)ITEM_TYPE.ITEM_TYPE_GOLDCOIN)
                                {
                                    tipIndex=0;
                                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_money");
                                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_pvp_garde_up");
                                }else if(critData.bCritType==(int)ITEM_TYPE.ITEM_TYPE_GRAIN)
                                {
                                    tipIndex=4;
                                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_get_rice");
                                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_pvp_garde_up");
                                }else
                                {
                                    // The tip index is 0 for gold coin, 4 for grain, and otherwise
                                    // the type's offset from wood plus one, so wood gives 1. In
                                    // this branch only wood and iron play sounds.
                                    tipIndex=critData.bCritType-(int)ITEM_TYPE.ITEM_TYPE_WOOD+1;
                                    if(critData.bCritType==(int)ITEM_TYPE.ITEM_TYPE_WOOD)
                                    {
                                                                                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_get_woods");
                                                                                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_pvp_garde_up");
                                    }else if(critData.bCritType==(int)ITEM_TYPE.ITEM_TYPE_IRON)
                                    {
                                         MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_get_iron");
                                         MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_pvp_garde_up");
                                    }
                                }
                                UINumberTip.ShowNumLabel((int)critData.dwCritValue, form.EfectPlayPos, false, tipIndex);

                            }
                            if (critData.bCrit > 1) // 1 not show tip, takes effect.
                            {
                                UINumberTip.ShowNumXLabel(critData.bCrit, form.EfectPlayPos, false);
                            }
                            // Crit multipliers above 5 also shake the UI camera, when one exists.
                            if(critData.bCrit>5)
                            {
                                if(null!=UICamera.mainCamera)
                                {
                                    CameraCtr cm=Util.Add<CameraCtr>(UICamera.mainCamera.transform);
                                    cm.ShakeCamera(0.5f,0.06f,100);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
