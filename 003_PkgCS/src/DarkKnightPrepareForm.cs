/*
 * Drives the gang Dark Knight activity window. It builds the reward monster and item strip from
 * the first global config entry, shows one of four status panels, and lets officers pick an hourly
 * start slot. OnOpen clears icons left from an earlier open, subscribes to ArmyMgr and GangInfo
 * events that OnClose unsubscribes, and builds the strip. Each frame Update reads the activity
 * state from GangInfo.GangActivities to pick the visible panel and tick countdowns, while
 * LateUpdate restyles the slot picker. Status refreshes store the last troop's position, which the
 * navigate button later uses to jump onto the gang map.
 */
using UnityEngine;
using Assets.Scripts.Common;
using PkgCS;
using System;
using Assets.Scripts.Info.Activity;
using System.Collections.Generic;

public class DarkKnightPrepareForm : Form {

    /// <summary>
    /// Ten waves. It is passed as the troop type for the map query and compared with a wave's
    /// WaveIndex to decide whether a next-wave countdown is shown.
    /// </summary>
    private const int MAX_WAVE = 10;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null before the form wakes and after it is
    /// destroyed.
    /// </summary>
    public static DarkKnightPrepareForm Instance {
        get;
        private set;
    }

    private GameObject objMonster;
    private GameObject objItem;
    private GameObject monsterInfo;
    private GameObject itemInfo;
    private GameObject btnRewardDetail;

    //黑骑士开启时间
    public GameObject panelStartActivity;
    public UIWrapContent WrapContent;
    public UILabel lblTemplate;
    public GameObject btnConfirmStartTime;
    public GameObject btnIgnoreStartTime;
    public GameObject panelCanOpenAndNotOpen;
    public UILabel lblOpenCountdown;
    public UILabel lblEndTime;
    public GameObject btnShowSetStartTimePanel;
    //黑骑士已开启
    public GameObject panelReady;
    public UILabel lblAttackTime;
    public GameObject panelOpen;
    public UILabel lblMyScore;
    public UILabel lblGangScore;
    public UILabel lblWave;
    public UILabel lblCoord;
    public UISprite sprDarkKnightIcon;
    public UILabel lblMonsterCount;
    public UILabel lblNextWaveAppearTime;
    public GameObject btnShowFightDetail;
    public GameObject btnNavigateToDarkKnightMonster;
    //黑骑士未开启
    public GameObject panelCantOpenAndNotOpen;

    /// <summary>
    /// Keyed by the monster index as a string, the same string given to the cloned icon's name, so
    /// OnPressMonster can find a config from the pressed object's name.
    /// </summary>
    private Dictionary<string, RESINFO.ForgeMonsterConfig> monsterList = new Dictionary<string, RESINFO.ForgeMonsterConfig>();
    /// <summary>
    /// Keyed like monsterList by the item index string; an index already present keeps its first
    /// ItemCell.
    /// </summary>
    private Dictionary<string, ItemCell> itemList = new Dictionary<string, ItemCell>();

    /// <summary>
    /// True only while the start-time picker holds built slots. It gates LateUpdate's highlighting
    /// and is cleared when the picker is confirmed or dismissed.
    /// </summary>
    private bool _preparePanelInit = false;
    private UIEquipmentSlot itemGrid = null;

    /// <summary>
    /// Seconds until the next wave. It is seeded from server time in
    /// RefreshDarkKnightPortalAttackStatus and counted down by Update in the opened state.
    /// </summary>
    private float _nextResetTime;

    /// <summary>
    /// Null until a status refresh finds a troop with Dark Knight config; the navigate button does
    /// nothing while it is null.
    /// </summary>
    private PosData _lastDarkKnightMonsterPos;


    void Awake() {
        Instance = this;
        itemInfo = transform.FindChild("Center/itemInfo").gameObject;
        monsterInfo = transform.FindChild("Center/monsterInfo").gameObject;
        objItem = transform.FindChild("Center/items").gameObject;
        objMonster = transform.FindChild("Center/enemy/monster").gameObject;
        btnRewardDetail = transform.FindChild("Center/btnRewardDetail").gameObject;
        UIEventListener.Get(btnRewardDetail).onClick = OnClickShowRewardDetail;

        // These buttons are not looked up here, so they must already be assigned on the component
        // before Awake runs.
        UIEventListener.Get(btnConfirmStartTime).onClick = OnClickConfirmStartTime;
        UIEventListener.Get(btnIgnoreStartTime).onClick = OnClickIgnoreStartTime;
        UIEventListener.Get(btnShowSetStartTimePanel).onClick = OnClickShowSetStartTimePanel;
        UIEventListener.Get(btnShowFightDetail).onClick = OnClickShowFightDetail;
        UIEventListener.Get(btnNavigateToDarkKnightMonster).onClick = OnClickNavigateToDarkKnightMonster;
    }


