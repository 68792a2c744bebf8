/*
 * Shows a searchable list of gangs. A search with non-empty text calls GangInfo.RequestGangList.
 * RefreshSearchedGangList, subscribed to GangInfo.PackSearchDelegate while the form is open,
 * copies GangInfo.GangSearchedBriefInfos into list_gangInfos, which feeds the grid. CheckMoreGang
 * runs when a drag ends and appends the next 20 results. A join event closes this form and the
 * gang list form, then requests the player's own gang info. OnOpen subscribes both GangInfo
 * delegates and resets the list, page and scroll, and OnClose unsubscribes them.
 */
using System.Collections.Generic;
using Assets.Scripts.UI;
using Assets.Scripts.Common;

public class GangSearchForm : Form
{
    public UIInput input_gangName;
    public UnityEngine.GameObject btn_search;
    public UIItemGrid grid_gangInfos;
    public UnityEngine.GameObject btn_close;
    public UIScrollView gangListDragPanel;
    /// <summary>
    /// Shared with grid_gangInfos as its DataProvider, so rows added here and then passed to
    /// AppendSlot grow the visible grid.
    /// </summary>
    public List<UIItemData> list_gangInfos= new List<UIItemData> ();
    /// <summary>
    /// Counts pages of 20 already loaded past the first; the next page starts at index 20 *
    /// (_currentPageIndex + 1).
    /// </summary>
    private int _currentPageIndex = 0;
    private void Awake()
    {
        UIEventListener.Get(btn_search).onClick = OnClickSearch;
        UIEventListener.Get(btn_close).onClick = OnClickClose;

        gangListDragPanel.onDragFinished += CheckMoreGang;
        // The grid's first child is used as the slot template, so the scene object must keep at
        // least one child.
        grid_gangInfos.m_template = grid_gangInfos.gameObject.transform.GetChild(0).gameObject;
    }
    protected override void OnOpen()
    {
        GangInfo.PackSearchDelegate += RefreshSearchedGangList;
        GangInfo.JoinGangDelegate += OnJoinGangDelegate;
        list_gangInfos.Clear();
        _currentPageIndex = 0;

        // Puts the scroll back at its start so a reopened form does not keep the old position.
        gangListDragPanel.SetDragAmount(0, 0, false);

        grid_gangInfos.DataProvider = list_gangInfos;
        input_gangName.value = "";

        /*----------------新手引导--------------------*/
        Assets.Scripts.Common.MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(5, (int)GetFormType(), 0);
        Assets.Scripts.Common.MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(21, (int)GetFormType(), 0);
    }
    private void CheckMoreGang()
    {
        UIPanel panel = gangListDragPanel.GetComponent<UIPanel>();
        if (panel!= null)
        {
            UnityEngine.Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(gangListDragPanel.panel.cachedTransform, gangListDragPanel.panel.cachedTransform);
            UnityEngine.Vector3 min = bounds.min;
            UnityEngine.Vector3 max = bounds.max;
            UnityEngine.Vector3 constrainOffset = panel.CalculateConstrainOffset(min, max, true, true);
            // A negative vertical constrain offset is taken as the list being dragged past its
            // end, which asks for the next page.
            if (constrainOffset.y<0)
            {
                if (GangInfo.GangSearchedBriefInfos.Count > 20 * (_currentPageIndex + 1))
                {
                        // Example with 45 results from page 0: the first drag adds indices 20 to
                        // 39, the second adds 40 to 44, and the third finds 45 not above 60 and
                        // shows the tip.
                        int endIndex = GangInfo.GangSearchedBriefInfos.Count > 20 * (_currentPageIndex + 2) ? 20 * (_currentPageIndex + 2) : GangInfo.GangSearchedBriefInfos.Count;
                        
                        for (int i = 20 * (_currentPageIndex + 1); i < endIndex; i++)
                        {
                            list_gangInfos.Add(GangInfo.GangSearchedBriefInfos[i]);
                        }
                        grid_gangInfos.AppendSlot(20 * (_currentPageIndex + 1), 20);
                    _currentPageIndex++;
                }
                else
                {
                    FloatingTipManager.Instance.PopMsgBox("没有更多数据了");
                }
            }
        }
    }
    protected override void OnClose()
    {
        _currentPageIndex = 0;
        GangInfo.PackSearchDelegate -= RefreshSearchedGangList;
        GangInfo.JoinGangDelegate -= OnJoinGangDelegate;
    }
    protected override void Update()
    {
        base.Update();
        if (Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            // OnClickClose does not read its button argument, so null is passed.
            OnClickClose(null);
        }
    }
    private void OnJoinGangDelegate(uint gangId,bool isSuccess)
    {
        Form.SafeClose(FormType.FORM_TYPE_SEARCHGANG);

        Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_join_queue");
        /////----------------悄悄的关闭了联盟界面----------//
        Form.SafeClose(FormType.FORM_TYPE_GANGLIST);
        //////请求我的联盟信息
        GangInfo.RequestMyGangBriefInfo();
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_SEARCHGANG;
    }

    private void OnClickSearch(UnityEngine.GameObject button)
    {
        // Empty input sends no request and leaves the current list as it is.
        if (string.IsNullOrEmpty(input_gangName.value))
        {
            return;
        }
        GangInfo.RequestGangList(input_gangName.value, false);
    }

    private void OnClickClose(UnityEngine.GameObject button)
    {
        Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        Assets.Scripts.Common.MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
        Form.SafeClose(FormType.FORM_TYPE_SEARCHGANG);
    }
    public void RefreshSearchedGangList()
    {
        list_gangInfos.Clear();
        foreach (var item in GangInfo.GangSearchedBriefInfos)
        {
            list_gangInfos.Add(item);
        }
        grid_gangInfos.DataProvider = list_gangInfos;
        // Every result is already copied, and rounding Count / 20 down always makes 20 * (index +
        // 1) exceed Count, so CheckMoreGang adds nothing until the results grow; 45 results give
        // index 2.
        _currentPageIndex = list_gangInfos.Count / 20;

        if (list_gangInfos.Count == 0)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("未查找到相关联盟"));
        }
    }
}
