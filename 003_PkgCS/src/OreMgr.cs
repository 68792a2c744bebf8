/*
 * Keeps the ore-field state for the city: resource-building production configs grouped by building
 * type, resource-region unlock configs and the unlocked region ids, and per-position mineral data
 * received from the server. Config tables are loaded in the constructor, and their update
 * callbacks rebuild the same dictionaries. The harvestable amount is computed from the last
 * harvest time, the boost expiry and a college bonus, and that amount gates the harvest request. A
 * successful harvest resets the position's last harvest time. Harvest tip icons are pooled under a
 * shared UI container keyed by building position, and area lock visuals are toggled from the
 * region configs.
 */
using Assets.Scripts.Common;
using System.Collections.Generic;
using System.Linq;
using PkgCS;
using RESINFO;
using Assets.Scripts.Framework.ResDataModule;
using tsf4g_tdr_csharp;
using System;
using UnityEngine;
using Assets.Scripts;

public class OreMgr : ResDataSingleton<OreMgr>
{
    #region private general

    /// <summary>
    /// Lazily built map from resource building type to the item id that boosts it; GetItemAccID and
    /// UseItem read it, and types not listed (e.g. the main city) yield no accelerator item.
    /// </summary>
    private Dictionary<BUILDING_TYPE_DEF, ushort> BuildAccItemID
    {
        get
        {
            if(mBuildAccItemID == null)
            {
                mBuildAccItemID = new Dictionary<BUILDING_TYPE_DEF, ushort>();
                mBuildAccItemID[BUILDING_TYPE_DEF.BUILDING_TYPE_WOOD] = 3020; //木材加速道具
                mBuildAccItemID[BUILDING_TYPE_DEF.BUILDINT_TYPE_METAL] = 3021; //铁矿加速道具
                mBuildAccItemID[BUILDING_TYPE_DEF.BUILDING_TYPE_CRYSTAL] = 3022; //水晶加速道具
                mBuildAccItemID[BUILDING_TYPE_DEF.BUILDING_TYPE_FARMLAND] = 3072; //粮食加速道具 
            }

            return mBuildAccItemID;
        }
    }
    /// <summary>
    /// Mineral data keyed by building position, filled by SetComDtMineralData and re-keyed by
    /// OnBuildChangePos; the harvest and boost methods index it by position and expect an entry to
    /// exist for any building they are given.
    /// </summary>
    private Dictionary<ushort, ComDtMineralData> OreLandMineralDatas = new Dictionary<ushort, ComDtMineralData>();
    /// <summary>
    /// Ore configs grouped by building type (the wType field cast to ushort), one list entry per
    /// level row.
    /// </summary>
    private Dictionary<ushort, List<ResOreConfig>> _ResOreConfigs = new Dictionary<ushort, List<ResOreConfig>>();
    /// <summary>
    /// Unlocked region ids, replaced wholesale by DecodeAreaData and appended to by PushUnlockArea;
    /// lookups are linear, and a repeated id does not change the result.
    /// </summary>
    private List<uint> _UnlockAreaIds = new List<uint>();
    private Dictionary<BUILDING_TYPE_DEF, ushort> mBuildAccItemID = null;
   
    #endregion

    #region public general

    /// <summary>
    /// Not read or raised anywhere in this class.
    /// </summary>
    public Action<bool> OnMainCityLevelChange = null;
    /// <summary>
    /// Buildings whose harvest the server confirmed, grouped by type; RequestHarvest appends to it
    /// and nothing in this class removes entries.
    /// </summary>
    public Dictionary<BUILDING_TYPE_DEF, List<BuildInfo>> GetResPostionList = new Dictionary<BUILDING_TYPE_DEF,List<BuildInfo>>();
    #endregion


    #region public methood

    /// <summary>
    /// Loads both config tables through ResDataModule and registers the update callbacks, so a
    /// later table reload rebuilds the same dictionaries through the same Reset methods.
    /// </summary>
    public OreMgr()
    {
        ResDataModule rdModule = Singleton<ResDataModule>.Instance();
        ResetResOreConfigInfo(rdModule.GetTdrData<ResOreConfig>("ResOreConfig.bin",OnResOreConfigUpdated));
        ResetResResourceRegionInfo(rdModule.GetTdrData<ResResourceRegion>("ResResourceRegion.bin",OnResResourceRegionUpdated));
    }

    #region 资源区域开放
    private Dictionary<uint, ResResourceRegion> _ResResourceRegions = new Dictionary<uint,ResResourceRegion>();
    /// <summary>
    /// Reload callback for the region table: decodes the raw bytes and rebuilds the region map.
    /// </summary>
    private void OnResResourceRegionUpdated(byte[] inData)
    {
        ResDataModule rdModule = Singleton<ResDataModule>.Instance();
        ResResourceRegion[] cfgs = rdModule.GetTdrData<ResResourceRegion>(inData);
        ResetResResourceRegionInfo(cfgs);
    }
    /// <summary>
    /// Clears and refills the map keyed by dwID; if two rows share an id, the later row wins.
    /// </summary>
    private void ResetResResourceRegionInfo(ResResourceRegion[] inData)
    {
        _ResResourceRegions.Clear();
        foreach(ResResourceRegion data in inData)
        {
            _ResResourceRegions[data.dwID] = data;
        }
    }
    /// <summary>
    /// Returns null for an unknown id, so callers must check before reading fields.
    /// </summary>
    public ResResourceRegion GetResResourceRegionById(uint id)
    {
        if(_ResResourceRegions.ContainsKey(id))
        {
            return _ResResourceRegions[id];
        }
        return null;
    }

    /// <summary>
    /// Copies the values into a new list so callers can iterate it while the map is rebuilt; the
    /// order follows the dictionary.
    /// </summary>
    public List<ResResourceRegion> GetResResourceRegions()
    {
        List<ResResourceRegion> result = new List<ResResourceRegion>();
        foreach (ResResourceRegion v in _ResResourceRegions.Values)
        {
            result.Add(v);
        }
        return result;
    }

