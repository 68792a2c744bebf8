/*
 * Shows the alliance list from GangInfo.GangBriefInfos in grid_gangInfo, with buttons to create an
 * alliance, search, or go back. Paging is checked each time a drag of the list ends. Opening the
 * form online resets paging, rebuilds the list, scrolls to the top and subscribes to the join and
 * other-gang-detail events; closing unsubscribes. A join reply closes the form, and a detail reply
 * pushes OtherGangMainForm. The static Instance points to the live form from Awake until
 * OnDestroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Common;
using LuaFramework;

public class GangListForm : Form
{
    public GameObject btn_createGang;
    public GameObject btn_searchGang;
    public UIItemGrid grid_gangInfo;
    public GameObject btn_goBack;
    public GameObject lbl_nodata;

    /// <summary>
    /// Rows given to the grid: RefreshGangList rebuilds this list from GangBriefInfos, and
    /// CheckMoreGang appends to it.
    /// </summary>
    public List<UIItemData> ListGangInfo = new List<UIItemData>();

    public UIScrollView gangListDragPanel;
    /// <summary>
    /// Zero-based count of the extra 20-row pages appended since the form was opened.
    /// </summary>
    private int _currentPageIndex = 0;
    private static GangListForm _instance;
    public static GangListForm Instance
    {
        get { return _instance; }
        private set { _instance = value; }
    }

    void Awake()
    {
        Instance = this;
        UIEventListener.Get(btn_createGang).onClick = OnClickCreateGang;
        UIEventListener.Get(btn_searchGang).onClick = OnClickSearchGang;
        UIEventListener.Get(btn_goBack).onClick = OnClickGoBack;
        grid_gangInfo.m_template = grid_gangInfo.transform.GetChild(0).gameObject;//模版数据
        gangListDragPanel.onDragFinished += CheckMoreGang;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    /// <summary>
    /// Paging adds 20 rows at a time, but only while the list holds fewer rows than the pages
    /// shown; the refresh on open already lists every alliance, so nothing is added twice.
    /// </summary>
    void CheckMoreGang()
    {
        UIPanel panel = gangListDragPanel.GetComponent<UIPanel>();
        if (panel != null)
        {
            // The content bounds are measured in the panel's own space, and CheckMoreGang only
            // acts when the constrain offset's y is negative after the drag.
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(gangListDragPanel.panel.cachedTransform, gangListDragPanel.panel.cachedTransform);
            Vector3 offset = panel.CalculateConstrainOffset(b.min, b.max, true, true);
            if (offset.y < 0f)
            {
                if (ListGangInfo.Count < (_currentPageIndex + 1) * 20 && GangInfo.GangBriefInfos.Count > ((_currentPageIndex + 1) * 20))
                {
                    // Worked numbers: page 0 with 45 alliances gives DesNum 40, so indices 20–39
                    // are added, AppendSlot(20, 20) is called and the page becomes 1. With 30
                    // alliances, DesNum is 30.
                    int DesNum = GangInfo.GangBriefInfos.Count > ((_currentPageIndex + 2) * 20) ? (_currentPageIndex + 2) * 20 : GangInfo.GangBriefInfos.Count;
                    for (int i = (_currentPageIndex + 1) * 20; i < DesNum; i++)
                    {
                        ListGangInfo.Add(GangInfo.GangBriefInfos[i]);
                    }
                    grid_gangInfo.AppendSlot((_currentPageIndex + 1) * 20, 20);
                    _currentPageIndex++;
                }
                else
                {
                    // In every other case only a tip is shown and nothing is added.
                    FloatingTipManager.Instance.PopMsgBox("没有更多数据了");
                }
            }
            
        }
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_GANGLIST;
    }

    protected override void OnOpen()
    {
        NGUITools.SetActive(lbl_nodata, false);
        // In offline mode only the no-data label is hidden; the list, scroll position and event
        // subscriptions are left untouched.
        if (Singleton<Assets.Scripts.Logical.Online.OnlineModule>.Instance().IsOfflineMode)
        {
        }
        else
        {
            _currentPageIndex = 0;
            grid_gangInfo.DataProvider = null;
            RefreshGangList();
            // Scrolls back to the top, so paging starts again from the first rows.
            gangListDragPanel.SetDragAmount(0f, 0f, false, true);
            GangInfo.CheckOtherGangDetailDelegate += OnCheckOtherGangDetail;
            GangInfo.JoinGangDelegate += OnJoinGangDelegate;
            MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, (int)this.GetFormType(), 0);
            MonoSingleton<LuaManager>.Instance().TriggerTutorial(21, (int)this.GetFormType(), 0);
        }
    }

    protected override void OnClose()
    {
        _currentPageIndex = 0;
        // This also runs after an offline open that never subscribed; removing an absent handler
        // from a C# event does nothing.
        GangInfo.JoinGangDelegate -= OnJoinGangDelegate;
        GangInfo.CheckOtherGangDetailDelegate -= OnCheckOtherGangDetail;
    }

    void OnCheckOtherGangDetail()
    {
        MonoSingleton<FormManager>.Instance().PushForm("OtherGangMainForm", true);
    }

    protected override void Update()
    {
        base.Update();
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            this.OnClickGoBack(null);
        }
    }

    void OnJoinGangDelegate(UInt32 gangId, bool isSuccess)
    {
        // The form closes whether or not isSuccess is true.
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_join_queue");
        Form.SafeClose(FormType.FORM_TYPE_GANGLIST);
    }

    public void RefreshGangList()
    {
        ListGangInfo.Clear();
        foreach (GangInformation gangInfo in GangInfo.GangBriefInfos)
        {
            ListGangInfo.Add(gangInfo);
        }
        // The no-data label is shown only when GangBriefInfos is empty.
        NGUITools.SetActive(lbl_nodata, !(ListGangInfo.Count > 0));
        grid_gangInfo.DataProvider = ListGangInfo;
    }

    void OnClickCreateGang(GameObject button)
    {
        // The message quotes the diamond cost from the gang config. The cancel button has no
        // callback, and confirm switches to GangCreateForm.
        MessageBoxManager.Instance.PopMsgBox(string.Empty, string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("创建联盟需要消耗{0}钻石, 是否确定创建?"), ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().CreateCostDiamond),
            ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确认"), OnConfirmCreateGang);
    }

    void OnConfirmCreateGang(MessageBox mb)
    {
        MonoSingleton<FormManager>.Instance().SwitchForm("GangCreateForm");
    }

    void OnClickSearchGang(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PushForm("GangSearchForm", true);
    }

    void OnClickGoBack(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        Form.SafeClose(FormType.FORM_TYPE_GANGLIST);
    }

}
