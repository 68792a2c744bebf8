/*
 * Drives the battle HUD for the PvP Dota mode in one of three layouts: a live fight,
 * defence-lineup setup, or a replay, chosen from the isSetDefend and isReplay flags on
 * PvpDotaDataMgr. Awake stores the static instance and wires game-event and button handlers, and
 * OnDestroy clears the instance and removes the event handlers. OnOpen hides the form and
 * EnableFightForm shows it again in the fight or setup layout. A fight starts through
 * OnClickStart, which pushes the start form. The countdown in UstartSfxPlay, which the replay path
 * calls after its card loop, turns on GameEventMgr.Start and FSMAI.AIPass and sets up PvpDotaUI.
 * The speed toggle and the pause panel share Time.timeScale.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Info;
using Assets.Scripts.Scripts3D.Core.FSM;
using UnityEngine;

public class PvpDotaFightForm : BaseFightForm
{
    public UILabel lbl_gamespeed = null;

    public GameObject btn_setgamespeed = null;

    public GameObject hurtObj = null;

    public GameObject startEffect = null;

    public UISlider sld_self = null;

    public UISlider sld_rival = null;

    public UILabel lbl_self = null;

    public UILabel lbl_rival = null;

    public UISprite spr_self = null;

    public UISprite spr_rival = null;

    /// <summary>
    /// Toggles between 1 and 2 and is written straight into Time.timeScale.
    /// </summary>
    private int currentGameSpeed = 1;

    private int maxBatchCount = 0;

    private List<UIItemData> m_listmonsters = new List<UIItemData>();

    private GameObject EffectOne = null;

    private GameObject EffectTwo = null;

    /// <summary>
    /// Set by GameStart; once true, upgrade HUD events are ignored.
    /// </summary>
    private bool bStart = false;

    public UILabel m_Money = null;

    public UILabel m_Time = null;

    public GameObject m_TimeOut = null;

    public GameObject btn_auto = null;

    public GameObject btn_pause = null;

    public GameObject pausePanel = null;

    public GameObject btn_cancel = null;

    public GameObject btn_continue = null;

    public GameObject btn_start = null;

    public GameObject spr_heronum = null;

    public GameObject TopCenter = null;

    public GameObject SetDefendLabel = null;

    public GameObject SetDefendMap = null;

    public GameObject SetDefendBack = null;

    private bool isReach = false;

    private bool bHeart = false;

    private uint heartTimes = 0u;

    public override GameObject TimeOut
    {
        get
        {
            return m_TimeOut;
        }
    }

    /// <summary>
    /// Shows hp as a share of totallobohp, e.g. 300 of 1000 gives a bar value of 0.3.
    /// </summary>
    protected override void RefreshUI(int hp)
    {
        if (null != sld_self)
        {
            sld_self.value = (float) hp / totallobohp;
        }
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_PVPDOTAFIGHTFORM;
    }

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null when no form is alive.
    /// </summary>
    private static PvpDotaFightForm mInstance;

    public static PvpDotaFightForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    private void Awake()
    {
        mInstance = this;
        // Each handler registered here has a matching unregister in OnDestroy, so a new
        // subscription needs both lines.
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.ChangeBatchIndex, OnChangeBatch);
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.NormalLevelEnd, OnFightEnd);
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.ShowBuildHud, OnShowBuildForm);
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.ShowUpgradeHud, OnShowUpgradeForm);
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.NormalTowerDie, OnTowerDie);

        UIEventListener.Get(btn_setgamespeed).onClick = OnClickSetGameSpeed;
        UIEventListener.Get(btn_pause).onClick = OnClickPause;
        UIEventListener.Get(btn_continue).onClick = OnClickContinue;
        UIEventListener.Get(btn_cancel).onClick = OnClickCancel;
        UIEventListener.Get(btn_start).onClick = OnClickStart;
        UIEventListener.Get(SetDefendMap).onClick = OnClickSetDefendMap;
        UIEventListener.Get(SetDefendBack).onClick = OnClickSetDefendBack;
    }

    private void OnDestroy()
    {
        mInstance = null;
        // Handlers are left registered when the VD singleton is already gone.
        if (MonoSingleton<VD>.Instance() != null)
        {
            MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.ChangeBatchIndex, OnChangeBatch);
            MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.NormalLevelEnd, OnFightEnd);
            MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.ShowBuildHud, OnShowBuildForm);
            MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.ShowUpgradeHud, OnShowUpgradeForm);
            MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.NormalTowerDie, OnTowerDie);
        }
    }

    public void Start()
    {
        // The cast yields null when the current level is not a PVPDotaLevel, and the map set-up
        // below is then skipped.
        PVPDotaLevel level = LevelInfoCenter.Instance().levelHandle as PVPDotaLevel;
        if (level != null && level.dotaMgr.combinMap != null)
        {
            // The Play flag makes Init run once per combinMap, while StartInitMap and
            // CreateTowerPoints run on every Start.
            if (!level.dotaMgr.combinMap.Play)
            {
                level.dotaMgr.combinMap.Init();
                level.dotaMgr.combinMap.Play = true;
            }
            level.dotaMgr.combinMap.StartInitMap();
            level.CreateTowerPoints();
        }
        // A replay marks the combine animation finished at once and runs the batch loop on its
        // own, with no start button.
        if (ResDataSingleton<PvpDotaDataMgr>.Instance().isReplay)
        {
            level.dotaMgr.combinMap.StartCombinAnimationFinished();
            StartCoroutine(ReplayFight());
        }
    }

    protected override void OnOpen()
    {
        pausePanel.SetActive(false);
        // The form is hidden here and shown again by EnableFight or SetDefendFightForm inside
        // EnableFightForm.
        this.gameObject.SetActive(false);
        RefreshTowerBuiltProgress();
        EnableFightForm();
    }

    protected override void Update()
    {
        base.Update();
        // Escape opens the cancel-defence prompt only in defence setup.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()) && ResDataSingleton<PvpDotaDataMgr>.Instance().isSetDefend)
        {
            OnClickSetDefendBack(null);
        }
    }

    public void EnableFightForm()
    {
        // The speed button stays hidden until the countdown in WaitStartSfxPlay ends.
        btn_setgamespeed.SetActive(false);

        if (ResDataSingleton<PvpDotaDataMgr>.Instance().isSetDefend)
        {
            SetDefendFightForm();
        }
        else
        {
            EnableFight();
        }
        ReplayForm();
    }

    /// <summary>
    /// Only acts in a replay, where it hides the start button, hero counter and auto button;
    /// nothing is re-shown otherwise.
    /// </summary>
    public void ReplayForm()
    {
        bool isReplay = ResDataSingleton<PvpDotaDataMgr>.Instance().isReplay;
        if(isReplay)
        {
            btn_start.SetActive(!isReplay);
            spr_heronum.SetActive(!isReplay);
            btn_auto.SetActive(!isReplay);
        }
    }

    public virtual void OnShowUpgradeForm(GameEventBase evt)
    {
        // Upgrade HUD events pass to the base form only before GameStart.
        if (!bStart)
            base.OnShowUpgradeForm(evt);
    }

    /// <summary>
    /// Runs the tower batch CD state once per card slot, 0.3 seconds apart, then plays the start
    /// countdown; with 5 slots the loop takes about 1.5 seconds, stretched or shrunk by
    /// Time.timeScale.
    /// </summary>
    private IEnumerator ReplayFight()
    {
        PvpDotaLevelSelf level = LevelInfoCenter.Instance().levelHandle as PvpDotaLevelSelf;
        for (int i = 0; i < Const.MaxPvpDotaCardCnt; i++)
        {
            FSMS_PvpDotaTowerBatchCD.Instance.Execute(level);
            yield return new WaitForSeconds(0.3f);
        }
        UstartSfxPlay();
    }

    public void EnableFight()
    {
        this.gameObject.SetActive(true);

        base.OnOpen();
        btn_auto.SetActive(false);
        // The pause button is shown only in a replay.
        btn_pause.SetActive(ResDataSingleton<PvpDotaDataMgr>.Instance().isReplay);
        startEffect.SetActive(false);
        hurtObj.SetActive(false);
        // The own-side label takes the attacking team's name and the rival label the defending
        // team's name.
        lbl_self.text = ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoAttake.name;
        lbl_rival.text = ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.name;
        if (TimeOut != null) TimeOut.SetActive(false);
    }

    /// <summary>
    /// The setup layout hides the top centre, start and speed controls and shows the defence label
    /// with its confirm and back buttons.
    /// </summary>
    public void SetDefendFightForm()
    {
        this.gameObject.SetActive(true);
        base.OnOpen();
        btn_auto.SetActive(false);
        btn_pause.SetActive(ResDataSingleton<PvpDotaDataMgr>.Instance().isReplay);
        startEffect.SetActive(false);
        hurtObj.SetActive(false);
        btn_start.SetActive(false);
        btn_setgamespeed.SetActive(false);
        TopCenter.SetActive(false);
        SetDefendLabel.SetActive(true);
        SetDefendMap.SetActive(true);
        SetDefendBack.SetActive(true);
        if (TimeOut != null) TimeOut.SetActive(false);

    }

    public override void OnTowerBuild(int towerId)
    {
        // On level 3, building tower 103 skips the base handling entirely.
        if (Assets.Scripts.Info.CurrentLevelInfo.CurrentLevel == 3 && towerId == 103) return;

        base.OnTowerBuild(towerId);
    }
    

    /// <summary>
    /// Batch-change events registered in Awake do nothing here.
    /// </summary>
    public override void OnChangeBatch(GameEventBase evt)
    {
    }

    public void GameStart()
    {
        bStart = true;
        StartCoroutine(WaitStart());
    }

    public void UstartSfxPlay()
    {
        startEffect.SetActive(true);
        StartCoroutine(WaitStartSfxPlay());
    }

    /// <summary>
    /// Waits for the end of the frame, hides the StartPoint1 object if one exists, then pushes the
    /// PvpDotaFightStart form.
    /// </summary>
    private IEnumerator WaitStart()
    {
        yield return new WaitForEndOfFrame();
        GameObject startPoint = GameObject.Find("StartPoint1");
        if (startPoint != null)
            startPoint.SetActive(false);
        MonoSingleton<FormManager>.Instance().PushForm("PvpDotaFightStart", true);
    }

    
    /// <summary>
    /// Plays "common_get" at 0, 1 and 2 seconds and "battle_go" at 3 seconds of scaled time, then
    /// unlocks play.
    /// </summary>
    private IEnumerator WaitStartSfxPlay()
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_get");

        yield return new WaitForSeconds(0.5f);

        yield return new WaitForSeconds(0.5f);

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_get");

        yield return new WaitForSeconds(1f);
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_get");

        yield return new WaitForSeconds(1f);

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_go");

        // Game events and AI only run from this point, after the countdown.
        SingletonObj<GameEventMgr>.Get().Start = true;

        FSMAI.GetInstance().AIPass = true;

        btn_setgamespeed.SetActive(true);

        btn_auto.SetActive(true);

        PVPDotaLevel level = LevelInfoCenter.Instance().levelHandle as PVPDotaLevel;
        // PvpDotaUI gets the elite positions and node lists of both sides, own side first.
        PvpDotaUI.Instance.Init(level.ElitePostion, level.otherHandle.ElitePostion, level.GetListNode, level.otherHandle.GetListNode);
        if (ResDataSingleton<PvpDotaDataMgr>.Instance().isReplay)
            btn_auto.SetActive(false);
        SetSkillGridShow(true);
    }
    

    private void OnClickSetGameSpeed(GameObject button)
    {
        // Any speed other than 1 switches back to 1, so the button moves x1 to x2 to x1.
        if (currentGameSpeed == 1)
        {
            currentGameSpeed = 2;
            lbl_gamespeed.text = "x2";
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

    private void OnClickPause(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        pausePanel.SetActive(true);
        // A time scale of 0 also stops coroutines that wait on WaitForSeconds.
        Time.timeScale = 0f;
    }

    private void OnClickCancel(GameObject btn)
    {
        pausePanel.SetActive(false);
        Time.timeScale = 1f;
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // The level is cleared before forms are popped; in the "cjtest" scene only the top form is
        // popped.
        SingletonObj<LevelMgr>.Get().ClearLevel();
        if (Application.loadedLevelName != "cjtest")
        {
            PvpDotaForm.PopPvpDotaForm();
        }
        else
            MonoSingleton<FormManager>.Instance().PopForm();
    }

    private void OnClickContinue(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        pausePanel.SetActive(false);
        Time.timeScale = 1f;
    }

    public void PvpDotaRivalHpChange(int curent, int max)
    {
        if (sld_rival != null)
        {
            // Sets the rival bar to current over max, e.g. 250 of 500 gives 0.5.
            sld_rival.value = (float)curent / max;
        }
    }

	void OnClickStart(GameObject btn)
    {
        // The fight can start only once as many heroes are placed as TowerCanBuildNum allows;
        // otherwise a tip and a fail sound are shown.
        if (TowerNum < TowerCanBuildNum)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("还有英雄未出战"), null);
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            return;
        }
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
            GameStart();
            // The start button and hero counter are hidden so the fight cannot be started twice.
            NGUITools.SetActive(btn, false);
            NGUITools.SetActive(spr_heronum, false);
    }

    private void FixedUpdate()
    {
    }

    private void RefreshTowerBuiltProgress()
    {
        List<uint> towerIdsNeedToBuilt = Assets.Scripts.Info.CurrentLevelInfo.TowersCanBuildByPlayer;
        List<TowerGrid> allTowerGrid = SingletonObj<LevelMgr>.Get().AllTowerGrids;

        int i = 0, j = 0;
        foreach (var tower in allTowerGrid)
        {
            if (tower.isHide)
            {
                continue;
            }
            else if (tower.m_Tower != null && towerIdsNeedToBuilt.Contains(tower.m_Tower.actorInfo.GetID()))
            {
                j++;
                i++;
            }
            else if (tower.m_Tower == null)
            {
                j++;
                continue;
            }
        }
        bool IsGameStart = j == i || i == towerIdsNeedToBuilt.Count;
        // The hero limit is the number of player-buildable tower ids, e.g. 5 ids give a "0/5"
        // label before anything is placed.
        TowerCanBuildNum = towerIdsNeedToBuilt.Count;
        ReflashTowerNum();
    }

    public override void ReflashTowerNum()
    {
        if (TowerNum > TowerCanBuildNum) { Debug.LogError("tower num is woring"); }
        // Shows placed over allowed heroes, e.g. "3/5"; going over the limit only logs an error.
        lbl_heroNum.text = string.Format("{0}/{1}", TowerNum, TowerCanBuildNum);
    }

    private void OnClickSetDefendMap(GameObject btn)
    {
        // Uses the same full-lineup check as OnClickStart before saving the defence lineup.
        if (TowerNum < TowerCanBuildNum)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("还有英雄未设置上阵"), null);
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            return;
        }
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // The success tip is shown before the request is sent.
        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("防守阵容设置成功"), null);
        PvpDotaLevelSelf level = LevelInfoCenter.Instance().levelHandle as PvpDotaLevelSelf;
        // Sends the hero grid of PvpDfdHeroForm as the defence team for the current level's MapID,
        // then leaves the Dota forms.
        ResDataSingleton<PvpDotaDataMgr>.Instance().RequsesSetTeamDatas(PvpDotaMapType.map_defend, (uint)level.MapID, PvpDfdHeroForm.Instance.grid_my.DataProvider, null);
        PvpDotaForm.PopPvpDotaForm();
    }

    private void OnClickSetDefendBack(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        MultiLangDataManager lang = ResDataSingleton<MultiLangDataManager>.Instance();
        // Only the "确定" button has a callback, BackToPvpDfdHeroForm; the other button just closes
        // the box.
        MessageBoxManager.Instance.PopMsgBox("", lang.GetLangString("是否取消[防守阵容]设置？"), lang.GetLangString("取消"), null, lang.GetLangString("确定"), BackToPvpDfdHeroForm, false, 0, 0, 0, 0, 0, 0);
    }

    private void BackToPvpDfdHeroForm(MessageBox box)
    {
        // Reopens the hero form and refills its selection from the current tower ids, padded by
        // AddEnoughCnt.
        MonoSingleton<FormManager>.Instance().PushForm("PvpDfdHero", true);
        List<UIItemData> myTeam = PvpDfdChooseForm.GetMyTeam(PvpDfdChooseForm.Instance.GetCurrentTowerIds());
        PvpDfdHeroForm.Instance.SetSelectData(PvpDfdChooseForm.AddEnoughCnt(myTeam));
    }

}
