/*
 * Draws one chapter row in the gang dungeon list and routes its buttons. OnReset runs when the
 * grid assigns a GangDungeonChapter. It looks up the chapter config, hides the optional controls,
 * then enables those that match the chapter's state: whether it is unlockable, whether it has
 * started and how far its waves have progressed. Update rewrites the shutdown countdown every
 * frame. When the form's close popup is open for this same chapter, Update also mirrors the
 * countdown into that popup. Buttons either send requests through GangInfo or call
 * GangDungeonListForm.Instance, storing this row's chapter there first, so the form must exist
 * while rows are live.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using System;
using UnityEngine;

public class GangDungeonListItemSlot : UIItemSlot
{
    #region Unity组件
    public UISprite spr_icon;
    public UILabel lbl_name;
    public UILabel lbl_countdown;

    public UILabel lbl_progress;
    public UISlider sl_progress;

    public GameObject go_advance;
    public GameObject btn_advanceEnter;

    public GameObject btn_showClose;
    public UILabel lbl_progressPercent;
    public UILabel lbl_closeCountdown;
    public UILabel lbl_closeCountdownZero;
    public GameObject go_closeCountdownSuffix1;
    public GameObject go_closeCountdownSuffix2;

    public GameObject btn_open;
    public GameObject spr_mark;

    public GameObject btn_enter;
    #endregion

    #region Property, field and constructor
    /// <summary>
    /// Chapter bound by the last OnReset. Every handler, Update and OnClick return early while it
    /// is null.
    /// </summary>
    private GangDungeonChapter _info;
    #endregion

    #region Method
    private void Awake()
    {
        // The advance-enter button and the plain enter button run the same enter handler.
        UIEventListener.Get(btn_open).onClick = OnClickOpenChapter;
        UIEventListener.Get(btn_advanceEnter).onClick = OnClickEnterChapter;
        UIEventListener.Get(btn_showClose).onClick = OnClickShowClose;
        UIEventListener.Get(btn_enter).onClick = OnClickEnterChapter;
    }

    protected override void OnReset()
    {
        base.OnReset();

        // Grid slots are reused, so all state comes from the newly assigned data. A null item or
        // missing config returns before any control changes.
        _info = GetItemData<GangDungeonChapter>();
        if (_info == null) return;

        var gangDungeonCfg = ResDataSingleton<GangDataManager>.Instance().GetGangDungeonConfig(_info.ChapterId);
        if (gangDungeonCfg == null) return;

        // Optional controls are hidden first, so each branch below turns on only what it needs.
        NGUITools.SetActive(btn_open, false);
        NGUITools.SetActive(spr_mark, false);
        NGUITools.SetActive(go_advance, false);
        NGUITools.SetActive(btn_enter, false);

        spr_icon.spriteName = gangDungeonCfg.ChapterIcon;
        lbl_name.text = gangDungeonCfg.ChapterName;

        // This is the same unlock rule as the open and enter handlers use. PreChapterId must be
        // present in LevelInfoList, and LatestChapterId must reach ChapterId - 1, except for
        // chapter 7.
        var isOpened = ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.ContainsKey(gangDungeonCfg.PreChapterId)
            && (GangInfo.LatestChapterId >= gangDungeonCfg.ChapterId - 1 || gangDungeonCfg.ChapterId == 7);

        // True when GangInfo reports exactly two opened chapters.
        var isOpenedTwo = GangInfo.OpenedChapters == 2;

        bool isLeaderOrVice = GangInfo.GangTitle >= 1;

        // A BeginTime of 0 is treated as a chapter that has not been started.
        if (_info.BeginTime == 0)
        {
            // The countdown text is cleared unless the chapter is unlockable and the title is 1 or
            // more.
            if (!(isOpened && (isLeaderOrVice)))
            {
                lbl_countdown.text = "";
            }
            if (isOpened)
            {
                // An unlockable chapter beyond LatestChapterId shows the open button with the
                // slider full. The button is white for title 1 or more and black otherwise. With
                // two chapters already opened, it is forced to black with the close-one message.
                if (GangInfo.LatestChapterId < _info.ChapterId)
                {
                    if (isLeaderOrVice)
                    {
                        lbl_progress.text = "可开启";
                        NGUITools.SetActive(btn_open, true);
                        btn_open.GetComponent<UISprite>().color = Color.white;
                        sl_progress.value = 1f;
                    }
                    else
                    {
                        lbl_progress.text = "可开启";
                        NGUITools.SetActive(btn_open, true);
                        btn_open.GetComponent<UISprite>().color = Color.black;
                        sl_progress.value = 1f;
                    }

                    if (isOpenedTwo)
                    {
                        lbl_countdown.text = "关闭一个副本才能开启";
                        lbl_progress.text = "可开启";
                        NGUITools.SetActive(btn_open, true);
                        btn_open.GetComponent<UISprite>().color = Color.black;
                        sl_progress.value = 1f;
                    }
                }
                else
                {
                    // A chapter at or below LatestChapterId shows 100% and the advance controls
                    // instead of the open button.
                    lbl_progress.text = "100%";
                    sl_progress.value = 1f;
                    NGUITools.SetActive(go_advance, true);
                }
            }
            else
            {
                // A locked chapter shows the open button in black with an empty slider. Clicking
                // it still runs the handler, which pops the lock tip.
                lbl_progress.text = "未开启";
                NGUITools.SetActive(btn_open, true);
                btn_open.GetComponent<UISprite>().color = Color.black;
                sl_progress.value = 0f;
            }
        }
        else
        {
            NGUITools.SetActive(go_advance, true);

            // Remaining seconds are ChapterShutdownCooldown + BeginTime - server time, converted
            // to TimeSpan ticks at 10,000,000 per second. Each part is padded to two digits, so
            // 3725 seconds shows 01:02:05. Only title 1 or more sees the text.
            if (gangDungeonCfg.ChapterShutdownCooldown + _info.BeginTime - HeartBeat.Instance.CurrentServerSec > 0)
            {
                var time = new TimeSpan((gangDungeonCfg.ChapterShutdownCooldown + _info.BeginTime - (long)HeartBeat.Instance.CurrentServerSec) * 10000000L);
                if (isLeaderOrVice)
                {
                    if (time.Hours == 0)
                    {
                        if (time.Minutes == 0)
                            lbl_countdown.text = "00:00:" + time.Seconds.ToString("00") + "后可以选择关闭副本";
                        else
                            lbl_countdown.text = "00:" + time.Minutes.ToString("00") + ":" + time.Seconds.ToString("00") + "后可以选择关闭副本";
                    }
                    else
                    {
                        lbl_countdown.text = time.Hours.ToString("00") + ":" + time.Minutes.ToString("00") + ":" + time.Seconds.ToString("00") + "后可以选择关闭副本";
                    }
                }
                else
                {
                    lbl_countdown.text = "";
                }
            }
            else
            {
                lbl_countdown.text = isLeaderOrVice ? "可以选择关闭副本" : "";
            }

            // Progress is the position of DungeonId in the chapter's wave list. For 4 waves and a
            // match at index 2, 2 * 100 / 4 = 50, shown as 50% with the slider at 0.5, and a match
            // at index 0 shows 0%. The loop does not break, so a later duplicate id decides the
            // value. With no match, progress is 100%.
            if (_info.DungeonId != 0)
            {
                bool isFind = false;
                var dungeonWaves = ResDataSingleton<GangDataManager>.Instance().GetGangDungeonWave(_info.ChapterId);
                for (int i = 0; i < dungeonWaves.Count; i++)
                {
                    if (dungeonWaves[i] == _info.DungeonId)
                    {
                        isFind = true;

                        lbl_progress.text = ((i * 100) / (float)dungeonWaves.Count).ToString("0") + "%";
                        sl_progress.value = i / (float)dungeonWaves.Count;
                    }
                }
                if (isFind) return;
                lbl_progress.text = "100%";
                sl_progress.value = 1f;
            }
        }
    }

    /// <summary>
    /// Sends the open request only for title 1 or more and an unlockable chapter. It plays the
    /// button sound on success and the fail sound when locked.
    /// </summary>
    private void OnClickOpenChapter(GameObject button)
    {
        if (_info == null) return;

        var isLeaderOrVice = GangInfo.GangTitle >= 1;
        if (isLeaderOrVice)
        {
            var gangDungeonCfg = ResDataSingleton<GangDataManager>.Instance().GetGangDungeonConfig(_info.ChapterId);
            if (gangDungeonCfg == null) return;

            var isOpened = ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.ContainsKey(gangDungeonCfg.PreChapterId)
                              && (GangInfo.LatestChapterId >= gangDungeonCfg.ChapterId - 1 || gangDungeonCfg.ChapterId == 7);
            if (isOpened)
            {
                GangInfo.RequestOpenGangChapter(_info.ChapterId);
                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
            }
            else
            {
                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");

                // The lock tip names the level chapter as PreChapterId / 100 floored, for example
                // 208 becomes 2. It also names the previous gang chapter when config for ChapterId
                // - 1 exists.
                var preChapterInfo = ResDataSingleton<GangDataManager>.Instance().GetGangDungeonConfig(gangDungeonCfg.ChapterId - 1);
                if (preChapterInfo != null)
                {
                    FloatingTipManager.Instance.PopMsgBox(
                        string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("通关第{0}章【普通】以及{1}才能开启"),
                        Mathf.FloorToInt(gangDungeonCfg.PreChapterId / 100f), preChapterInfo.ChapterName), null);
                }
                else
                {
                    FloatingTipManager.Instance.PopMsgBox(
                        string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("通关第{0}章【普通】才能开启"),
                        Mathf.FloorToInt(gangDungeonCfg.PreChapterId / 100f)), null);
                }
            }
        }
        else
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你没有权限开启副本"), null);
        }
    }

    private void OnClickEnterChapter(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        if (_info == null) return;

        var gangDungeonCfg = ResDataSingleton<GangDataManager>.Instance().GetGangDungeonConfig(_info.ChapterId);
        if (gangDungeonCfg == null) return;

        // Entering uses the unlock rule but no title check.
        var isOpened = ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.ContainsKey(gangDungeonCfg.PreChapterId)
                           && (GangInfo.LatestChapterId >= gangDungeonCfg.ChapterId - 1 || gangDungeonCfg.ChapterId == 7);
        if (isOpened)
        {
            // Stores this chapter as the form's current one before requesting its info, because
            // the form's prepare-form hand-off reads the current chapter.
            GangDungeonListForm.Instance.SetCurrentChapter(_info);
            GangInfo.RequestGetGangChapterInfo(_info.ChapterId);
        }
        else
        {
            var preChapterInfo = ResDataSingleton<GangDataManager>.Instance().GetGangDungeonConfig(gangDungeonCfg.ChapterId - 1);
            if (preChapterInfo != null)
            {
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("通关第{0}章【普通】以及{1}才能进入"),
                    Mathf.FloorToInt(gangDungeonCfg.PreChapterId / 100f), preChapterInfo.ChapterName), null);
            }
            else
            {
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("通关第{0}章【普通】才能进入"),
                    Mathf.FloorToInt(gangDungeonCfg.PreChapterId / 100f)), null);
            }
        }
    }
    #endregion

    #region 接回调函数
    protected override void Update()
    {
        base.Update();
        if (_info == null) return;

        // Each frame repeats the config lookup and the cooldown arithmetic, overwriting OnReset's
        // countdown text with Util.GetTime's format.
        var gangDungeonCfg = ResDataSingleton<GangDataManager>.Instance().GetGangDungeonConfig(_info.ChapterId);
        if (gangDungeonCfg == null) return;

        bool isLeaderOrVice = GangInfo.GangTitle >= 1;

        if (_info.BeginTime == 0)
        {
            lbl_countdown.text = "";
        }
        else
        {
            if (gangDungeonCfg.ChapterShutdownCooldown + _info.BeginTime - HeartBeat.Instance.CurrentServerSec > 0)
            {
                long nLeftSecs = gangDungeonCfg.ChapterShutdownCooldown + _info.BeginTime - (long)HeartBeat.Instance.CurrentServerSec;
                lbl_countdown.text = Util.GetTime((int)nLeftSecs) + "后可以选择关闭副本";
                // The form's close popup is shared by all rows. Only the row whose chapter is the
                // form's current chapter, compared by reference, writes its countdown there,
                // switching the popup from the zero label to the running time.
                if (NGUITools.GetActive(GangDungeonListForm.Instance.go_close)
                    && GangDungeonListForm.Instance.GetCurrentChapter() == _info)
                {
                    NGUITools.SetActive(go_closeCountdownSuffix1, true);
                    NGUITools.SetActive(go_closeCountdownSuffix2, true);
                    NGUITools.SetActive(lbl_closeCountdown.gameObject, true);
                    lbl_closeCountdown.text = Util.GetTime((int)nLeftSecs);
                    NGUITools.SetActive(lbl_closeCountdownZero.gameObject, false);
                }
            }
            else
            {
                // Once the cooldown has passed, each started row hides the popup's countdown
                // pieces and shows the zero label, whichever chapter the popup belongs to.
                lbl_countdown.text = isLeaderOrVice ? "可以关闭副本" : "";
                NGUITools.SetActive(go_closeCountdownSuffix1, false);
                NGUITools.SetActive(go_closeCountdownSuffix2, false);
                NGUITools.SetActive(lbl_closeCountdown.gameObject, false);
                NGUITools.SetActive(lbl_closeCountdownZero.gameObject, true);
            }
        }
    }

    /// <summary>
    /// Receives the click message sent to the row and opens the form's loot panel for this chapter.
    /// </summary>
    private void OnClick()
    {
        if (_info == null) return;

        GangDungeonListForm.Instance.ShowChapterLoots(_info.ChapterId);
    }
    #endregion

    #region 接UI消息
    private void OnClickShowClose(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");

        if (_info == null) return;

        // A full slider selects the reset popup and a partial one selects the close popup. The
        // slider reads 1 for fully progressed chapters and also for rows in the can-open state.
        if (sl_progress.value - 1f >= 0f)
        {
            GangDungeonListForm.Instance.SetCurrentChapter(_info);
            GangDungeonListForm.Instance.ShowGoResetDungeon();
        }
        else
        {
            GangDungeonListForm.Instance.SetCurrentChapter(_info);
            GangDungeonListForm.Instance.ShowGoCloseDungeon();

            var gangDungeonCfg = ResDataSingleton<GangDataManager>.Instance().GetGangDungeonConfig(_info.ChapterId);
            if (gangDungeonCfg == null) return;

            // Fills the popup's countdown once with zero-padded h:m:s. Update keeps it ticking
            // while the popup stays open for this chapter.
            if (gangDungeonCfg.ChapterShutdownCooldown + _info.BeginTime - HeartBeat.Instance.CurrentServerSec > 0)
            {
                var time = new TimeSpan((gangDungeonCfg.ChapterShutdownCooldown + _info.BeginTime - (long)HeartBeat.Instance.CurrentServerSec) * 10000000L);
                lbl_closeCountdown.text = time.Hours.ToString("00") + ":" + time.Minutes.ToString("00") + ":" + time.Seconds.ToString("00");
            }
            else
            {
                NGUITools.SetActive(go_closeCountdownSuffix1, false);
                NGUITools.SetActive(go_closeCountdownSuffix2, false);
                NGUITools.SetActive(lbl_closeCountdown.gameObject, false);
                NGUITools.SetActive(lbl_closeCountdownZero.gameObject, true);
            }

            // Uses the same index formula as OnReset but fetches the wave list on each pass and
            // has no 100% fallback, so an unmatched DungeonId leaves the label unchanged.
            for (int i = 0; i < ResDataSingleton<GangDataManager>.Instance().GetGangDungeonWave(_info.ChapterId).Count; i++)
            {
                if (ResDataSingleton<GangDataManager>.Instance().GetGangDungeonWave(_info.ChapterId)[i] == _info.DungeonId)
                    lbl_progressPercent.text = ((i * 100) / (float)ResDataSingleton<GangDataManager>.Instance().GetGangDungeonWave(_info.ChapterId).Count).ToString("0") + "%";
            }
        }
    }
    #endregion
}
