/*
 * Drives a countdown bar floating over a city building for building, upgrading, demolishing,
 * research, curing, forging, camp upgrade and repair. Init reads a BuildInfo, picks the total
 * duration and icon for its state, decides whether the free-finish button may appear, prepares an
 * embassy help request and registers the bar with LevelMgr at a scene position. Update compares
 * the stored end time with the server clock each frame to toggle the free and invite buttons,
 * write the remaining time and fill the slider. When time runs out it calls DoBuildEnd, which
 * applies the finish locally and hides the bar. OnDestroy removes the bar from LevelMgr.
 */
using System;
using UnityEngine;
using PkgCS;
using Assets.Scripts.Common;
using Assets.Scripts.Info;
using LuaFramework;

public class BuildingBar : MonoBehaviour
{
    UISprite Icon;
    UILabel Text;

    UISlider Bar;
    UnityEngine.GameObject FreeBtn;
    UnityEngine.GameObject IsInviteBtn;
    UnityEngine.GameObject AllHelpBtn;
    Vector3 vPos = Vector3.zero;
    /// <summary>
    /// Absolute end time in server seconds; while it is zero Update does nothing, which also keeps
    /// Update idle before Init.
    /// </summary>
    UInt32 time;
    /// <summary>
    /// Total duration for the current state, used as the slider's denominator.
    /// </summary>
    UInt32 maxTime;
    /// <summary>
    /// Whether the free-finish button may be shown; Init clears it for research, curing, forging
    /// and repair.
    /// </summary>
    bool bFree = true;//所有建筑建造完成增加即时完成,按防进入

    /// <summary>
    /// Help request sent to the alliance by OnInviteClick; Init fills its fields from the
    /// BuildInfo.
    /// </summary>
    EmbassyHelp mHelpDate = new EmbassyHelp();
    public UInt32 GetTime { get { return this.time; } set { time = value; } }
    public UInt32 GetMaxTime { get { return this.maxTime; } set { maxTime = value; } }
    public BuildInfo buildInfo;
    public bool Getbfree { get { return this.bFree; } set { bFree = value; } }
    /// <summary>
    /// Seconds of remaining time under which finishing is free, taken from the city config for the
    /// current VIP level.
    /// </summary>
    private int mfreeTime = 0;    //免费时长
    public int FreeTime { get { return this.mfreeTime; } set { mfreeTime = value; } }
    private Transform infoTr;

