/*
 * Runs the activity window: a tab list on the left built from the current activities, and a
 * content area on the right holding three page views, of which at most one is shown. Opening the
 * form builds the tab data and selects a tab. Selecting a tab calls OnSelectActivity, which
 * remembers the slot and switches the content page by the activity's show type. A static instance
 * is set in Awake and cleared in OnClose, and the remembered slot is also cleared on close so the
 * next open selects a tab automatically.
 */
using Assets.Scripts.Common;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Info.Activity;

public class CampaignForm : Form
{
    private UIItemGrid _gridTitleTable;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public UIItemGrid gridTitleTable
    {
        get
        {
            return _gridTitleTable;
        }
    }

    private Transform _slot_CampaignTableSlot;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public Transform slot_CampaignTableSlot
    {
        get
        {
            return _slot_CampaignTableSlot;
        }
    }

    private Transform _activelyContent;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public Transform activelyContent
    {
        get
        {
            return _activelyContent;
        }
    }

    private Transform _n_ActivelyType_Pic;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public Transform n_ActivelyType_Pic
    {
        get
        {
            return _n_ActivelyType_Pic;
        }
    }

    private Transform _n_ActivelyType_Grid;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public Transform n_ActivelyType_Grid
    {
        get
        {
            return _n_ActivelyType_Grid;
        }
    }

    private Transform _n_ActivelyType_List;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public Transform n_ActivelyType_List
    {
        get
        {
            return _n_ActivelyType_List;
        }
    }




    /// <summary>
    /// Auto Generated Code
    /// </summary>
    private void DoRegisterItem()
    {
        _gridTitleTable = Util.Get<UIItemGrid>(gameObject, "bgleft/out_gridTitleTable");
        _slot_CampaignTableSlot = Util.Get<Transform>(gameObject, "bgleft/out_gridTitleTable/out_slot_CampaignTableSlot");
        UIEventListener.Get(_slot_CampaignTableSlot.gameObject).onClick = slot_CampaignTableSlotClick;
        _activelyContent = Util.Get<Transform>(gameObject, "out_activelyContent");
        _n_ActivelyType_Pic = Util.Get<Transform>(gameObject, "out_activelyContent/out_n_ActivelyType_Pic");
        _n_ActivelyType_Grid = Util.Get<Transform>(gameObject, "out_activelyContent/out_n_ActivelyType_Grid");
        _n_ActivelyType_List = Util.Get<Transform>(gameObject, "out_activelyContent/out_n_ActivelyType_List");
    }

    /// <summary>
    /// Tab data handed to the title grid; InitTitles clears and refills this same list each time it
    /// runs.
    /// </summary>
    List<UIItemData> _activityDataProvider = new List<UIItemData>();
    private UIItemSlot _nowItemSlot;
    private UIActivityData _nowActivityData { get { if (null == _nowItemSlot) return null; return _nowItemSlot.GetItemData<UIActivityData>(); } }

    private ActivelyType_Grid _activityType_Grid;
    private ActivelyType_List _activityType_List;
    private ActivelyType_Pic _activityType_Pic;

    /// <summary>
    /// Set in Awake and reset to null in OnClose.
    /// </summary>
    public static CampaignForm _instance = null;

    public static CampaignForm Instance
    {
        get
        {
            return _instance;
        }
    }

    private void Awake()
    {
        DoRegisterItem();
        gridTitleTable.m_template = slot_CampaignTableSlot.gameObject;
        // The template gets CampaignTableSlot before use, so each tab made from it binds its
        // UIActivityData.
        Util.Add<CampaignTableSlot>(slot_CampaignTableSlot.transform);

        gridTitleTable._OnSelect = OnSelectActivity;

        // All three page views are attached and hidden here; SwitchActivity later reveals the
        // matching one.
        _activityType_Grid = Util.Add<ActivelyType_Grid>(_n_ActivelyType_Grid.gameObject);
        _activityType_List = Util.Add<ActivelyType_List>(_n_ActivelyType_List.gameObject);
        _activityType_Pic = Util.Add<ActivelyType_Pic>(_n_ActivelyType_Pic.gameObject);
        _activityType_List.gameObject.SetActive(false);
        _activityType_Grid.gameObject.SetActive(false);
        _activityType_Pic.gameObject.SetActive(false);

        _instance = this;


    }



