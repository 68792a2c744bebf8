/*
 * Searches gangs by name and shows the results, without the player's own gang, in a grid that adds
 * twenty rows per end-of-list drag. OnOpen clears the input, list and paging and subscribes
 * RefreshSearchedGangList to GangInfo's search callback; OnClose unsubscribes. The search button
 * sends the typed name to GangInfo.RequestGangList, and the reply rebuilds the list from
 * GangSearchedBriefInfos. Paging follows the same arithmetic as the other gang list but reads the
 * searched results.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.UI;
using UnityEngine;

public class OtherGangSearchForm : Form
{
    public UIInput input_gangName;
    public GameObject btn_search;
    public UIItemGrid grid_gangInfos;
    public List<UIItemData> ListGangInfos = new List<UIItemData>();
    public GameObject btn_close;
    public UIScrollView gangListDragPanel;

    private int _currentPageIndex;

    private void Awake()
    {
        UIEventListener.Get(btn_search).onClick = OnClickSearch;
        UIEventListener.Get(btn_close).onClick = OnClickClose;
        gangListDragPanel.onDragFinished += CheckMoreGang;
        // The grid's first child is the slot template, so it must exist before Awake runs.
        grid_gangInfos.m_template = grid_gangInfos.gameObject.transform.GetChild(0).gameObject;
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
            if (offset.y < 0)
            {
                // Example: on page 1 with 50 results, the list must hold fewer than 40 entries and
                // 50 > 40 holds; _maxIndex = 50 > 60 ? 60 : 50 = 50, so indices 40 to 49 are
                // copied.
                if (ListGangInfos.Count < 20 * (_currentPageIndex + 1) && GangInfo.GangSearchedBriefInfos.Count > 20 * (_currentPageIndex + 1))
                {
                    int _maxIndex = GangInfo.GangSearchedBriefInfos.Count > 20 * (_currentPageIndex + 2)
                        ? 20 * (_currentPageIndex + 2)
                        : GangInfo.GangSearchedBriefInfos.Count;
                    for (int i = 20 * (_currentPageIndex + 1); i < _maxIndex; i++)
                    {
                        ListGangInfos.Add(GangInfo.GangSearchedBriefInfos[i]);
                    }
                    grid_gangInfos.AppendSlot((_currentPageIndex + 1) * 20, 20);
                    _currentPageIndex += 1;
                }
                else
                {
                    // Any other end-of-list drag shows a floating message instead.
                    FloatingTipManager.Instance.PopMsgBox("没有更多数据了", null);
                }
            }
        }
    }

    protected override void OnOpen()
    {
        GangInfo.PackSearchOtherGangDelegate += RefreshSearchedGangList;
        input_gangName.value = "";
        _currentPageIndex = 0;
        gangListDragPanel.SetDragAmount(0, 0, false, true);
        ListGangInfos.Clear();
        // An empty list is bound so that results from an earlier search are not shown on reopen.
        grid_gangInfos.DataProvider = ListGangInfos;
    }

    protected override void OnClose()
    {
        _currentPageIndex = 0;
        GangInfo.PackSearchOtherGangDelegate -= RefreshSearchedGangList;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_SEARCHOTHERGANG;
    }

    void OnClickSearch(GameObject button)
    {
        // An empty name sends no request and gives no feedback.
        if (string.IsNullOrEmpty(input_gangName.value))
            return;
        GangInfo.RequestGangList(input_gangName.value, true);
    }

    void OnClickClose(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        Form.SafeClose(FormType.FORM_TYPE_SEARCHOTHERGANG);
    }

    public void RefreshSearchedGangList()
    {
        // Each reply rebuilds the whole list; the page index is not touched here.
        ListGangInfos.Clear();
        foreach (var _gang in GangInfo.GangSearchedBriefInfos)
        {
            if (_gang.GangId == GangInfo.GangId) continue;
            ListGangInfos.Add(_gang);
        }
        grid_gangInfos.DataProvider = ListGangInfos;
        // When filtering leaves nothing, a fail sound plays and a localized message is looked up
        // by key; otherwise the button sound plays.
        if (ListGangInfos.Count == 0)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("未查找到相关联盟"), null);
        }
        else{MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");}
    }
}
