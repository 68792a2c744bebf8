/*
 * Runs the in-battle HUD for a level. Awake binds the buttons and caches HUD children. OnOpen,
 * also reached through ReOpen, registers game-event listeners, rebuilds the set of placed towers
 * and resets the start, menu and heart state; OnClose removes the same listeners. A wave starts
 * either through the start button (OnClickStart, then ComfirmStart, then two coroutines that end
 * by starting LevelMgr, GameEventMgr and FSMAI) or directly through StartGameWithoutAnyEffect,
 * with bStart blocking a second effected start. Time.timeScale is shared by the speed button and
 * the pause menu, and currentGameSpeed holds the speed to resume at.
 */
using System.Collections.Generic;

using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Info;
using Assets.Scripts.Scripts3D.Core.FSM;
using Assets.Scripts.Scripts3D.GUI.Boss;

using LuaFramework;


using UnityEngine;


/// <summary>
/// 战斗界面逻辑
/// </summary>
public class FightForm : BaseFightForm
{
    /// <summary>
    /// Monster introduction panel: OnClickShowLevelIntro shows it and fills the grid, and
    /// OnClickCloseMonsterInfo hides it.
    /// </summary>
    public GameObject panel_monsterinfo;
    /// <summary>
    /// Awake takes the item template from this grid's first child, so the grid object needs at
    /// least one child in the scene.
    /// </summary>
    public UIItemGrid grid_monsterinfo;
    public GameObject btn_closemonsterinfo;
    /// <summary>
    /// Its active state also serves as the "ready to start" flag: RefreshTowerBuiltProgress sets
    /// it, and OnClickStart refuses a real button click while it is inactive.
    /// </summary>
    public GameObject sfx_start;
    /// <summary>
    /// OnOpen looks up both portal effects only on level 3 and hides them until LightsUp shows
    /// them; on other levels they stay null, and LightsUp's null checks make it do nothing.
    /// </summary>
    private GameObject EffectOne;
    private GameObject EffectTwo;
    public UILabel lbl_luobohp = null; // 萝卜血量值
    public UILabel lbl_gamespeed = null; // 游戏速度
    public GameObject btn_setgamespeed = null; // 改变游戏速度按钮
    public GameObject btn_chooselevel = null; // 返回选关按钮
    public GameObject btn_restartgame = null; // 游戏重新开始按钮
    public GameObject btn_levelintro = null; // 查看当前关卡小怪介绍按钮
    public GameObject btn_goon = null; // 继续游戏按钮
    public GameObject luoboHeart = null;
    public GameObject hurtObj = null;
    public GameObject startEffect = null;
    public GameObject go_extbtns = null;
    public GameObject btn_showmenu = null;
    public UISprite spr_showmenu = null;
    /// <summary>
    /// Holds 1 or 2. It is the value written back to Time.timeScale when the pause menu closes, so
    /// a speed picked while paused takes effect on resume.
    /// </summary>
    private int currentGameSpeed = 1; // 当前游戏速度
    /// <summary>
    /// ComfirmStart and StartGameWithoutAnyEffect set this, and StopWaitStart clears it on every
    /// open. ComfirmStart returns early while it is true, so the countdown cannot be started twice.
    /// </summary>
    private bool bStart; // 是否开始
    private int maxBatchCount = 0; // 每个波次最多怪物的数目（Boss关除外）

    private GameObject m_Health;
    private GameObject m_Money;
    private GameObject m_Time;
    private GameObject m_Monster;
    private GameObject m_TimeOut;
    private GameObject btn_Camera;

    /// <summary>
    /// Backed by the child named "TimeOut" that Awake finds, so it is null before Awake has run.
    /// </summary>
    public override GameObject TimeOut
    {
        get
        {
            return m_TimeOut;
        }
    }

