using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using PkgCS;

/// <summary>
/// The camps of the playground: their levels and the one running upgrade, the army levels they
/// unlock and their prosperity; sends the camp operations of the playground building.
/// </summary>
public class MilitaryMgr : SingleObj<MilitaryMgr>
{
    public Action<ushort, ushort> OnCampLvUpAction;

    private readonly Dictionary<ushort, MilitaryCampData> _camps = new Dictionary<ushort, MilitaryCampData>();

    private MilitaryCampData Camp(ushort campId)
    {
        MilitaryCampData camp;
        if (!_camps.TryGetValue(campId, out camp))
        {
            camp = new MilitaryCampData { CampId = campId, config = ResDataSingleton<MilitaryDataMgr>.Instance().GetMilitaryCampConfigId(campId) };
            _camps[campId] = camp;
        }
        return camp;
    }

    private void CampChanged(MilitaryCampData camp)
    {
        if (OnCampLvUpAction != null)
            OnCampLvUpAction(camp.CampId, camp.CampLevel);
    }

    public void UpdateCampsInfo(ComDtPlayGround playGround)
    {
        if (playGround == null)
            return;
        for (int i = 0; i < playGround.wCnt && i < playGround.astCampsites.Length; i++)
        {
            ComDtCampsite site = playGround.astCampsites[i];
            MilitaryCampData camp = Camp(site.bIndex);
            bool changed = camp.CampLevel != site.wLevel || camp.UpgradeEndTime != site.dwTime;
            camp.CampLevel = site.wLevel;
            camp.UpgradeEndTime = site.dwTime;
            if (changed)
                CampChanged(camp);
        }
    }

    /// <summary>
    /// Every configured camp, with the level and upgrade the server last reported.
    /// </summary>
    public List<MilitaryCampData> GetAllCampsData()
    {
        List<MilitaryCampData> list = new List<MilitaryCampData>();
        foreach (RESINFO.MilitaryCampConfig config in ResDataSingleton<MilitaryDataMgr>.Instance().GetAllMilitaryCampConfigs())
            list.Add(Camp(config.wID));
        return list;
    }

    public ushort GetCampLevelById(ushort campId)
    {
        MilitaryCampData camp;
        return _camps.TryGetValue(campId, out camp) ? camp.CampLevel : (ushort)0;
    }

    public ulong GetCampLevelUpEndTime(ushort campId)
    {
        MilitaryCampData camp;
        return _camps.TryGetValue(campId, out camp) ? camp.UpgradeEndTime : 0;
    }

    /// <summary>
    /// The camp being upgraded (only one at a time), or null.
    /// </summary>
    public MilitaryCampUpgradeData GetUpgradeCampInfo()
    {
        foreach (MilitaryCampData camp in _camps.Values)
        {
            if (camp.UpgradeEndTime != 0)
                return new MilitaryCampUpgradeData { CampId = camp.CampId, UpgradeEndTime = camp.UpgradeEndTime };
        }
        return null;
    }

    /// <summary>
    /// The highest level of the army that the camp levels reached so far unlock.
    /// </summary>
    public byte GetArmyLevel(ushort armyId)
    {
        byte level = 0;
        MilitaryDataMgr data = ResDataSingleton<MilitaryDataMgr>.Instance();
        foreach (MilitaryCampData camp in _camps.Values)
        {
            List<RESINFO.MilitaryCampUpgradeConfig> configs = data.GetMilitaryCampUpgradeConfigsId(camp.CampId);
            if (configs == null)
                continue;
            foreach (RESINFO.MilitaryCampUpgradeConfig config in configs)
            {
                if (config.wLevel > camp.CampLevel)
                    continue;
                for (int i = 0; i < config.wUnLockArmyNum; i++)
                {
                    if (config.astArmyDatas[i].wID == armyId && config.astArmyDatas[i].wLevel > level)
                        level = (byte)config.astArmyDatas[i].wLevel;
                }
            }
        }
        return level;
    }