    protected override void OnClose()
    {
        _instance = null;
        _nowItemSlot = null;
    }

    protected override void OnOpen()
    {
        InitTitles();

        // Registers the back handler, which pops this form; when a shortcut bar object is
        // returned, its menu button is hidden.
        GameObject m = MonoSingleton<FormManager>.Instance().PushShortcut(this.gameObject, btnBackClick, false, true);
        if(null != m)
        {
            ShortcutForm form = m.GetComponent<ShortcutForm>();
            form.pbtn_Menu.gameObject.SetActive(false);
        }
    }

    public void Refresh()
    {
        // With no remembered tab the grid picks one itself; otherwise the remembered tab is
        // selected again, so a refresh keeps the user's choice.
        if(null == _nowItemSlot)
            gridTitleTable.SelectAutoItemSlot();
        else                    
            gridTitleTable.SelectItemSlot(_nowItemSlot);
    }

    /// <summary>
    /// button back
    /// </summary>
    /// <param name="button"></param>
    private void btnBackClick(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
    }


    public void InitTitles()
    {
        _activityDataProvider.Clear();
        // Keeps activities that are in pre-notice or active state and flagged for display, then
        // drops those whose server status has the finish bit set; an activity with that bit is not
        // listed even while it is active.
        List<IActivity> list = ActivityInfo.QueryActivities<Assets.Scripts.Info.Activity.IActivity>(false, ActivityState.PreNotice | ActivityState.Active, (activity) =>
        {
            return activity.IsDisplay;
        });
        foreach (Assets.Scripts.Info.Activity.IActivity a in list)
        {
            if ((a.ServerActivityState & PkgCS.ACTIVITY_STATUS.ACTIVITY_STATUS_FINISH) == 0)
            {
                this._activityDataProvider.Add(new UIActivityData(a));
            }

        }

        // Refresh runs after the data is assigned, because it selects among the slots built from
        // this list.
        this.gridTitleTable.DataProvider = this._activityDataProvider;
        Refresh();
    }

    private void OnSelectActivity(UIItemSlot slot)
    {
        if (slot == null)
            return;
        SoundManager.Instance().PlayAudioEffect("common_flip02");
        UIActivityData itemdata = slot.GetItemData<UIActivityData>();
        // Slots without UIActivityData are ignored and do not change the remembered tab.
        if (null == itemdata)
            return;

        _nowItemSlot = slot;
        SwitchActivity(itemdata);
    }



    private void SwitchActivity(UIActivityData data)
    {
        // All pages are hidden first, so only the one matching ShowType is visible. Unknown leaves
        // the content area empty, and the list page is shown without being given the activity.
        _activityType_Grid.gameObject.SetActive(false);
        _activityType_List.gameObject.SetActive(false);
        _activityType_Pic.gameObject.SetActive(false);

        switch (data.activity.ShowType)
        {
            case ActivityShowType.Grid:
                _activityType_Grid.gameObject.SetActive(true);
                _activityType_Grid.Init(data);
                break;
            case ActivityShowType.List:
                _activityType_List.gameObject.SetActive(true);

                break;
            case ActivityShowType.Pic:
                _activityType_Pic.gameObject.SetActive(true);
                _activityType_Pic.Init(data);
                break;
            case ActivityShowType.Unknown:
                break;
        }

    }


    /// <summary>
    /// Auto Generated Code
    /// </summary>
    /// <param name="button"></param>
    private void slot_CampaignTableSlotClick(GameObject button)
    {
    }
}