    /// <summary>
    /// Linear search that matches the decoded szBarrieBedID bytes against the scene object name;
    /// the first match wins, otherwise null.
    /// </summary>
    public ResResourceRegion GetResResourceRegionByForestName(string name)
    {
        foreach (ResResourceRegion v in _ResResourceRegions.Values)
        {
            if (name.Equals(StringUtility.UTF8BytesToString(v.szBarrieBedID)))
                return v;
        }
        return null;
    }
    /// <summary>
    /// True only after DecodeAreaData or PushUnlockArea has recorded the id.
    /// </summary>
    public bool GetOreAreaIsUnlock(uint id)
    {
        return _UnlockAreaIds.Contains(id);
    }
    /// <summary>
    /// Called after the server confirms an unlock, so the local state changes without waiting for a
    /// full castle data refresh.
    /// </summary>
    public void PushUnlockArea(uint id)
    {
        _UnlockAreaIds.Add(id);
    }
    #endregion

    /// <summary>
    /// Reload callback for the ore table, mirroring OnResResourceRegionUpdated.
    /// </summary>
    private void OnResOreConfigUpdated(byte[] inData)
    {
        ResDataModule rdModule = Singleton<ResDataModule>.Instance();
        ResOreConfig[] cfgs = rdModule.GetTdrData<ResOreConfig>(inData);
        ResetResOreConfigInfo(cfgs);
    }

    /// <summary>
    /// Groups rows by wType; each list keeps table order, which is the order
    /// GetOreConfigByTypeAndLevel scans.
    /// </summary>
    private void ResetResOreConfigInfo(ResOreConfig[] inData)
    {
        _ResOreConfigs.Clear();
        foreach (ResOreConfig data in inData)
        {
            if (!_ResOreConfigs.ContainsKey(data.wType)) _ResOreConfigs[data.wType] = new List<ResOreConfig>();
            _ResOreConfigs[data.wType].Add(data);
        }
    }

    /// <summary>
    /// Returns the live internal list, not a copy, or null when the type has no rows.
    /// </summary>
    public List<ResOreConfig> GetOreConfigsByType(BUILDING_TYPE_DEF bType)
    {
        if (_ResOreConfigs.ContainsKey((ushort)bType))
            return _ResOreConfigs[(ushort)bType];
        return null;
    }

    /// <summary>
    /// Linear scan of the type's rows; the first row with a matching wLevel wins, and null is
    /// returned if the type or the level is missing.
    /// </summary>
    public ResOreConfig GetOreConfigByTypeAndLevel(BUILDING_TYPE_DEF bType, ushort level)
    {
        if (_ResOreConfigs.ContainsKey((ushort)bType))
        {
            List<ResOreConfig> list = _ResOreConfigs[(ushort)bType];
            foreach(ResOreConfig config in list)
            {
                if (config.wLevel == level)
                    return config;
            }
        }
        return null;
    }

    /// <summary>
    /// Overwrites any existing entry for the position.
    /// </summary>
    public void SetComDtMineralData(ushort pos, ComDtMineralData data)
    {
       OreLandMineralDatas[pos] = data;
    }

    /// <summary>
    /// Keeps mineral data attached to the building when it moves: if both positions have data they
    /// are swapped, if only one has data it is moved to the other key, and if neither has data
    /// nothing happens.
    /// </summary>
    public void OnBuildChangePos(ushort pos1, ushort pos2)
    {
        if (OreLandMineralDatas.ContainsKey(pos1) && OreLandMineralDatas.ContainsKey(pos2))
        {
            ComDtMineralData tmp = OreLandMineralDatas[pos1];
            OreLandMineralDatas[pos1] = OreLandMineralDatas[pos2];
            OreLandMineralDatas[pos2] = tmp;
        }
        else if (OreLandMineralDatas.ContainsKey(pos1) && !OreLandMineralDatas.ContainsKey(pos2))
        {
            OreLandMineralDatas[pos2] = OreLandMineralDatas[pos1];
            OreLandMineralDatas.Remove(pos1);
        }
        else if (!OreLandMineralDatas.ContainsKey(pos1) && OreLandMineralDatas.ContainsKey(pos2))
        {
            OreLandMineralDatas[pos1] = OreLandMineralDatas[pos2];
            OreLandMineralDatas.Remove(pos2);
        }

     
    }

    /// <summary>
    /// Null when the server has not sent data for the position; GetCanGetResouce, GetOreRate,
    /// GetAccRemainTime and UseItem read fields without this check.
    /// </summary>
    public ComDtMineralData GetComDtMineralDataByPos(ushort pos)
    {
        if (OreLandMineralDatas.ContainsKey(pos))
            return OreLandMineralDatas[pos];
        return null;
    }

    /// <summary>
    /// Maps the four resource building types to sprite names; any other type yields an empty
    /// string.
    /// </summary>
    public string GetIconNameByType(BUILDING_TYPE_DEF bType)
    {
        string name = "";
        switch (bType)
        {
            case BUILDING_TYPE_DEF.BUILDINT_TYPE_METAL:
                name = "interface_299";
                break;
            case BUILDING_TYPE_DEF.BUILDING_TYPE_WOOD:
                name = "interface_302";
                break;
            case BUILDING_TYPE_DEF.BUILDING_TYPE_CRYSTAL:
                name = "interface_301";
                break;				
		    case BUILDING_TYPE_DEF.BUILDING_TYPE_FARMLAND:
                name = "interface_560";
                break;
        }
        return name;
    }

