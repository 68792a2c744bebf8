/*
 * Runs the HUD for a gang dungeon battle in two phases. On open, a ten-second preparation
 * countdown based on server time shows digit objects while the player places towers.
 * RefreshTowerBuiltProgress turns on the start effect once enough towers stand, and the start
 * button works only while that effect is on. The battle starts from the button or when the
 * countdown ends; the timeout path also places any missing towers for free. Both paths set _bStart
 * and run WaitStart and WaitStartSfxPlay, and the latter finally starts the level and AI. After
 * that, Update counts down FsmsInitGangLevel's end time as mm:ss.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Info;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;

/// <summary>
/// 巅峰战场关卡 - 靠近副本主场景UI面板
/// </summary>
public class GangDungeonFightForm : BaseFightForm
{
    public GameObject startEffect = null;

    public UILabel lbl_gamespeed;

    public GameObject btn_setgamespeed;

    public UILabel lbl_countDown;                   // 倒计时

    //怪物列表
    public UIItemGrid grid_monsterinfo;

    public GameObject btn_closemonsterinfo;

    public GameObject sfx_start;//蹭蹭特效
    private bool _bStart;//剧情是否开始

    /// <summary>
    /// Speed multiplier, 1 or 2, which OnClickSetGameSpeed copies into Time.timeScale.
    /// </summary>
    private int currentGameSpeed = 1;

    public GameObject m_TimeOut = null;

    // 倒计时面板
    public GameObject go_prepareTime;

    public UILabel lbl_money;                       // 通关获得金币数量

    /// <summary>
    /// Server second at which preparation ends; OnOpen sets it to the server clock plus 10.
    /// </summary>
    private ulong totalPrepareTime;

    public GameObject[] go_numbers;

    public UILabel lbl_buildCnt;

    public override GameObject TimeOut
    {
        get
        {
            return m_TimeOut;
        }
    }

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null whenever no such form exists.
    /// </summary>
    private static GangDungeonFightForm mInstance;
    public static GangDungeonFightForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    private void Awake()
    {
        mInstance = this;

        // Each listener added here has a matching removal in OnDestroy; a listener added here
        // without a removal there would leave the processor calling into a destroyed form.
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.ChangeBatchIndex, OnChangeBatch);
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.NormalLevelEnd, OnFightEnd);
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.ShowBuildHud, OnShowBuildForm);
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.ShowUpgradeHud, OnShowUpgradeForm);
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.NormalTowerDie, OnTowerDie);
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.GangLevelClean, OnGangLevelClean);
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.GangLevelTimeOut, OnGangLevelTimeOut);

        UIEventListener.Get(btn_setgamespeed).onClick = OnClickSetGameSpeed;
        UIEventListener.Get(btn_StartGame).onClick = OnClickStart;

        btn_StartGame.SetActive(true);
    }

    private void OnDestroy()
    {
        mInstance = null;
        // The VD singleton may already be gone at shutdown, in which case removal is skipped.
        if (MonoSingleton<VD>.Instance() != null)
        {
            MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.ChangeBatchIndex, OnChangeBatch);
            MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.NormalLevelEnd, OnFightEnd);
            MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.ShowBuildHud, OnShowBuildForm);
            MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.ShowUpgradeHud, OnShowUpgradeForm);
            MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.NormalTowerDie, OnTowerDie);
            MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.GangLevelClean, OnGangLevelClean);
            MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.GangLevelTimeOut, OnGangLevelTimeOut);
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        startEffect.SetActive(false);
        _bStart = false;
        lbl_countDown.text = "";
        NGUITools.SetActive(go_prepareTime,true);
        // Preparation lasts 10 server seconds from opening; Update compares this against
        // HeartBeat's server clock, so game speed does not shorten it.
        totalPrepareTime = HeartBeat.Instance.CurrentServerSec + 10;
        NGUITools.SetActive(TimeOut, false);
        
        grid_skills.transform.localPosition = new Vector3(0, -200, 0);

        RefreshBuildCntLab();
	}

    private IEnumerator ShowConvwersation()
    {
        // iConversationDelay is in milliseconds; for example, 1500 waits 1.5 seconds, and the wait
        // is scaled by Time.timeScale.
        yield return new WaitForSeconds(CurrentLevelInfo.Config.iConversationDelay * 1.0f / 1000.0f);
        SingleObj<ConversationManager>.Inst.CreatePlaymakerObj(CurrentLevelInfo.Config.szConversationBegin, null);
    }

    public override void OnTowerBuild(int towerId)
    {
        // On level 3, building tower 103 skips the base handling entirely.
        if (CurrentLevelInfo.CurrentLevel == 3 && towerId == 103)
        {
            return;
        }
        base.OnTowerBuild(towerId);
    }

    //切换敌人波数
    public override void OnChangeBatch(GameEventBase evt)
    {
        base.OnChangeBatch(evt);
    }

    // 点击开始进入进入战斗
    private void OnClickStart(GameObject button)
    {
        // sfx_start is active only when RefreshTowerBuiltProgress found enough towers placed; a
        // null button bypasses this check.
        if (!sfx_start.activeSelf && button != null)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("还有英雄未出战"), null);
            return;
        }

        // The timeout in Update also sets _bStart, so a click after either start is ignored.
        if (_bStart)
            return;
        _bStart = true;
        //显示开始特效
        startEffect.SetActive(true);
        NGUITools.SetActive(go_prepareTime,false);

        //战斗准备相机移动到指定位置
        if (CurrentLevelInfo.CurrentLevel == 3)
        {
            CameraCtr.EnableCameraDrag(true, "dragbox_1");
        }

        // WaitStart and WaitStartSfxPlay run side by side; the level itself starts only at the end
        // of WaitStartSfxPlay.
        StartCoroutine(WaitStart());

        StartCoroutine(WaitStartSfxPlay());
        RefreshSkillBtn();

        lbl_buildCnt.gameObject.SetActive(false);
    }

    public override void SetBuildTower(uint id, bool bAdd)
    {
        base.SetBuildTower(id, bAdd);
        // Every add or removal reruns the progress check, so the start effect and the count label
        // follow the placed towers.
        RefreshBuildCntLab();
    }

    /// <summary>
    /// Called from OnOpen and SetBuildTower; the shown count and start readiness are produced by
    /// RefreshTowerBuiltProgress.
    /// </summary>
    private void RefreshBuildCntLab()
    {
        List<uint> lstBtn = CurrentLevelInfo.TowersCanBuildByPlayer;
        int iBuiltBtnCnt = 0;
        foreach (uint iter in mBuildTower)
        {
            if (lstBtn.Contains(iter))
                iBuiltBtnCnt++;
        } 

        RefreshTowerBuiltProgress();//刷新塔进度
    }

    /// <summary>
    /// 刷新建塔进度
    /// </summary>
    private void RefreshTowerBuiltProgress()
    {
        List<uint> lstBtn = CurrentLevelInfo.TowersCanBuildByPlayer;//可建塔按钮
        List<TowerGrid> lstGrid = SingletonObj<LevelMgr>.Get().AllTowerGrids;//可用格子

        // gridCnt counts visible grids usable for the player's towers (either empty or holding one
        // of them); btnCnt counts those holding one. Grids holding other towers count toward
        // neither.
        int btnCnt = 0;
        int gridCnt = 0;

        //取交集排除掉已经有塔或者不可建造的格子
        foreach (TowerGrid iter in lstGrid)
        {
            if (iter.isHide)
                continue;
            if (iter.m_Tower != null)
            {
                if (lstBtn.Contains(iter.m_Tower.actorInfo.GetID()))
                {
                    gridCnt++;
                    btnCnt++;
                }
            }
            else
            {
                gridCnt++;
            }
        }

        // Ready when every usable grid is filled or every buildable type is placed. With 3 types
        // and 5 free grids, 2 builds give gridCnt 5 and btnCnt 2, which is not ready; 3 builds
        // make btnCnt equal 3, which is ready. With only 2 free grids, 2 builds are enough.
        bool isOk = (gridCnt == btnCnt || btnCnt == lstBtn.Count);
        sfx_start.SetActive(isOk);//开始按钮
        sfx_start.transform.parent.GetComponent<SetRenderQueue>().ResetRenderQueue();

        // The denominator is capped by both grids and types: 5 grids and 3 types show "/3", while
        // 2 grids and 3 types show "/2".
        lbl_buildCnt.text = btnCnt + "/" + Mathf.Min(gridCnt, lstBtn.Count);
    }

    private void AutoBuildTower()
    {
        List<uint> lstBtn = CurrentLevelInfo.TowersCanBuildByPlayer;//可建塔按钮
        List<TowerGrid> lstGrid = SingletonObj<LevelMgr>.Get().AllTowerGrids;//可建塔格子
        List<int> lstPlace = new List<int>();

        // Free grid indices are collected in list order, skipping hidden grids and grids that
        // already hold a tower.
        foreach (TowerGrid iter in lstGrid)
        {
            if (iter.isHide)
                continue;
            if (iter.m_Tower == null)
            {
                lstPlace.Add(iter.TowerGridIndex);
            }
        }
        for (int i = 0; i < lstBtn.Count; ++i)
        {
            // Types already recorded in BuildTower are skipped, so each missing type is placed at
            // most once.
            if (BuildTower.Contains(lstBtn[i]))
                continue;

            // Stops when free grids run out, leaving the remaining types unbuilt.
            if (lstPlace.Count == 0)
                return;

            // Grids are handed out in order: types [A, B, C] with A built and free grids [4, 7]
            // put B on 4 and C on 7.
            uint curGrid = (uint)lstPlace[0];//默认选第一个符合条件的格子
            lstPlace.RemoveAt(0);

            NormalTowerBuildEvent evt = new NormalTowerBuildEvent();
            evt.towerGridIndex = (int)curGrid;
            evt.buttonType = lstBtn[i];
            // A cost of 0 makes the automatic placement free.
            evt.costCoin = 0;
            
            MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(evt);

            BaseLevel baseLevel = LevelInfoCenter.Instance().levelHandle;
            // The build is also recorded through the level's fight form; when that is this form,
            // its SetBuildTower override reruns the progress refresh.
            if (baseLevel != null && baseLevel.fightForm != null)
                baseLevel.fightForm.SetBuildTower(lstBtn[i], true);
        }
    }

    IEnumerator WaitStart()
    {
        // Showing the start effect and hiding StartPoint1 wait until the current frame has
        // finished.
        yield return new WaitForEndOfFrame();
        NGUITools.SetActive(sfx_start, true);

        GameObject go = GameObject.Find("StartPoint1");
        if (go != null)
        {
            go.SetActive(false);
        }
    }

    IEnumerator WaitStartSfxPlay()
    {
        // Timeline in scaled seconds: a sound at 0, the start button hidden at 0.5, sounds at 1
        // and 2, then battle_go at 3 followed by the level start. WaitForSeconds follows
        // Time.timeScale, so at x2 the sequence takes 1.5 real seconds.
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_get");
        yield return new WaitForSeconds(0.5f);
        btn_StartGame.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_get");
        yield return new WaitForSeconds(1f);
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_get");
        yield return new WaitForSeconds(1f);
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_go");

        // The level, the event manager and the AI are started only here, after the countdown
        // sounds.
        SingletonObj<LevelMgr>.Get().GameStart();
        SingletonObj<GameEventMgr>.Get().Start = true;
        FSMAI.GetInstance().AIPass = true;
    }

    #region 按钮响应事件

    private void OnClickSetGameSpeed(GameObject button)
    {
        if (currentGameSpeed == 1)
        {
            currentGameSpeed = 2;
            lbl_gamespeed.text = "x2";
            // Time.timeScale is global, so the chosen speed also scales coroutine waits and the
            // end-time countdown in Update.
            Time.timeScale = currentGameSpeed;
        }
        else
        {
            currentGameSpeed = 1;
            lbl_gamespeed.text = "x1";
            Time.timeScale = currentGameSpeed;
        }
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
    }

    #endregion

    protected override void Update()
    {
        if (_bStart == false)
        {
            // This comparison guards the unsigned subtraction below, which would wrap if the
            // server time had passed the end.
            if (totalPrepareTime > HeartBeat.Instance.CurrentServerSec)
            {
                // TimeSpan counts 10,000,000 ticks per second; with 7 seconds left, only the digit
                // object named "7" is turned on.
                System.TimeSpan span = new System.TimeSpan(((long)(totalPrepareTime - HeartBeat.Instance.CurrentServerSec)) * 10000000);

                foreach (GameObject number in go_numbers)
                    NGUITools.SetActive(number, number.name == span.Seconds.ToString());
            }
            else
            {
                // The timeout path repeats the click's start steps, then closes an open build form
                // and places missing towers for free.
                _bStart = true;
                startEffect.SetActive(true);
                NGUITools.SetActive(go_prepareTime, false);
                //战斗准备相机移动到指定位置
                if (CurrentLevelInfo.CurrentLevel == 3)
                {
                    CameraCtr.EnableCameraDrag(true, "dragbox_1");
                }

                StartCoroutine(WaitStart());

                StartCoroutine(WaitStartSfxPlay());
                RefreshSkillBtn();


                // An open build form is closed before towers are placed automatically.
                if (BuildTowerForm.Instance != null && !BuildTowerForm.Instance.IsClosed())
                {
                    Form.SafeClose(FormType.FORM_TYPE_BUILDTOWER);
                }
                //自动建塔
                AutoBuildTower();
                lbl_buildCnt.gameObject.SetActive(false);
            }
        }

        if (_bStart == true)
        {
            if (FsmsInitGangLevel.Instance.GangDungeonEndTime > 0)
            {
                // The limit is counted down by the scaled deltaTime, so the clock runs twice
                // as fast at 2x. It can go below zero on the last frame and then stops updating.
                FsmsInitGangLevel.Instance.GangDungeonEndTime -= Time.deltaTime;
                // Seconds are converted to ticks. Minutes and Seconds are components of the span,
                // so 125.4 shows 02:05, and an hour or more wraps the minutes.
                System.TimeSpan span = new System.TimeSpan((long)(FsmsInitGangLevel.Instance.GangDungeonEndTime * 10000000));
                
                // The digit objects from the preparation countdown are hidden on every frame of
                // the battle.
                foreach (GameObject number in go_numbers)
                    NGUITools.SetActive(number, false);
                
                lbl_countDown.text = string.Format("{0}:{1}", span.Minutes.ToString("00"), span.Seconds.ToString("00"));
            }
        }
    }
}
