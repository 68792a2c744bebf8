/*
 * Shows every gang except the player's own in a grid and adds rows twenty at a time when a drag
 * reaches the end of the scroll view. OnOpen subscribes to GangInfo's gang-detail callback and,
 * unless offline mode is on, resets paging and fills ListGangInfo from GangInfo.GangBriefInfos.
 * When that callback fires, OtherGangMainForm is pushed, and OnClose unsubscribes again. The
 * static Instance refers to the live form from Awake until OnDestroy, so other code can call
 * RefreshGangList.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Logical.Online;
using Assets.Scripts.UI;
using UnityEngine;
using System.Collections.Generic;

public class OtherGangListForm : Form
{
    public GameObject btn_searchGang;
    public UIItemGrid grid_gangInfo;
    public List<UIItemData> ListGangInfo = new List<UIItemData>();
    public GameObject btn_goBack;
    public GameObject lbl_nodata;

    public UIScrollView gangListDragPanel;
    private int _currentPageIndex = 0;

    private static OtherGangListForm _instance;
    public static OtherGangListForm Instance
    {
        get { return _instance; }
        private set { _instance = value; }
    }

    void Awake()
    {
        Instance = this;
        UIEventListener.Get(btn_searchGang).onClick = OnClickSearchGang;
        UIEventListener.Get(btn_goBack).onClick = OnClickGoBack;
        // The grid's first child is used as the slot template, so the grid object must keep at
        // least one child.
        grid_gangInfo.m_template = grid_gangInfo.transform.GetChild(0).gameObject;
        gangListDragPanel.onDragFinished += CheckMoreGang;
    }

    private void CheckMoreGang()
    {
        var _sc = gangListDragPanel.GetComponent<UIPanel>();
        if (null != _sc)
        {
            var _c = NGUIMath.CalculateRelativeWidgetBounds(gangListDragPanel.panel.cachedTransform, gangListDragPanel.panel.cachedTransform);
            var _min = _c.min;
            var _max = _c.max;
            Vector2 offset = _sc.CalculateConstrainOffset(_min, _max);
            // A negative vertical constrain offset is treated as the end of the list being
            // reached, which asks for the next block.
            if (offset.y < 0)
            {
                // A block loads only while the shown list is shorter than the current page end and
                // the source extends past it; e.g. page 0 with 45 source gangs needs fewer than 20
                // shown, then _maxIndex = 45 > 40 ? 40 : 45 = 40, so source indices 20 to 39 are
                // copied.
                if (ListGangInfo.Count < 20*(_currentPageIndex + 1) && GangInfo.GangBriefInfos.Count > 20*(_currentPageIndex + 1))
                {
                    int _maxIndex = GangInfo.GangBriefInfos.Count > 20*(_currentPageIndex + 2)
                        ? 20*(_currentPageIndex + 2)
                        : GangInfo.GangBriefInfos.Count;
                    for (int i = 20*(_currentPageIndex + 1); i < _maxIndex; i++)
                    {
                        ListGangInfo.Add(GangInfo.GangBriefInfos[i]);
                    }
                    // Slots are appended from the first new index, and the page index advances
                    // only after the copy, so the next drag targets the following block.
                    grid_gangInfo.AppendSlot((_currentPageIndex + 1)*20, 20);
                    _currentPageIndex += 1;
                }
                else
                {
                    FloatingTipManager.Instance.PopMsgBox("没有更多数据了", null);
                }
            }
        }
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_OTHERGANGLIST;
    }

    protected override void OnOpen()
    {
        NGUITools.SetActive(lbl_nodata,false);
        // The subscription is made before the offline return, so the unconditional unsubscribe in
        // OnClose always has a matching subscribe.
        GangInfo.CheckOtherGangDetailDelegate += OnCheckOtherGangDetail;
        // In offline mode the list and the scroll position are left exactly as the last online
        // open set them.
        if (Singleton<OnlineModule>.Instance().IsOfflineMode)
        {
            return;
        }
        _currentPageIndex = 0;
        grid_gangInfo.DataProvider = null;
        RefreshGangList();
        // Scrolls back to the top, so a reopened list starts at its first row.
        gangListDragPanel.SetDragAmount(0,0,false,true);
    }

    public void RefreshGangList()
    {
        // The list is rebuilt from scratch, and any gang whose GangId equals the player's own
        // GangId is skipped.
        ListGangInfo.Clear();
        foreach (var _gang in GangInfo.GangBriefInfos)
        {
            if(_gang.GangId==GangInfo.GangId)
                continue;
            ListGangInfo.Add(_gang);
        }

        // The no-data label also shows when the only known gang is the player's own.
        if (ListGangInfo.Count == 0)
        {
            NGUITools.SetActive(lbl_nodata,true);
        }
        else
        {
            NGUITools.SetActive(lbl_nodata,false);
        }

        grid_gangInfo.DataProvider = ListGangInfo;
    }
    
    protected override void Update()
    {
        base.Update();
        // Escape is polled every frame, and FormManager decides whether this form is the one that
        // should react.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickGoBack(null);
        }
    }

    protected override void OnClose()
    {
        GangInfo.CheckOtherGangDetailDelegate -= OnCheckOtherGangDetail;
        // Paging restarts at zero, so the next open does not continue from an old page.
        _currentPageIndex = 0;
    }

    private void OnCheckOtherGangDetail()
    {
        MonoSingleton<FormManager>.Instance().PushForm("OtherGangMainForm");
    }

    void OnClickSearchGang(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MonoSingleton<FormManager>.Instance().PushForm("OtherGangSearchForm");
    }

    void OnClickGoBack(GameObject button)
    {
        Form.SafeClose(FormType.FORM_TYPE_OTHERGANGLIST);
    }
    
}
