/*
 * Shows the gang's opened dungeon chapters in a grid and hosts the side panels that the chapter
 * rows drive: chapter loots, rules, the enter-or-close popup, and the close and reset popups. Rows
 * reach the form through the static Instance. A row first stores its chapter in _currentChapter,
 * and the popup buttons then act on that chapter by sending open, close or info requests through
 * GangInfo. Awake wires every button and builds both grid templates once. OnOpen resets the
 * panels, subscribes to GangInfo's delegates and rebuilds the list each time the form opens.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using PkgCS;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GangDungeonListForm : Form
{
    #region Unity组件
    public GameObject btn_showRules;
    public GameObject btn_close;

    public GameObject panel_enterOrClose;
    public GameObject btn_superEnter;
    public GameObject btn_closeChapter;
    public GameObject btn_close_enterOrClose;

    public GameObject panel_loots;
    public UIItemGrid grid_chapterLoots;
    /// <summary>
    /// Chapter the popups act on. It is set by ShowEnterOrClosePanel or by a row through
    /// SetCurrentChapter, and it is null until one of them runs. The button handlers return early
    /// while it is null.
    /// </summary>
    private GangDungeonChapter _currentChapter;

    public UIItemGrid grid_gangOpenedDungeons;

    public GameObject panel_rules;
    public GameObject btn_closeRules;

    public GameObject go_close;
    public GameObject go_reset;
    public GameObject btn_resetDungeon;
    public GameObject btn_closeDungeon;

    public UIScrollView scr_Loots;

    public GameObject btn_closeLootsPanel;
    public UILabel lbl_chapterNameInLootsPanel;

    public GameObject go_openCountLimit;
    #endregion

    #region Property, field and constructor
    /// <summary>
    /// Both lists are reused across refreshes: they are cleared, refilled and then reassigned to
    /// their grid's DataProvider.
    /// </summary>
    private List<UIItemData> _listChapterLoots = new List<UIItemData>();
    private List<UIItemData> _listGangOpenedDungeons = new List<UIItemData>();

    /// <summary>
    /// Set in Awake and cleared in OnDestroy. Row slots call back into the form through it.
    /// </summary>
    public static GangDungeonListForm Instance { get; private set; }
    #endregion

    #region Method
    private void Awake()
    {
        Instance = this;

        UIEventListener.Get(btn_showRules).onClick = OnClickShowRules;
        UIEventListener.Get(btn_close).onClick = OnClickClose;

        UIEventListener.Get(btn_closeChapter).onClick = OnClickCloseChapter;
        UIEventListener.Get(btn_superEnter).onClick = OnClickSuperEnter;
        UIEventListener.Get(btn_close_enterOrClose).onClick = OnClickCloseSuperEnter;

        UIEventListener.Get(btn_closeLootsPanel).onClick = OnClickCloseLootsPanel;

        UIEventListener.Get(btn_closeRules).onClick = OnClickCloseRules;
        // The dungeon-level close button shares the popup's close handler, and the reset button
        // sends an open request. Both act on _currentChapter.
        UIEventListener.Get(btn_closeDungeon).onClick = OnClickCloseChapter;
        UIEventListener.Get(btn_resetDungeon).onClick = OnClickOpenChapter;

        UIEventListener.Get(go_close).onClick = OnClickCloseClosePanel;
        UIEventListener.Get(go_reset).onClick = OnClickCloseResetPanel;

        // Both small popups start hidden. Rows later show exactly one of them through
        // ShowGoCloseDungeon or ShowGoResetDungeon.
        NGUITools.SetActive(go_close, false);
        NGUITools.SetActive(go_reset, false);

        // The opened-dungeons grid uses its own first child as the row template.
        grid_gangOpenedDungeons.m_template = grid_gangOpenedDungeons.gameObject.transform.GetChild(0).gameObject;

        // The loot grid's template is an equipment slot built at runtime, with ClickEnable off.
        // Adding UIDragScrollView makes a drag that starts on a slot scroll scr_Loots.
        var lootsSlot = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(grid_chapterLoots.gameObject, Vector3.zero, 1f, false, true, true);
        lootsSlot.gameObject.AddComponent<UIDragScrollView>().scrollView = scr_Loots;
        lootsSlot.ClickEnable = false;
        grid_chapterLoots.m_template = lootsSlot.gameObject;
    }

    private void OnDestroy()
    {
        Instance = null;
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        // Sub-panels are hidden on every open, so a panel left showing at the last close does not
        // reappear.
        NGUITools.SetActive(panel_enterOrClose, false);
        NGUITools.SetActive(panel_loots, false);
        NGUITools.SetActive(panel_rules, false);

        // Handlers are attached only while the form is open, and OnClose removes the same three.
        // Keeping the pairs matched stops a reopened form from receiving each event twice.
        GangInfo.CheckGangDungeonDetailDelegate += CheckGangDungeonDetailDelegate;
        GangInfo.OpenGangDungeonChapterDelegate += OpenGangDungeonChapterDelegate;
        GangInfo.CloseGangDungeonChapterDelegate += CloseGangDungeonChapterDelegate;

        RefreshGangDungeonList();
    }

    protected override void OnClose()
    {
        base.OnClose();

        GangInfo.CheckGangDungeonDetailDelegate -= CheckGangDungeonDetailDelegate;
        GangInfo.OpenGangDungeonChapterDelegate -= OpenGangDungeonChapterDelegate;
        GangInfo.CloseGangDungeonChapterDelegate -= CloseGangDungeonChapterDelegate;
    }

    public void RefreshGangDungeonList()
    {
        // The open-count notice shows only for a gang title of 1 or more, which is the same check
        // the open and close handlers use for permission.
        NGUITools.SetActive(go_openCountLimit, GangInfo.GangTitle >= 1);

        _listGangOpenedDungeons.Clear();

        // Chapters are copied into the reused list, so an empty GangDungeonChapterList leaves the
        // grid with no rows.
        foreach (var chapter in GangInfo.GangDungeonChapterList)
        {
            _listGangOpenedDungeons.Add(chapter);
        }

        grid_gangOpenedDungeons.DataProvider = _listGangOpenedDungeons;
    }

    private void CheckGangDungeonDetailDelegate(uint dungeonId)
    {
        // Pushes the prepare form, then fills it through its Instance with _currentChapter and
        // preselects the dungeon id passed in. The chapter is whatever a row or
        // ShowEnterOrClosePanel last stored.
        MonoSingleton<FormManager>.Instance().PushForm("GangDungeonPrepareForm", true);

        GangDungeonPrepareForm.Instance.RefreshGangDungeonChapterInfo(_currentChapter);
        GangDungeonPrepareForm.Instance.SetSelectDungeon(dungeonId);
    }

    /// <summary>
    /// Both handlers rebuild the whole list after GangInfo reports that a chapter was opened or
    /// closed.
    /// </summary>
    private void OpenGangDungeonChapterDelegate()
    {
        RefreshGangDungeonList();
    }

    private void CloseGangDungeonChapterDelegate()
    {
        RefreshGangDungeonList();
    }

    //点击关闭按钮
    private void OnClickCloseRules(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");

        NGUITools.SetActive(panel_rules, false);
    }

    public void ShowEnterOrClosePanel(GangDungeonChapter info)
    {
        // A null chapter leaves both the stored chapter and the popup untouched.
        if (info == null) return;

        _currentChapter = info;
        NGUITools.SetActive(panel_enterOrClose, true);
    }

    /// <summary>
    /// Rows call this before showing a popup, so the popup's buttons on this form then act on that
    /// row's chapter.
    /// </summary>
    public void SetCurrentChapter(GangDungeonChapter info)
    {
        _currentChapter = info;
    }

    public GangDungeonChapter GetCurrentChapter()
    {
        return _currentChapter;
    }

    public void ShowChapterLoots(uint chapterId)
    {
        NGUITools.SetActive(panel_loots, true);

        // The config is looked up twice, once for the title and once for the drop list. Zero
        // entries in ChapterDropItemId are skipped, and each remaining id becomes a count-1
        // ItemCell with its id cast to ushort. For example, drop ids {1001, 0, 2002} produce two
        // slots.
        lbl_chapterNameInLootsPanel.text = ResDataSingleton<GangDataManager>.Instance().GetGangDungeonConfig(chapterId).ChapterName;

        _listChapterLoots.Clear();

        var lootItem = ResDataSingleton<GangDataManager>.Instance().GetGangDungeonConfig(chapterId).ChapterDropItemId;
        foreach (ItemCell currentcell in from t in lootItem
                                         where t != 0
                                         select new ItemCell((ushort)t, 1, 0u, 0u, ITEM_TYPE.ITEM_TYPE_NONE))
        {
            var itemData = SingleObj<ItemMgr>.Inst.GetBaseItemData(currentcell.ItemType, currentcell.Index, currentcell.Count);
            _listChapterLoots.Add(itemData);
        }

        grid_chapterLoots.DataProvider = _listChapterLoots;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_GANGDUNGEONLIST;
    }

    protected override void Update()
    {
        base.Update();

        // Escape closes the rules panel first if it is showing. Only when rules are hidden does it
        // close the whole form; the other sub-panels are not checked.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            if (NGUITools.GetActive(panel_rules))
            {
                OnClickCloseRules(null);
            }
            else
                OnClickClose(null);
        }
    }

    private void OnClickShowRules(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        NGUITools.SetActive(panel_rules, true);
    }

    private void OnClickClose(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");

        Form.SafeClose(FormType.FORM_TYPE_GANGDUNGEONLIST);
    }

    private void OnClickCloseChapter(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        // The close popup is hidden before any check, so it goes away even when no chapter is set
        // or the close is refused.
        go_close.SetActive(false);
        
        if (_currentChapter == null) return;

        // Closing needs a gang title of 1 or more. Remaining cooldown is ChapterShutdownCooldown +
        // BeginTime - server seconds. For example, 7200 + 1000 - 5000 = 3200 seconds; at
        // 10,000,000 ticks per second that becomes a TimeSpan of 0:53:20 for the message.
        if (GangInfo.GangTitle >= 1)
        {
            var gangDungeonCfg = ResDataSingleton<GangDataManager>.Instance().GetGangDungeonConfig(_currentChapter.ChapterId);
            // A missing chapter config ends the click silently.
            if (gangDungeonCfg == null) return;

            // While the cooldown is still running, only an OK box appears. Once it reaches zero or
            // below, the confirm box routes its confirm button to OnClickConfirmCloseChapter.
            if (gangDungeonCfg.ChapterShutdownCooldown + _currentChapter.BeginTime - HeartBeat.Instance.CurrentServerSec > 0)
            {
                var time = new TimeSpan((gangDungeonCfg.ChapterShutdownCooldown + _currentChapter.BeginTime - (long)HeartBeat.Instance.CurrentServerSec) * 10000000L);
                MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"),
                    string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("该副本完成度:0%\n手动关闭时间剩余:{0}:{1}:{2}\n该副本手动关闭冷却时间未到,无法关闭.请盟主或长老稍安勿躁"),
                    time.Hours, time.Minutes, time.Seconds), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), null);
            }
            else 
            {
                MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"),
                    ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("该副本完成度:0%, 现在可以关闭.是否关闭?"),
                    ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null,
                    ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), OnClickConfirmCloseChapter);
            }
        }
        else
        {
            FloatingTipManager.Instance.PopMsgBox("只有盟主和长老才能关闭副本", null);
            go_close.SetActive(false);
        }
    }

    private void OnClickOpenChapter(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        go_reset.SetActive(false);

        // Bound to the reset button. Like a row's open button, it rechecks permission and the
        // unlock rule against _currentChapter before sending the open request.
        if (_currentChapter == null) return;

        var isLeaderOrVice = GangInfo.GangTitle >= 1;
        NGUITools.SetActive(go_reset, false);
        if (isLeaderOrVice)
        {
            var gangDungeonCfg = ResDataSingleton<GangDataManager>.Instance().GetGangDungeonConfig(_currentChapter.ChapterId);
            if (gangDungeonCfg == null) return;

            // A chapter is unlockable when PreChapterId is a key in LevelInfoList and either
            // LatestChapterId has reached ChapterId - 1 or the chapter id is 7. For example,
            // ChapterId 4 needs LatestChapterId of at least 3.
            bool isOpened = ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.ContainsKey(gangDungeonCfg.PreChapterId)
                               && (GangInfo.LatestChapterId >= gangDungeonCfg.ChapterId - 1 || gangDungeonCfg.ChapterId == 7);
            if (isOpened)
            {
                GangInfo.RequestOpenGangChapter(_currentChapter.ChapterId);
            }
            else
            {
                // The locked tip gives the level chapter as PreChapterId / 100 floored, so 305
                // becomes 3. It adds the previous gang chapter's name when config for ChapterId -
                // 1 exists.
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

    private void OnClickConfirmCloseChapter(MessageBox mb)
    {
        // Rechecked because this runs later, from the confirm box. It hides both popups before
        // sending the close request.
        if (_currentChapter == null) return;

        NGUITools.SetActive(panel_enterOrClose, false);
        NGUITools.SetActive(go_close, false);
        GangInfo.RequestCloseGangChapter(_currentChapter.ChapterId);
    }

    private void OnClickSuperEnter(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        if (_currentChapter == null) return;

        // The popup is hidden before the info request for the stored chapter is sent.
        NGUITools.SetActive(panel_enterOrClose, false);
        GangInfo.RequestGetGangChapterInfo(_currentChapter.ChapterId);
    }

    private void OnClickCloseSuperEnter(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        NGUITools.SetActive(panel_enterOrClose, false);
    }

    private void OnClickCloseLootsPanel(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");

        NGUITools.SetActive(panel_loots, false);
    }

    private void OnClickCloseClosePanel(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");

        NGUITools.SetActive(go_close, false);
    }

    private void OnClickCloseResetPanel(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");

        NGUITools.SetActive(go_reset, false);
    }

    /// <summary>
    /// The close and reset popups exclude each other: showing one hides the other.
    /// </summary>
    public void ShowGoCloseDungeon()
    {
        NGUITools.SetActive(go_close, true);
        NGUITools.SetActive(go_reset, false);
    }

    public void ShowGoResetDungeon()
    {
        NGUITools.SetActive(go_close, false);
        NGUITools.SetActive(go_reset, true);
    }
    #endregion
}
