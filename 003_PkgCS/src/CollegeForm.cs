/*
 * Drives the college research screen. It lays out the skill tree one tab at a time and shows a
 * selected skill's details and the requirement list for its next level. It also sends study,
 * instant-study, fast-finish and cancel requests to the server. OnClickLearn computes the state
 * the buttons act on later: canOP for unmet limits, parents or gold, bEnough and the lack counts
 * for missing resources, and the diamond prices resToDmd and timeToDmd. The chosen operation is
 * kept in buildOP before a request is sent, so OnBuildOPRes and MsgOK can tell which flow
 * finished. A running research is tracked from CollegeMgr's learning id and end time, and
 * FixedUpdate counts it down and completes the level locally at zero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using LuaFramework;
using UnityEngine;

public class CollegeForm : Form
{
    /// <summary>
    /// Cached in Awake from fixed child paths. gNeed is the hidden template row that CreateNeed
    /// clones for each requirement. gSelect and gLvUp are markers that get reparented onto skill
    /// nodes.
    /// </summary>
    GameObject gNeedInfo, gBtnList, gGroup, gInfo, gSelect, gNeed, gDescList, btnLearn, gLvUp, gLearning;
    UISlider timeBar;
    UILabel timeTxt,DiaNum;
    GameObject gSkillFull;

    /// <summary>
    /// Operation being confirmed or in flight. It starts invalid and each button flow overwrites it
    /// before SeedLearn or MsgOK sends it. OnBuildOPRes reads it to pick the follow-up steps.
    /// </summary>
    PkgCS.BUILDING_OP_DEF buildOP = PkgCS.BUILDING_OP_DEF.BUILDING_OP_INVALID;

    private List<GameObject> m_LstCdn;

    /// <summary>
    /// Colliders of skill nodes turned off while their research runs, so the node can't be clicked;
    /// ShowBox turns each of them back on after a completion or a cancel.
    /// </summary>
    List<UnityEngine.BoxCollider> ListBox = new List<BoxCollider>();

    /// <summary>
    /// Rows of the requirement list that are unmet, plus the running-research row; ShowTip flashes
    /// the Frame child of each. The getter creates the list on first use.
    /// </summary>
    public List<GameObject> LstCdn
    {
        get
        {
            if (m_LstCdn == null)
                m_LstCdn = new List<GameObject>();
            return m_LstCdn;
        }
        set { m_LstCdn = value; }
    }

    /// <summary>
    /// False while another skill is already being researched; set in OnClickLearn and checked only
    /// by OnClickTimeLearn, so instant study is not blocked by it.
    /// </summary>
    bool ListCanOP = true;

    /// <summary>
    /// Skill currently selected or researched. OnClickSkill sets it from the node name, LearnSkill
    /// replaces it with the learning id, and SeedLearn sends it.
    /// </summary>
    uint skillID;
    RESINFO.CLGSkillUpConfig mUpConfig;
    RESINFO.CLGSkillConfig mConfig;
    RESINFO.CLGConfig clgConfig;

    PkgCS.BUILDING_ABSKILL_DEF skillType;

    /// <summary>
    /// Child of gGroup for the shown tab, named by the numeric skill type. ShowGroup sets it, and
    /// LearnSkill and SeletSkillTeXiao search it, so ShowSkillByType has to run before them.
    /// </summary>
    Transform skillGroup;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so static callers such as PopTips must check it for
    /// null.
    /// </summary>
    static CollegeForm mInstance = null;

    /// <summary>
    /// Filled by OnClickLearn. canOP turns false when a level limit, a parent skill or the gold
    /// cost is unmet. bEnough turns false when wood, iron, crystal or grain run short, which
    /// diamonds can cover.
    /// </summary>
    bool canOP;
    /// <summary>
    /// Diamonds for skipping the discounted research time (timeToDmd) and for buying the missing
    /// resources (resToDmd). The instant-study price is their sum rounded up.
    /// </summary>
    float timeToDmd;
    float resToDmd;
    bool bEnough;
    /// <summary>
    /// Shortfalls of wood, iron, crystal, gold and grain from OnClickLearn; LearnCancel reuses the
    /// same fields to carry refund amounts into the message box.
    /// </summary>
    int lackW, lackI, lackC, lackG, lackF;
    /// <summary>
    /// Seconds left on the running research, counted down in FixedUpdate; zero means no countdown
    /// runs.
    /// </summary>
    float learnTime;
    /// <summary>
    /// Level of the researched skill before the research; FixedUpdate adds one to it when the
    /// research ends.
    /// </summary>
    ushort learningLv;
    /// <summary>
    /// Denominator of the progress bar, taken from the next level's dwCostTime.
    /// </summary>
    float maxTime;
    /// <summary>
    /// Time label of the running-research row made by CreateNeed, rewritten each fixed step while
    /// the requirement panel is visible.
    /// </summary>
    UILabel IconTime;
    GameObject gFinger;

    //当前技能ID
    public uint SkillIDGet { get { return skillID; } }

    /// <summary>
    /// Skill to point at with gFinger after LinkToShowSkill; zero means none, and selecting that
    /// skill clears it.
    /// </summary>
    uint _linkSkill = 0;

    public static CollegeForm Instance
    {
        get { return mInstance; }
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_COLLEGE;
    }

    /// <summary>
    /// Caches child objects by path and wires every tab button and panel button once. A path that
    /// doesn't exist makes the .gameObject access throw, so these names must match the prefab.
    /// </summary>
    void Awake()
    {
        mInstance = this;

        gSkillFull = transform.FindChild("SkillFull").gameObject;

        gNeedInfo = transform.FindChild("Need").gameObject;
        gDescList = transform.FindChild("GroupDesc").gameObject;
        gNeed = transform.FindChild("Need/Info/List/grid/Icon").gameObject;
        gGroup = transform.FindChild("Group").gameObject;
        gInfo = transform.FindChild("SkillInfo").gameObject;
        gSelect = transform.FindChild("Select").gameObject;
        NGUITools.SetActive(gSelect, false);
        gLvUp = transform.FindChild("LvUp").gameObject;
        gBtnList = transform.FindChild("Btns").gameObject;
        for (int i = 0; i < gBtnList.transform.childCount; i++)
        {
            UIEventListener.Get(gBtnList.transform.GetChild(i).gameObject).onClick = OnClickSelect;
        }
        btnLearn = gInfo.transform.FindChild("Learn").gameObject;
        UIEventListener.Get(btnLearn).onClick = OnClickLearn;

        GameObject btnClose = gNeedInfo.transform.FindChild("Close").gameObject;
        UIEventListener.Get(btnClose).onClick = OnClockCloseNeed;
        GameObject timeLm = transform.FindChild("Need/Info/BtnBg/Sure").gameObject;
        UIEventListener.Get(timeLm).onClick = OnClickTimeLearn;
        GameObject fastLm = transform.FindChild("Need/Info/BtnBg/Fast").gameObject;
        UIEventListener.Get(fastLm).onClick = OnClickFastLearn;

        GameObject fastLearn = transform.FindChild("SkillInfo/Learning/Fast").gameObject;
        UIEventListener.Get(fastLearn).onClick = SkillLearnFast;
        GameObject cancelBt = transform.FindChild("SkillInfo/Learning/Cancel").gameObject;
        // The button named Cancel is wired to ItemFastClick, which offers speed-up items.
        UIEventListener.Get(cancelBt).onClick = ItemFastClick;
        gLearning = transform.FindChild("SkillInfo/Learning").gameObject;
        timeBar = gLearning.transform.FindChild("Bar").GetComponent<UISlider>();
        timeTxt = gLearning.transform.FindChild("Time").GetComponent<UILabel>();
        DiaNum = gLearning.transform.FindChild("Fast/Num").GetComponent<UILabel>();

        gFinger = transform.FindChild("out_finger").gameObject;
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    /// <summary>
    /// Resets the screen each time it opens. It looks up the college building's level config, which
    /// stays null if that level has no entry, and hides the panels and the finger. It shows tab 2
    /// before calling LearnSkill, because LearnSkill needs the skillGroup that ShowSkillByType
    /// sets.
    /// </summary>
    protected override void OnOpen()
    {
        MonoSingleton<FormManager>.Instance().PushShortcut(gameObject, OnClickBack);

        ushort Level = SingleObj<CityMgr>.Inst.GetBuildingLevel(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY);
        SingleObj<CollegeMgr>.Inst.CLGConfigs.TryGetValue(Level, out clgConfig);

        _linkSkill = 0;
        gFinger.SetActive(false);
        gNeedInfo.SetActive(false);
        gNeed.SetActive(false);
        // Cleared so that a click on any tab, including the default one, redraws it.
        lastBtnName = string.Empty;
        gInfo.SetActive(false);
        gSelect.SetActive(false);
        ShowSkillByType("2");
        LearnSkill();
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, (int)GetFormType(), 0);
    }

    /// <summary>
    /// Moves both markers back under the form, since they may have been parented onto skill nodes,
    /// and hides them.
    /// </summary>
    protected override void OnClose()
    {
        gSelect.transform.parent = transform;
        gLvUp.transform.parent = transform;
        gSelect.SetActive(false);
        gLvUp.SetActive(false);
    }

    /// <summary>
    /// The escape key closes the requirement panel first if it is open, and the whole form only
    /// when it is not.
    /// </summary>
    protected override void Update()
    {
        base.Update();

        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            if (NGUITools.GetActive(gNeedInfo))
            {
                OnClockCloseNeed(null);
            }
            else
                OnClickBack(null);
        }

    }

    /// <summary>
    /// Shows the running research, if any: the level-up marker on its node, the icon, the name and
    /// the info panel. learnTime is the server end time minus the current server second. Example:
    /// end 10600 and now 10000 give 600 seconds, which FixedUpdate then counts down. When the
    /// result is zero or less, the method returns before ShowGroupDesc.
    /// </summary>
    void LearnSkill()
    {
        gLearning.SetActive(false);
        btnLearn.SetActive(false);
        gLvUp.SetActive(false);
        if (SingleObj<CollegeMgr>.Inst.LearningId != 0)
        {
            learningLv = SingleObj<CollegeMgr>.Inst.GetSkillLevel(SingleObj<CollegeMgr>.Inst.LearningId);
            learnTime = SingleObj<CollegeMgr>.Inst.LearnEndTime - HeartBeat.Instance.CurrentServerSec;
            if (learnTime <= 0) return;
            skillID = SingleObj<CollegeMgr>.Inst.LearningId;

            Transform sTrans = skillGroup.transform.Find(skillID.ToString());
            BoxCollider skillBox = null;
            // When the learning skill isn't in the shown tab, Find gives null and GetComponent
            // throws; the catch turns that into a null collider.
            try
            {
                skillBox = sTrans.GetComponent<BoxCollider>();
            }
            catch
            {
                skillBox = null;
            }

            if (skillBox != null)
            {
                ListBox.Add(skillBox);
                skillBox.enabled = false;
            }

            gLvUp.transform.parent = sTrans;
            gLvUp.transform.localPosition = new Vector3(0, 0, 0);
            gLvUp.SetActive(true);

            // Progress is measured against the next level's full cost time, with no college speed
            // discount applied.
            RESINFO.CLGSkillUpConfig learnUpConfig = SingleObj<CollegeMgr>.Inst.GetSkillUpConfig(skillID, (ushort)(learningLv + 1));
            maxTime = learnUpConfig.dwCostTime;
            mConfig = SingleObj<CollegeMgr>.Inst.GetSkillConfig(skillID);

            SingleObj<CollegeMgr>.Inst.GetSkillConfig(skillID);
            if (mConfig == null)
                return;

            gLearning.transform.FindChild("Icon").GetComponent<UISprite>().spriteName = (mConfig.szIcon).UTF8BytesToString();
            
            string nowResearch = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]正在研究[-]") + "   " + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString((mConfig.szName).UTF8BytesToString());
            gLearning.transform.FindChild("Name").GetComponent<UILabel>().text = nowResearch;

            gLearning.SetActive(true);
            btnLearn.SetActive(false);
            UpdateSkillInfo();
        }
        ShowGroupDesc();
    }

    /// <summary>
    /// Refreshes only when this form is on top, so updates that arrive while another form covers it
    /// are skipped.
    /// </summary>
    public void OnSkillUpdate()
    {
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(GetFormType()))
        {
            UpdateSkill();
            UpdateSkillInfo();
            LearnSkill();
        }
    }

    /// <summary>
    /// Opens the item speed-up form for the college building when any research speed-up items
    /// exist, and otherwise shows a tip. Nothing happens without building info.
    /// </summary>
    void ItemFastClick(GameObject btn)
    {
        BuildInfo buildInfo = SingleObj<CityMgr>.Inst.GetBuildInfo(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY);
        if (buildInfo == null) return;
        List<ItemCell> accItems = SingleObj<ItemMgr>.Inst.GetAccItemsByFuncType(PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_ABSKILL_SPEEDUP ) ;
        if (accItems.Count > 0)
        {
            MonoSingleton<FormManager>.Instance().PushForm("ItemAccelerateForm");

            if (ItemAccelerateForm.Instance != null) ItemAccelerateForm.Instance.ShowAccForm(buildInfo);               
        }
        else
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("没有可用于加速的道具"), null);
        }
    }

    /// <summary>
    /// Offers to finish the running research with diamonds. The price is the truncated product of
    /// seconds left and the diamond ratio, plus one: 600 seconds at ratio 0.05 gives 30 + 1 = 31.
    /// Confirming calls SeedLearn with the fast-study operation.
    /// </summary>
    void SkillLearnFast(GameObject btn)
    {
        buildOP = PkgCS.BUILDING_OP_DEF.BUILDING_OP_FAST_STUDY;
        long timeleft = SingleObj<CollegeMgr>.Inst.LearnEndTime - (long)HeartBeat.Instance.CurrentServerSec;
        int DMN = (int)(timeleft * SingleObj<CityMgr>.Inst.CityConfig.fRatioDiamond) + 1;
        // The button created by CreateNeed for the running research is renamed "Fast", so
        // skillID is switched to the skill being researched.
        if (btn.name == "Fast")
            skillID = SingleObj<CollegeMgr>.Inst.LearningId;
        MessageBoxManager.Instance.PopMsgBox("", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("快速学习该技能，需要花费[465AE1]{0}钻石[-]，是否确认？"), DMN), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), SeedLearn, false, DMN);
    }

    /// <summary>
    /// Builds the refund shown before a cancel. Each cost of the next level is cut by the college
    /// resource discount and then scaled by the cancel ratio as a percentage. Example: cost 1000,
    /// wResource 2000 and fRatioCancel 0.5 give 1000 × 0.8 × 50 / 100 = 400. The amounts are only
    /// passed to the box, and MsgOK sends the cancel.
    /// </summary>
    public void LearnCancel(GameObject btn)
    {
        float ratioCancel = SingleObj<CityMgr>.Inst.CityConfig.fRatioCancel * 100;
        ushort curLevel = SingleObj<CollegeMgr>.Inst.GetSkillLevel(SingleObj<CollegeMgr>.Inst.LearningId);
        RESINFO.CLGSkillUpConfig mUpConfig = SingleObj<CollegeMgr>.Inst.GetSkillUpConfig(SingleObj<CollegeMgr>.Inst.LearningId, (ushort)(curLevel + 1));
        for (int i = 0; i < mUpConfig.wCostNum; i++)
        {
            PkgCS.ITEM_TYPE need = (PkgCS.ITEM_TYPE)(mUpConfig.astCostList[i].wKey);
            // 科技消耗资源需要减免
            int value = (int)(mUpConfig.astCostList[i].dwValue * (1 - clgConfig.wResource / 10000f) * ratioCancel / 100);
            switch (need)
            {
                case PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
                    {
                        lackG = value;
                    }
                    break;
                case PkgCS.ITEM_TYPE.ITEM_TYPE_WOOD:
                    {
                        lackW = value;
                      
                    }
                    break;
                case PkgCS.ITEM_TYPE.ITEM_TYPE_IRON:
                    {
                        lackI = value;
                     
                    }
                    break;
                case PkgCS.ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                    {
                        lackC = value;
                       
                    }
                    break;
                case PkgCS.ITEM_TYPE.ITEM_TYPE_GRAIN:
                    {
                        lackF = value;   
                    }
                    break;
                case PkgCS.ITEM_TYPE.ITEM_TYPE_BROKENEQUIPMENT:
                    break;
            }
        }

        string msgText = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消研究后将只返还[465AE1]") + ratioCancel +
                     ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("%[-]的资源，是否确认？ \n\n返还资源：");

        // Set before the box opens so that MsgOK takes the cancel branch.
        buildOP = PkgCS.BUILDING_OP_DEF.BUILDING_OP_CANCLE_STUDY;
        MonoSingleton<FormManager>.Instance().PushForm("ResMsgBoxForm");
        ResMsgBoxForm.Instance.ShowMsg(msgText, lackW, lackI, lackC, lackG, lackF);
        ResMsgBoxForm.Instance.SetCallBack(null, MsgOK);
    }

    private void OnClockCloseNeed(GameObject btn)
    {
        gNeedInfo.SetActive(false);
    }

    /// <summary>
    /// Starts a timed research after checks in this order: unmet conditions first, then another
    /// research already running, each of which flashes the unmet rows. When resources are short, it
    /// opens a box offering to buy them for resToDmd rounded up, and the box's OK goes to MsgOK.
    /// </summary>
    void OnClickTimeLearn(GameObject btn)
    {
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(7, (int)GetFormType(), 0);

        if (!canOP)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("条件不满足!"), null);
            ShowTip();
            return;
        }

        if (!ListCanOP)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("领主大人，您一次只能研究一个技能！"), null);
            ShowTip();
            return;
        }

        buildOP = PkgCS.BUILDING_OP_DEF.BUILDING_OP_STUDY;
        if (!bEnough)
        {
            string msgText = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("您的资源不足以学习该技能，花费 [465AE1]{0}钻石[-]可以补齐资源！是否确认这样做？\n缺少资源："), Math.Ceiling(resToDmd));
            MonoSingleton<FormManager>.Instance().PushForm("ResMsgBoxForm");
            ResMsgBoxForm.Instance.ShowMsg(msgText, lackW, lackI, lackC, lackG, lackF);
            ResMsgBoxForm.Instance.SetCallBack(null, MsgOK);
            return;
        }
        SeedLearn();
    }

    /// <summary>
    /// Sends the operation in buildOP for skillID at the college's land position, and the reply
    /// goes to OnBuildOPRes. The optional parameter lets it serve both as a message-box callback
    /// and as a direct call. Nothing is sent without a login open id.
    /// </summary>
    void SeedLearn(MessageBox messgaeBox=null)
    {
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            return;

        BuildInfo buildInfo = SingleObj<CityMgr>.Inst.GetBuildInfo(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY);
        PkgCS.CSPKG msg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BUILDING_OPERATION_REQ);
        PkgCS.CSBuildingOperationReq req = msg.stBody.stCSBuildingOperationReq;
        req.bOp = (byte)buildOP;

        req.stLandInfo.stABSkillData = new PkgCS.CSABSkillLearn();
        req.stLandInfo.stABSkillData.dwResID = skillID;
        req.stLandInfo.stABSkillData.stLandBlock.iLandPostion = buildInfo.Pos;
        req.stLandInfo.stABSkillData.stLandBlock.bLandType = (byte)PkgCS.BUILDING_LAND_TYPE_DEF.BUILDING_LAND_TYPE_STATIC;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnBuildOPRes);
    }

    /// <summary>
    /// Instant study skips the ListCanOP check. Its price is resToDmd plus timeToDmd rounded up:
    /// 12.3 + 153 gives 166.
    /// </summary>
    void OnClickFastLearn(GameObject btn)
    {
        if (!canOP)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("条件不满足!"), null);
            ShowTip();
            return;
        }

        buildOP = PkgCS.BUILDING_OP_DEF.BUILDING_OP_IMD_STUDY;
      
        MessageBoxManager.Instance.PopMsgBox("", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("快速学习该技能，需要花费[465AE1]{0}钻石[-]，是否确认？"), Math.Ceiling(resToDmd + timeToDmd)), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), SeedLearn);
    }

    /// <summary>
    /// Acts only on a successful result; a failure or a null message does nothing. Instant study
    /// raises the level locally, creating the entry at level 1 if the skill had none. A cancel only
    /// shows its tip. Every other success hides the requirement panel and reloads the research
    /// view. If no research is left running, it also shows the completion tip and redraws the tree.
    /// </summary>
    void OnBuildOPRes(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (msg == null)
            return;

        PkgCS.CSBuildingOperationRes res = msg.stBody.stCSBuildingOperationRes;
        if (res.iRet == (byte)PkgCS.ERROR_CODE.ERR_BUILDING_SUCCESSFUL)
        {
            if (buildOP == PkgCS.BUILDING_OP_DEF.BUILDING_OP_IMD_STUDY)
            {
                if (!SingleObj<CollegeMgr>.Inst.SkillLevels.ContainsKey(skillID))
                {
                    SingleObj<CollegeMgr>.Inst.DecodeCollege(skillID, 1);             
                }
                else 
                     SingleObj<CollegeMgr>.Inst.SkillLevels[skillID]++;
                                 
                PopTips(skillID);
            }

            if (buildOP == PkgCS.BUILDING_OP_DEF.BUILDING_OP_CANCLE_STUDY)
            {    
                PopCancleTips(skillID);
            }
            else
            {
                if (buildOP == PkgCS.BUILDING_OP_DEF.BUILDING_OP_FAST_STUDY)
                {
                    PopTips(skillID);
                }
                gNeedInfo.SetActive(false);
                LearnSkill();
                if (SingleObj<CollegeMgr>.Inst.LearningId < 1)//快速学习增添state更新
                {
                    PopTips(skillID);
                    UpdateSkill();
                }
            }
        }      
    }

    /// <summary>
    /// Confirm handler of ResMsgBoxForm for both the fill-resources flow and the cancel flow, told
    /// apart by buildOP. The diamond check compares the unrounded resToDmd with the player's
    /// diamonds.
    /// </summary>
    void MsgOK()
    {
        // The diamond check applies only to filling resources; a cancel costs no diamonds.
        if (buildOP != PkgCS.BUILDING_OP_DEF.BUILDING_OP_CANCLE_STUDY && resToDmd > Singleton<PlayerGameInfo>.Instance().Diamond.Value)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("钻石不足"), null);
            return;
        }
        if (buildOP == PkgCS.BUILDING_OP_DEF.BUILDING_OP_CANCLE_STUDY)
        {
            BuildInfo buildInfo = SingleObj<CityMgr>.Inst.GetBuildInfo(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY);
            PkgCS.CSPKG msg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BUILDING_OPERATION_REQ);
            PkgCS.CSBuildingOperationReq req = msg.stBody.stCSBuildingOperationReq;
            req.bOp = (byte)PkgCS.BUILDING_OP_DEF.BUILDING_OP_CANCLE_STUDY;
            // The cancel request carries only the land block and no skill id.
            req.stLandInfo.stLandBlock = new PkgCS.CSLandBlock();
            req.stLandInfo.stLandBlock.iLandPostion = buildInfo.Pos;
            req.stLandInfo.stLandBlock.bLandType = (byte)PkgCS.BUILDING_LAND_TYPE_DEF.BUILDING_LAND_TYPE_STATIC;
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnBuildOPRes);
        }
        else
        {
            SeedLearn();
        }
    }

    void OnClickSkillFullBack(GameObject button)
    {
        if (gSkillFull.activeInHierarchy)
            gSkillFull.SetActive(false);
    }

    /// <summary>
    /// Shows the maxed-out view: the name, the level as current over current, and the current
    /// level's description. The back area is wired to hide the view.
    /// </summary>
    void OnClickSkillFull(GameObject button)
    {

        gSkillFull.SetActive(true);
        UILabel sInfo = gSkillFull.transform.FindChild("Effect").GetComponent<UILabel>();
        UILabel sName = gSkillFull.transform.FindChild("Name").GetComponent<UILabel>();
        UILabel sLevel = gSkillFull.transform.FindChild("Bar/Level").GetComponent<UILabel>();
        UISprite icon = gSkillFull.transform.FindChild("Icon").GetComponent<UISprite>();
        GameObject lmBack = gSkillFull.transform.FindChild("BackBg").gameObject;

        UIEventListener.Get(lmBack).onClick = OnClickSkillFullBack;

        mConfig = SingleObj<CollegeMgr>.Inst.GetSkillConfig(skillID);
        if (mConfig == null)
            return;

        sName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString((mConfig.szName).UTF8BytesToString());
        ushort curLevel = SingleObj<CollegeMgr>.Inst.GetSkillLevel(skillID);
        sLevel.text = curLevel + "/" + curLevel;
        sInfo.text = "";
        mUpConfig = SingleObj<CollegeMgr>.Inst.GetSkillUpConfig(skillID, curLevel);
        string curdesc = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString((mUpConfig.szDesc).UTF8BytesToString());
        sInfo.text += curdesc;

        UISprite Iconspr = gSkillFull.transform.FindChild("Icon").GetComponent<UISprite>();
        Iconspr.spriteName = (mConfig.szIcon).UTF8BytesToString();
    }


    /// <summary>
    /// Opens the requirement panel for skillID and recomputes all the state the study buttons use.
    /// A running index lays out the rows: the running research first, then level limits, parent
    /// skills and costs. canOP, bEnough, resToDmd, timeToDmd and the lack counts are reset here, so
    /// the buttons always act on the last skill opened.
    /// </summary>
    void OnClickLearn(GameObject button)
    {
        gNeedInfo.SetActive(true);
        UILabel sInfo = gNeedInfo.transform.FindChild("Info/Effect").GetComponent<UILabel>();
        UILabel name = gNeedInfo.transform.FindChild("Info/Name").GetComponent<UILabel>();
        UILabel sLevel = gNeedInfo.transform.FindChild("Info/Level").GetComponent<UILabel>();
        GameObject iconBtn = gNeedInfo.transform.FindChild("Info/Icon").gameObject;

        UIEventListener.Get(iconBtn).onClick = OnClickIcon;

        mConfig = SingleObj<CollegeMgr>.Inst.GetSkillConfig(skillID);
        if (mConfig == null)
            return;

        name.text = (mConfig.szName).UTF8BytesToString();
        ushort curLevel = SingleObj<CollegeMgr>.Inst.GetSkillLevel(skillID);
        sLevel.text = "Lv " + curLevel;

        sInfo.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[FFFFFF]当前效果[-]") + "  ";

        // For an unlearned skill, mUpConfig stays the level-0 entry and supplies the limits,
        // parents and costs below. For a learned skill below max, it is replaced by the next
        // level's entry.
        mUpConfig = SingleObj<CollegeMgr>.Inst.GetSkillUpConfig(skillID, curLevel);
        string curdesc = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString((mUpConfig.szDesc).UTF8BytesToString());

        if (curLevel < 1)
            sInfo.text += ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]未学习[-]\n[FFFFFF]下级效果[-]") + "  " + curdesc;
        else if (curLevel >= mConfig.wMaxLv)
            sInfo.text += curdesc;
        else
        {
            mUpConfig = SingleObj<CollegeMgr>.Inst.GetSkillUpConfig(skillID, (ushort)(curLevel + 1));
            sInfo.text += curdesc + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("\n[FFFFFF]下级效果[-]") + "  " + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString((mUpConfig.szDesc).UTF8BytesToString());
        }

        // Research time is the cost time cut by the college speed discount, given in hundredths of
        // a percent: 3600 seconds with wSpeed 1500 gives 3600 × 0.85 = 3060.
        gNeedInfo.transform.FindChild("Info/Time").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("研究时间: ") + StringUtility.GetTimeString((int)((float)mUpConfig.dwCostTime * (1 - clgConfig.wSpeed / 10000f)));
        gNeedInfo.transform.FindChild("Info/BtnBg/Sure/Num").GetComponent<UILabel>().text = StringUtility.GetTimeString((int)((float)mUpConfig.dwCostTime * (1 - clgConfig.wSpeed / 10000f)));

        UISprite icon = gNeedInfo.transform.FindChild("Info/Icon").GetComponent<UISprite>();
        icon.spriteName = (mConfig.szIcon).UTF8BytesToString();

        UISlider bar = gNeedInfo.transform.FindChild("Info/Icon/Bar").GetComponent<UISlider>();
        UILabel level = gNeedInfo.transform.FindChild("Info/Icon/Bar/Level").GetComponent<UILabel>();
        level.text = curLevel + "/" + mConfig.wMaxLv;
        bar.value = (float)curLevel / (float)mConfig.wMaxLv;

        // Removes the rows of a previous opening but keeps the template named Icon. Destroy takes
        // effect at the end of the frame, so the loop's child indices stay valid while it runs.
        for (int i = 0; i < gNeed.transform.parent.childCount; i++)
        {
            if (gNeed.transform.parent.GetChild(i).name != "Icon")
                Destroy(gNeed.transform.parent.GetChild(i).gameObject);
        }
        int index = 0;

        LstCdn.Clear();
        ListCanOP = true;
        // A research already running gets the first row, with its remaining time and a speed-up
        // button named Fast, and it blocks a timed study.
        if (SingleObj<CollegeMgr>.Inst.LearningId > 0 && SingleObj<CollegeMgr>.Inst.GetSkillConfig(SingleObj<CollegeMgr>.Inst.LearningId) != null)
        { 
            LstCdn.Add(CreateNeed((SingleObj<CollegeMgr>.Inst.GetSkillConfig(SingleObj<CollegeMgr>.Inst.LearningId).szIcon).UTF8BytesToString(), (SingleObj<CollegeMgr>.Inst.GetSkillConfig(SingleObj<CollegeMgr>.Inst.LearningId).szName).UTF8BytesToString() + "正在研究!", false, index, "Fast", (int)learnTime));

            index++;
            ListCanOP = false;
        }
        canOP = true;
        for (int i = 0; i < mUpConfig.wLimitNum; i++)
        {
            ushort key = mUpConfig.astLimitList[i].wKey;
            uint value = mUpConfig.astLimitList[i].dwValue;
            ushort level1 = 0;
            // Keys below 1000 are read as building types. Rows appear only for keys 1, 2, 1001 and
            // 1002; any other key adds no row and leaves canOP unchanged.
            if (mUpConfig.astLimitList[i].wKey < 1000)
                level1 = SingleObj<CityMgr>.Inst.GetBuildingLevel((PkgCS.BUILDING_TYPE_DEF)key);
            switch (key)
            {
                case 1:
                    // An unmet limit clears canOP; like the parent and gold checks further down,
                    // a limit only ever sets it to false.
                    if (level1 < value) canOP = false;
                    if (level1 >= value)
                        CreateNeed("interface_489", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("城堡等级{0}级"), value), level1 >= value, index);
                    else
                        LstCdn.Add(CreateNeed("interface_489", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("城堡等级{0}级"), value), level1 >= value, index));

                    index++;
                    break;
                case 2:
                    if (level1 < value) canOP = false;
                    if (level1 >= value)
                        CreateNeed("interface_507", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("学院等级{0}级"), value), level1 >= value, index);
                    else
                        LstCdn.Add(CreateNeed("interface_507", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("学院等级{0}级"), value), level1 >= value, index));

                    index++;
                    break;
                case 3:
                    break;
                case 4:
                    break;
                case 5:
                    break;
                case 6:
                    break;
                case 7:
                    break;
                case 8:
                    break;
                case 9:
                    break;
                case 10:
                    break;
                case 11:
                    break;
                case 12:
                    break;
                case 13:
                    break;
                case 14:
                    break;
                // Key 1001 reads the player level and key 1002 the VIP level, as SkillCanUp does.
                case 1001://战队等级
                    {
                        level1 = (ushort)Singleton<PlayerGameInfo>.Instance().Level.Value;
                        if (level1 < value) canOP = false;
                        {
                            if (level1 >= value)
                                CreateNeed("interface_269", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("战队等级{0}级"), value), level1 >= value, index);
                            else
                                LstCdn.Add(CreateNeed("interface_269", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("战队等级{0}级"), value), level1 >= value, index));

                            index++;
                        }
                    }
                    break;
                case 1002://VIP等级
                    {
                        level1 = (ushort)Singleton<PlayerGameInfo>.Instance().VipLv;
                        if (level1 < value) canOP = false;
                        {
                            if (level1 >= value)
                                CreateNeed("interface_269", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("VIP等级{0}级"), value), level1 >= value, index);
                            else
                                LstCdn.Add(CreateNeed("interface_269", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("VIP等级{0}级"), value), level1 >= value, index));

                            index++;
                        }
                    }
                    break;
            }
        }
        // Each parent skill must reach the given level; a shortfall clears canOP and adds the row
        // to LstCdn.
        for (int i = 0; i < mUpConfig.wParentNum; i++)
        {
            ushort level2 = SingleObj<CollegeMgr>.Inst.GetSkillLevel(mUpConfig.astParentList[i].wKey);
            uint value = mUpConfig.astParentList[i].dwValue;
            RESINFO.CLGSkillConfig parentConfig = SingleObj<CollegeMgr>.Inst.GetSkillConfig(mUpConfig.astParentList[i].wKey);

            if (level2 < value)
            {
                canOP = false;
                LstCdn.Add(CreateNeed(parentConfig.szIcon.UTF8BytesToString(), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(parentConfig.szName.UTF8BytesToString()) + " " + value + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("级"), level2 >= value, index));
            }
            else
                CreateNeed(parentConfig.szIcon.UTF8BytesToString(), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(parentConfig.szName.UTF8BytesToString()) + " " + value + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("级"), level2 >= value, index);

            index++;
        }
        bEnough = true;
        resToDmd = 0;

        lackW = 0;
        lackC = 0;
        lackG = 0;
        lackI = 0;
        lackF = 0;

        // Discounted seconds times the diamond ratio: 3060 seconds at 0.05 gives 153.
        timeToDmd = (int)((float)mUpConfig.dwCostTime * (1 - clgConfig.wSpeed / 10000f)) * SingleObj<CityMgr>.Inst.CityConfig.fRatioDiamond;
        for (int i = 0; i < mUpConfig.wCostNum; i++)
        {
            PkgCS.ITEM_TYPE need = (PkgCS.ITEM_TYPE)(mUpConfig.astCostList[i].wKey);
            // 科技消耗资源需要减免
            int value = (int)((float)mUpConfig.astCostList[i].dwValue * (1 - clgConfig.wResource / 10000f));
            int lack = 0;
            string resType = "";
            switch (need)
            {
                // Gold can't be bought here. A shortfall clears canOP and records lackG, but adds
                // nothing to resToDmd.
                case PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
                    {
                        lack = (int)(Singleton<PlayerGameInfo>.Instance().Money.Value - value);
                        if (lack < 0)
                        {
                            canOP = false;
                            lackG = Math.Abs(lack);
                            LstCdn.Add(CreateNeed("interface_054", Singleton<PlayerGameInfo>.Instance().Money.Value + "/" + value.ToString(), Singleton<PlayerGameInfo>.Instance().Money.Value >= value, index));
                        }
                        else
                            CreateNeed("interface_054", Singleton<PlayerGameInfo>.Instance().Money.Value + "/" + value.ToString(), Singleton<PlayerGameInfo>.Instance().Money.Value >= value, index);

                        index++;
                    }
                    break;
                case PkgCS.ITEM_TYPE.ITEM_TYPE_WOOD:
                    {
                        // A wood shortfall keeps canOP but clears bEnough. It adds the shortfall
                        // times the wood ratio to resToDmd and gives the row a More button that
                        // opens the storehouse. Example: 500 wood against a cost of 800 gives a
                        // lack of 300, which adds 3 diamonds at ratio 0.01.
                        lack = (int)(Singleton<PlayerGameInfo>.Instance().Wood - value);
                        if (lack < 0)
                        {
                            resType = "More";
                            bEnough = false;
                            lackW = Math.Abs(lack);
                            resToDmd += lackW * SingleObj<CityMgr>.Inst.CityConfig.fRatioWood;
                            LstCdn.Add(CreateNeed("interface_302", Singleton<PlayerGameInfo>.Instance().Wood + "/" + value.ToString(), Singleton<PlayerGameInfo>.Instance().Wood >= value, index, resType));
                        }
                        else
                            CreateNeed("interface_302", Singleton<PlayerGameInfo>.Instance().Wood + "/" + value.ToString(), Singleton<PlayerGameInfo>.Instance().Wood >= value, index, resType);

                        index++;
                    }
                    break;
                case PkgCS.ITEM_TYPE.ITEM_TYPE_IRON:
                    {
                        lack = (int)(Singleton<PlayerGameInfo>.Instance().Iron - value);
                        if (lack < 0)
                        {
                            resType = "More";
                            bEnough = false;
                            lackI = Math.Abs(lack);
                            resToDmd += lackI * SingleObj<CityMgr>.Inst.CityConfig.fRatioIron;
                            LstCdn.Add(CreateNeed("interface_299", Singleton<PlayerGameInfo>.Instance().Iron + "/" + value.ToString(), Singleton<PlayerGameInfo>.Instance().Iron >= value, index, resType));
                        }
                        else
                            CreateNeed("interface_299", Singleton<PlayerGameInfo>.Instance().Iron + "/" + value.ToString(), Singleton<PlayerGameInfo>.Instance().Iron >= value, index, resType);

                        index++;
                    }
                    break;
                case PkgCS.ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                    {
                        lack = (int)(Singleton<PlayerGameInfo>.Instance().Crystal - value);
                        if (lack < 0)
                        {
                            resType = "More";
                            bEnough = false;
                            lackC = Math.Abs(lack);
                            resToDmd += lackC * SingleObj<CityMgr>.Inst.CityConfig.fRatioCrystal;
                            LstCdn.Add(CreateNeed("interface_301", Singleton<PlayerGameInfo>.Instance().Crystal + "/" + value.ToString(), Singleton<PlayerGameInfo>.Instance().Crystal >= value, index, resType));
                        }
                        else
                            CreateNeed("interface_301", Singleton<PlayerGameInfo>.Instance().Crystal + "/" + value.ToString(), Singleton<PlayerGameInfo>.Instance().Crystal >= value, index, resType);

                        index++;
                    }
                    break;
                case PkgCS.ITEM_TYPE.ITEM_TYPE_GRAIN:
                    {
                        // Grain is priced into resToDmd like wood, iron and crystal, but its row
                        // gets no More button.
                        lack = (int)(Singleton<PlayerGameInfo>.Instance().Food - value);
                        if (lack < 0)
                        {
                            resType = "More";
                            bEnough = false;
                            lackF = Math.Abs(lack);
                            resToDmd += lackF * SingleObj<CityMgr>.Inst.CityConfig.fRatioFood;
                            LstCdn.Add(CreateNeed("interface_560", Singleton<PlayerGameInfo>.Instance().Food + "/" + value.ToString(), Singleton<PlayerGameInfo>.Instance().Food >= value, index));
                        }
                        else
                            CreateNeed("interface_560", Singleton<PlayerGameInfo>.Instance().Food + "/" + value.ToString(), Singleton<PlayerGameInfo>.Instance().Food >= value, index);

                        index++;
                    }
                    break;
                case PkgCS.ITEM_TYPE.ITEM_TYPE_BROKENEQUIPMENT:
                    break;
            }
        }

        // Price on the Fast button: seconds times the diamond ratio plus resToDmd, rounded up. It
        // is the same sum that OnClickFastLearn quotes.
        int time = (int)((float)mUpConfig.dwCostTime * (1 - clgConfig.wSpeed / 10000f));
        int dmn = (int)Math.Ceiling(time * SingleObj<CityMgr>.Inst.CityConfig.fRatioDiamond + resToDmd);
        gNeedInfo.transform.FindChild("Info/BtnBg/Fast/Num").GetComponent<UILabel>().text = dmn.ToString();
        

        //列表框编辑
        SpringPanel needWins = gNeedInfo.transform.FindChild("Info/List").GetComponent<SpringPanel>();

        // Puts the scroll list back at its fixed origin each time, adding a SpringPanel if the
        // list has none.
        GameObject needWinTo = gNeedInfo.transform.FindChild("Info/List").gameObject;
        if (needWins != null)
        {
            needWinTo.GetComponent<UIPanel>().clipOffset = Vector2.zero;
            needWinTo.transform.localPosition = new Vector3(-334f, -36f);
            needWins.target = needWinTo.transform.localPosition;
            needWins.enabled = true;
 
        }
        else
        {
            SpringPanel NewSprint = needWinTo.AddComponent<SpringPanel>();
            needWinTo.GetComponent<UIPanel>().clipOffset = Vector2.zero;
            needWinTo.transform.localPosition = new Vector3(-334f, -36f);
            NewSprint.target = needWinTo.transform.localPosition;
            NewSprint.enabled = true;
        }
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, (int)GetFormType(), 0);
    }

    /// <summary>
    /// Selects the clicked skill node, whose name is its id parsed as UInt16, and moves the select
    /// marker onto it. A maxed skill opens the full view; any other opens the requirement panel and
    /// advances the tutorial.
    /// </summary>
    void OnClickSkill(GameObject button)
    {
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        skillID = Convert.ToUInt16(button.name);

        if (skillID == _linkSkill)
        {
            _linkSkill = 0;
            gFinger.SetActive(false);
        }

        gSelect.transform.parent = button.transform;
        gSelect.transform.localPosition = Vector3.zero;
        ushort curLevel = SingleObj<CollegeMgr>.Inst.GetSkillLevel(skillID);

        mConfig = SingleObj<CollegeMgr>.Inst.GetSkillConfig(skillID);
        if (mConfig == null)
            return;

        if (curLevel >= mConfig.wMaxLv)
        {
            OnClickSkillFull(button);
        }
        else
        {
            OnClickLearn(button);
            MonoSingleton<LuaManager>.Instance().TriggerTutorial(7, (int)GetFormType(), 0);
        }
    }
    /// <summary>
    /// Clones the template row under the same parent and names it by the index. Each index places
    /// the row 50 units lower, so index 3 sits at -150. An icon whose text before the first
    /// underscore isn't interface takes its atlas from FormManager. Mark picks the met or unmet
    /// mark and white or red text. A non-zero time shows the time label and keeps it in IconTime. A
    /// non-empty str shows the button, renames it to str for OnClickNeedBtn, and labels it.
    /// </summary>
    GameObject CreateNeed(string sIcon, string sInfo, bool Mark, int index, string str = "", int time = 0)
    {
        GameObject go = Instantiate(gNeed) as GameObject;
        go.transform.parent = gNeed.transform.parent;
        go.transform.localRotation = Quaternion.Euler(Vector3.zero);
        go.transform.localPosition = new Vector3(0, index * -50, 0);
        go.transform.localScale = Vector3.one;
        go.SetActive(true);
        go.name = index.ToString();

        if (string.IsNullOrEmpty(sIcon))
            return null;
        int indexNum = sIcon.IndexOf('_');
        if (indexNum <= 0)
            return null;
        string tep = sIcon.Substring(0, indexNum);
        if (tep != "interface")
            go.GetComponent<UISprite>().atlas = MonoSingleton<FormManager>.Instance().GetAtlas(sIcon);

        go.GetComponent<UISprite>().spriteName = sIcon;
        go.transform.FindChild("Info").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(sInfo);
        if (time != 0)
        {
            IconTime = go.transform.FindChild("Time").GetComponent<UILabel>();
            NGUITools.SetActive(IconTime.gameObject, true);
            IconTime.text = StringUtility.GetTimeString(time);            
        }

        if (Mark)
        {
            go.transform.FindChild("Mark").GetComponent<UISprite>().spriteName = "interface_021_yuren";
            go.transform.FindChild("Info").GetComponent<UILabel>().color = Color.white;
        }
        else
        {
            go.transform.FindChild("Mark").GetComponent<UISprite>().spriteName = "interface_021_xukong";
            go.transform.FindChild("Info").GetComponent<UILabel>().color = Color.red;
        }
        GameObject btn = go.transform.FindChild("Btn").gameObject;
        if (!string.IsNullOrEmpty(str))
        {
            btn.name = str;
            btn.SetActive(true);
            if (str == "More")
                str = "获取更多";
            else if (str == "Fast")
            {
                str = "加速";
            }
            btn.transform.FindChild("Txt").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(str);
            UIEventListener.Get(btn).onClick = OnClickNeedBtn;
        }
        else
            btn.SetActive(false);

        return go;
    }


    /// <summary>
    /// Dispatches by the name CreateNeed gave the button: Fast finishes the running research with
    /// diamonds, and More opens the storehouse.
    /// </summary>
    void OnClickNeedBtn(GameObject button)
    {
        if (button.name == "Fast")
            SkillLearnFast(button);
        else if (button.name == "More")
            MonoSingleton<FormManager>.Instance().PushForm("StorehouseForm");
    }

    /// <summary>
    /// Fills the info panel for skillID with icon, name, description, level bar and effect text.
    /// The learn button is enabled only when every parent listed in mUpConfig has at least level 1
    /// and the skill isn't at max level.
    /// </summary>
    void UpdateSkillInfo()
    {
        UISprite icon = gInfo.transform.FindChild("Icon").GetComponent<UISprite>();
        UILabel sName = gInfo.transform.FindChild("Name").GetComponent<UILabel>();
        UILabel sDesc = gInfo.transform.FindChild("Desc").GetComponent<UILabel>();
        UILabel sInfo = gInfo.transform.FindChild("Effect").GetComponent<UILabel>();

        UILabel sLevel = gInfo.transform.FindChild("Bar/Level").GetComponent<UILabel>();
        UISlider bar = gInfo.transform.FindChild("Bar").GetComponent<UISlider>();

        mConfig = SingleObj<CollegeMgr>.Inst.GetSkillConfig(skillID);
        if (mConfig == null)
            return;

        icon.spriteName = (mConfig.szIcon).UTF8BytesToString();
        sName.text = (mConfig.szName).UTF8BytesToString();
        sDesc.text = (mConfig.szDesc).UTF8BytesToString();

        sInfo.text = "";
        ushort curLevel = SingleObj<CollegeMgr>.Inst.GetSkillLevel(skillID);
        mUpConfig = SingleObj<CollegeMgr>.Inst.GetSkillUpConfig(skillID, curLevel);
        sLevel.text = curLevel + "/" + mConfig.wMaxLv;
        bar.value = (float)curLevel / (float)mConfig.wMaxLv;

        string curdesc = (mUpConfig.szDesc).UTF8BytesToString();

        if (curLevel < 1)
            sInfo.text += ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]未学习[-]\n[FFFFFF]下级效果[-]") + "  " + curdesc;
        else if (curLevel >= mConfig.wMaxLv)
            sInfo.text += curdesc;
        else
        {
            mUpConfig = SingleObj<CollegeMgr>.Inst.GetSkillUpConfig(skillID, (ushort)(curLevel + 1));
            sInfo.text += curdesc + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("\n[FFFFFF]下级效果[-]") + "  " + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString((mUpConfig.szDesc).UTF8BytesToString());
        }
        GameObject learnBtn = gInfo.transform.FindChild("Learn").gameObject;
        bool cando = true;
        for (int i = 0; i < mUpConfig.wParentNum; i++)
        {
            if (SingleObj<CollegeMgr>.Inst.GetSkillLevel(mUpConfig.astParentList[i].wKey) < 1)
                cando = false;
        }
        if (curLevel >= mConfig.wMaxLv)
            cando = false;
        Util.SetButtonEnable(learnBtn, cando);
        gInfo.SetActive(true);

        ShowGroupDesc();
    }

    void OnClickBack(GameObject button)
    {
        if(MonoSingleton<FormManager>.Instance().IsTopmostFormByType(GetFormType()))
            MonoSingleton<FormManager>.Instance().PopForm();
    }

    string lastBtnName = string.Empty;
    /// <summary>
    /// Ignores a second click on the tab already shown; otherwise it plays the flip sound and shows
    /// that tab.
    /// </summary>
    void OnClickSelect(GameObject button)
    {
        if (gBtnList == null)
            return;
        if (lastBtnName == button.name)
            return;
        lastBtnName = button.name;
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        ShowSkillByType(button.name);
    }

    /// <summary>
    /// Opens the tab of the given skill's type and remembers the skill, so UpdateSkill can put the
    /// finger on its node. A zero id returns at once. An id without a config is still stored but
    /// opens no tab.
    /// </summary>
    public void LinkToShowSkill(uint linkSkill)
    {
        if (linkSkill == 0)
            return;
        _linkSkill = linkSkill;
        RESINFO.CLGSkillConfig skill = SingleObj<CollegeMgr>.Inst.GetSkillConfig(_linkSkill);
        if (skill == null)
            return;
        ShowSkillByType(skill.wType.ToString());
    }

    /// <summary>
    /// Switches to the tab whose button name is sName, the numeric skill type; Convert.ToInt16
    /// throws on text that isn't a number. It resets the group scroll, highlights the matching tab
    /// and greys the rest, then redraws through ShowGroup and ShowGroupDesc.
    /// </summary>
    void ShowSkillByType(string sName)
    {
        if (string.IsNullOrEmpty(sName))
            return;
        gGroup.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        gGroup.transform.localPosition = new Vector3(-350, 190, 0);
        if(gGroup.GetComponent<SpringPanel>())
            gGroup.GetComponent<SpringPanel>().target = gGroup.transform.localPosition;
        for (int i = 0; i < gBtnList.transform.childCount; i++)
        {
            if (gBtnList.transform.GetChild(i).name == sName)
            {
                gBtnList.transform.GetChild(i).FindChild("Select").gameObject.SetActive(true);
                gBtnList.transform.GetChild(i).FindChild("Name").GetComponent<UILabel>().color = Color.white;
            }
            else
            {
                gBtnList.transform.GetChild(i).FindChild("Select").gameObject.SetActive(false);
                gBtnList.transform.GetChild(i).FindChild("Name").GetComponent<UILabel>().color = new Color(0.67f, 0.66f, 0.67f);
            }
        }

        skillType = (PkgCS.BUILDING_ABSKILL_DEF)Convert.ToInt16(sName);
        ShowGroup();
        ShowGroupDesc();
    }

    /// <summary>
    /// Shows the node group of skillType. All nodes are hidden first, and UpdateSkill reactivates
    /// the ones that have a config. A node past x 850 turns the scroll view on and widens the drag
    /// collider by the excess over 800. Example: maxWidth 1200 gives width 400, a box of 1340 by
    /// 400 centred at x 600.
    /// </summary>
    void ShowGroup()
    {
        skillGroup = gGroup.transform.FindChild(((int)skillType).ToString());

        float maxWidth = 850;
        for (int i = 0; i < skillGroup.childCount; i++)
        {
            skillGroup.GetChild(i).gameObject.SetActive(false);
            if (skillGroup.GetChild(i).localPosition.x > maxWidth)
                maxWidth = skillGroup.GetChild(i).localPosition.x;
        }

        if (maxWidth > 850)
        {
            gGroup.GetComponent<UIScrollView>().enabled = true;
            float width = maxWidth - 800;
            BoxCollider box = gGroup.transform.FindChild("Box").GetComponent<BoxCollider>();
            box.size = new Vector3(940 + width, 400);
            box.transform.localPosition = new Vector3(400 + width / 2, -132);
        }
        else
            gGroup.GetComponent<UIScrollView>().enabled = false;

        for (int i = 0; i < gGroup.transform.childCount; i++)
        {
            if (gGroup.transform.GetChild(i).name == skillGroup.name  || gGroup.transform.GetChild(i).name=="Box")
                gGroup.transform.GetChild(i).gameObject.SetActive(true);
            else
                gGroup.transform.GetChild(i).gameObject.SetActive(false);
        }

        UpdateSkill();
        SeletSkillTeXiao();
    }

    /// <summary>
    /// Draws every skill of the current type onto the child node that carries its id; skills
    /// without a matching node are skipped. Lines turn white once the skill is learned. The icon
    /// darkens, and the level label hides, while any parent in the current level's entry is at
    /// level 0. The level label is orange at max, green when SkillCanUp passes, and otherwise
    /// white.
    /// </summary>
    void UpdateSkill()
    {
        Transform tran = null;
        List<RESINFO.CLGSkillConfig> skills = SingleObj<CollegeMgr>.Inst.GetSkillsByType(skillType);
        foreach (RESINFO.CLGSkillConfig cfg in skills)
        {
            tran = skillGroup.FindChild(cfg.dwID.ToString());
            if (tran != null)
            {
                tran.gameObject.SetActive(true);
                UIEventListener.Get(tran.gameObject).onClick = OnClickSkill;
                UISprite icon = tran.GetComponent<UISprite>();
                icon.spriteName = (cfg.szIcon).UTF8BytesToString();
                if (cfg.dwID == _linkSkill)
                {
                    gFinger.transform.parent = tran.transform;
                    gFinger.transform.localPosition = Vector3.zero;
                    gFinger.SetActive(true);
                }

                ushort sLevel = SingleObj<CollegeMgr>.Inst.GetSkillLevel(cfg.dwID);
                UILabel level = tran.transform.FindChild("Level").GetComponent<UILabel>();
                level.trueTypeFont = MonoSingleton<FormManager>.Instance().MSYH;
                level.text = sLevel.ToString() + "/" + cfg.wMaxLv;

                bool islock = sLevel > 0;

                level.GetComponent<UILabel>().color = Color.white;
                Transform lines = tran.transform.FindChild("Lines");
                if (lines != null)
                {
                    for (int i = 0; i < lines.childCount; i++)
                    {
                        lines.GetChild(i).GetComponent<UISprite>().color = islock ? Color.white : Color.black;
                    }
                }
                RESINFO.CLGSkillUpConfig cfgUp = SingleObj<CollegeMgr>.Inst.GetSkillUpConfig(cfg.dwID, sLevel);
                islock = true;
                for (int i = 0; i < cfgUp.wParentNum; i++)
                {
                    ushort parentKey = cfgUp.astParentList[i].wKey;
                    if (SingleObj<CollegeMgr>.Inst.GetSkillLevel(parentKey) < 1)
                        islock = false;
                }
                icon.color = islock ? Color.white : Color.black;

                if (sLevel >= cfg.wMaxLv)
                    level.GetComponent<UILabel>().color = new Color(0.9296875f, 0.58203125f, 0.03125f);
                else if (islock)
                    level.GetComponent<UILabel>().color = SkillCanUp(cfgUp) ? Color.green : Color.white;
                tran.transform.FindChild("Name").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString((cfg.szName).UTF8BytesToString());
                level.gameObject.SetActive(islock);
            }
        }
    }

    /// <summary>
    /// True when every limit of the entry is met. Keys below 1000 are building levels, 1001 is the
    /// player level and 1002 the VIP level. Any other key is compared as 0, so it passes only when
    /// its value is 0. A null entry returns false.
    /// </summary>
    bool SkillCanUp(RESINFO.CLGSkillUpConfig cfg)
    {
        if (cfg == null) return false;

        for (int i = 0; i < cfg.wLimitNum; i++)
        {
            ushort key = cfg.astLimitList[i].wKey;
            uint value = cfg.astLimitList[i].dwValue;
            uint level2 = 0;

            if (key < 1000)//建筑
                level2 = SingleObj<CityMgr>.Inst.GetBuildingLevel((PkgCS.BUILDING_TYPE_DEF)key);
            else if (key == 1001)//战队等级
                level2 = Singleton<PlayerGameInfo>.Instance().Level.Value;
            else if (key == 1002)//VIP等级
                level2 = Singleton<PlayerGameInfo>.Instance().VipLv;
            if (level2 < value)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The description list shows whenever the info panel is hidden. With no research running, the
    /// info panel is hidden anyway. Then only the description child named by the numeric skill type
    /// stays active.
    /// </summary>
    void ShowGroupDesc()
    {
        gDescList.SetActive(!gInfo.activeSelf);
        if (!gInfo.activeSelf || SingleObj<CollegeMgr>.Inst.LearningId==0)
        {
            gInfo.SetActive(false);
            gDescList.SetActive(true);
        }

        for (int i = 0; i < gDescList.transform.childCount; i++)
        {
            if (gDescList.transform.GetChild(i).name == ((ushort)skillType).ToString())
                gDescList.transform.GetChild(i).gameObject.SetActive(true);
            else
                gDescList.transform.GetChild(i).gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Counts the running research down from the server clock and redraws the bar, the time text,
    /// the diamond price and both timers. Example: maxTime 3600 with 900 seconds left fills the bar
    /// to 0.75. Below one second, the level is completed locally.
    /// </summary>
    void FixedUpdate()
    {
        if (learnTime > 0)
        {
            if (SingleObj<CollegeMgr>.Inst.LearnEndTime > HeartBeat.Instance.CurrentServerSec)
                learnTime = (SingleObj<CollegeMgr>.Inst.LearnEndTime - HeartBeat.Instance.CurrentServerSec);
            else
                learnTime = 0;
            float DeltaTime = maxTime - learnTime;
            timeBar.value = DeltaTime / maxTime;
            timeTxt.text = StringUtility.GetTimeString((int)learnTime);

            long DmN = SingleObj<CollegeMgr>.Inst.LearnEndTime - (long)HeartBeat.Instance.CurrentServerSec;
            // The price is truncated seconds times the ratio, plus one, the same formula as in
            // SkillLearnFast.
            DiaNum.text = ((int)(DmN * SingleObj<CityMgr>.Inst.CityConfig.fRatioDiamond) + 1).ToString();
            
            //Skill界面升级ing计时
            gLvUp.transform.FindChild("ing").GetComponent<UILabel>().text = StringUtility.GetTimeString((int)learnTime);

            UpdateIconTime((int)learnTime);

            if(learnTime < 1 )
            {                
                // LearningId is read for DecodeCollege and PopTips before it is zeroed. LearnSkill
                // then finds no research and hides the research panels.
                learningLv++;
                SingleObj<CollegeMgr>.Inst.DecodeCollege(SingleObj<CollegeMgr>.Inst.LearningId, learningLv);
                PopTips(SingleObj<CollegeMgr>.Inst.LearningId);
                learnTime = 0;
                SingleObj<CollegeMgr>.Inst.LearningId = 0;
                SingleObj<CollegeMgr>.Inst.LearnEndTime = 0;
                UpdateSkill();
                UpdateSkillInfo();             
                LearnSkill();
                //Skill界面建筑状态
                BuildInfo buildInfo = SingleObj<CityMgr>.Inst.GetBuildInfo(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY);
                // The college building goes back to the normal state with its timers cleared, and
                // the change is handed to CityMgr.
                buildInfo.State = PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_NORMAL;
                buildInfo.EndTime = 0;
                buildInfo.MaxTime = 0;
                SingleObj<CityMgr>.Inst.UpdateBuildInfo(buildInfo);
            }
        }
    }

    /// <summary>
    /// Flashes every row in LstCdn for one second, with one coroutine per row.
    /// </summary>
    void ShowTip()
    {
        for (int i = 0; i < LstCdn.Count; i++)
        {
            StartCoroutine(OpenAndCls(LstCdn[i], 1f));
        }
    }

    /// <summary>
    /// Shows the row's Frame child and hides it once the summed Time.deltaTime reaches time. Each
    /// yield waits one frame.
    /// </summary>
    IEnumerator OpenAndCls(GameObject obj, float time)
    {
        float elapsed = 0f;
        var Frame = obj.transform.FindChild("Frame").gameObject;
        NGUITools.SetActive(Frame, true);
        while (elapsed < time)
        {
            yield return 0.1f;
            elapsed += Time.deltaTime;
        }
        NGUITools.SetActive(Frame, false);
        yield break;
    }

    /// <summary>
    /// Static, so it can run without the form open. It re-enables the disabled skill colliders when
    /// the form exists, and shows the completion tip when the skill has a config.
    /// </summary>
    public static void PopTips(uint skillid)
    {
        RESINFO.CLGSkillConfig skillConfig = SingleObj<CollegeMgr>.Inst.GetSkillConfig(skillid);
        if (Instance != null)
        {
            Instance.ShowBox();
        }
        if (skillConfig == null) return;
        FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("{0}已经研究完成！"), skillConfig.szName.UTF8BytesToString()), null);
    }

    /// <summary>
    /// Works like PopTips but shows the cancel message instead of the completion message.
    /// </summary>
    public static void PopCancleTips(uint skillid)
    {
        RESINFO.CLGSkillConfig skillConfig = SingleObj<CollegeMgr>.Inst.GetSkillConfig(skillid);
        if (Instance != null)
        {
            Instance.ShowBox();
        }
        if (skillConfig == null) return;
        FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("{0}已经取消研究！"), skillConfig.szName.UTF8BytesToString()), null);
    }

    public void ShowBox()
    {
        if (ListBox != null && ListBox.Count >0)
        {
            for (int i = 0; i < ListBox.Count;i++ )
            {
                if(ListBox[i]!=null)
                    ListBox[i].enabled = true;
            }
        }
    }

    /// <summary>
    /// Updates the running-research row's timer only while the requirement panel is shown and such
    /// a row has been made.
    /// </summary>
    void UpdateIconTime(int learnTime)
    {
        if (gNeedInfo.activeInHierarchy && IconTime !=null)
        {
            IconTime.text = StringUtility.GetTimeString(learnTime);
        }
    }

    /// <summary>
    /// The icon in the requirement panel opens the skill detail form.
    /// </summary>
    void OnClickIcon(GameObject btn)
    {
        MonoSingleton<FormManager>.Instance().PushForm("ClgSkillDtl");
    }

    /// <summary>
    /// Puts the level-up marker on the researched skill's node in the shown tab and disables that
    /// node's collider. These are the same steps LearnSkill takes, but without the info panel.
    /// </summary>
    public void SeletSkillTeXiao()
    {
        gLvUp.SetActive(false);
        //升级荧光圈
        if (SingleObj<CollegeMgr>.Inst.LearningId != 0)
        {
            Transform sTrans = skillGroup.transform.Find(SingleObj<CollegeMgr>.Inst.LearningId.ToString());
            BoxCollider skillBox = null;
            try
            {
                skillBox = sTrans.GetComponent<BoxCollider>();
            }
            catch
            {
                skillBox = null;
            }

            if (skillBox != null)
            {
                ListBox.Add(skillBox);
                skillBox.enabled = false;
            }

            gLvUp.transform.parent = sTrans;
            gLvUp.transform.localPosition = new Vector3(0, 0, 0);
            gLvUp.SetActive(true);
        }
    }
}
