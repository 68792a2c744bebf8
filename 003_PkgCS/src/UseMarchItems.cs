/*
 * Lists consumable items of a chosen function type for one troop and shows that troop's march
 * progress. OpenMarchItemUI records the troop id, wraps each matching item config in a
 * MarchItemData bound to the troop, and hands the list to the item grid. Update then polls the
 * troop by that id every frame to drive the countdown slider and label, and OnClose clears the id.
 */
using System.Collections.Generic;
using PkgCS;
using UnityEngine;
using Assets.Scripts.Common;

//行军加速道具列表
public class UseMarchItems : Form
{
    private UIItemGrid _itemlist_obj_scroll_griditem;
    private UISprite _itemlist_obj_scroll_griditem_slot_OutMarchItemSlot;
    private UILabel _title_titlename;
    private UIButton _title_close;
    private UISlider _timeslider_slider;
    private UILabel _timeslider_timelb;
    /// <summary>
    /// Troop id tracked by Update. It is 0 after the form closes.
    /// </summary>
    ulong currentUseItemTroopId = 0;

    public UIItemGrid itemlist_obj_scroll_griditem
    {
        get
        {
            return _itemlist_obj_scroll_griditem;
        }
    }

    public UISprite itemlist_obj_scroll_griditem_slot_OutMarchItemSlot
    {
        get
        {
            return _itemlist_obj_scroll_griditem_slot_OutMarchItemSlot;
        }
    }

    public UILabel title_titlename
    {
        get
        {
            return _title_titlename;
        }
    }

    public UIButton title_close
    {
        get
        {
            return _title_close;
        }
    }

    public UISlider timeslider_slider
    {
        get
        {
            return _timeslider_slider;
        }
    }

    public UILabel timeslider_timelb
    {
        get
        {
            return _timeslider_timelb;
        }
    }

    private List<UIItemData> _MarchItemsProvider = new List<UIItemData>();

    private void DoRegisterItem()
    {
        _itemlist_obj_scroll_griditem = Util.Get<UIItemGrid>(base.gameObject, "itemlist/obj_scroll/out_griditem");
        _itemlist_obj_scroll_griditem_slot_OutMarchItemSlot = Util.Get<UISprite>(base.gameObject, "itemlist/obj_scroll/out_griditem/out_slot_OutMarchItemSlot");
        _title_titlename = Util.Get<UILabel>(base.gameObject, "title/out_titlename");
        _title_close = Util.Get<UIButton>(base.gameObject, "title/out_close");
        UIEventListener.Get(_title_close.gameObject).onClick = this.title_closeClick;
        _timeslider_slider = Util.Get<UISlider>(base.gameObject, "timeslider/out_slider");
        _timeslider_timelb = Util.Get<UILabel>(base.gameObject, "timeslider/out_timelb");
    }

    private void Awake()
    {
        this.DoRegisterItem();
        // The slot sprite under the grid serves as the template. An OutMarchItemSlot component is
        // added to it when missing, so every cloned slot carries one.
        itemlist_obj_scroll_griditem.m_template = this.itemlist_obj_scroll_griditem_slot_OutMarchItemSlot.gameObject;
        //外城或者添置栏里面的加速道具
        if (this.itemlist_obj_scroll_griditem.m_template.GetComponent<OutMarchItemSlot>() == null)
            this.itemlist_obj_scroll_griditem.m_template.AddComponent<OutMarchItemSlot>();
    }

    protected override void Update()
    {
        //更新部队数据
        UpdateMarchItemUI();
    }

    private void UpdateMarchItemUI()
    {
        // While no troop with this id is found, nothing is updated and the previous display stays.
        TroopsInfo troopData = SingleObj<ArmyMgr>.Inst.GetMyTroopsDataByTroopsId(currentUseItemTroopId);
        if (null != troopData)
        {
            long tempRemainSec = (long)(troopData.dwOverTime - HeartBeat.Instance.CurrentServerSec);
            // Only returning or reinforcing troops with time left get a live countdown. Any other
            // progress, or an over time that has passed, shows 00:00:00 with a full slider.
            if ((tempRemainSec <= 0) || (troopData.byTroopProgress != (byte)PkgCS.TROOPSINFO_PROGRESS.TROOPSINFO_PROGRESS_RETURN && troopData.byTroopProgress != (byte)PkgCS.TROOPSINFO_PROGRESS.TROOPSINFO_PROGRESS_REINFORCE))
            {
                timeslider_timelb.text = "00:00:00";
                timeslider_slider.value = 1.0f;
            }
            else
            {
                //总时间
                long SumSec = (long)troopData.dwOverTime - troopData.dwStartTime;
                //过去的时间
                long passedSec = SumSec - tempRemainSec;
                timeslider_slider.value = passedSec * 1.0f / SumSec;
                timeslider_timelb.text = Util.GetTime((int)tempRemainSec);
            }
        }
    }

    public void OpenMarchItemUI(TroopsInfo troop, string titlename, ITEM_FUNC_TYPE funtype)
    {
        // A null troop returns before the list is cleared, leaving the previous items and troop id
        // in place.
        if (null == troop)
            return;

        currentUseItemTroopId = troop.TroopId;

        // Fetches consumable item configs filtered by funtype; each becomes one grid entry.
        var marchitemlist = SingleObj<ItemMgr>.Inst.GetItemConfigByType(ITEM_TYPE.ITEM_TYPE_CONSUMABLE, funtype, true);
        title_titlename.text = titlename;
        this._MarchItemsProvider.Clear();
        foreach (var item in marchitemlist)
        {
            var marchItemData = new MarchItemData(item,troop);
            this._MarchItemsProvider.Add(marchItemData);;
        }

        this.itemlist_obj_scroll_griditem.DataProvider = this._MarchItemsProvider;
    }

    protected override void OnClose()
    {
        base.OnClose();
        currentUseItemTroopId = 0;
    }

    void title_closeClick(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
    }
}