    /// <summary>
    /// Prosperity of every camp at its current level.
    /// </summary>
    public uint GetBoomValue()
    {
        uint value = 0;
        foreach (MilitaryCampData camp in _camps.Values)
        {
            RESINFO.MilitaryCampUpgradeConfig config = ResDataSingleton<MilitaryDataMgr>.Instance().GetMilitaryCampUpgradeConfigIdAndLevel(camp.CampId, camp.CampLevel);
            if (config != null)
                value += config.dwProsperity;
        }
        return value;
    }

    /// <summary>
    /// A building operation on the playground for one camp.
    /// </summary>
    public void RequestMilitaryAction(ushort campId, BUILDING_OP_DEF op, CSMsgDelegate callBack)
    {
        BuildInfo playGround = SingleObj<CityMgr>.Inst.GetBuildInfo(BUILDING_TYPE_DEF.BUILDING_TYPE_PLAYGROUND);
        if (playGround == null)
            return;
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BUILDING_OPERATION_REQ);
        CSBuildingOperationReq req = msg.stBody.stCSBuildingOperationReq;
        req.bOp = (byte)op;
        req.stLandInfo.stCSCampsiteData = new CSCampsiteData();
        req.stLandInfo.stCSCampsiteData.bCampIndex = (byte)campId;
        req.stLandInfo.stCSCampsiteData.stLandBlock.bLandType = (byte)playGround.Type;
        req.stLandInfo.stCSCampsiteData.stLandBlock.iLandPostion = playGround.Pos;
        req.stLandInfo.stLandBlock = new CSLandBlock();
        req.stLandInfo.stLandBlock.bLandType = (byte)playGround.Type;
        req.stLandInfo.stLandBlock.iLandPostion = playGround.Pos;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, callBack);
    }

    /// <summary>
    /// A timed upgrade was accepted: it ends after the next level's upgrade time.
    /// </summary>
    public void CampLvUpByTime(ushort campId)
    {
        MilitaryCampData camp = Camp(campId);
        RESINFO.MilitaryCampUpgradeConfig config = ResDataSingleton<MilitaryDataMgr>.Instance().GetMilitaryCampUpgradeConfigIdAndLevel(campId, (ushort)(camp.CampLevel + 1));
        camp.UpgradeEndTime = HeartBeat.Instance.CurrentServerSec + (config != null ? config.dwUpgradeTime : 0);
        CampChanged(camp);
    }

    /// <summary>
    /// An upgrade finished at once: the camp is one level up and no upgrade runs.
    /// </summary>
    public void OnCampLevelUpImd(ushort campId)
    {
        MilitaryCampData camp = Camp(campId);
        camp.CampLevel += 1;
        camp.UpgradeEndTime = 0;
        CampChanged(camp);
    }

    private void FinishCurrent(BUILDING_OP_DEF op)
    {
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            return;
        MilitaryCampUpgradeData current = GetUpgradeCampInfo();
        if (current == null)
            return;
        RequestMilitaryAction(current.CampId, op, (CSMsgResult result, CSPKG msg) =>
        {
            if (result != CSMsgResult.Success || msg == null)
                return;
            if (msg.stBody.stCSBuildingOperationRes.iRet == 0)
                OnCampLevelUpImd(current.CampId);
            else
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("条件不满足!!"), null);
        });
    }

    /// <summary>
    /// Finishes the running upgrade for diamonds.
    /// </summary>
    public void RequestCurrentLvupNow()
    {
        FinishCurrent(BUILDING_OP_DEF.BUILDING_OP_IMD_CAMPSITE);
    }

    /// <summary>
    /// Finishes the running upgrade for free, once it is inside the VIP free time.
    /// </summary>
    public void CampsiteFree()
    {
        FinishCurrent(BUILDING_OP_DEF.BUILDING_OP_FREE_IMD_BUILD);
    }

    /// <summary>
    /// Opens the speed-up item form on the playground building.
    /// </summary>
    public void OpenItemAccForm()
    {
        BuildInfo playGround = SingleObj<CityMgr>.Inst.GetBuildInfo(BUILDING_TYPE_DEF.BUILDING_TYPE_PLAYGROUND);
        MonoSingleton<FormManager>.Instance().PushForm("ItemAccelerateForm", true);
        if (ItemAccelerateForm.Instance != null && playGround != null)
            ItemAccelerateForm.Instance.ShowAccForm(playGround);
    }
}