    /// <summary>
    /// The label is optional; without it the new hp value is simply not shown.
    /// </summary>
    protected override void RefreshUI(int hp)
    {
        if (null != lbl_luobohp) lbl_luobohp.text = hp.ToString();
    }
    //-----------------------------------------------------------------------------------------------------
    private static FightForm mInstance;
    public static FightForm Instance
    {
        get
        {
            return mInstance;
        }
    }
    /// <summary>
    /// Reused buffer that is cleared and refilled each time the monster panel opens, then handed to
    /// the grid as its DataProvider.
    /// </summary>
    private List<UIItemData> m_listmonsters = new List<UIItemData>();
    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_FIGHTFORM;
    }
    /// <summary>
    /// Called from OnOpen on every open. Every handler added here has a matching removal in
    /// UnRegisterEvents, which OnClose calls, so registrations stay paired with open/close cycles.
    /// </summary>
    private void ReRegisterEvents()
    {
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.ChangeBatchIndex, OnChangeBatch);
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.NormalLevelEnd, OnFightEnd);
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.ShowBuildHud, OnShowBuildForm);
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.ShowUpgradeHud, OnShowUpgradeForm);
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.NormalTowerDie, OnTowerDie);
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.TowerSell, OnTowerSell);
    }
    /// <summary>
    /// Binds every button and caches HUD objects by path. The camera button starts hidden, and its
    /// click toggles the dungeon camera mode.
    /// </summary>
    void Awake()
    {
        mInstance = this;
        UIEventListener.Get(btn_setgamespeed).onClick = OnClickSetGameSpeed;
        UIEventListener.Get(btn_chooselevel).onClick = OnClickChooseLevel;
        UIEventListener.Get(btn_restartgame).onClick = OnClickRestartGame;
        UIEventListener.Get(btn_levelintro).onClick = OnClickShowLevelIntro;
        UIEventListener.Get(btn_showmenu).onClick = OnClickShowMenu;
        UIEventListener.Get(btn_StartGame).onClick = OnClickStart;
        UIEventListener.Get(btn_goon).onClick = OnClickGoOn;
        UIEventListener.Get(btn_closemonsterinfo).onClick = OnClickCloseMonsterInfo;
        btn_StartGame.SetActive(true);
        grid_monsterinfo.m_template = grid_monsterinfo.gameObject.transform.GetChild(0).gameObject;
        m_Health = gameObject.transform.FindChild("Topleft/Health_Information").gameObject;
        m_Money = gameObject.transform.FindChild("Bottom/Skill_Information/Money_Information").gameObject;
        m_Time = gameObject.transform.FindChild("Topleft/Time_Information").gameObject;
        m_Monster = gameObject.transform.Find("Topleft/Wave_Information").gameObject;
        m_TimeOut = transform.Find("TimeOut").gameObject;
        btn_Camera = gameObject.transform.Find("Topright/btn_camera").gameObject;
        if (null != btn_Camera)
        {
            NGUITools.SetActive(btn_Camera, false);
            UIEventListener.Get(btn_Camera).onClick = ChangeCameraModel;
        }
    }
    /// <summary>
    /// Skips the removal when the VD singleton or its event manager no longer exists, so closing
    /// during teardown does not dereference them.
    /// </summary>
    private void UnRegisterEvents()
    {
        if (MonoSingleton<VD>.Instance() != null && MonoSingleton<VD>.Instance().Processor.gameEventManager != null)
        {
            MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.ChangeBatchIndex, OnChangeBatch);
            MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.NormalLevelEnd, OnFightEnd);
            MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.ShowBuildHud, OnShowBuildForm);
            MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.ShowUpgradeHud, OnShowUpgradeForm);
            MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.NormalTowerDie, OnTowerDie);
            MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.TowerSell, OnTowerSell);
        }
    }
    void OnDestroy()
    {
        mInstance = null;
    }

    public UILabel lbl_buildCnt = null;

    /// <summary>
    /// Called after each tower change and on open; the visible label and the start readiness both
    /// come from RefreshTowerBuiltProgress, which recounts from the grids.
    /// </summary>
    private void RefreshBuildCntLab()
    {
        List<uint> list = CurrentLevelInfo.TowersCanBuildByPlayer;
        int iCnt = 0;
        foreach (var item in mBuildTower)
        {
            bool contain = list.Contains(item);
            if (contain)
            {
                ++iCnt;
            }
        }

        RefreshTowerBuiltProgress();
    }

    /// <summary>
    /// After the base class handles the added or removed tower id, refreshes the build counter and
    /// start readiness.
    /// </summary>
    public override void SetBuildTower(uint id, bool bAdd)
    {
        base.SetBuildTower(id, bAdd);
        RefreshBuildCntLab();
    }

    // 界面复活时调用
    public override void ReOpen()
    {
        base.ReOpen();
        OnOpen();
    }

    protected override void OnOpen()
    {
        ReRegisterEvents();                 // 先注册事件，RefreshBuildTowers会查mBuildTower，因为重新开始需要清空这个list，所以在RefreshBuildTowers之前注册事件
        RefreshBuildTowers();
        base.OnOpen();
        // Cancels any pending start countdown and clears bStart, so a restarted level can be
        // started again with the button.
        StopWaitStart();
        hurtObj.SetActive(false);
        TweenScale tweenScale = luoboHeart.GetComponent<TweenScale>();
        if (tweenScale != null)
            tweenScale.enabled = false;
        NGUITools.SetActive(go_extbtns, false);
        spr_showmenu.spriteName = "interface_007";
        spr_showmenu.gameObject.transform.eulerAngles = new Vector3(0, 0, 0);
        //教程1或前两个关卡隐藏暂定、重排、速度按钮
        if (CurrentLevelInfo.CurrentLevel <= 4)
        {
            btn_showmenu.SetActive(false);
            btn_setgamespeed.SetActive(false);
            btn_StartGame.SetActive(false);
            lbl_buildCnt.gameObject.SetActive(false);
        }
        else
        {
            btn_showmenu.SetActive(true);
            btn_setgamespeed.SetActive(true);
            btn_StartGame.SetActive(true);
            lbl_buildCnt.gameObject.SetActive(true);
        }
        if (CurrentLevelInfo.CurrentLevel == 3)
        {

            EffectOne = Util.FindObj("CJeff_003/chuansongmen1", true);
            EffectTwo = Util.FindObj("CJeff_003/chuansongmen2", true);
            if (EffectOne != null)
                EffectOne.SetActive(false);
            if (EffectTwo != null)
                EffectTwo.SetActive(false);
            CameraCtr.EnableCameraDrag(false, "dragbox_1");
        }

        RefreshBuildCntLab();

        grid_skills.transform.localPosition = new Vector3(0, -200, 0);
    }
    /// <summary>
    /// Listeners are removed first, then Instance is cleared, then the base close runs.
    /// </summary>
    protected override void OnClose()
    {
        // Every event registered in ReRegisterEvents is unregistered here.
        UnRegisterEvents();
        mInstance = null;
        base.OnClose();

    }


    public override void FightEnd()
    {
        base.FightEnd();
    }




    /// <summary>
    /// Sets only GameEventMgr.Start. It skips the bStart, FSMAI.AIPass and skill-button refresh
    /// steps that the other start paths also perform.
    /// </summary>
    public void StartLevel()
    {
        SingletonObj<GameEventMgr>.Get().Start = true;
    }

    /// <summary>
    /// Switches the HUD to a timer layout: the timer is shown, while the wave, money and health
    /// displays, the timeout object and each skill button's "spr_diban0" child are hidden.
    /// </summary>
    public void ChangeUI()
    {
        m_Time.SetActive(true);
        m_Monster.transform.gameObject.SetActive(false);
        GameObject Money = grid_skills.transform.FindChild("Money_Information").gameObject;
        if (Money != null)
        {
            NGUITools.SetActive(Money, false);
        }
        NGUITools.SetActive(m_Health, false);
        // This goes through this form's own TimeOut, not the static Instance.
        if (TimeOut != null)
            TimeOut.SetActive(false);
        foreach (SkillButtonItemSlot item in skillbuttons)
        {
            item.transform.FindChild("spr_diban0").gameObject.SetActive(false);
        }
    }
    public void InitBossUI()
    {
      
    }

    private IEnumerator<WaitForSeconds> ShowConvwersation()
    {
        // Multiplying by 1.0f makes the division floating point, so an iConversationDelay of 1500
        // waits 1.5 seconds instead of 1.
        yield return new WaitForSeconds(CurrentLevelInfo.Config.iConversationDelay * 1.0f / 1000);

        SingleObj<ConversationManager>.Inst.CreatePlaymakerObj(CurrentLevelInfo.Config.szConversationBegin);
    }

    /// <summary>
    /// 开始第一关卡，会建立第一个buildGrid的塔
    /// </summary>
    public void BuildOneTowerThenStartGame()
    {
        NormalTowerBuildEvent armyA = new NormalTowerBuildEvent();
        armyA.towerGridIndex = 1;
        armyA.buttonType = 103;
        armyA.costCoin = 0;
        MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(armyA);
        NormalLevel level = LevelInfoCenter.Instance().levelHandle as NormalLevel;
        if (level != null)
        {
            level.fightForm.SetBuildTower(armyA.buttonType, true);
        }
        StartGameWithoutAnyEffect();
    }


    /// <summary>
    /// Reaches the same end state as WaitStartSfxPlay without sounds, start effect or countdown: it
    /// hides StartPoint1, enables AI and refreshes the skill buttons. It does not call
    /// LevelMgr.GameStart.
    /// </summary>
    public void StartGameWithoutAnyEffect()
    {
        bStart = true;
        if (CurrentLevelInfo.CurrentLevel == 3)
            CameraCtr.EnableCameraDrag(true, "dragbox_1");
        GameObject StartPoint1 = UnityEngine.GameObject.Find("StartPoint1");
        if (StartPoint1 != null)
            StartPoint1.SetActive(false);
        SingletonObj<GameEventMgr>.Get().Start = true;
        FSMAI.GetInstance().AIPass = true;
        RefreshSkillBtn();
    }
    /// <summary>
    /// 开始游戏
    /// </summary>
    /// <param name="showEffect"></param>
    public void StartGame(bool showEffect)
    {
        // Passing a null button makes OnClickStart skip the sfx_start readiness check.
        if (showEffect)
            OnClickStart(null);
        else
            StartGameWithoutAnyEffect();
    }

    /// <summary>
    /// 操作改变第3人称视角
    /// </summary>
    /// <param name="obj"></param>
    private void ChangeCameraModel(GameObject obj)
    {
        // Does nothing when LevelMgr has no dragBox or the dragBox has no DungeonCamera; otherwise
        // flips its HModel flag.
        if (null != SingletonObj<LevelMgr>.Get().dragBox)
        {
            DungeonCamera model = SingletonObj<LevelMgr>.Get().dragBox.GetComponent<DungeonCamera>();
            if (null != model)
            {
                model.ChangeModel(!model.HModel);
            }
        }
    }

    /// <summary>
    /// 关卡5用到，建立4座塔
    /// </summary>
    public void BuildFourTowers()
    {
        // Dispatches four free builds on grids 2 to 5 in order, then ends the Lua tutorial. Unlike
        // BuildOneTowerThenStartGame it does not call SetBuildTower, so mBuildTower and the
        // counter label are not updated here.
        NormalTowerBuildEvent armyA = new NormalTowerBuildEvent();
        armyA.towerGridIndex = 2;
        armyA.buttonType = 102;
        armyA.costCoin = 0;
        MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(armyA);

        NormalTowerBuildEvent rocketTower = new NormalTowerBuildEvent();
        rocketTower.towerGridIndex = 3;
        rocketTower.buttonType = 100;
        rocketTower.costCoin = 0;
        MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(rocketTower);

        NormalTowerBuildEvent LeifaTower = new NormalTowerBuildEvent();
        LeifaTower.towerGridIndex = 4;
        LeifaTower.buttonType = 105;
        LeifaTower.costCoin = 0;
        MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(LeifaTower);

        NormalTowerBuildEvent huoyanTower = new NormalTowerBuildEvent();
        huoyanTower.towerGridIndex = 5;
        huoyanTower.buttonType = 101;
        huoyanTower.costCoin = 0;
        MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(huoyanTower);

        LuaManager.Instance().EndTutorial();
    }

    public override void OnTowerBuild(int towerId)
    {
        // On level 3, base handling for tower 103 is skipped. EnabelLeifaSkill later calls
        // base.OnTowerBuild(103) directly, which bypasses this filter.
        if (!(CurrentLevelInfo.CurrentLevel == 3 && towerId == 103))
            base.OnTowerBuild(towerId);
    }

    void OnTowerSell(GameEventBase evt)
    {
        // Each skill button receives the sell event so it can update its own state.
        foreach (SkillButtonItemSlot button in skillbuttons)
        {
            button.OnTowerSell(evt);
        }
    }
    /// <summary>
    /// 允许技能按钮显示手指引导
    /// </summary>
    public void AllowShowFingers()
    {
        // Also ends the current Lua tutorial step after enabling the finger hints.
        foreach (SkillButtonItemSlot button in skillbuttons)
        {
            button.AllowShowFinger();
        }
        LuaManager.Instance().EndTutorial();
    }

    /// <summary>
    /// OnChangeBatch starts this on the first batch of level 3. WaitForSeconds follows
    /// Time.timeScale, so it waits 10 s at x1, 5 real seconds at x2, and stalls while the pause
    /// menu holds timeScale at 0. The level is checked again because it may have changed during the
    /// wait.
    /// </summary>
    IEnumerator<WaitForSeconds> EnabelLeifaSkill()
    {
        yield return new WaitForSeconds(10);
        if (CurrentLevelInfo.CurrentLevel == 3)
        {
            TowerBuildOrSellEvent evt = new TowerBuildOrSellEvent();
            MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(evt);
            base.OnTowerBuild(103);
        }
    }

    public void PrepareMonsterInfoToShow()
    {
        // Resets the monster list scroll position to the start before it is refilled.
        grid_monsterinfo.gameObject.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0, 0, false,true);
        m_listmonsters.Clear();
        ResLevelCryptoConfig cryptoConfig;
        if (ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(CurrentLevelInfo.CurrentLevel, out cryptoConfig))
        {
            foreach (var item in cryptoConfig.MonsterList)
            {
                // Entries with wLevel 0 or below are left out of the panel.
                if (item.wLevel <= 0) continue;
                LevelMonsterInfo info = new LevelMonsterInfo();
                info.szIcon = item.szIcon;
                info.szName = item.szName;
                info.szFrame = item.szFrame;
                info.wLevel = item.wLevel;
                info.szType = item.szType;
                info.szDesc = item.szDesc;
                m_listmonsters.Add(info);
            }
        }
        // When the current level has no config entry, the grid gets the emptied list and shows
        // nothing.
        grid_monsterinfo.DataProvider = m_listmonsters;
    }

    public override void OnChangeBatch(GameEventBase evt)
    {
        base.OnChangeBatch(evt);
        ChangeBatchEvent batchChangeEvent = evt as ChangeBatchEvent;
        if (batchChangeEvent != null)
        {
            // Converts the event's index to a count starting at 1, so nowIndex 0 becomes batch 1.
            int batchindex = batchChangeEvent.nowIndex + 1;

            bool isLeicengTrig = false;
            // The flag becomes true if any trigger entry's condition equals the current level; the
            // loop keeps scanning all entries.
            foreach (var item in ResDataSingleton<TutorialDataManager>.Instance().GetAllTriggerData())
            {
                if (item.Value.condition == CurrentLevelInfo.CurrentLevel)
                {
                    isLeicengTrig = true;
                }
            }
            if (isLeicengTrig)
            {
                LuaManager.Instance().TriggerTutorial(18, batchindex);
                LuaManager.Instance().TriggerTutorial(3, batchindex);
            }
            if (CurrentLevelInfo.CurrentLevel == 3 && batchindex == 1)
            {
                StartCoroutine(EnabelLeifaSkill());
            }
        }
    }
    /// <summary>
    /// 关卡5需要用到，建立3座塔
    /// </summary>
    public void BuildTwoTowers()
    {
        // Dispatches three free builds on grids 2, 3 and 4, without recording them through
        // SetBuildTower.
        NormalTowerBuildEvent armyA = new NormalTowerBuildEvent();
        armyA.towerGridIndex = 2;
        armyA.buttonType = 100;
        armyA.costCoin = 0;
        MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(armyA);

        NormalTowerBuildEvent rocketTower = new NormalTowerBuildEvent();
        rocketTower.towerGridIndex = 3;
        rocketTower.buttonType = 101;
        rocketTower.costCoin = 0;
        MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(rocketTower);

        NormalTowerBuildEvent recoverTower = new NormalTowerBuildEvent();
        recoverTower.towerGridIndex = 4;
        recoverTower.buttonType = 110;
        recoverTower.costCoin = 0;
        MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(recoverTower);
    }

    /// <summary>
    /// Counts visible grids only. An empty grid adds to the total, a grid holding an allowed tower
    /// adds to both counts, and a grid holding any other tower is ignored. Example: 3 allowed ids,
    /// 5 visible grids with 2 allowed towers, 1 other tower and 2 empty gives iCnt 2 and iTotalCnt
    /// 4, so not ready and the label reads "2/3". A third allowed tower gives 3 == list.Count, so
    /// ready and "3/3".
    /// </summary>
    private void RefreshTowerBuiltProgress()
    {
        List<uint> list = CurrentLevelInfo.TowersCanBuildByPlayer;
        List<TowerGrid> listGrids = SingletonObj<LevelMgr>.Get().AllTowerGrids;
        int iCnt = 0, iTotalCnt = 0;
        foreach (var item in listGrids)
        {
            if (!item.isHide)
            {
                if (item.m_Tower != null)
                {
                    if (list.Contains(item.m_Tower.actorInfo.GetID()))
                    {
                        ++iTotalCnt;
                        ++iCnt;
                    }
                }
                else
                {
                    ++iTotalCnt;
                }
            }
        }
        var canStart = iTotalCnt == iCnt || iCnt == list.Count;
        var lvl = LevelInfoCenter.Instance().levelHandle;
        // Once starting is possible, further tower building is switched off, and the level
        // refreshes its build state to match.
        lvl._CanBuildTower = !canStart;
        lvl.RefreshBuildTowerState();
        this.sfx_start.SetActive(canStart);
        // The parent's render queue is reset after sfx_start is toggled.
        this.sfx_start.transform.parent.GetComponent<SetRenderQueue>().ResetRenderQueue();
        lbl_buildCnt.text = iCnt.ToString() + "/" + Mathf.Min(iTotalCnt, list.Count);
    }

    private void RefreshBuildTowers()
    {
        // Rebuilt from scratch from the visible grids that hold a tower, so towers from a previous
        // run do not carry over after a restart.
        mBuildTower.Clear();
        List<TowerGrid> list = SingletonObj<LevelMgr>.Get().AllTowerGrids;
        foreach (var item in list)
        {
            if (!item.isHide)
            {
                if (item.m_Tower != null)
                    mBuildTower.Add(item.m_Tower.actorInfo.GetID());
            }
        }
    }

    void OnClickStart(GameObject button)
    {
        // Only a real button press is checked; the null button from StartGame always proceeds.
        if (!this.sfx_start.activeSelf && button != null)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("还有英雄未出战"));
            return;
        }
        ComfirmStart(null);
    }

    /// <summary>
    /// The box argument is not read. The coroutines are started by name because StopWaitStart stops
    /// them by name, and Unity's string-based StopCoroutine only stops coroutines started that way.
    /// </summary>
    void ComfirmStart(MessageBox box)
    {
        if (bStart)
            return;
        bStart = true;
        startEffect.SetActive(true);
        if (CurrentLevelInfo.CurrentLevel == 3)
            CameraCtr.EnableCameraDrag(true, "dragbox_1");
        LuaManager.Instance().EndTutorial();
        LuaManager.Instance().TriggerTutorial(7, (int)GetFormType());
        StartCoroutine("WaitStart");
        StartCoroutine("WaitStartSfxPlay");
    }

    private void StopWaitStart()
    {
        bStart = false;
        startEffect.SetActive(false);
        StopCoroutine("WaitStart");
        StopCoroutine("WaitStartSfxPlay");
    }

    private IEnumerator<WaitForEndOfFrame> WaitStart()
    {
        // Waits for the end of the current frame before ending the tutorial and hiding
        // StartPoint1.
        yield return new WaitForEndOfFrame();
        LuaManager.Instance().EndTutorial();

        GameObject StartPoint1 = UnityEngine.GameObject.Find("StartPoint1");
        if (StartPoint1 != null)
            StartPoint1.SetActive(false);

    }

    /// <summary>
    /// Countdown in scaled time: a sound at 0 s; at 0.5 s the start button and counter hide; sounds
    /// at 1 s and 2 s; at 3 s "battle_go" plays and LevelMgr, GameEventMgr and AI are started. An
    /// open pause menu (timeScale 0) holds the countdown.
    /// </summary>
    private IEnumerator<WaitForSeconds> WaitStartSfxPlay()
    {
        SoundManager.Instance().PlayAudioEffect("common_get");
        yield return new WaitForSeconds(.5f);
        btn_StartGame.SetActive(false);
        lbl_buildCnt.gameObject.SetActive(false);
        yield return new WaitForSeconds(.5f);
        SoundManager.Instance().PlayAudioEffect("common_get");
        yield return new WaitForSeconds(1f);

        SoundManager.Instance().PlayAudioEffect("common_get");
        yield return new WaitForSeconds(1f);

        SoundManager.Instance().PlayAudioEffect("battle_go");

        SingletonObj<LevelMgr>.Get().GameStart();
        SingletonObj<GameEventMgr>.Get().Start = true;
        FSMAI.GetInstance().AIPass = true;
        RefreshSkillBtn();
    }

    /// <summary>
    /// 打开关卡中的两个传送门特效
    /// </summary>
    public void LightsUp()
    {
        if (EffectOne != null)
            EffectOne.SetActive(true);
        if (EffectTwo != null)
            EffectTwo.SetActive(true);
    }
    #region 按钮点击们

    /// <summary>
    /// 改变游戏速度按钮
    /// </summary>
    /// <param name="button"></param>
    void OnClickSetGameSpeed(GameObject button)
    {
        // Speed control stays locked with a tip until level 109 is recorded as passed.
        if (!ResDataSingleton<LevelDataManager>.Instance().GetIsLevelPassed(109))
        {
            FloatingTipManager.Instance.PopMsgBox(("通关第一章解锁加速"));
            return;
        }
        if (currentGameSpeed == 1)
        {
            currentGameSpeed = 2;
            lbl_gamespeed.text = "x2";
            // While the pause menu is open, timeScale stays 0; the new speed is only stored and
            // applied when the menu closes. This early return also skips the click sound.
            if(NGUITools.GetActive(go_extbtns))
            {
                return;
            }
            Time.timeScale = currentGameSpeed;
        }
        else
        {
            currentGameSpeed = 1;
            lbl_gamespeed.text = "x1";
            if (NGUITools.GetActive(go_extbtns))
            {
                return;
            }
            Time.timeScale = currentGameSpeed;
        }

        SoundManager.Instance().PlayAudioEffect(Audios.SoundEffect.common_button);
    }
    /// <summary>
    /// 切换关卡和窗口
    /// </summary>
    private void ChangeLevelAndForm()
    {
        // If the current level has no config and the loaded scene is not "cjtest", the main city
        // scene is loaded. Without a config it returns either way.
        ResLevelCryptoConfig cryptoConfig = null;
        ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(CurrentLevelInfo.CurrentLevel, out cryptoConfig);
        if (cryptoConfig == null && Application.loadedLevelName != "cjtest")
        {
            CurrentLevelInfo.GameMode = (int)MapGameMode.MainCity;
            SingletonObj<LevelMgr>.Get().LoadLevel("scene/cjtest", "cjtest", null);
        }
        if (cryptoConfig == null)
            return;
        // The game mode picks the destination form: AnabasisForm or LevelMapForm, each loaded over
        // "EmptyScene". The Difficulty 3 branch runs in addition and sends the king-open request.
        if (cryptoConfig.wGameMode == (int)GameMode.Anabasis)
        {
            SingletonObj<LevelMgr>.Get().LoadLevel("EmptyScene", false);
            MonoSingleton<FormManager>.Instance().PushForm("AnabasisForm", true);
            if (AnabasisForm.Instance != null)
                AnabasisForm.Instance.ShowAnabasis();
        }
        if (cryptoConfig.wGameMode == (int)GameMode.Normal)
        {
            SingletonObj<LevelMgr>.Get().LoadLevel("EmptyScene", false);
            MonoSingleton<FormManager>.Instance().PushForm("LevelMapForm", true);
            if (LevelMapForm.Instance != null)
            {
                LevelMapForm.Instance.ChangeToModel(CurrentLevelInfo.Config.Difficulty);
                LevelMapForm.Instance.ShowLevelMap();
            }
               
        }
        if (cryptoConfig.Difficulty == 3)
        {
            VelneVia.Instance.SeedCsKingOpenReq(KingData.Instance.FlagCopy);
            SoundManager.Instance().PlayAudioEffect(Audios.SoundEffect.common_back);
        }
    }
    /// <summary>
    /// 返回选关界面
    /// </summary>
    /// <param name="button"></param>
    void OnClickChooseLevel(GameObject button)
    {
        SoundManager.Instance().PlayAudioEffect(Audios.SoundEffect.common_button);
        // Clears the level first. Inside the "cjtest" scene it only pops this form instead of
        // switching scenes.
        SingletonObj<LevelMgr>.Get().ClearLevel();

        if (Application.loadedLevelName != "cjtest")
        {
            ChangeLevelAndForm();
        }
        else
            MonoSingleton<FormManager>.Instance().PopForm();
    }
    /// <summary>
    /// 重新开始游戏
    /// </summary>
    /// <param name="button"></param>
    void OnClickRestartGame(GameObject button)
    {
        SoundManager.Instance().PlayAudioEffect(Audios.SoundEffect.common_button);
        // Clears the base tower list and resets any open boss form before LevelMgr restarts the
        // level.
        BuildTower.Clear();
        if (BossForm.Instance != null)
            BossForm.Instance.ReSetToBeginning();
        SingletonObj<LevelMgr>.Get().RestartGame();
    }
    /// <summary>
    /// 显示当前关卡的小兵介绍
    /// </summary>
    /// <param name="button"></param>
    void OnClickShowLevelIntro(GameObject button)
    {
        // The panel is activated before it is filled.
        NGUITools.SetActive(panel_monsterinfo, true);
        SoundManager.Instance().PlayAudioEffect(Audios.SoundEffect.common_button);
        PrepareMonsterInfoToShow();
    }
    /// <summary>
    /// 显示下父菜单
    /// </summary>
    /// <param name="button"></param>
    void OnClickShowMenu(GameObject button)
    {
        // Opening pauses with timeScale 0 and plays each child tween forward. Closing restores
        // currentGameSpeed and resets the tweens, including inactive ones through the true
        // argument, so the next open plays from the start.
        if (!NGUITools.GetActive(go_extbtns))
        {
            Time.timeScale = 0;
            NGUITools.SetActive(go_extbtns, true);
            TweenPosition[] tweenChildren = go_extbtns.GetComponentsInChildren<TweenPosition>();
            foreach (TweenPosition tween in tweenChildren)
            {
                tween.PlayForward();
            }
            spr_showmenu.spriteName = "interface_005";
            spr_showmenu.gameObject.transform.eulerAngles = new Vector3(0, 0, 90);
            SoundManager.Instance().PlayAudioEffect(Audios.SoundEffect.common_open_menu);
        }
        else
        {
            Time.timeScale = currentGameSpeed;
            NGUITools.SetActive(go_extbtns, false);
            TweenPosition[] tweenChildren = go_extbtns.GetComponentsInChildren<TweenPosition>(true);
            foreach (TweenPosition tween in tweenChildren)
            {
                tween.ResetToBeginning();
            }
            spr_showmenu.spriteName = "interface_007";
            spr_showmenu.gameObject.transform.eulerAngles = new Vector3(0, 0, 0);
            SoundManager.Instance().PlayAudioEffect(Audios.SoundEffect.common_close_menu);
        }
    }

    /// <summary>
    /// 继续游戏
    /// </summary>
    /// <param name="button"></param>
    void OnClickGoOn(GameObject button)
    {
        // Only acts while the menu is open, but the button sound plays in both cases.
        if (NGUITools.GetActive(go_extbtns))
        {
            Time.timeScale = currentGameSpeed;
            NGUITools.SetActive(go_extbtns, false);
            spr_showmenu.spriteName = "interface_007";
            spr_showmenu.gameObject.transform.eulerAngles = new Vector3(0, 0, 0);
        }
        SoundManager.Instance().PlayAudioEffect(Audios.SoundEffect.common_button);
    }

    /// <summary>
    /// 关闭小怪介绍界面
    /// </summary>
    /// <param name="button"></param>
    void OnClickCloseMonsterInfo(GameObject button)
    {
        SoundManager.Instance().PlayAudioEffect(Audios.SoundEffect.common_back);
        NGUITools.SetActive(panel_monsterinfo, false);
    }

    #endregion

    #region 萝卜血量

    public void ShowLuoBoHeart()
    {
        // Restarts the pulse: the tween is enabled, and FixedUpdate's counter starts again from
        // zero.
        TweenScale tweenScale = luoboHeart.GetComponent<TweenScale>();
        if (tweenScale != null)
            tweenScale.enabled = true;
        bHeart = true;
        heartTimes = 0;
    }

    public void ShowLuoBoHurt()
    {
        // Within this form, only OnOpen hides the hurt object again.
        hurtObj.SetActive(true);
    }

    /// <summary>
    /// bHeart marks a running heart pulse; heartTimes counts FixedUpdate steps since it began.
    /// </summary>
    bool bHeart = false;
    uint heartTimes = 0;

    void FixedUpdate()
    {
        if (bHeart)
        {
            // 让萝卜变大，然后时间变小，慢慢变回原来的样子
            heartTimes++;
            // The counter passes 20 on the 21st fixed step. The tween is then stopped and the
            // scale is put back to Vector3.one so the heart does not stay enlarged.
            if (heartTimes > 20)
            {
                bHeart = false;
                heartTimes = 0;
                TweenScale tweenScale = luoboHeart.GetComponent<TweenScale>();
                if (tweenScale != null)
                {
                    tweenScale.enabled = false;
                    tweenScale.transform.localScale = Vector3.one;
                }
            }
        }
        NormalLevel lvl = LevelInfoCenter.Instance().levelHandle as NormalLevel;
        if (m_Time != null)
        {
            if (m_Time.activeSelf && lvl != null)
            {
                if (m_Time.transform.FindChild("Label") != null)
                {
                    // With an integer LevelTime of 1950, 1950/30 = 65, giving minutes 65/60 = 1
                    // and seconds 65%60 = 5. Since 5 < 10 it gets a zero pad: "01:05". A LevelTime
                    // of 2400 gives 80, so "01:20". The minutes part always gets a leading "0".
                    if ((lvl.LevelTime / 30) % 60 < 10)
                    {
                        m_Time.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "0" + lvl.LevelTime / 30 / 60 + ":0" + (lvl.LevelTime / 30) % 60;
                    }
                    else
                    {
                        m_Time.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "0" + lvl.LevelTime / 30 / 60 + ":" + (lvl.LevelTime / 30) % 60;
                    }
                }
            }
        }
    }
    #endregion
}