    void OnDestroy() {
        Instance = null;
    }

    protected override void OnOpen() {
        // Each += here is matched by a -= in OnClose; adding one without the other would leave a
        // handler pointing at this form after it closes.
        ArmyMgr.Inst.OnDarkKnightInfoUpdate += RefreshAtkState;
        GangInfo.CheckDarkKnightPortalAttack += RefreshDarkKnightPortalAttackStatus;

        // Registers OnClickGoBack as the back shortcut for this form.
        MonoSingleton<FormManager>.Instance().PushShortcut(gameObject, OnClickGoBack, false);

        // All panels start hidden; on the next frame Update picks the right one from the activity
        // state.
        NGUITools.SetActive(panelStartActivity, false);

        NGUITools.SetActive(panelOpen, false);
        NGUITools.SetActive(panelReady, false);
        NGUITools.SetActive(panelCanOpenAndNotOpen, false);
        NGUITools.SetActive(panelCantOpenAndNotOpen, false);

        NGUITools.SetActive(objMonster, false);
        //打开界面前先删除所有物品和怪物
        for (int i = 0; i < objMonster.transform.parent.childCount; i++) {
            if (objMonster.transform.parent.GetChild(i).name != "monster") {
                GameObject.Destroy(objMonster.transform.parent.GetChild(i).gameObject);
            }
        }

        // Every child of the item container is removed, because RefreshDarkKnightConfig creates
        // the item slots fresh.
        for (int i = 0; i < objItem.transform.childCount; i++) {
            GameObject.Destroy(objItem.transform.GetChild(i).gameObject);
        }

        // Rebuilds monster icons and item slots from config after the old ones were queued for
        // destruction.
        RefreshDarkKnightConfig();
    }