    /// <summary>
    /// Sends the harvest operation only when GetCanGetResouce reports a positive amount, so an
    /// empty field never reaches the server.
    /// </summary>
    public void RequestHarvest(BuildInfo buildInfo, Action<bool> callback = null)
    {
        uint output = GetCanGetResouce(buildInfo);
        if (output > 0)
        {
            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BUILDING_OPERATION_REQ);
            CSBuildingOperationReq req = msg.stBody.stCSBuildingOperationReq;
            req.bOp = (byte)CS_BUILDING_OPERATION_OP_DEF.CS_BUILDING_OPERATION_OP_EXTRECT;
            CSLandBlock block = new CSLandBlock();
            block.bLandType = (byte)buildInfo.Type;
            block.iLandPostion = buildInfo.Pos;
            req.stLandInfo.stLandBlock = block;
            // Reply handler: a transport failure returns without calling the callback; a null
            // reply also skips the callback.
            MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, (result, rspMsg) =>
            {
                if (result != CSMsgResult.Result_OK) return;
                if (rspMsg != null)
                {
                    CSBuildingOperationRes harvestRes = rspMsg.stBody.stCSBuildingOperationRes;
                    if (harvestRes.iRet == (int)ERROR_CODE.ERR_BUILDING_SUCCESSFUL)
                    {
                        // On success, the building is recorded in GetResPostionList and the
                        // position's last harvest time is set to the current server second, so the
                        // next GetCanGetResouce call starts accumulating from zero.
                        if (!GetResPostionList.ContainsKey(buildInfo.Type))
                            GetResPostionList[buildInfo.Type] = new List<BuildInfo>();
                        GetResPostionList[buildInfo.Type].Add(buildInfo);
                        OreLandMineralDatas[buildInfo.Pos].dwLastHarvestTime = (uint)HeartBeat.Instance.CurrentServerSec;
                        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("收取成功!"), null);
                    }
                    else
                        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("收取失败!"), null);
                    // Receives true only when the server return code is success; the failure tip
                    // has already been shown at this point.
                    if (callback != null)
                        callback.Invoke(harvestRes.iRet == (int)ERROR_CODE.ERR_BUILDING_SUCCESSFUL);
                }
            }, false);
        }
        else
        {
            // With nothing to collect, a caller that supplied a callback gets false and handles
            // the message itself; otherwise a tip is shown.
            if (callback != null) {
                callback.Invoke(false);
            }
            else FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("当前还收不到资源哦！"), null);
        }
    }

    /// <summary>
    /// Standalone handler with the same success and failure tips as the inline lambda in
    /// RequestHarvest, but with no state update.
    /// </summary>
    private void OnHarvestResponse(CSMsgResult result, CSPKG msg)
    {
        if (result != CSMsgResult.Result_OK) return;
        if (msg != null)
        {
            CSBuildingOperationRes harvestRes = msg.stBody.stCSBuildingOperationRes;
            if (harvestRes.iRet == (int)ERROR_CODE.ERR_BUILDING_SUCCESSFUL)
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("收取成功!"), null);
            else
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("收取失败!"), null);
        }
    }

    /// <summary>
    /// Caps output at rate × max, rounded up; for example output 2500, rate 2.1, max 1000 gives
    /// 2100. Output under the cap is left as it is.
    /// </summary>
    private void AppraisalOutput(float rate, ref uint output, uint max)
    {
        if (output > rate * max)
            output = (uint)Mathf.CeilToInt(rate * max);
    }

    /// <summary>
    /// Estimates how much the building at buildInfo.Pos can yield now: dwOutputNum is treated as a
    /// per-hour amount, scaled by the rate and the elapsed seconds divided by 3600, and capped by
    /// dwContainNum times the rate in effect.
    /// </summary>
    public uint GetCanGetResouce(BuildInfo buildInfo)
    {
        ComDtMineralData data = GetComDtMineralDataByPos(buildInfo.Pos);
        ResOreConfig config = GetOreConfigByTypeAndLevel(buildInfo.Type, buildInfo.Level);
        uint output = 0u;
        float collegeRate = 0;
        // The boost doubles the base rate while dwOutputPlusExpireTime is still in the future.
        int times = data.dwOutputPlusExpireTime > HeartBeat.Instance.CurrentServerSec ? 2 : 1;

        // Only building types with a mapped skill add the college bonus; the others keep
        // collegeRate at 0.
        ABSKILL_FUNC_DEF func = GetSkillType(buildInfo.Type);
        if (func != ABSKILL_FUNC_DEF.ABSKILL_FUNC_NONE)
        {
            collegeRate = GetCollegeRate(buildInfo.Type);
        }

		// This branch handles a boost that ended after the last harvest: the span up to expiry is
		// paid at the boosted rate and the span after it at the normal rate.
		if(data.dwLastHarvestTime < data.dwOutputPlusExpireTime && data.dwOutputPlusExpireTime < HeartBeat.Instance.CurrentServerSec)
        {
            // Example: dwOutputNum 360, collegeRate 0.1, last harvest at 0, expiry at 1800, now
            // 3600. The boosted part is floor(2.1 × 360 / 3600 × 1800) = 378.
            output += (uint)Mathf.FloorToInt((2 + collegeRate) * config.dwOutputNum * 1f / 3600 * (data.dwOutputPlusExpireTime - data.dwLastHarvestTime));
            AppraisalOutput(2 + collegeRate, ref output, config.dwContainNum);
            // The unboosted part is added only while output is below the normal cap. In the
            // example, 378 < 1100, so floor(1.1 × 0.1 × 1800) = 198 is added for 576, which is
            // under the 1100 cap. A boosted part already at or above 1100 is returned as is.
            if (output < config.dwContainNum * (1 + collegeRate))
            {
                output += (uint)Mathf.FloorToInt((1 + collegeRate) * config.dwOutputNum * 1f / 3600 * (HeartBeat.Instance.CurrentServerSec - data.dwOutputPlusExpireTime));
                AppraisalOutput(1 + collegeRate, ref output, config.dwContainNum);
            }
        }
        else
        {
            // Here the boost either still runs (times = 2) or ended before the last harvest (times
            // = 1). collegeRate is added to this rate, and it also raises the cap below.
            output += (uint)Mathf.FloorToInt((times + collegeRate) * config.dwOutputNum * 1f / 3600 * (HeartBeat.Instance.CurrentServerSec - data.dwLastHarvestTime));
            AppraisalOutput(times + collegeRate, ref output, config.dwContainNum);
        }
        return output;
    }

    /// <summary>
    /// Returns the current multiplier: base 1, plus 1 while a boost runs, plus the college bonus;
    /// for example an active boost and a 0.15 bonus give 2.15.
    /// </summary>
    public float GetOreRate(BuildInfo info)
    {
        float rate = 1;

        ComDtMineralData data = GetComDtMineralDataByPos(info.Pos);
        if (data.dwOutputPlusExpireTime > HeartBeat.Instance.CurrentServerSec)
        {
            rate++;
        }
        rate += GetCollegeRate(info.Type);
        return rate;
    }

    /// <summary>
    /// Divides the college value for the building's skill by 10000; for example 1500 becomes 0.15.
    /// </summary>
    public float GetCollegeRate(BUILDING_TYPE_DEF buildType)
    {
        return SingleObj<CollegeMgr>.Inst.GetCollegeRate(GetSkillType(buildType)) / 10000f;
    }

    /// <summary>
    /// Maps a building type to its skill function; depot and boundary types also map here, and any
    /// other type gets ABSKILL_FUNC_NONE.
    /// </summary>
    private ABSKILL_FUNC_DEF GetSkillType(BUILDING_TYPE_DEF type)
    {
        if (type == BUILDING_TYPE_DEF.BUILDING_TYPE_WOOD) return ABSKILL_FUNC_DEF.ABSKILL_FUNC_WOOD_PLUS;
        else if (type == BUILDING_TYPE_DEF.BUILDINT_TYPE_METAL) return ABSKILL_FUNC_DEF.ABSKILL_FUNC_IRON_PLUS;
        else if (type == BUILDING_TYPE_DEF.BUILDING_TYPE_CRYSTAL) return ABSKILL_FUNC_DEF.ABSKILL_FUNC_CRSYTAL_PLUS;
        else if (type == BUILDING_TYPE_DEF.BUILDING_TYPE_DEPOT)  return ABSKILL_FUNC_DEF.ABSKILL_FUNC_DEPOT_PLUS;
        else if (type == BUILDING_TYPE_DEF.BUILDING_TYPE_BUNDARY) return ABSKILL_FUNC_DEF.ABSKILL_FUNC_SPEED_PLUS; 
        return ABSKILL_FUNC_DEF.ABSKILL_FUNC_NONE;
    }

    /// <summary>
    /// Finds or creates the shared "GetResouceTip" container under the UI root (scale 0.7 with its
    /// own UIPanel), then builds the position-to-tip index once from its existing children.
    /// </summary>
    private void InitIconRoot()
    {
        Transform parent = MonoSingleton<FormManager>.Instance().UIRoot.transform;
        objParent = parent.FindChild("GetResouceTip");
        if (objParent == null)
        {
            objParent = NGUITools.AddChild(parent.gameObject).transform;
            objParent.name = "GetResouceTip";
            objParent.transform.localPosition = Vector3.zero;
            objParent.transform.localRotation = Quaternion.Euler(Vector3.zero);
            objParent.transform.localScale = Vector3.one * 0.7f;
            UIPanel panel = objParent.gameObject.AddComponent<UIPanel>();
            panel.depth = 10;
        }

        if (_icons == null)
        {
            _icons = new Dictionary<ushort, GetResouceTip>();
            // Each child tip is keyed by its name parsed as ushort; a clash bumps the key up until
            // it is free. For example, two children named "12" become 12 and 13 when 13 is unused.
            // The child is renamed to its key and hidden, ready for reuse by GetIconTip.
            for (int i = 0; i < objParent.childCount; i ++)
            {
                GetResouceTip tip = objParent.GetChild(i).gameObject.GetComponent<GetResouceTip>();
                if (tip != null)
                {
                    ushort pos = Convert.ToUInt16(tip.name);
                    while (_icons.ContainsKey(pos))
                    {
                        pos++;
                    }
                    _icons[pos] = tip;
                    tip.name = pos.ToString();
                    tip.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Must run before CreateResourceGetIcon and OnOreClick, because it calls InitIconRoot, which
    /// sets objParent and _icons, and it loads the tip prefab that GetIconTip clones.
    /// </summary>
    public void FindAndRefreshLockLand(Transform build)
    {
        InitIconRoot();
        if (GetResouceTipObj == null)
        {
            GetResouceTipObj = Util.LoadPrefabObj("GetResouceTip");
            // The loaded prefab stays inactive and survives scene loads, so it serves only as a
            // template.
            if (GetResouceTipObj.resObj != null)
            {
                GetResouceTipObj.resObj.SetActive(false);
                Util.AddToDontDestroy(GetResouceTipObj.resObj.transform);
            }
        }

        List<RESINFO.ResResourceRegion> areaConfigs = GetResResourceRegions();
        // Only regions with a non-empty barrier id that exists as a child of the build root are
        // refreshed; all others are skipped.
        foreach (var areaConfig in areaConfigs)
        {
            string barrieBedID = StringUtility.UTF8BytesToString(areaConfig.szBarrieBedID);
            if (!string.IsNullOrEmpty(barrieBedID))
            {
                Transform tra = build.FindChild(barrieBedID);
                if (tra != null)
                {
                    RefreshOreAreaLockState(build,tra,areaConfig);
                }
            }
        }
    }

    /// <summary>
    /// Shows the barrier object while the region is locked and the region's position objects once
    /// it is unlocked; a region id of 0 always counts as unlocked.
    /// </summary>
    public void RefreshOreAreaLockState(Transform build, Transform tra, ResResourceRegion areaConfig)
    {
        if (build == null)
            return;

        uint id = areaConfig.dwID;
        bool unlock = (id == 0 || GetOreAreaIsUnlock(id));
        tra.gameObject.SetActive(!unlock);
        // Every PositionID up to bPositionNum is looked up as a child named by the number, and the
        // result is used without a null check.
        for (int i = 0; i < areaConfig.bPositionNum; ++i)
        {
            Transform gd = build.FindChild(areaConfig.PositionID[i].ToString());
            gd.gameObject.SetActive(unlock);
        }
        // For a locked region whose main city level and player level both meet the config, a
        // tutorial is triggered, and the "farm" effect is attached under the barrier's "gd" child
        // unless it is already there, so repeated refreshes do not stack effects.
        if (!unlock)
        {
            ResResourceRegion data = GetResResourceRegionById(id);
            if (data != null)
            {
                if (SingleObj<CityMgr>.Inst.GetBuildingLevel(BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY) >= data.bMainCityLevel
                    && Singleton<PlayerGameInfo>.Instance().Level.Value >= data.bPlayerLevel)
                {
                    Transform gd = tra.FindChild("gd");
                    if (gd != null)
                    {
                        MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(24, 15);
                        string effectName = "farm";
                        Transform effect = gd.FindChild(effectName);
                        if (effect == null)
                            CreateEffectOnOreAreaTrasform(gd, effectName);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Click handler for a locked area: it ends any running tutorial, and returns false after a
    /// sound and a level tip when the main city level is too low. Only the main city level is
    /// checked here, not the player level.
    /// </summary>
    public bool OnAreaLockLandClick(ResResourceRegion data, Transform tra)
    {
        if (data == null)
            return false;

        MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();

        if(SingleObj<CityMgr>.Inst.GetBuildingLevel(BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY) < data.bMainCityLevel)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("城堡等级达到{0}级解锁"), data.bMainCityLevel), null);
            return false;
        }
        
        return true;
    }

    /// <summary>
    /// Sends the open-region request only when the main city level suffices; otherwise it returns
    /// without feedback. The region id is sent narrowed to a byte.
    /// </summary>
    public void RequestUnLockOreArea(ResResourceRegion data, Transform tra, Action callback = null)
    {
        if (data == null)
            return;

        if (SingleObj<CityMgr>.Inst.GetBuildingLevel(BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY) >= data.bMainCityLevel)
        {
            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BUILDING_OPERATION_REQ);
            CSBuildingOperationReq req = msg.stBody.stCSBuildingOperationReq;
            req.bOp = (byte)CS_BUILDING_OPERATION_OP_DEF.CS_BUILDING_OPERATION_OP_OPENREGION;
            req.stLandInfo.stOpenRegion = new CSOpenRegion();
            req.stLandInfo.stOpenRegion.bResionID = (byte)data.dwID;

            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, (result, rspMsg) =>
            {
                if (result != CSMsgResult.Result_OK) return;
                if (rspMsg != null && rspMsg.stBody.stCSBuildingOperationRes.iRet == (int)ERROR_CODE.ERR_BUILDING_SUCCESSFUL)
                {
                    // A non-null reply with an OK transport result and a success return code
                    // counts as unlocked.
                    PushUnlockArea(data.dwID);
                    // Refreshes against the city's BuildTransform, which RefreshOreAreaLockState
                    // returns early on when null; the caller's callback runs after the visuals
                    // update.
                    RefreshOreAreaLockState(SingleObj<CityMgr>.Inst.BuildTransform, tra, data);
                    if (callback != null)
                        callback();
                }
            });
        }
    }

    /// <summary>
    /// Loads the effect bundle named after the effect and attaches it to tra at scale 5, naming the
    /// spawned object so later FindChild lookups can find it. Any exception is logged rather than
    /// thrown.
    /// </summary>
    private void CreateEffectOnOreAreaTrasform(Transform tra, string name)
    {
        ResEffectCryptoInfo fxdata = new ResEffectCryptoInfo("", "null", name, name, EEffectType.eOwner);
        try
        {
            if (fxdata.effectName == "null" || fxdata.bundleName == "null")
                return;
            SingletonObj<ResManager>.Get().LoadResObject(fxdata.bundleName, (bundle) =>
            {
                ResBundle bundeCopy = bundle;
                ResEffect effect = bundle.GetCachObj(fxdata.effectName) as ResEffect;
                if (null == effect)
                {
                    effect = new ResEffect(fxdata.effectName);
                }
                else
                {
                    // When the bundle already holds a cached effect, null is passed as the bundle
                    // to Init instead of the bundle itself.
                    bundeCopy = null;
                }
                effect.Init(bundeCopy, new Vector3(5f, 5f, 5f), tra);

                effect._obj.name = name;
            }, true, ResType.Res_Bundle);
        }
        catch (Exception e)
        {
            Util.Log(e.ToString());
        }
    }

    /// <summary>
    /// Replaces the unlocked region list with the first bRegionCnt ids from the castle data.
    /// </summary>
    public void DecodeAreaData(ComDtCastleData data)
    {
        _UnlockAreaIds.Clear();
        for (int i = 0; i < data.bRegionCnt; i++)
        {
            _UnlockAreaIds.Add(data.szOpenRegionID[i]);
        }
    }

    /// <summary>
    /// Makes sure the shared container exists and is active, then activates the pooled tip for the
    /// building's position and places it at the building's world position with acceleration turned
    /// off.
    /// </summary>
    public void CreateResourceGetIcon(BuildInfo info, Transform parent)
    {
        Transform UIRoot = MonoSingleton<FormManager>.Instance().UIRoot.transform;
        Transform iconParent = UIRoot.FindChild("GetResouceTip");
        if (iconParent == null)
        {
            iconParent = NGUITools.AddChild(UIRoot.gameObject).transform;
            iconParent.name = "GetResouceTip";
            iconParent.transform.localPosition = Vector3.zero;
            iconParent.transform.localRotation = Quaternion.Euler(Vector3.zero);
            iconParent.transform.localScale = Vector3.one * 0.7f;
        }
        iconParent.gameObject.SetActive(true);

        GetResouceTip tip = GetIconTip(info.Pos);
        tip.isAccEnable = false;
        tip.Init(parent.position, info);
    }

    /// <summary>
    /// Hides the tip whose name is the position; both this and the LvUpEffect call run only when
    /// InitIconRoot has already set objParent.
    /// </summary>
    public void DeleteBuilding(ushort pos)
    {
        if (objParent != null)
        {
            Transform iconTipTrans = objParent.FindChild(pos.ToString());
            if (iconTipTrans != null)
                iconTipTrans.gameObject.SetActive(false);
            SingleObj<CityMgr>.Inst.LvUpEffect(pos);
        }
    }

    /// <summary>
    /// Returns the tip already assigned to pos. If there is none, it takes the first inactive tip
    /// and re-keys it from its old name, and if every tip is busy it clones the prefab. The tip is
    /// then parented, renamed to pos and activated.
    /// </summary>
    private GetResouceTip GetIconTip(ushort pos)
    {
        GetResouceTip tip = null;
        if (_icons.ContainsKey(pos))
            tip = _icons[pos];
        if (tip == null)
        {
            foreach (GetResouceTip v in _icons.Values)
            {
                if (!v.gameObject.activeSelf)
                {
                    tip = v;
                    // The removal happens just before break, so the dictionary is not enumerated
                    // after it changes.
                    _icons.Remove(Convert.ToUInt16(tip.name));
                    break;
                }
            }
            if(tip == null)
            {
                GameObject go = GameObject.Instantiate(GetResouceTipObj.resObj) as GameObject;
                tip = go.AddComponent<GetResouceTip>();
            }

            _icons[pos] = tip;
            tip.transform.parent = objParent;
            tip.gameObject.name = pos.ToString();
            tip.transform.localScale = Vector3.one;
            tip.transform.localRotation = Quaternion.Euler(Vector3.zero);
        }

        tip.gameObject.SetActive(true);
        return tip;
    }

    /// <summary>
    /// Positions outside area 3 are always open. Inside it, the first region listing the position
    /// decides by its unlock state, and a position listed by no region counts as open.
    /// </summary>
    public bool isLandOpen(ushort pos,ushort area)
    {
        if (area != 3) return true;
        foreach (ResResourceRegion data in _ResResourceRegions.Values)
        {
            for (int i = 0; i < data.bPositionNum; i++)
            {
                if (pos == data.PositionID[i])
                {
                    if (_UnlockAreaIds.Contains(data.dwID))
                        return true;
                    else
                        return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Updates only the flags whose unlock key appears in the castle config for the current main
    /// city level; with no config row, or a missing key, the caller's values are left unchanged.
    /// </summary>
    public void IsOreBuildUnLock(ref bool wood, ref bool cry, ref bool met,ref bool Food)
    {
        //矿的解锁条件, 城堡等级
        ushort lv = SingleObj<CityMgr>.Inst.GetBuildingLevel(BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY);
        CastleConfig config = null;
        if (SingleObj<CityMgr>.Inst.CastleConfigs.TryGetValue(lv, out config))
        {
            for (int i = 0; i < config.wUnlockNum; i++)
            {
                // The key-to-flag mapping is fixed here: 103 sets wood, 102 sets cry, 101 sets met
                // and 105 sets Food; any non-zero dwValue counts as unlocked.
                if (config.astUnlockList[i].wKey == 103)
                    wood = config.astUnlockList[i].dwValue != 0;
                else if (config.astUnlockList[i].wKey == 102)
                    cry = config.astUnlockList[i].dwValue != 0;
                else if (config.astUnlockList[i].wKey == 101)
                    met = config.astUnlockList[i].dwValue != 0;
                else if (config.astUnlockList[i].wKey == 105)
                    Food = config.astUnlockList[i].dwValue != 0;
            }
        }
    }

    /// <summary>
    /// For the four resource types, a click harvests through the position's tip when that tip
    /// reports it is ready, and returns true to mark the click as handled; any other case returns
    /// false.
    /// </summary>
    public bool OnOreClick(BuildInfo info)
    {
        if (info.Type == BUILDING_TYPE_DEF.BUILDING_TYPE_WOOD || info.Type == BUILDING_TYPE_DEF.BUILDING_TYPE_CRYSTAL
            || info.Type == BUILDING_TYPE_DEF.BUILDINT_TYPE_METAL || info.Type == BUILDING_TYPE_DEF.BUILDING_TYPE_FARMLAND)
        {
            GetResouceTip tip = null;
            if (_icons.TryGetValue(info.Pos, out tip))
            {
                if (tip.IsTimeToHavrest())
                {
                    tip.OnClick(null);
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns 0 for types without an accelerator item, which OreItAcc treats as "do nothing".
    /// </summary>
    public ushort GetItemAccID(BUILDING_TYPE_DEF type)
    {
        if (BuildAccItemID.ContainsKey(type))
            return BuildAccItemID[type];

        return 0;
    }

    /// <summary>
    /// Looks the config up through the singleton instance rather than this; it returns 0 when there
    /// is no config for the type and level.
    /// </summary>
    public uint GetDtAccCost(BuildInfo info)
    {
        ResOreConfig config = ResDataSingleton<OreMgr>.Instance().GetOreConfigByTypeAndLevel(info.Type, info.Level);
        if (config != null)
            return config.dwAccCost;
        return 0;
    }

    /// <summary>
    /// Returns the untranslated name used as a key for GetLangString, or an empty string for other
    /// types.
    /// </summary>
    public string GetOreName(BUILDING_TYPE_DEF type)
    {
        string name = "";
        switch (type)
        {
            case BUILDING_TYPE_DEF.BUILDING_TYPE_WOOD:
                name = "木矿";
                break;
            case BUILDING_TYPE_DEF.BUILDINT_TYPE_METAL:
                name = "铁矿";
                break;
            case BUILDING_TYPE_DEF.BUILDING_TYPE_CRYSTAL:
                name = "水晶";
                break;
            case BUILDING_TYPE_DEF.BUILDING_TYPE_FARMLAND:
                name = "粮食";
                break;
        }
        return name;
    }

    /// <summary>
    /// Sprite names for the four resource types; any other type yields an empty string.
    /// </summary>
    public string GetOreSpriteName(BUILDING_TYPE_DEF type)
    {
        string spriteName = "";
        switch (type)
        {
            case BUILDING_TYPE_DEF.BUILDING_TYPE_WOOD:
                spriteName = "interface_463";
                break;
            case BUILDING_TYPE_DEF.BUILDINT_TYPE_METAL:
                spriteName = "interface_465";
                break;
            case BUILDING_TYPE_DEF.BUILDING_TYPE_CRYSTAL:
                spriteName = "interface_464";
                break;
            case BUILDING_TYPE_DEF.BUILDING_TYPE_FARMLAND:
                spriteName = "interface_560";
                break;
        }
        return spriteName;
    }

    /// <summary>
    /// Returns false only when the building node, found by the path "pos/model" under
    /// BuildTransform, is missing; it also returns true when BuildTransform itself is null and
    /// nothing was changed.
    /// </summary>
    public bool SetAccEffectEnabel(BuildInfo info, bool enable)
    {
        if (SingleObj<CityMgr>.Inst.BuildTransform != null)
        {
            Transform buildTransform = SingleObj<CityMgr>.Inst.BuildTransform.FindChild(info.Pos + "/" + info.Model);
            if (buildTransform != null)
            {
                string effectName = "buildingrotation";
                Transform effectTrans = buildTransform.FindChild(effectName);
                // An existing effect node is toggled; a new holder is created only when enabling,
                // so disabling a building that never had the effect does nothing.
                if (effectTrans != null)
                {
                    effectTrans.gameObject.SetActive(enable);
                }
                else
                {
                    if (enable)
                    {
                        GameObject effectObj = new GameObject(effectName);
                        effectObj.transform.parent = buildTransform;
                        effectObj.transform.localPosition = new Vector3(1.5f, -1f, 3.6f);
                        effectObj.transform.localScale = Vector3.one;
                        effectObj.transform.rotation = Quaternion.Euler(Vector3.zero);
                        // Copies the building's layer so the effect is drawn by the same cameras
                        // as the building.
                        effectObj.layer = buildTransform.gameObject.layer;

                        CreateEffectOnOreAreaTrasform(effectObj.transform, effectName);
                    }
                }
            }
            else
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 矿产加速使用道具
    /// </summary>
    public void OreItAcc(BuildInfo info, bool isComfire)
    {
        // Does nothing for types without an accelerator item or with no item config, and shows a
        // shortage tip when the player holds none.
        uint id = GetItemAccID(info.Type);
        if (id != 0)
        {
            Response fun = null;
            RESINFO.ResItemConfig config = SingleObj<ItemMgr>.Inst.GetItemConfig(id, true);
            if (config != null)
            {
                uint itemCount = SingleObj<ItemMgr>.Inst.GetItemCount(id);
                if (itemCount > 0)
                {
                    if (fun == null)
                        fun = delegate(MessageBox box) {
                            // Uses one item, with the building type and position carried in the
                            // extra parameters so the server knows which field to boost.
                            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BAGITEM_USE_REQ);
                            CSBagItemUseReq req = msg.stBody.stCSBagItemUseReq;
                            req.iCnt = 1;
                            req.astItem[0].bType = (byte)config.dwItemtpye;
                            req.astItem[0].wResID = (ushort)config.dwItemid;
                            req.astItem[0].nCount = 1;

                            req.stExtra.iParam1 = (int)info.Type;
                            req.stExtra.iParam2 = info.Pos;

                            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, (result, rspMsg) =>
                            {
                                // A transport failure or a null reply shows no tip.
                                if (result != CSMsgResult.Result_OK) return;
                                if (rspMsg != null)
                                {
                                    CSBagItemUseRes magRsp = rspMsg.stBody.stCSBagItemUseRes;
                                    if (magRsp.iRet == (int)ERROR_CODE.ERR_BUILDING_SUCCESSFUL)
                                        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("提速成功"), null);
                                    else
                                        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("提速失败"), null);
                                }
                            });
                        };
                    // With confirmation, the send runs only from the dialog's confirm button;
                    // without it, the send runs at once with a null box.
                    if (isComfire)
                    {
                        MessageBoxManager.Instance.PopMsgBox("", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否使用{0}使Lv {1}的{2}产量提升1天吗?"),
                            ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(config.szName)), info.Level,
                            ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(GetOreName(info.Type))), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null,
                            ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), fun, false);
                    }
                    else
                    {
                        fun.Invoke(null);
                    }
                }
                else
                {
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("道具不足"), null);
                }
            }
        }
        
    }

    /// <summary>
    /// 矿产加速使用
    /// </summary>
    public void OreDtAcc(BuildInfo info)
    {
        // The diamond cost comes from the level config and is 0 when none exists; a confirmation
        // dialog is always shown before the land-boost operation is sent.
        uint cost = GetDtAccCost(info);
        MessageBoxManager.Instance.PopMsgBox("", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否花费{0}钻石使Lv {1}的{2}产量提升1天吗?"),
            cost, info.Level, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(GetOreName(info.Type))), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null,
            ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), delegate(MessageBox box)
            {
                CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BUILDING_OPERATION_REQ);
                CSBuildingOperationReq req = msg.stBody.stCSBuildingOperationReq;
                req.bOp = (byte)CS_BUILDING_OPERATION_OP_DEF.CS_BUILDING_OPERATION_OP_LANDPLUSE;
                CSLandBlock block = new CSLandBlock();
                block.bLandType = (byte)info.Type;
                block.iLandPostion = info.Pos;
                req.stLandInfo.stLandBlock = block;
                MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, (result, rspMsg) =>
                {
                    if (result != CSMsgResult.Result_OK) return;
                    if (rspMsg != null)
                    {
                        CSBuildingOperationRes magRsp = rspMsg.stBody.stCSBuildingOperationRes;
                        if (magRsp.iRet == (int)ERROR_CODE.ERR_BUILDING_SUCCESSFUL)
                            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("提速成功"), null);
                        else
                            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("提速失败"), null);
                    }
                }, false);
            }, false);
    }

    /// <summary>
    /// Empty when no boost is running; otherwise the remaining seconds are formatted by GetTime.
    /// </summary>
    public string GetAccRemainTime(BuildInfo info)
    {
        string time = "";
        ComDtMineralData t = GetComDtMineralDataByPos(info.Pos);
        if (t.dwOutputPlusExpireTime > HeartBeat.Instance.CurrentServerSec)
        {
            ulong d = t.dwOutputPlusExpireTime - HeartBeat.Instance.CurrentServerSec;
            time = GetTime(d);
        }
        return time;
    }

    /// <summary>
    /// Rounds up to whole hours or days: 3600 or less gives 1 hour, 5000 gives 2 hours, and 90000
    /// (at least a day) gives 2 days.
    /// </summary>
    public string GetTime(ulong d)
    {
        string time = "";
        if (d <= 3600)
        {
            time = "1小时";
        }
        else if (d >= 3600 * 24)
        {
            time = Mathf.CeilToInt(d * 1f / (3600 * 24)) + "天";
        }
        else
        {
            time = Mathf.CeilToInt(d * 1f / 3600) + "小时";
        }

        return time;
    }

    /// <summary>
    /// Finds the resource type the item boosts, then picks the highest-level building of that type
    /// whose boost has already expired; ties keep the first one found. It opens the confirm dialog
    /// for that building, or shows a tip when none qualifies.
    /// </summary>
    public void UseItem(uint id)
    {
        foreach (BUILDING_TYPE_DEF type in BuildAccItemID.Keys)
        {
            if (BuildAccItemID[type] == id)
            {
                BuildInfo info = null;

                foreach (BuildInfo buildInfo in SingleObj<CityMgr>.Inst.BuildInfoList.Values)
                {
                    if (buildInfo.Type == type)
                    {
                        ComDtMineralData t = GetComDtMineralDataByPos(buildInfo.Pos);
                        if (t.dwOutputPlusExpireTime < HeartBeat.Instance.CurrentServerSec)
                        {
                            if (info == null) info = buildInfo;
                            else if (info.Level < buildInfo.Level)
                            {
                                info = buildInfo;
                            }
                        }
                    }
                }

                if (info != null)
                {
                    OreItAcc(info, true);
                }
                else
                {
                    FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("没有可加速的{0}"), GetOreName(type)), null);
                }

                // An item id matches at most one type, so the search stops after the first hit.
                break;
            }
        }
    }

    /// <summary>
    /// Maps the four resource item types to their buildings; any other item gives
    /// BUILDING_TYPE_INVALID.
    /// </summary>
    public BUILDING_TYPE_DEF GetOreResourceBuildType(ITEM_TYPE type)
    {
        switch (type)
        {
            case ITEM_TYPE.ITEM_TYPE_WOOD:
                return BUILDING_TYPE_DEF.BUILDING_TYPE_WOOD;
            case ITEM_TYPE.ITEM_TYPE_IRON:
                return BUILDING_TYPE_DEF.BUILDINT_TYPE_METAL;
            case ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                return BUILDING_TYPE_DEF.BUILDING_TYPE_CRYSTAL;
            case ITEM_TYPE.ITEM_TYPE_GRAIN:
                return BUILDING_TYPE_DEF.BUILDING_TYPE_FARMLAND;
        }
        return BUILDING_TYPE_DEF.BUILDING_TYPE_INVALID;
    }

    /// <summary>
    /// Items with no resource building count as unlocked; the others defer to CityMgr.CheckUnLock,
    /// which may show a tip.
    /// </summary>
    public bool GetResouceUnLock(ITEM_TYPE itemType, bool showTip)
    {
        BUILDING_TYPE_DEF bType = GetOreResourceBuildType(itemType);
        return bType == BUILDING_TYPE_DEF.BUILDING_TYPE_INVALID || SingleObj<CityMgr>.Inst.CheckUnLock(bType, showTip);
    }

    /// <summary>
    /// Reads the per-resource load scale from the city config; other item types give 0.
    /// </summary>
    public uint GetOreLoadScale(ITEM_TYPE type)
    {
        switch (type)
        { 
            case ITEM_TYPE.ITEM_TYPE_WOOD:
                return SingleObj<CityMgr>.Inst.CityConfig.dwWoodLoadScale;
            case ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                return SingleObj<CityMgr>.Inst.CityConfig.dwCrystalLoadScale;
            case ITEM_TYPE.ITEM_TYPE_IRON:
                return SingleObj<CityMgr>.Inst.CityConfig.dwIronLoadScale;
            case ITEM_TYPE.ITEM_TYPE_GRAIN:
                return SingleObj<CityMgr>.Inst.CityConfig.dwFarmLandLoadScale;
            default:
                return 0u;
        }
    }
    #endregion
    #region private method

    /// <summary>
    /// Inactive prefab template loaded once by FindAndRefreshLockLand and cloned by GetIconTip.
    /// </summary>
    private ResPrefabObj GetResouceTipObj = null;

    /// <summary>
    /// Shared tip container set by InitIconRoot; DeleteBuilding does nothing while it is null.
    /// </summary>
    private Transform objParent = null;
    /// <summary>
    /// Pool of tips keyed by building position, built once by InitIconRoot; a tip's GameObject name
    /// always matches its key, which GetIconTip relies on when re-keying.
    /// </summary>
    private Dictionary<ushort, GetResouceTip> _icons = null;

    #endregion
}
