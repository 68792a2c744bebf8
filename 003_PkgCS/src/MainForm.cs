/*
 * Drives the main screen's UI: worker slots, two debug sliders, the shortcut and sub-panel stack,
 * tutorials, and the Escape-to-quit prompt. OnOpen pushes the sub-panels, refreshes the worker
 * slots through UpdateWorker and subscribes to attribute changes; OnClose removes that
 * subscription. Clicking a worker slot sends control through OnClickAddWorker. From there it goes
 * to the idle helper, a free speed-up request or a hire confirmation. Both requests reply to
 * OnBuildOPRes. Each frame, Update redraws busy workers' progress bars and flips their icons every
 * five seconds, using the fDeltaTime timer that UpdateWorker also primes.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using Assets.Scripts.Common;
using Assets.Scripts.Logical.Online;
using System.Collections;
using System.Diagnostics;
using Debug = UnityEngine.Debug;
using LuaFramework;
using PkgCS;

public class MainForm : Form
{
    private UISlider Speed;
    private UISlider Acceleration;
    /// <summary>
    /// Worker picked by the last slot click. SendFreeBuildReq reads it 0.2 s later, so a second
    /// click in that window changes which worker the request names.
    /// </summary>
    private WorkerInfo _workerInfo = null;
    /// <summary>
    /// Hire length in whole days. OnClickAddWorker sets it before showing the confirmation and
    /// AddWorker sends it.
    /// </summary>
    private uint _workDay = 0;
    GameObject workerList = null; //工作列表
    GameObject _btnMail; // 邮箱按钮
    GameObject _taskScaleParent;// 任务滚动条的节点
    public TaskCut TaskCut;

    private static MainForm s_instance;
    /// <summary>
    /// Last values of the V and G sliders. They stay at 1 until a slider's onChange fires.
    /// </summary>
    public float vValue = 1f;
    public float gValue = 1f;

    public PlayerHeadCut GetPlayercut { get; private set; }

    static public MainForm Instance
    {
        get { return s_instance; }
        private set { s_instance = value; }
    }

    void Awake()
    {
        s_instance = this;
        // Slots "0" and "1" are wired here. OnClickAddWorker parses the clicked object's name as
        // the worker index, so slot children must keep numeric names.
        this.workerList = this.transform.FindChild("Workers").gameObject;
        GameObject work = this.workerList.transform.FindChild("1").gameObject;
        UIEventListener.Get(work).onClick = this.OnClickAddWorker;

        work = this.workerList.transform.FindChild("0").gameObject;
        UIEventListener.Get(work).onClick = this.OnClickAddWorker;

        //================================================== 加速度条
        Speed = Util.Get<UISlider>(this.gameObject, "VSlider");
        Acceleration = Util.Get<UISlider>(this.gameObject, "GSlider");
        // Both sliders start hidden. Their change handlers only mirror the value into a child
        // label and a public field.
        if (null != Speed)
        {
            NGUITools.SetActive(Speed.gameObject, false);
            EventDelegate.Add(Speed.onChange, OnSpeedChange);
        }

        if (null != Acceleration)
        {
            NGUITools.SetActive(Acceleration.gameObject, false);
            EventDelegate.Add(Acceleration.onChange, OnAcceChange);
        }
        //=========================================================
    }

    private void OnSpeedChange()
    {
        UILabel txt = Util.Get<UILabel>(Speed.transform, "Label");
        txt.text = "V: " + Speed.value;
        vValue = Speed.value;
    }

    private void OnAcceChange()
    {
        UILabel txt = Util.Get<UILabel>(Acceleration.transform, "Label");
        txt.text = "G: " + Acceleration.value;
        gValue = Acceleration.value;
    } 

    protected override void OnOpen()
    {
        // Pushes the shortcut bar and then each named sub-panel onto this form. Only TaskCut,
        // gatecut and PlayerHeadCut keep their returned objects for setup.
        MonoSingleton<FormManager>.Instance().PushShortcut(gameObject);
        MonoSingleton<FormManager>.Instance().PushCutByName("ChatCut", this.gameObject);
        MonoSingleton<FormManager>.Instance().PushCutByName("SpeakerCut", this.gameObject);
        GameObject taskCutObj = MonoSingleton<FormManager>.Instance().PushCutByName("TaskCut", this.gameObject);
        if (taskCutObj != null)
        { // 任务初始化
            this.TaskCut = taskCutObj.GetComponent<TaskCut>();
        }
        MonoSingleton<FormManager>.Instance().PushCutByName("BeAttackCut", this.gameObject);
        MonoSingleton<FormManager>.Instance().PushCutByName("FunctionBtnCut", this.gameObject);
        GameObject gateCutObj = MonoSingleton<FormManager>.Instance().PushCutByName("gatecut", this.gameObject);
        GateCut gateCut;
        if (null != gateCutObj)
        {
            gateCut = gateCutObj.GetComponent<GateCut>();
            if (null != gateCut)
            {
                gateCut.Init(GateCut.EGateType.eMain);
            }
        }
        
        GameObject playerheadcut = MonoSingleton<FormManager>.Instance().PushCutByName("PlayerHeadCut", this.gameObject);
        if (null != playerheadcut)
        {
            GetPlayercut = playerheadcut.GetComponent<PlayerHeadCut>();
            if (null != GetPlayercut)
            {
                GetPlayercut.RefreshPlayInfo();
            }
        }

        // Slots are drawn before the attribute handler is attached. OnClose detaches that handler,
        // so the subscription lives only while the form is open.
        this.UpdateWorker();
        Singleton<PlayerGameInfo>.Instance().onAttrDataChanged += RefreshPlayerLevel;

        // Clears any running tutorial and then offers each numbered tutorial for this form type.
        // Tutorial 29 also gets the player's name-change count.
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, (int)this.GetFormType());
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(11, (int)this.GetFormType());
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(12, (int)this.GetFormType());
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(13, (int)this.GetFormType());
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(29, (int)this.GetFormType(), (int)Singleton<PlayerGameInfo>.Instance().ChangedNameCount);

        // Bit 0x0002 of mainCityState decides whether CityFire shows or hides the effects under
        // "eff".
        bool fire = (SingleObj<ArmyMgr>.Inst.mainCityState & 0x0002) > 0;
        this.CityFire(fire);
    }

    /// <summary>
    /// 为每个可升级的建筑触发引导
    /// </summary>
    public void TriggerOreTutorial()
    {
        // Offers tutorial 22 once per building in the level-up list, passing that building's type
        // and current level.
        List<BuildInfo> levelUpInfos = SingleObj<CityMgr>.Inst.GetLevelUpBuildings();

        int levelUpNum = levelUpInfos.Count;
        for (int iIndex = 0; iIndex < levelUpNum; ++iIndex)
        {
            BuildInfo binfo = levelUpInfos[iIndex];

            MonoSingleton<LuaManager>.Instance().TriggerTutorial(22,(int)binfo.Type, binfo.Level);					
        }
    }

    void OnDestroy()
    {
        // After destruction Instance returns null, so callers holding the static accessor must
        // check for it.
        s_instance = null;
    }

    // 更新玩家等级
    public void RefreshPlayerLevel(CSAttribute attr)
    {
        // The head panel is refreshed on any attribute change. Build level-up arrows are
        // recomputed only for entries of the level type, once per such entry among the first
        // iCount values.
        if (null != GetPlayercut)
        {
            GetPlayercut.RefreshPlayInfo();
        }
        for (int i = 0; i < attr.iCount; ++i)
        {
            CSAttrdata data = attr.astValue[i];
            if (data.iType == (int)ATTR_DEF.ATTR_LEVEL)
            {
                SingleObj<CityMgr>.Inst.UpdateBuildInfosLvUPArrow();
            }
        }
    }
    public void RefreshPlayerNickname()
    {
        if (null != GetPlayercut)
        {
            GetPlayercut.RefreshPlayInfo();
        }
    }

    public override void ReOpen()
    {
        // Reopening repeats only tutorials 5 and 29 from OnOpen's set and does not push the
        // sub-panels again.
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, (int)this.GetFormType());
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(29, (int)this.GetFormType(), (int)Singleton<PlayerGameInfo>.Instance().ChangedNameCount);
    }

    protected override void OnClose()
    {
         Singleton<PlayerGameInfo>.Instance().onAttrDataChanged -= RefreshPlayerLevel;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_MAIN;
    }

    void OnClickWar(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("暂未开放"));
    }

    void OnClickChallenge(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<FormManager>.Instance().PushForm("ActivelyForm");
        
    }

    void OnClickRisk(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<FormManager>.Instance().PushForm("LevelMapForm");
        LevelMapForm.Instance.ShowLevelMap();
    }

    void OnClickGang(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // A GangId of 0 requests the gang list with an empty string. Any other id requests the
        // player's own gang summary.
        if (GangInfo.GangId == 0)
        {
            GangInfo.RequestGangList("");
        }
        else
        {
            GangInfo.RequestMyGangBriefInfo();
        }
    }

    /// <summary>
    /// 工人空闲时，移动到可建造或可升级的建筑
    /// </summary>
    /// <param name="index">工人索引（未使用）</param>
    public void WorkIdleAssister(int index)
    {
        // First pass: finds the first building config that is neither flagged by bit 16 of
        // wOperType nor locked at level 1, and that can still be built more times than it exists.
        // The view moves to its empty plot and the type is stored in assSuggestType.
        var buildCfgList = SingleObj<CityMgr>.Inst.GetBuildConfigList();
        bool hasShown = false;
        for (int i = 0; i < buildCfgList.Count; i++)
        {
            var buildCfg = buildCfgList[i];
            if ((buildCfg.wOperType & 16) > 0 || SingleObj<CityMgr>.Inst.GetBuildingIsLock((BUILDING_TYPE_DEF)buildCfg.wType, 1)) continue;
            if (SingleObj<CityMgr>.Inst.GetCanCreateNum(buildCfg.wType) > SingleObj<CityMgr>.Inst.GetBuildingNum(buildCfg.wType))
            {
                //还可建造该建筑时移动到空地
                int pos = SingleObj<CityMgr>.Inst.GetBuildEmptyPos(buildCfg.dwID);
                // Only positive plot positions count as found. With 0 or less, the search goes on
                // to the next config.
                if (pos > 0)
                {
                    SingleObj<CityMgr>.Inst.MoveToBuild(pos);
                    hasShown = true;
                    SingleObj<CityMgr>.Inst.assSuggestType = (BUILDING_TYPE_DEF)buildCfg.wType;
                    break;
                }
            }
        }

        // Second pass, used only when no new plot was shown: moves to the first existing building
        // whose upgrade conditions all pass, in BuildInfoList's enumeration order.
        if (!hasShown)
        {
            //查看可升级的工作
            foreach (var kvp in SingleObj<CityMgr>.Inst.BuildInfoList)
            {
                BuildInfo buildInfo = kvp.Value;
                List<UpdateConfigTips> tips = SingleObj<CityMgr>.Inst.GetUpdateConditionTips(buildInfo);
                if (SingleObj<CityMgr>.Inst.CanUpdate(tips))
                {
                    SingleObj<CityMgr>.Inst.MoveToBuild(buildInfo.Pos);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 发送免费加速建造请求
    /// </summary>
    private void SendFreeBuildReq()
    {
        // Builds a speed-up operation for the land block of _workerInfo. The reply goes to
        // OnBuildOPRes like the hire request.
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BUILDING_OPERATION_REQ);
        CSBuildingOperationReq req = msg.stBody.stCSBuildingOperationReq;
        req.bOp = (byte)ST_BUILDING_OP.ST_BUILDING_OP_SPEEDUP;

        CSLandBlock block = new CSLandBlock();
        block.bLandType = _workerInfo.BuildType;
        block.iLandPostion = _workerInfo.PosIndex;
        req.stLandInfo.stLandBlock = block;
        // Invoke calls this method by its string name from OnClickAddWorker, so renaming it breaks
        // the delayed call silently.
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnBuildOPRes);
    }

    void OnClickAddWorker(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_build");
        MonoSingleton<LuaManager>.Instance().EndTutorial();

        // The slot name is the worker index. Convert.ToInt32 throws if a wired slot's name is not
        // numeric.
        int workerIndex = Convert.ToInt32(btn.name);
        SingleObj<CityMgr>.Inst.WorkerList.TryGetValue(workerIndex, out _workerInfo);

        if (this._workerInfo != null)
        {
            if (this._workerInfo.Idle)
            {
                this.WorkIdleAssister(workerIndex);
            }
            else
            {
                // Seconds of work left, server time. Example: WorkEnd 1000 and server second 880
                // give remain 120. With a VIP free time of 300, 120 < 300, so the worker is sped
                // up for free.
                long remain = (long)(_workerInfo.WorkEnd - HeartBeat.Instance.CurrentServerSec);
                int freeTime = (int)SingleObj<CityMgr>.Inst.CityConfig.astVipFreeTime[PlayerVipInfo.CurrentVipLv].dwFreeTime;
                if (remain < freeTime)
                {
                    // Without a login OpenID the click does nothing, not even the move.
                    if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
                        return;
                    // Moves to the plot first and sends the request 0.2 s later, matching the 0.2
                    // passed to the move.
                    SingleObj<CityMgr>.Inst.MoveToBuildNoCall(this._workerInfo.PosIndex.ToString(), 0.2f);
                    Invoke("SendFreeBuildReq", 0.2f);
                }
                else
                    SingleObj<CityMgr>.Inst.MoveToBuild(this._workerInfo.PosIndex);
            }
        }
        else if (workerIndex > 0)// 雇佣请求
        {
            // The price and duration always come from the first hire entry, whatever slot was
            // clicked. If the currency is neither gold nor diamond, the cost text stays empty.
            var config = SingleObj<CityMgr>.Inst.CityConfig.astHireList[0];
            if (config == null)
                return;

            string costString = string.Empty;
            if (config.wCostType == (int)EM_CURRENCY_TYPE.CURRENCY_GOLD)
                costString = string.Format("{0}{1}", config.dwCostNum, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("金币"));
            else if (config.wCostType == (int)EM_CURRENCY_TYPE.CURRENCY_DIAMOND)
                costString = string.Format("{0}{1}", config.dwCostNum, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("钻石"));
            // Integer division truncates. 259200 s gives 3 days, while 100000 s gives 1.
            _workDay = config.dwHireTime / 86400; // 天
            
            // Only the confirm button has a handler, AddWorker. Cancel just closes the box.
            MessageBoxManager.Instance.PopMsgBox("", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否确认花费[465AE1]{0}[-]雇佣该工人为你工作[465AE1]{1}[-]天?"),costString,_workDay), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), new Response(AddWorker));
        }
    }

    /// <summary>
    /// 工人剩余工作时间在免费加速时间内时，移动到该建筑
    /// </summary>
    /// <param name="index">工人索引</param>
    public bool MoveToFreeWork(int index)
    {
        // Same free-time test as a slot click, but it only moves the view and returns true. No
        // request is sent and no login is checked.
        bool result = false;
        WorkerInfo worker = null;
        SingleObj<CityMgr>.Inst.WorkerList.TryGetValue(index, out worker);
        if (null != worker)
        {
            if (!worker.Idle)
            {
                long remain = (long)(worker.WorkEnd - HeartBeat.Instance.CurrentServerSec);
                int freeTime = (int)SingleObj<CityMgr>.Inst.CityConfig.astVipFreeTime[PlayerVipInfo.CurrentVipLv].dwFreeTime;
                if (remain < freeTime)
                {
                    SingleObj<CityMgr>.Inst.MoveToBuildNoCall(worker.PosIndex.ToString(), 0.2f);
                    result = true;
                }
            }
        }
        return result;
    }

    private void AddWorker(MessageBox messgaeBox = null)
    {
        // Sends a hire request using the _workDay computed when the confirmation was shown.
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            return;

        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BUILDING_OPERATION_REQ);
        CSBuildingOperationReq req = msg.stBody.stCSBuildingOperationReq;
        req.bOp = (byte)ST_BUILDING_OP.ST_BUILDING_OP_HIRE_NPC;
        req.stLandInfo.stNPCWorker = new CSNPCWoker();
        req.stLandInfo.stNPCWorker.dwLeaseTime = _workDay;
        req.stLandInfo.stNPCWorker.bNPCIndex = 1;	               //雇佣工人的索引，始终为1         

        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnBuildOPRes);
    }

    /// <summary>
    /// 建筑操作回包处理
    /// </summary>
    private void OnBuildOPRes(CSMsgResult result, CSPKG msg)
    {
        // A null package is ignored. Of the failure codes, only the two currency-shortage ones
        // raise a tip, and success (0) restarts tutorial 7.
        if (msg == null)
            return;

        CSBuildingOperationRes response = msg.stBody.stCSBuildingOperationRes;
        if (response.iRet == (int)RetCode.RC_COST_NOT_ENOUGH ||response.iRet == (int)RetCode.RC_DISCONT_CURRENCY_NOT_ENOUGH)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("货币不足!"));
        }
        else if (response.iRet == 0)
        {
            MonoSingleton<LuaManager>.Instance().EndTutorial();
            MonoSingleton<LuaManager>.Instance().TriggerTutorial(7,(int)this.GetFormType());
        }
    }

    public void UpdateWorker()
    {
        // Slot drawing happens only in the scene named "cjtest". In any other scene this method
        // changes nothing.
        if (Application.loadedLevelName != "cjtest") return;

        // Hire slots 1..wHireNum map to hire entries 0..wHireNum-1. A slot is locked, tinted black
        // and loses its Buy button when the entry's VIP level is above the player's.
        for (int i = 1; i <= SingleObj<CityMgr>.Inst.CityConfig.wHireNum; i++)
        {
            bool bLock = SingleObj<CityMgr>.Inst.CityConfig.astHireList[i - 1].wVipLv > PlayerVipInfo.CurrentVipLv;
            Transform trans = this.workerList.transform.FindChild(i.ToString());
            if (trans != null)
            {
                trans.FindChild("Frame").GetComponent<UISprite>().color =
                    bLock ? Color.black : Color.white;
                trans.FindChild("Frame/Icon").GetComponent<UISprite>().color =
                    bLock ? Color.black : Color.white;
                trans.FindChild("Frame/Icon").GetComponent<UISprite>().width = 70;

                trans.FindChild("red").gameObject.SetActive(false);
                if (trans.FindChild("Buy"))
                    trans.FindChild("Buy").gameObject.SetActive(!bLock);
            }
        }

        //清空
        for (int i = 0; i < this.workerList.transform.childCount; i++)
        {
            this.workerList.transform.GetChild(i).FindChild("Free").gameObject.SetActive(false);
            this.workerList.transform.GetChild(i).FindChild("red").gameObject.SetActive(false);
            this.workerList.transform.GetChild(i).FindChild("Bar").gameObject.SetActive(false);
            this.workerList.transform.GetChild(i).FindChild("Frame/Icon").gameObject.SetActive(true);

            TweenRotation tr = this.workerList.transform.GetChild(i).FindChild("Frame").GetComponent<TweenRotation>();
            tr.enabled = false;
            tr.transform.localRotation = Quaternion.Euler(Vector3.zero);
            Animation anim = this.workerList.transform.GetChild(i).FindChild("Frame/Icon").GetComponent<Animation>();
            anim.enabled = false;
            anim.transform.localRotation = Quaternion.Euler(Vector3.zero);
        }

        foreach (WorkerInfo worker in SingleObj<CityMgr>.Inst.WorkerList.Values)
        {
            // bFree is cleared here and set again by Update once remaining time falls within the
            // free window.
            worker.bFree = false;
            Transform trans = this.workerList.transform.FindChild(worker.Index.ToString());
            if (trans != null)
            {
                string iconName = worker.Index > 0 ? "interface_310" : "interface_309";

                // The red dot marks an idle worker. The icon is back to its worker sprite at
                // 70x78.
                trans.FindChild("red").gameObject.SetActive(worker.Idle);
                trans.FindChild("Frame").GetComponent<UISprite>().color = Color.white;

                var Icon = trans.FindChild("Frame/Icon").GetComponent<UISprite>();
                Icon.color = Color.white;
                Icon.spriteName = iconName;
                Icon.width = 70;
                Icon.height = 78;

                if (trans.FindChild("Buy"))
                    trans.FindChild("Buy").gameObject.SetActive(false);

                if (worker.WorkEnd != 0)
                {
                    var anim = Icon.GetComponent<Animation>();
                    trans.FindChild("Bar").gameObject.SetActive(true);
                    anim.enabled = true;
                    // Priming the timer at 5 means the next Update, after adding deltaTime,
                    // exceeds 5 and starts the first icon flip at once.
                    fDeltaTime = 5.0f;
                    anim.Play();
                }
            }
        }
    }
    /// <summary>
    /// Swaps the sprite 0.5 s after a flip starts. Worker sprites get 70x78 and any other sprite,
    /// such as a building icon, gets 92x87.
    /// </summary>
    IEnumerator WaitIcon(UISprite Icon, string spriteName)
    {
        yield return new WaitForSeconds(0.5f);

        if (Icon != null)
        {
            Icon.spriteName = spriteName;
            if (spriteName == "interface_310" || spriteName == "interface_309")
            {
                Icon.width = 70;
                Icon.height = 78;
            }
            else
            {
                Icon.width = 92;
                Icon.height = 87;
            }
                
        }
    }
    /// <summary>
    /// Restarts the icon animation one second after a flip back to the worker face.
    /// </summary>
    IEnumerator WaitAnim(Animation anim)
    {
        yield return new WaitForSeconds(1.0f);

        if (anim != null)
        {
            anim.enabled = true;
            anim.Play();
        }
    }
    /// <summary>
    /// Seconds since the last icon flip. Update resets it to 0 once it exceeds 5, after all workers
    /// are processed, so every busy worker flips on the same frame.
    /// </summary>
    float fDeltaTime = 0.0f;
    protected override void Update()
    {
        fDeltaTime += Time.deltaTime;

        foreach (WorkerInfo worker in SingleObj<CityMgr>.Inst.WorkerList.Values)
        {
            if (worker.WorkEnd != 0)
            {
                // Progress is elapsed over total. Example: WorkTime 600 and remain 150 give
                // hadTime 450 and a bar at 450/600 = 0.75.
                long remain = (long)(worker.WorkEnd - HeartBeat.Instance.CurrentServerSec);
                long hadTime = worker.WorkTime - remain;

                // Looks up the slot by worker index and assumes it exists for every busy worker.
                Transform trans = this.workerList.transform.FindChild(worker.Index.ToString());
                trans.FindChild("Bar").gameObject.SetActive(true);
                var slider = trans.FindChild("Bar").GetComponent<UISlider>();
                slider.value = hadTime / (float)worker.WorkTime;
                var timeLabel = trans.FindChild("Bar/Txt").GetComponent<UILabel>();
                timeLabel.text = StringUtility.GetTimeString((int)remain);

                var icon = trans.FindChild("Frame/Icon").GetComponent<UISprite>();
                if (fDeltaTime > 5.0f)
                {
                    icon.transform.localPosition = Vector3.zero;
                    icon.transform.localRotation = Quaternion.identity;

                    Animation anim = icon.GetComponent<Animation>();
                    var tr = icon.parent.GetComponent<TweenRotation>();
                    tr.enabled = true;
                    tr.ResetToBeginning();

                    string iconName = string.Empty;
                    // An animating icon means the worker face is showing. It rotates 0 to 180 and
                    // switches to the building icon. Otherwise it rotates 180 to 360 and switches
                    // back to the worker face, so the faces alternate every five seconds.
                    if (anim.enabled)
                    {
                        tr.from = Vector3.zero;
                        tr.to = new Vector3(0, 180f, 0);
                        anim.enabled = false;
                        iconName = worker.BuildIcon;
                    }
                    else
                    {
                        StartCoroutine(WaitAnim(anim));
                        tr.from = new Vector3(0, 180f, 0);
                        tr.to = new Vector3(0, 360f, 0);
                        iconName = worker.Index > 0 ? "interface_310" : "interface_309";
                    }
                    tr.PlayForward();

                    StartCoroutine(WaitIcon(icon, iconName));
                }

                int freeTime = (int)SingleObj<CityMgr>.Inst.CityConfig.astVipFreeTime[PlayerVipInfo.CurrentVipLv].dwFreeTime;
                // Inclusive test: with free time 300, remain 300 already marks the worker free.
                // The flip stops, the icon hides and the Free badge appears.
                if ((freeTime - remain >= 0))
                {
                    worker.bFree = true;
                    var tr = icon.parent.GetComponent<TweenRotation>();
                    tr.enabled = false;
                    tr.transform.localRotation = Quaternion.identity;

                    icon.gameObject.SetActive(false);
                    trans.FindChild("Free").gameObject.SetActive(true);
                }

                // Once elapsed time reaches the total, the slot goes back to its resting look,
                // with the red dot shown if the worker is already idle.
                if (hadTime >= worker.WorkTime)
                {
                    trans.FindChild("Bar").gameObject.SetActive(false);
                    string workImage = worker.Index > 0 ? "interface_310" : "interface_309";
                    trans.FindChild("red").gameObject.SetActive(worker.Idle);
                    trans.FindChild("Frame/Icon").GetComponent<UISprite>().spriteName = workImage;
                    trans.FindChild("Frame/Icon").GetComponent<Animation>().enabled = false;
                    trans.FindChild("Frame").GetComponent<TweenRotation>().enabled = false;
                }
            }
        }

        if (fDeltaTime > 5.0f)
            fDeltaTime = 0.0f;
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape counts only while the main form is topmost. The listed SDK type uses its own
            // exit call, and every other case asks for confirmation before OnClickQuitGame.
            if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(FormType.FORM_TYPE_MAIN))
            {
                if(MonoSingleton<SDKManager>.Instance().UseType == SDK_TYPE_UNION.SDK_TYPE_BY_YIJIE_UC_SDK){
					MonoSingleton<SDKManager>.Instance().GetYiJieInstance().doExit();
				}else{

                    MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"),
                                                     ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否退出游戏?"),
                                                     ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"),
                                                     null,
                                                     ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"),
                                                     new Response(OnClickQuitGame));
				}
            }
        }
    }

    void OnClickQuitGame(MessageBox mb)
    {
        Application.Quit();
    }

    public void CityFire(bool fire)
    {
        // Looks up "eff" by name across the scene and shows or hides all of its direct children
        // together. If it is not found, nothing happens.
        GameObject eff = GameObject.Find("eff");
        if (null != eff)
        {
            for (int i = 0; i < eff.transform.childCount; i++)
            {
                eff.transform.GetChild(i).gameObject.SetActive(fire);
            }
        }
    }
}