    protected override void OnClose() {
        // Mirrors the subscriptions made in OnOpen.
        ArmyMgr.Inst.OnDarkKnightInfoUpdate -= RefreshAtkState;
        GangInfo.CheckDarkKnightPortalAttack -= RefreshDarkKnightPortalAttackStatus;

    }
    /// <summary>
    /// 刷新克莱里瓦攻击阶段
    /// </summary>
    private void RefreshDarkKnightPortalAttackStatus() {
        // Hides every status panel first; Update reasserts panels by activity state on every frame
        // anyway.
        NGUITools.SetActive(panelOpen, false);
        NGUITools.SetActive(panelReady, false);
        NGUITools.SetActive(panelCanOpenAndNotOpen, false);
        NGUITools.SetActive(panelCantOpenAndNotOpen, false);

        // The last troop in the returned list supplies the current wave's model, start position
        // and coordinate text.
        List<TroopsInfo> tabTroop = SLGMapLevel.slgMapData.GetTroopByType(MAX_WAVE);

        // With no troops the panels stay hidden and the wave label reads as troops being
        // dispatched.
        if (tabTroop.Count > 0) {
            DarkKnightResInfo info = ResDataSingleton<ActivityDataManager>.Instance().GetDarkKnightResInfo(tabTroop[tabTroop.Count - 1].wTroopModel);
            if (info != null) {
                NGUITools.SetActive(panelOpen, true);
                _lastDarkKnightMonsterPos = new PosData();
                _lastDarkKnightMonsterPos.bPosX = tabTroop[tabTroop.Count - 1].stStartPos.bPosX;
                _lastDarkKnightMonsterPos.bPosY = tabTroop[tabTroop.Count - 1].stStartPos.bPosY;
                lblWave.text = string.Format("第 {0} 波", GangInfo.DarkKnightCurrentWave);
                lblCoord.text = string.Format("X:{0} Y:{1}", tabTroop[tabTroop.Count - 1].stStartPos.bPosX, tabTroop[tabTroop.Count - 1].stStartPos.bPosY);
                sprDarkKnightIcon.spriteName = info.DarkKnightHeadSquare;
                lblMonsterCount.text = info.WaveDarkKnightName + " x" + GangInfo.DarkKnightCurrentWaveMonsterCount;
                // The final wave (WaveIndex 10 or more) has no next wave, so the countdown label
                // is cleared.
                if (info.WaveIndex < MAX_WAVE) {
                    // Checking that server time is not past the appear time keeps the unsigned
                    // subtraction from wrapping. For example, an appear time of 1000 and a server
                    // time of 940 give cd 60, shown as 0:01:00 and then counted down by Update.
                    if (HeartBeat.Instance.CurrentServerSec <= GangInfo.DarkKnightNextWaveApperaTime) {
                        ulong cd = GangInfo.DarkKnightNextWaveApperaTime - HeartBeat.Instance.CurrentServerSec;
                        // When cd is zero, neither _nextResetTime nor the label is touched here.
                        if (cd != 0) {
                            _nextResetTime = (float)cd;
                            TimeSpan ts = new TimeSpan(0, 0, (int)_nextResetTime);
                            lblNextWaveAppearTime.text = string.Format("下波怪物将在 {0}:{1}:{2} 后出现", ts.Hours, ts.Minutes.ToString("00"), ts.Seconds.ToString("00"));
                        }
                    }
                }
                else {
                    lblNextWaveAppearTime.text = "";
                }
            }
        }
        else {
            lblNextWaveAppearTime.text = "正在发兵";
        }
    }
    /// <summary>
    /// 显示克莱攻击活动条件
    /// </summary>
    /// <param name="activityState">活动状态值</param>
    /// <param name="canOpenAndNotOpen">活动是否存在于配置表里</param>
    public void ShowDarkKnightCondition(byte activityState, bool canOpenAndNotOpen = false) {
        // 0 refreshes the start countdown, 1 updates scores and requests portal status, and 2
        // shows either the can-open or the cannot-open panel; other values do nothing.
        switch (activityState) {
            case 0:
                UpdateAttackCountdown();
                break;
            case 1:
                NGUITools.SetActive(panelReady, false);
                NGUITools.SetActive(panelCanOpenAndNotOpen, false);
                NGUITools.SetActive(panelCantOpenAndNotOpen, false);
                //个人活跃值
                lblMyScore.text = GangInfo.DarkKnightPersonalScore.ToString();
                lblGangScore.text = GangInfo.DarkKnightGangScore.ToString();

                // Requests fresh portal status from GangInfo; the open panel's wave data is filled
                // only by RefreshDarkKnightPortalAttackStatus.
                GangInfo.RequestDarkKnightPortalAttackStatus();
                break;
            case 2:
                NGUITools.SetActive(panelOpen, false);
                NGUITools.SetActive(panelReady, false);
                NGUITools.SetActive(panelCanOpenAndNotOpen, canOpenAndNotOpen);
                NGUITools.SetActive(panelCantOpenAndNotOpen, !canOpenAndNotOpen);
                if (canOpenAndNotOpen) UpdateEndCountdown();
                break;
        }

    }

    void Update() {
        // If GangActivities holds no Dark Knight entry, the state stays Closed and the can-open
        // panel with the end countdown is shown.
        GANG_ACTIVITY_STATE state = GANG_ACTIVITY_STATE.GAS_Closed;
        foreach (GangActivity act in GangInfo.GangActivities) {
            if (act.wType == (int)GangActActType.GAA_DarkKnightAttack) {
                state = (GANG_ACTIVITY_STATE)act.bState;
                break;
            }
        }

        // Runs every frame, so panel visibility set elsewhere lasts only until the next Update;
        // states other than these three leave the panels as they are.
        switch (state) {
            case GANG_ACTIVITY_STATE.GAS_Closed:
                NGUITools.SetActive(panelOpen, false);
                NGUITools.SetActive(panelReady, false);
                NGUITools.SetActive(panelCanOpenAndNotOpen, true);
                NGUITools.SetActive(panelCantOpenAndNotOpen, false);
                UpdateEndCountdown();
                break;
            case GANG_ACTIVITY_STATE.GAS_Ready:
                NGUITools.SetActive(panelOpen, false);
                NGUITools.SetActive(panelReady, true);
                NGUITools.SetActive(panelCanOpenAndNotOpen, false);
                NGUITools.SetActive(panelCantOpenAndNotOpen, false);
                UpdateAttackCountdown();
                break;
            case GANG_ACTIVITY_STATE.GAS_Opened:
                NGUITools.SetActive(panelOpen, true);
                NGUITools.SetActive(panelReady, false);
                NGUITools.SetActive(panelCanOpenAndNotOpen, false);
                NGUITools.SetActive(panelCantOpenAndNotOpen, false);

                //下波怪物出现倒计时
                if (_nextResetTime > 0) {
                    _nextResetTime -= Time.deltaTime;
                    TimeSpan ts = new TimeSpan(0, 0, Mathf.CeilToInt(_nextResetTime));
                    lblNextWaveAppearTime.text = string.Format("下波怪物将在 {0}:{1}:{2} 后出现", ts.Hours, ts.Minutes.ToString("00"), ts.Seconds.ToString("00"));
                }
                else {
                    lblNextWaveAppearTime.text = "";
                }
                break;
        }
    }

