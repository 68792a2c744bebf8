/*
 * Lets the player reorder a tower team and pick a study map, then returns both to the form that
 * opened it. The opener calls SetTeamData after this form's OnOpen has set Instance, passing the
 * cards, the current map ID and a callback. Left and right buttons step through the map list with
 * wraparound. Each map change or finished drag re-reads the table's child order, so the map
 * preview shows the towers in that order. OK hands the ordered cards and the selected map's dwID
 * to the callback, then pops the form.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Common;

public class PvpDotaTeamAdjustForm : Form
{
    static PvpDotaTeamAdjustForm mInstance;
    public BuildInfo _buildInfo;
    public static PvpDotaTeamAdjustForm Instance
    {
        get { return mInstance; }
    }
    public UIMapTowerSimple mapSimple = null;
    public UIItemTable table = null;
    public GameObject btn_left = null;
    public GameObject btn_right = null;
    public List<RESINFO.ResStudyMap> mapCofig = null;
    public int selectIndex = 0;
    public GameObject btn_ok = null;
    public Action<List<UIItemData>, uint> SelectCallBack = null;
    public UIDragDropContainerEx dragContainer = null;
    public GameObject btn_back = null;

    // Use this for initialization
    private void Awake()
    {
        UIEventListener.Get(btn_back).onClick = OnClickGoBack;
        UIEventListener.Get(btn_left).onClick = OnClickLeft;
        UIEventListener.Get(btn_right).onClick = OnClickRight;
        UIEventListener.Get(btn_ok).onClick = OnClickOk; 

        table.padding = new Vector2(6, 0);

        dragContainer.OnDragDropEndCallBack = OnDragDropEnd;
    }
    void OnClickOk(GameObject btn)
    {
        if(SelectCallBack!=null)
        {
            List<UIItemData> teamdatas = GetTableDatas();
            // The callback gets the cards in the table's current visual order, not in the order
            // SetTeamData received them.
            RESINFO.ResStudyMap config = mapCofig[selectIndex];
            SelectCallBack(teamdatas, config.dwID);
        }
        MonoSingleton<FormManager>.Instance().PopForm();
    }
    void OnClickGoBack(GameObject btn)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
    }
    void OnClickLeft(GameObject btn)
    {
        selectIndex--;
        // Wraps around: with three maps, stepping left from index 0 lands on index 2.
        if (selectIndex < 0)
            selectIndex = mapCofig.Count-1;
        RefreshMapData();
    }
    void OnClickRight(GameObject btn)
    {
        selectIndex++;
        if (selectIndex >= mapCofig.Count)
            selectIndex = 0;
        RefreshMapData();
    }
    void RefreshMapData()
    {
        RESINFO.ResStudyMap config = mapCofig[selectIndex];
        if(config!=null)
        {
            UIMapData data = new UIMapData();
            data.config = config;
            data.IsEnable = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapIsEnabel(_buildInfo,config);
            mapSimple.OnRefreshData(data);

            // A locked map hides its towers instead of showing the team's order.
            if (data.IsEnable)
                mapSimple.RefreshTowerOrder(GetTableDatas());
            else
                mapSimple.SetTowersActive(false);

        }
    }
    List<UIItemData> GetTableDatas()
    {
        List<UIItemData> datas = new List<UIItemData>();
        List<Transform> childlist = table.GetChildList();
        // Children without a TowerIconTableSlot are skipped, so the list can be shorter than the
        // child count.
        foreach (Transform child in childlist)
        {
            TowerIconTableSlot comp = child.gameObject.GetComponent<TowerIconTableSlot>();
            if (comp!=null)
                datas.Add(comp.GetItemData<TowerCard>());
        }

        return datas;
    }
    public void SetTeamData(List<UIItemData> cards, uint mapId, Action<List<UIItemData>, uint> callBack)
    {
        SelectCallBack = callBack;
        // OnOpen sets sorting to None, so calling this afterwards leaves the table sorted
        // horizontally.
        table.AutoSelect = true;
        table.SelectIndex = 0;
        table.DataProvider = cards;
        table.sorting = UITable.Sorting.Horizontal;

        mapCofig = ResDataSingleton<PvpDotaDataMgr>.Instance().GetResStudyMaps();
        // If no map has the given ID, selectIndex keeps its previous value.
        int index = 0;
        foreach (RESINFO.ResStudyMap da in mapCofig)
        {
            if(da.dwID== mapId)
            {
                selectIndex = index;
                break;
            }
            index++;
        }
        RefreshMapData();
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // Instance is set here and cleared in OnClose, so other forms can reach this form only
        // while it is open.
        mInstance = this;
        table.sorting = UITable.Sorting.None;
        _buildInfo = SingleObj<CityMgr>.Inst.GetBuildInfo(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WARCOLLEGE);
    }

    protected override void OnClose()
    {
        mInstance = null;

        base.OnClose();
    }

    #region UIDragDropContainerEx

    public void OnDragDropEnd()
    {
        mapSimple.RefreshTowerOrder(GetTableDatas());
    }
    #endregion
}