    /// <summary>
    /// Must run before the bar is useful: it sets the end time, resolves the child widgets and
    /// registers with LevelMgr.
    /// </summary>
    public void Init(Vector3 pos, BuildInfo info)
    {
        vPos = pos;
        time = info.EndTime;
        buildInfo = info;
        bFree = true;
        mIsInvite = info.IsInvite;
        Icon = this.transform.FindChild("Info/Icon").GetComponent<UISprite>();
        Bar = this.transform.FindChild("Info/Bar").GetComponent<UISlider>();
        Text = this.transform.FindChild("Info/Txt").GetComponent<UILabel>();
        // Name and hammer are fields declared near Update.
        Name = this.transform.FindChild("Info/Name/Label").GetComponent<UILabel>();
        hammer = this.transform.FindChild("Info/building_hammer").transform;
        GameObject goName = this.transform.FindChild("Info/Name").gameObject;
        NGUITools.SetActive(goName, false);
        UISprite arrow = Util.Get<UISprite>(this.gameObject, "Info/Icon/arrow");
        Icon.width = Icon.height = 60;

        mHelpDate.bHelpType = (byte)SingleObj<EmbassyHelpDateMgr>.Inst.GetHelpType(info.State);
        // An invalid help type for this state turns off the invite option even if the BuildInfo
        // asked for it.
        if (SingleObj<EmbassyHelpDateMgr>.Inst.GetHelpType(info.State) == ITEM_FUNC_TYPE.ITEM_FUNC_INVALID) mIsInvite = false;
        mHelpDate.stBuildinfo.bLandType = (byte)info.Type;
        mHelpDate.stBuildinfo.iLandPostion = info.Pos;
        mHelpDate.szPlayerId = StringUtility.StringToUTF8Bytes(MonoSingleton<SSNetwork>.Instance().LoginOpenID);
        mHelpDate.dwSkillID = SingleObj<CollegeMgr>.Inst.LearningId;


        if (null != hammer) NGUITools.SetActive(hammer.gameObject, false);
        // Upgrading and building read the build time from the next level's config; demolishing
        // reads the delete time from the current level.
        if (buildInfo.State == BUILDING_STATE_DEF.BUILDING_STATE_LVUP)
        { 

            RESINFO.BuildUpConfig config = SingleObj<CityMgr>.Inst.GetBuildUpConfig(info.Type, (ushort)(info.Level + 1));
            maxTime = config.dwBulidTime;
            if (null != arrow) NGUITools.SetActive(arrow.gameObject, true);
            if (null != hammer) NGUITools.SetActive(hammer.gameObject, true);
            Icon.spriteName = "interface_309";

            MonoSingleton<LuaManager>.Instance().TriggerTutorial(26, (int)buildInfo.Type, buildInfo.Level);
        }
        else if (buildInfo.State == BUILDING_STATE_DEF.BUILDING_STATE_BUILDING)
        {     
            RESINFO.BuildUpConfig config = SingleObj<CityMgr>.Inst.GetBuildUpConfig(info.Type, (ushort)(info.Level + 1));
            maxTime = config.dwBulidTime;
            if (null != arrow) NGUITools.SetActive(arrow.gameObject, true);
            if (null != hammer) NGUITools.SetActive(hammer.gameObject, true);
            arrow.spriteName = "interface_337";
        }
        else if (buildInfo.State == BUILDING_STATE_DEF.BUILDING_STATE_DESTROY)
        {
            if (null != arrow) NGUITools.SetActive(arrow.gameObject, false);
            if (null != hammer) NGUITools.SetActive(hammer.gameObject, true);
            RESINFO.BuildUpConfig config = SingleObj<CityMgr>.Inst.GetBuildUpConfig(info.Type, info.Level);
            maxTime = config.dwDeleteTime;
        }
        else if (buildInfo.State == BUILDING_STATE_DEF.BUILDING_STATE_STUDY)
        {
            // Research, forging and camp upgrade take their total duration straight from
            // BuildInfo.MaxTime.
            maxTime = info.MaxTime;
            Icon.spriteName = "interface_325";
            Icon.MakePixelPerfect();
            RESINFO.CLGSkillConfig config = SingleObj<CollegeMgr>.Inst.GetSkillConfig(SingleObj<CollegeMgr>.Inst.LearningId);
            bFree = false;
            NGUITools.SetActive(goName, true);
            Name.text = StringUtility.UTF8BytesToString(config.szName);
        }
        else if (buildInfo.State == BUILDING_STATE_DEF.BUILDING_STATE_CURING)
        {
            maxTime = SingleObj<ClinicMgr>.Inst.GetMaxTime();
            Icon.spriteName = "interface_503";
            Icon.MakePixelPerfect();
            bFree = false;
        }
        else if (buildInfo.State == BUILDING_STATE_DEF.BUILDING_STATE_FORGING)
        {

            maxTime = info.MaxTime;
            Icon.spriteName = "interface_326";
            Icon.MakePixelPerfect();
            bFree = false;
            NGUITools.SetActive(goName, true);
            ForgingMgr ForgingMgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>();
            RESINFO.ResItemConfig item = SingleObj<ItemMgr>.Inst.GetItemConfig(ForgingMgr.ForgingNetData.dwResID, true);
            if (item != null)
            {
                Name.text = StringUtility.UTF8BytesToString(item.szName);
                Name.color = SingleObj<ItemMgr>.Inst.GetColor((ITEM_QUALITY)item.dwColor);
            }
        }
        else if (buildInfo.State == BUILDING_STATE_DEF.BUILDING_STATE_CAMPSITE_LVUP)
        {
            maxTime = info.MaxTime;
            Icon.spriteName = "interface_442";
            Icon.MakePixelPerfect();
            // Camp upgrade is the only timed-job branch that keeps the free button allowed.
            bFree = true;
            NGUITools.SetActive(goName, true);
            MilitaryCampUpgradeData data = SingleObj<MilitaryMgr>.Inst.GetUpgradeCampInfo();
            if (data != null)
            {
                RESINFO.MilitaryCampConfig config = ResDataSingleton<MilitaryDataMgr>.Instance().GetMilitaryCampConfigId(data.CampId);
                if (config != null)
                {
                    Name.text = StringUtility.UTF8BytesToString(config.szName);
                    Name.color = Color.white;
                }

                // For a camp upgrade the help request carries the camp id in dwSkillID, replacing
                // the learning id set above.
                mHelpDate.dwSkillID = data.CampId;
            }
            
            
        }
        else if (buildInfo.State == BUILDING_STATE_DEF.BUILDING_STATE_REPAIR)
        {
            // Repair uses the time left at Init as the total, so the bar starts empty; e.g. end
            // 1000 and server time 940 give maxTime 60.
            maxTime = (UInt32)(time-HeartBeat.Instance.CurrentServerSec);
            Icon.spriteName = "interface_326";
            Icon.MakePixelPerfect();
            bFree = false;
        }
        infoTr = Util.Get<Transform>(transform, "Info");
        // The info panel is moved down by 100 units times the building's meshScale, e.g. 150 units
        // for a scale of 1.5.
        infoTr.localPosition += Vector3.down * 100.0f*buildInfo.meshScale;

        IsInviteBtn = this.transform.FindChild("Info/IsInvite").gameObject;
        FreeBtn = this.transform.FindChild("Info/Free").gameObject;

        UIEventListener.Get(FreeBtn).onClick = OnFreeClick;
        UIEventListener.Get(IsInviteBtn).onClick = OnInviteClick;
       mfreeTime = (int)SingleObj<CityMgr>.Inst.CityConfig.astVipFreeTime[PlayerVipInfo.CurrentVipLv].dwFreeTime;
        FreeBtn.SetActive(false);
        IsInviteBtn.SetActive(false);
       
        // The bar is tracked by LevelMgr, which is given the building's scene position.
        SingletonObj<LevelMgr>.Get().AddUIItem(this.transform, vPos, 20.0f);
    }
	/// <summary>
	/// Unity never calls this name as a lifecycle message, so OnDestroy calls it.
	/// </summary>
	void Destory()
    {
        // Removes this bar's LevelMgr entry, if one was registered for this root transform.
        UIItemInScene item = SingletonObj<LevelMgr>.Get().FindUIItemByRoot(this.transform);
        if (null == item)
            return;
        SingletonObj<LevelMgr>.Get().RemoveUIItem(item);
    }
    void OnDestroy()
    {
        Destory();
    }
    void OnFreeClick(GameObject button)
    {
        // Without a login id no request is sent and the tutorial is left running.
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID)) return;
        LuaManager  mLua = MonoSingleton<LuaManager>.Instance();
        mLua.EndTutorial();
        // Camp upgrades finish through MilitaryMgr; every other state sends a buy-finish building
        // operation for this land type and position.
        if (buildInfo.State == BUILDING_STATE_DEF.BUILDING_STATE_CAMPSITE_LVUP)// 军营专有
        {
            SingleObj<MilitaryMgr>.Inst.CampsiteFree();
        }
        else
        {
            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BUILDING_OPERATION_REQ);
            CSBuildingOperationReq req = msg.stBody.stCSBuildingOperationReq;
            req.bOp = (byte)BUILDING_LAND_OP_DEF.BUILDING_LAND_OP_BUY_FINISH;
            CSLandBlock block = new CSLandBlock();
            block.bLandType = (byte)buildInfo.Type;
            // 司令部
            if (BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY == buildInfo.Type)
            {
                // For the main city, the shortcut form's immediate resource-label refresh is
                // switched off before the request goes out.
                ShortcutForm f = SingleObj<FlyFormMannager>.Inst.FindShorcutForm();
                if (null != f) f.RefreshResLabelRightNow = false;
            }

            block.iLandPostion = buildInfo.Pos;
            req.stLandInfo.stLandBlock = block;
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnBuildOPRes);
        }
    }

    void OnInviteClick(GameObject button)
    {
        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("已经向全体盟友发出帮助请求"), null);
        SingleObj<EmbassyHelpNet>.Inst.SeedInviteHelp(mHelpDate);
    }

    /// <summary>
    /// The response is ignored here; the bar changes only through Update or DoBuildEnd.
    /// </summary>
    void OnBuildOPRes(CSMsgResult result, CSPKG msg)
    {

    }

    UILabel Name;
    Transform hammer;
    bool mIsInvite;
    void Update()
    {
        if (time != 0)
        {
            // Signed, so it goes negative once the end time passes instead of wrapping.
            Int64 leftTime = time - (Int64)HeartBeat.Instance.CurrentServerSec;

            // The free button shows when the time left is within the free window: free time 300
            // and 250 left gives 50, shown if bFree; 400 left gives -100, hidden.
            if (((Int64)mfreeTime - leftTime) < 0)
            {
                FreeBtn.SetActive(false);
            }
            else
            {
                FreeBtn.SetActive(bFree);
            }
            // The invite button needs the free button hidden, the invite flag, an embassy and a
            // gang; nothing in this method hides it again.
            if (FreeBtn.activeInHierarchy == false && mIsInvite == true && SingleObj<CityMgr>.Inst.GetBuildInfo(BUILDING_TYPE_DEF.BUILDING_TYPE_EMBASSY) != null && GangInfo.GangId != 0)
            {
                IsInviteBtn.SetActive(true);
            }

            // Progress is elapsed over total: total 600 with 150 left gives 450 / 600 = 0.75.
            float lastTime = (Int64)maxTime - leftTime;
            Text.text = StringUtility.GetTimeString((int)leftTime);
            Bar.value = lastTime / (float)maxTime;
            // leftTime is whole seconds, so this fires once it reaches zero or below; DoBuildEnd
            // zeroes time, so it fires once.
            if(leftTime<=0.5f)
            {
                DoBuildEnd(buildInfo.State);
            }

        }
        
        
    }

    /// <summary>
    /// Releases the worker, clears NpcIndex and EndTime, applies the finish for the given state,
    /// then hides the bar.
    /// </summary>
    public void DoBuildEnd(BUILDING_STATE_DEF instate)
    {
        time = 0;
        ushort buildPos = buildInfo.Pos;
        SingleObj<CityMgr>.Inst.UpdateWorker(buildInfo.NpcIndex);
        if (MainForm.Instance != null)
            MainForm.Instance.UpdateWorker();

        buildInfo.NpcIndex = -1;
        buildInfo.EndTime = 0;

        switch (instate)
        {
            case BUILDING_STATE_DEF.BUILDING_STATE_BUILDING:
            case BUILDING_STATE_DEF.BUILDING_STATE_LVUP:
                // The level goes up before the config lookup, so the model name comes from the new
                // level.
                buildInfo.Level++;
                RESINFO.BuildUpConfig config = SingleObj<CityMgr>.Inst.GetBuildUpConfig(buildInfo.Type, buildInfo.Level);
                if (config != null) buildInfo.Model = StringUtility.UTF8BytesToString(config.szModel);
                BUILDING_STATE_DEF state = instate;
                buildInfo.State = BUILDING_STATE_DEF.BUILDING_STATE_NORMAL;
                SingleObj<CityMgr>.Inst.UpdateBuildInfo(buildInfo);
                SingleObj<CityMgr>.Inst.UpdateCity(buildPos);
                SingleObj<CityMgr>.Inst.LvUpEffect(buildPos);
                // The task refresh receives the state the job was in, since buildInfo.State is
                // already NORMAL.
                TaskInfo.RefreshCityTask(state, buildInfo.Type);
                SingleObj<BoomValueMgr>.Inst.OnBoomValueChange(BoomValueType.BVT_City, buildInfo.Pos);
                
                if (BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY == buildInfo.Type)
                {
                    if (BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY == buildInfo.Type)
                    {
                        ShortcutForm f = SingleObj<FlyFormMannager>.Inst.FindShorcutForm();
                        if (null != f) f.RefreshResLabelRightNow = false;
                    }
                }
               
                
		///司令部升级，需求现金支付、技能消耗等，同步秘药次数
				SendSyncRequest();
              break;
            case BUILDING_STATE_DEF.BUILDING_STATE_DESTROY:
                SingleObj<CityMgr>.Inst.DeleteBuilding(buildPos);
                break;
            case BUILDING_STATE_DEF.BUILDING_STATE_STUDY:
                SingleObj<CollegeMgr>.Inst.LvUp();
                CollegeForm.PopTips(SingleObj<CollegeMgr>.Inst.LearningId);
                SingleObj<CollegeMgr>.Inst.LearningId = 0;
                SingleObj<CollegeMgr>.Inst.LearnEndTime = 0;
                SingleObj<CollegeMgr>.Inst.UpdateSkillForm();
                buildInfo.State = BUILDING_STATE_DEF.BUILDING_STATE_NORMAL;
                break;
            case BUILDING_STATE_DEF.BUILDING_STATE_CURING:
                SingleObj<ClinicMgr>.Inst.GetCureList();
                buildInfo.State = BUILDING_STATE_DEF.BUILDING_STATE_NORMAL;
                break;
            // Forging and any other state leave buildInfo.State as it was.
            case BUILDING_STATE_DEF.BUILDING_STATE_FORGING:
                SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>().CheckForgingTip();
                break;
            default:
                break;
        }
        // The bar is deactivated, not destroyed, so its LevelMgr entry stays until OnDestroy.
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// 为了保证秘药次数和司令部升级次数场景一致性,不按任何规则的情况下，发送一条主城升级的操作请求
    /// </summary>
    private void SendSyncRequest()
    {
        // Without a login id the sync request is skipped.
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID)) return;
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BUILDING_OPERATION_REQ);
        CSBuildingOperationReq req = msg.stBody.stCSBuildingOperationReq;
        req.bOp = (byte)BUILDING_OP_DEF.BUILDING_OP_LEVELUP_IN_TIME;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, OnMianCityLvUpOPRes, false);
    }

    /// <summary>
    /// The reply is not acted on, whether it succeeds or fails.
    /// </summary>
    void OnMianCityLvUpOPRes(CSMsgResult result, CSPKG msg)
    {
        if (CSMsgResult.NoError == result)
        {
        }
    }
}