    void LateUpdate() {
        // Runs after Update each frame, and only while the picker is both showing and built.
        if (NGUITools.GetActive(panelStartActivity)) {
            if (_preparePanelInit) {
                GameObject centeredObj = WrapContent.gameObject.GetComponent<UICenterOnChild>().centeredObject;
                // CenterOn may not have picked a child yet; styling waits until it has.
                if (centeredObj == null) return;
                for (int i = 0; i < WrapContent.gameObject.transform.childCount; i++) {

                    // Children are matched to the centered one by name, which is unique because
                    // each slot is named 1000 plus its index.
                    if (centeredObj.gameObject.name == WrapContent.gameObject.transform.GetChild(i).name) {
                        WrapContent.gameObject.transform.GetChild(i).GetComponent<UILabel>().color = Color.white;
                        // The "[b]" prefix is added only once; for example, "5号     15" becomes
                        // "[b]5号     15" while centered.
                        if (WrapContent.gameObject.transform.GetChild(i).GetComponent<UILabel>().text.IndexOf("[b]", StringComparison.Ordinal) == -1)
                            WrapContent.gameObject.transform.GetChild(i).GetComponent<UILabel>().text =
                                "[b]" + WrapContent.gameObject.transform.GetChild(i).GetComponent<UILabel>().text;
                    }
                    else {
                        WrapContent.gameObject.transform.GetChild(i).GetComponent<UILabel>().color = new Color(0.678f, 0.678f, 0.678f);
                        // Substring(3) drops exactly the three characters of "[b]" when a label
                        // leaves the center, and every non-centered slot is greyed.
                        if (WrapContent.gameObject.transform.GetChild(i).GetComponent<UILabel>().text.IndexOf("[b]", StringComparison.Ordinal) != -1)
                            WrapContent.gameObject.transform.GetChild(i).GetComponent<UILabel>().text =
                                WrapContent.gameObject.transform.GetChild(i).GetComponent<UILabel>().text.Substring(3);
                    }
                }
            }
        }

    }
    /// <summary>
    /// 显示克莱活动结束倒计时
    /// </summary>
    private void UpdateEndCountdown() {
        // ResetTime is read as "hour,minute,second" in local time; for example, "20,0,0" gives
        // today at 20:00. int.Parse throws on any part that is not a number.
        string resetTime = ResDataSingleton<ActivityDataManager>.Instance().DarkKnightGlobalInfos[0].ResetTime;
        string[] resetTimeSplit = resetTime.Split(',');
        DateTime openDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, int.Parse(resetTimeSplit[0]), int.Parse(resetTimeSplit[1]), int.Parse(resetTimeSplit[2]));

        // Before today's opening time, the current window began yesterday, so the opening moves
        // back one day.
        if (DateTime.Now.CompareTo(openDate) < 0) {
            openDate = openDate.AddDays(-1);
        }
        // Duration is in seconds; for example, an opening at 20:00 with a Duration of 7200 ends at
        // 22:00.
        DateTime activityEndTime = openDate.AddSeconds(ResDataSingleton<ActivityDataManager>.Instance().DarkKnightGlobalInfos[0].Duration);

        DateTime activityOpenTime_Utc = TimeZoneInfo.ConvertTimeToUtc(openDate);
        DateTime StartTime_Utc = TimeZoneInfo.ConvertTimeToUtc(activityEndTime);
        DateTime nowdate_Utc = TimeZoneInfo.ConvertTimeToUtc(DateTime.Now);

        // The label is written only inside the window; outside it, the countdown text is left as
        // it was.
        if (activityOpenTime_Utc.CompareTo(nowdate_Utc) < 0) {
            if (StartTime_Utc.CompareTo(nowdate_Utc) > 0) {
                //活动结束倒计时
                TimeSpan span = StartTime_Utc - nowdate_Utc;
                double time = span.TotalSeconds;
                // Example: now 21:30 against an end of 22:00 gives 1800 s, shown as "00:30:00后结束";
                // past a day it becomes e.g. "1d 02:03:04后结束".
                TimeSpan ts = new TimeSpan(0, 0, (int)time);

                if (ts.Days > 0) {
                    lblOpenCountdown.text = ts.Days + "d " + ts.Hours.ToString("00") + ":" + ts.Minutes.ToString("00") + ":" + ts.Seconds.ToString("00") + "后结束";
                }
                else {
                    lblOpenCountdown.text = ts.Hours.ToString("00") + ":" + ts.Minutes.ToString("00") + ":" + ts.Seconds.ToString("00") + "后结束";
                }
                lblEndTime.text = "";
            }
        }
    }

    /// <summary>
    /// 当出现新一波怪兽时 刷新界面显示的配置
    /// </summary>
    private void RefreshAtkState() {
        // Logs through the error channel on each wave update, then refreshes both scores and
        // requests portal status.
        ssLogger.LogError("新一波黑骑士到来");
        lblMyScore.text = GangInfo.DarkKnightPersonalScore.ToString();
        lblGangScore.text = GangInfo.DarkKnightGangScore.ToString();

        GangInfo.RequestDarkKnightPortalAttackStatus();
    }

    /// <summary>
    /// 活动倒计时
    /// </summary>
    private void UpdateAttackCountdown() {
        // The start time is the first Dark Knight entry's dwBeginTime; with no such entry it stays
        // 0.
        uint startTime = 0;
        foreach (GangActivity act in GangInfo.GangActivities) {
            if (act.wType == (int)GangActActType.GAA_DarkKnightAttack) {
                startTime = act.dwBeginTime;
                break;
            }
        }
        // This check keeps the unsigned subtraction from wrapping; for example, a begin time 3700
        // s ahead shows "01:01:40后".
        if (startTime >= HeartBeat.Instance.CurrentServerSec) {
            ulong time = startTime - HeartBeat.Instance.CurrentServerSec;
            TimeSpan ts = new TimeSpan(0, 0, (int)time);

            if (ts.Days > 0) {
                lblAttackTime.text = ts.Days + "d " + ts.Hours.ToString("00") + ":" + ts.Minutes.ToString("00") + ":" + ts.Seconds.ToString("00") + "后";
            }
            else {
                lblAttackTime.text = ts.Hours.ToString("00") + ":" + ts.Minutes.ToString("00") + ":" + ts.Seconds.ToString("00") + "后";
            }
        }
        else {
            // Once the begin time has passed, the local entry's bState is set to 1, portal status
            // is requested and the label is cleared.
            foreach (GangActivity act in GangInfo.GangActivities) {
                if (act.wType == (int)GangActActType.GAA_DarkKnightAttack) {
                    act.bState = 1;
                    GangInfo.RequestDarkKnightPortalAttackStatus();
                    break;
                }
            }
            lblAttackTime.text = "";
        }
    }

    private void ShowSetActivityStartTimePanel() {
        // OpenDays is comma-separated day numbers compared to DayOfWeek (Sunday = 0), in local time
        // like the time window below.
        string openDaysStr = ResDataSingleton<ActivityDataManager>.Instance().DarkKnightGlobalInfos[0].OpenDays;
        string installDaysStr = openDaysStr;
        string[] installDays = installDaysStr.Split(',');

        DateTime now = DateTime.Now;
        bool show = false;
        foreach (string dayText in installDays) {
            // int.Parse throws on any entry that is not a whole number, so OpenDays must hold only
            // numbers and commas.
            int day = int.Parse(dayText);
            if ((int)now.DayOfWeek == day) {
                show = true;
                break;
            }
        }

        // On a day that is not an open day, a tip is shown and the picker stays closed.
        if (!show) {
            FloatingTipManager.Instance.PopMsgBox("未到活动开启时间");
            return;
        }
        // Same window calculation as UpdateEndCountdown; the picker opens only while now falls
        // between the opening and the end.
        string resetTime = ResDataSingleton<ActivityDataManager>.Instance().DarkKnightGlobalInfos[0].ResetTime;
        string[] resetTimeSplit = resetTime.Split(',');
        DateTime openDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, int.Parse(resetTimeSplit[0]), int.Parse(resetTimeSplit[1]), int.Parse(resetTimeSplit[2]));
        if (DateTime.Now.CompareTo(openDate) < 0) {
            openDate = openDate.AddDays(-1);
        }
        DateTime activityEndTime = openDate.AddSeconds(ResDataSingleton<ActivityDataManager>.Instance().DarkKnightGlobalInfos[0].Duration);

        DateTime activityOpenTime_Utc = TimeZoneInfo.ConvertTimeToUtc(openDate);
        DateTime StartTime_Utc = TimeZoneInfo.ConvertTimeToUtc(activityEndTime);
        DateTime nowdate_Utc = TimeZoneInfo.ConvertTimeToUtc(DateTime.Now);

        if (nowdate_Utc.CompareTo(activityOpenTime_Utc) < 0 || nowdate_Utc.CompareTo(StartTime_Utc) > 0) {
            FloatingTipManager.Instance.PopMsgBox("未到活动开启时间");
            return;
        }

        // Slots start at the next whole hour; for example, at 14:25 the first slot is 15:00.
        DateTime slotTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
        slotTime = slotTime.AddSeconds(3600);

        NGUITools.SetActive(panelStartActivity, true);

        // Builds at most 24 hourly slots, stopping at the first slot later than the window's end;
        // a slot exactly at the end is still offered.
        for (int i = 0; i < 24; i++) {

            if (TimeZoneInfo.ConvertTimeToUtc(slotTime).CompareTo(TimeZoneInfo.ConvertTimeToUtc(activityEndTime)) > 0) {
                break;
            }
            GameObject Go = NGUITools.AddChild(WrapContent.gameObject, this.lblTemplate.gameObject);
            // The label shows the day of month and the hour, e.g. "5号     15".
            Go.GetComponent<UILabel>().text = slotTime.Day + "号     " + slotTime.Hour;
            // Names 1000 to 1023 all have four digits, so SortAlphabetically keeps creation order,
            // and LateUpdate can match children by name.
            Go.name = (1000 + i).ToString();
            // This DateTime is what OnClickConfirmStartTime later sends.
            Go.GetComponent<ManorTimeItemSlot>().SetAppointmentTime(slotTime);
            slotTime = slotTime.AddSeconds(3600);
        }
        if (WrapContent.transform.childCount > 0) {
            WrapContent.SortAlphabetically();
            WrapContent.WrapContent();
            UICenterOnChild center = WrapContent.gameObject.GetComponent<UICenterOnChild>();
            if (WrapContent.transform.childCount > 0) {
                // Sets a tiny vertical drag amount, then centers on the first child so the
                // earliest slot starts selected.
                WrapContent.gameObject.transform.parent.transform.GetComponent<UIScrollView>().SetDragAmount(0, 0.0001f, false);
                Transform item = WrapContent.transform.GetChild(0);
                center.Recenter();
                center.CenterOn(item);
            }


            // Whitening the centered label here covers the frames before LateUpdate takes over the
            // styling.
            GameObject centeredObj = WrapContent.gameObject.GetComponent<UICenterOnChild>().centeredObject;
            if (centeredObj != null) {
                UILabel lbl = centeredObj.GetComponent<UILabel>();
                if (lbl != null) {
                    lbl.color = UnityEngine.Color.white;
                }
            }
            // Set only when at least one slot exists; with none, the panel shows empty and
            // LateUpdate stays idle.
            _preparePanelInit = true;
        }
    }

    /// <summary>
    /// 刷新黑骑士配置
    /// </summary>
    private void RefreshDarkKnightConfig() {
        // Only the first global config entry is used, both here and in the countdown and picker
        // code.
        DarkKnightGlobalInfo info = ResDataSingleton<ActivityDataManager>.Instance().DarkKnightGlobalInfos[0];
        for (int i = 0; i < info.MonsterList.Length; i++) {
            // The monster list ends at the first entry whose name is empty; any entries after it
            // are ignored.
            if (string.IsNullOrEmpty(StringUtility.UTF8BytesToString(info.MonsterList[i].szName))) break;

            // Reopening the form replaces existing entries, so the keys stay 0 to n-1.
            if (monsterList.ContainsKey(i.ToString()))
                monsterList[i.ToString()] = info.MonsterList[i];
            else monsterList.Add(i.ToString(), info.MonsterList[i]);

            GameObject Go = Instantiate(objMonster) as GameObject;
            if (Go != null) {
                Go.transform.parent = objMonster.transform.parent;
                Go.transform.localRotation = Quaternion.Euler(Vector3.zero);
                Go.transform.localScale = Vector3.one;
                // Icons are laid out left to right, 126 units apart; the third (i = 2) sits at x
                // 372.
                Go.transform.localPosition = new Vector3(120 + i * 126, -35, 0);
                Go.name = i.ToString();
                Go.transform.GetComponent<UISprite>().spriteName = StringUtility.UTF8BytesToString(info.MonsterList[i].szIcon);
                Go.transform.FindChild("Frame").GetComponent<UISprite>().spriteName = StringUtility.UTF8BytesToString(info.MonsterList[i].szFrame);

                if (string.IsNullOrEmpty(StringUtility.UTF8BytesToString(info.MonsterList[i].szName)))
                {
                    Go.transform.FindChild("Info").gameObject.SetActive(true);
                    Go.transform.FindChild("Info").GetComponent<UILabel>().text = StringUtility.UTF8BytesToString(info.MonsterList[i].szName);
                    Go.transform.FindChild("Info/Dsc").GetComponent<UILabel>().text = StringUtility.UTF8BytesToString(info.MonsterList[i].szDesc);
                }
                else Go.transform.FindChild("Info").gameObject.SetActive(false);

                // The clone's name is its index, which is the key OnPressMonster uses in
                // monsterList.
                UIEventListener.Get(Go).onPress = OnPressMonster;
                Go.SetActive(true);
            }
        }

        for (int i = 0; i < info.ItemList.Length; i++) {
            // The item list also ends at its first empty entry.
            if (string.IsNullOrEmpty(info.ItemList[i])) break;
            UIEquipmentSlot itemSlot;

            // Convert.ToUInt16 throws for text that is not a number or that exceeds 65535.
            ushort itemID = Convert.ToUInt16(info.ItemList[i]);

            ItemCell item = new ItemCell(itemID, 1, 0, 0, ITEM_TYPE.ITEM_TYPE_NONE);

            if (item != null) {
                // Slots are spaced 95 units apart starting at x 115 and scaled to 0.85.
                itemSlot = ItemMgr.Inst.GetEquipmentSlot(objItem, new Vector3(115 + i * 95, -10, 0), 0.85f, true, true);

                //改名，方便索引
                itemSlot.gameObject.name = i.ToString();
                itemSlot.SetInfo(item);

                if (!itemList.ContainsKey(i.ToString()))
                    itemList.Add(i.ToString(), item);
            }
        }
    }

    public override FormType GetFormType() {
        return FormType.FORM_TYPE_DARKKNIGHTPREPARE;
    }

    void OnClickGoBack(GameObject button) {
        SafeClose(FormType.FORM_TYPE_DARKKNIGHTPREPARE);
    }

    public void OnPressMonster(GameObject button, bool bPress) {
        // A press shows the info popup just above the pressed icon; release hides it.
        if (bPress) {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
            Vector3 pos = button.transform.position;
            pos.y += 0.35f;
            monsterInfo.transform.position = pos;
            monsterInfo.SetActive(true);
            RESINFO.ForgeMonsterConfig monster;
            // For an unknown name, monster stays null and ShowInfo leaves the panel text
            // unchanged.
            monsterList.TryGetValue(button.name, out monster);
            ShowInfo(monster);
        }
        else
        {
            monsterInfo.SetActive(false);
        }
    }

    private void ShowInfo(object obj) {
        string strDesc = "";
        // Any object that is not a ForgeMonsterConfig, including null, leaves the popup's text and
        // icons unchanged.
        RESINFO.ForgeMonsterConfig monster = obj as RESINFO.ForgeMonsterConfig;
        if (monster != null) {
            RESINFO.ForgeMonsterConfig info = monster;
            strDesc = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(info.szDesc));
            // Descriptions over 30 characters are cut to 29 plus "..."; a 30-character text is
            // kept whole.
            if (strDesc.Length > 30) strDesc = strDesc.Substring(0, 29) + "...";
            monsterInfo.transform.FindChild("Desc").GetComponent<UILabel>().text = strDesc;
            // Joins the name, the level and the type; the type is wrapped in NGUI colour markup
            // [EE0000]...[-] so it shows red.
            monsterInfo.transform.FindChild("Info").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(info.szName)) + "\nLv." + info.wLevel + "    [EE0000]" + StringUtility.UTF8BytesToString(info.szType) + "[-]";
            monsterInfo.transform.FindChild("Icon").GetComponent<UISprite>().spriteName = StringUtility.UTF8BytesToString(info.szIcon);
            monsterInfo.transform.FindChild("Icon/Frame").GetComponent<UISprite>().spriteName = StringUtility.UTF8BytesToString(info.szFrame);
        }
    }

    void OnClickConfirmStartTime(GameObject button) {

        // The chosen slot is whichever label UICenterOnChild currently has centered.
        GameObject curGo = (WrapContent.gameObject.GetComponent<UICenterOnChild>().centeredObject);
        ManorTimeItemSlot timeSlot = curGo.GetComponent<ManorTimeItemSlot>();
        DateTime time = timeSlot.GetAppointmentTime();
        // The time is sent as whole seconds elapsed since 1970-01-01 08:00 taken as a DateTime;
        // for example, one hour past that yields 3600.
        TimeSpan ts = time - new DateTime(1970, 1, 1, 8, 0, 0);
        GangInfo.RequestGangActivityCtrl((int)GangActCommand.GAC_GangActivityOpen, (int)GangActActType.GAA_DarkKnightAttack, (ulong)ts.TotalSeconds);
        // The flag is cleared before closing so LateUpdate stops styling the picker.
        _preparePanelInit = false;
        SafeClose(this);
    }

    void OnClickIgnoreStartTime(GameObject button) {
        // Destroying every slot child lets the next ShowSetActivityStartTimePanel rebuild the list
        // from scratch.
        for (int i = 0; i < WrapContent.transform.childCount; i++) {
            GameObject.Destroy(WrapContent.transform.GetChild(i).gameObject);
        }
        NGUITools.SetActive(panelStartActivity, false);
        _preparePanelInit = false;
    }

    void OnClickShowRewardDetail(GameObject button) {
        MonoSingleton<FormManager>.Instance().PushForm("ManorRewardForm",true);
    }

    void OnClickShowSetStartTimePanel(GameObject button) {
        // A GangId of 0 means no gang; the tip text is translated through MultiLangDataManager.
        if (GangInfo.GangId == 0) {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你没有加入联盟"));
            return;
        }
        // Titles numerically below vice chairman get an insufficient-permission tip and cannot
        // open the picker.
        if (GangInfo.GangTitle < (uint)GangPosition.GPS_ViceChairman) {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("权限不足"));
            return;
        }
        ShowSetActivityStartTimePanel();
    }

    void OnClickShowFightDetail(GameObject button) {
        // The war situation form is pushed only from the callback passed to RequestBeAttackInfo.
        ArmyMgr.Inst.RequestBeAttackInfo(OpenWarSituationForm);
    }

    void OpenWarSituationForm() {
        MonoSingleton<FormManager>.Instance().PushForm("WarSituationForm",true);
    }

    void OnClickNavigateToDarkKnightMonster(GameObject button) {
        // Closing first means the map is entered without this form on top.
        // Nothing happens until a status refresh has set _lastDarkKnightMonsterPos.
        if (_lastDarkKnightMonsterPos == null) return;
        SafeClose(FormType.FORM_TYPE_DARKKNIGHTPREPARE);
        // When already on a gang map, its current uid is passed; otherwise 0 is passed as the uid.
        if(SLGMapLevel.nowMapType == eMapType.eMapTypeGang)
        {
            SLGMapLevel.EnterMapPos(eMapType.eMapTypeGang, SLGMapLevel.NowMapUid, new GridCoord(_lastDarkKnightMonsterPos.bPosX, _lastDarkKnightMonsterPos.bPosY)); //进入联盟地图坐标
        }
        else
        {
            SLGMapLevel.EnterMapPos(eMapType.eMapTypeGang, 0, new GridCoord(_lastDarkKnightMonsterPos.bPosX, _lastDarkKnightMonsterPos.bPosY)); //进入联盟地图坐标
        }
    }
}
