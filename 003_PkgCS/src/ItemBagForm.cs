/*
 * Shows the player's item bag as a tabbed grid of item slots, with a detail panel for the selected
 * item and buttons to sell or use it. Awake caches the child widgets and wires the tab clicks.
 * ShowItemBag(true) selects the first tab, and SetItemTypeFilter gathers item ids from ItemMgr for
 * ShowBagItem, which reuses or creates slots named after each item index. Clicking a slot resolves
 * its ItemCell by that name, and ShowItemInfo fills the panel and stores mItemCell, which the sale
 * and use handlers act on. A use request's response goes through OnUseItem, which redraws the tab
 * named in lastBtnName when a stack runs out.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using System.Linq;
using UnityEngine;

public class ItemBagForm : Form
{
    #region init and update

    /// <summary>
    /// Local positions for the count label. The C pair is applied by UpdateWear when the item has
    /// no wear and the wear labels are hidden; the other pair is applied when the wear labels are
    /// visible.
    /// </summary>
    private float itemcountXC = 85.4f;
    private float itemcountYC = 177.1f;
    private float itemcountX = 88f;
    private float itemcountY = 149.1f;
    private GameObject btnList = null;
    private GameObject itemList = null;
    private GameObject itemSlot = null;
    /// <summary>
    /// IsShow is true while the info panel is open. ShowItemInfo plays the slide-in tween only when
    /// it is false, so clicking a second item while the panel is open does not replay the
    /// animation.
    /// </summary>
    private bool IsShow = false;
    private GameObject objInfo = null;
    private GameObject btn_Sale = null;
    private GameObject btn_Use = null;
    private UIEquipmentSlot itemGrid = null;
    private UILabel itemName = null;
    private UILabel itemAttrK = null;
    private UILabel itemAttrV = null;
    private UILabel itemFun = null;
    private UILabel itemDesc = null;
    private UILabel itemCount = null;
    private UILabel itemWearObj = null;
    private UILabel itemPrice = null;
    private UILabel itemWear = null;
    /// <summary>
    /// The item shown in the info panel. ShowItemInfo sets it, and the sale, use, UpdateCount and
    /// UpdateWear paths read it; the last two return early while it is null.
    /// </summary>
    ItemCell mItemCell = null;

    /// <summary>
    /// Local position the info panel is reset to when the form closes.
    /// </summary>
    private Vector3 starPos = Vector3.zero;
    /// <summary>
    /// Name of the selected category tab. OnClickSelectItem ignores a click on this tab, and
    /// refreshes after a sale or use redraw this same tab.
    /// </summary>
    private string lastBtnName = string.Empty;
    /// <summary>
    /// Both maps are keyed by the item index as a string, which is also the name of the slot
    /// GameObject, so OnClickItem can map a clicked slot back to its cell through button.name.
    /// bagItemList holds cells taken from ItemMgr.ItemList, and BadBagItemList holds cells taken
    /// from BadItemList. The same key can appear in both maps with different cells.
    /// </summary>
    private Dictionary<string, ItemCell> bagItemList = new Dictionary<string, ItemCell>();
    private Dictionary<string, ItemCell> BadBagItemList = new Dictionary<string, ItemCell>();
    private UIGrid itemListGrid;

    /// <summary>
    /// Assigned in Awake and cleared in OnDestroy, so it refers to this form only while the form's
    /// object exists.
    /// </summary>
    public static ItemBagForm Instance
    {
        get; private set;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_ITEMBAG;
    }

	private void Awake()
	{
        Instance = this;

        Transform transform = gameObject.transform;

        itemList = transform.FindChild("Bag/grid_item").gameObject;
        itemListGrid = transform.FindChild("Bag/grid_item/grid").gameObject.GetComponent<UIGrid>();
        // Template slot created under the item list and kept inactive. Every bag slot and the icon
        // in the info panel are Instantiate copies of it.
        itemSlot = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(itemList, Vector3.zero, 1f, true, true, false).gameObject;
        itemSlot.SetActive(false);

        btnList = transform.FindChild("Bag/grid_label").gameObject;
        // Each child of grid_label is a category tab. Its GameObject name (btn_1 to btn_6) is the
        // key that SetItemTypeFilter switches on.
        for (int i = 0; i < btnList.transform.childCount; i++)
        {
            UIEventListener.Get(btnList.transform.GetChild(i).gameObject).onClick = OnClickSelectItem;
        }

        objInfo = transform.FindChild("InfoForm").gameObject;
        Transform infoTransform = objInfo.transform.FindChild("info");

        starPos = new Vector3(-315f, -18f, 0f);

        itemName = infoTransform.FindChild("lbl_Name").GetComponent<UILabel>();
        attrScrollView = infoTransform.FindChild("panel_Attr").GetComponent<UIScrollView>();
        itemAttrK = infoTransform.FindChild("panel_Attr/lbl_AttrK").GetComponent<UILabel>();
        itemAttrV = infoTransform.FindChild("panel_Attr/lbl_AttrV").GetComponent<UILabel>();
        itemFun = infoTransform.FindChild("lbl_Fun").GetComponent<UILabel>();
        itemDesc = infoTransform.FindChild("lbl_Desc").GetComponent<UILabel>();
        itemCount = infoTransform.FindChild("lbl_Count").GetComponent<UILabel>();
        itemWearObj = infoTransform.FindChild("lbl_Wear").GetComponent<UILabel>();
        itemWear = infoTransform.FindChild("lbl_Wear/Count").GetComponent<UILabel>();

        // The info panel's icon is a separate copy of the template at 0.9 scale, placed at a fixed
        // spot inside the info node. ShowItemInfo fills it with a count of 1.
        GameObject slotObj = Instantiate(itemSlot) as GameObject;
        slotObj.transform.parent = infoTransform;
        slotObj.transform.localScale = Vector3.one * 0.9f;
        slotObj.transform.localPosition = new Vector3(-90f, 195f, 0f);
        slotObj.SetActive(true);
        itemGrid = slotObj.GetComponent<UIEquipmentSlot>();

        itemPrice = infoTransform.FindChild("lbl_Price").GetComponent<UILabel>();
        btn_Sale = infoTransform.FindChild("btn_Sale").gameObject;
        btn_Use = infoTransform.FindChild("btn_Use").gameObject;

        UIEventListener.Get(btn_Sale).onClick = OnClickSale;
        UIEventListener.Get(btn_Use).onClick = OnClickUse;

        // The detail panel starts hidden and first appears when a slot is clicked.
        objInfo.SetActive(false);
    }

    private void OnDestroy()
    {
        Instance = null;
        itemGrid = null;
    }

    protected override void OnOpen()
    {
        // Registers OnClickBack with FormManager as this form's shortcut handler, so the back
        // shortcut closes the bag through ShowItemBag(false).
        FormManager.Instance().PushShortcut(gameObject, OnClickBack, false);
    }

    protected override void OnClose()
    {
        // Resets the panel state so the next open behaves like the first one. The panel is hidden
        // and returned to starPos, IsShow is cleared so the tween plays again, and lastBtnName is
        // cleared so no tab counts as already selected.
        base.OnClose();

        IsShow = false;
        lastBtnName = string.Empty;

        objInfo.SetActive(false);
        objInfo.gameObject.transform.localPosition = starPos;
    }

    void OnClickSale(GameObject button)
    {
        // Opens the sale form and hands it the currently shown cell. OnSaleItem is the public
        // refresh for this form after a sale.
        FormManager.Instance().PushForm("ItemSaleForm");
        ItemSaleForm.Instance.ShowItemSale(mItemCell);

        SoundManager.Instance().PlayAudioEffect("common_button");
    }

    void OnClickUse(GameObject button)
    {
        // The item's configured effect type chooses the use flow. An effect type that matches none
        // of the cases does nothing.
        uint useType = mItemCell.ItemObj.ConfigInfo.dwEffectTpye;
        switch(useType)
        {
            case (uint)ItemUseType.ITEM_USING_TYPE_WORLDADD:
                {
                    // World-add items are used through OreMgr by item index and do not build a
                    // request here.
                    ResDataSingleton<OreMgr>.Instance().UseItem(mItemCell.Index);
                }
                break;
            case (uint)ItemUseType.ITEM_USING_TYPE_GIFFPACK:
                {
                    FormManager.Instance().PushForm("ItemUseForm");
                    ItemUseForm.Instance.ShowUseForm(mItemCell);

                    SoundManager.Instance().PlayAudioEffect("common_button");
                }
                break;
            case (uint)ItemUseType.ITEM_USING_TYPE_HOLE:
            case (uint)ItemUseType.ITEM_USING_TYPE_RESOURCE:
            case (uint)ItemUseType.ITEM_USING_TYPE_MONSTERRESOURCE:
            case (uint)ItemUseType.ITEM_USING_TYPE_EXP:
            case (uint)ItemUseType.ITEM_USING_TYPE_BIGHORN:
                {
                    // For a stack of more than one, CountBox asks for an amount from 1 to Count,
                    // starting at 1, and its callback sends the chosen amount. The effect type and
                    // Specification are also passed to the box. A single item is sent at once with
                    // count 1.
                    if(mItemCell.Count > 1)
                        CountBox.PopBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("领主大人，你要使用{0}吗?"), mItemCell.ItemObj.Name), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("使用"), 1, mItemCell.Count,
                                 1, (count) => { UseResItem(count); }, (int)useType, (int)mItemCell.ItemObj.Specification);
                    else
                        UseResItem(1);
                }
                break;
            case (uint)ItemUseType.ITEM_USING_TYPE_VIPADD:
                {
                    // The item is refused when the current VIP level is already at or above the
                    // item's Specification. For example, VipLv 5 with Specification 4 shows a tip
                    // and returns without sending a request.
                    if(Singleton<PlayerGameInfo>.Instance().VipLv >= mItemCell.ItemObj.Specification)
                    {
                        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("您当前VIP等级更高，无法使用道具"));
                        return;
                    }

                    // The confirmation text joins two localized strings. The item name comes from
                    // the configured UTF-8 name bytes and is then localized.
                    string confirmText = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否使用") + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(
                        mItemCell.ItemObj.ConfigInfo.szName));

                    MessageBoxManager.Instance.PopMsgBox("", confirmText, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), (box) => {UseResItem(1);});
                }
                break;
            case (uint)ItemUseType.ITEM_USING_TYPE_CITYADD:
                {
                    // If a troop buff of the resource-up function is still running (its dwBufTime
                    // is later than the current server second), the dialog warns that the new
                    // effect replaces the old one. Otherwise a plain confirmation is shown.
                    // Confirming either dialog uses one item.
                    PkgCS.TroopBuf troopBuf = SingleObj<ArmyMgr>.Inst.GetTroopBufByItemFunc(PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_TROOP_RES_UP);
                    if (troopBuf != null && troopBuf.dwBufTime > HeartBeat.Instance.CurrentServerSec)
                    {
                        string confirmText = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("领主大人,此状态不可叠加，若使用该道具，之前的状态将被覆盖,是否确定使用?");
                        MessageBoxManager.Instance.PopMsgBox("", confirmText, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), (box) => { UseResItem(1); });
                    }
                    else
                    {
                        string confirmText = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否确认使用{0}?"), mItemCell.ItemObj.Name);
                        MessageBoxManager.Instance.PopMsgBox("", confirmText, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), (box) => { UseResItem(1); });
                    }
                }
                break;
            case (uint)ItemUseType.ITEM_USING_TYPE_HIDING:
                {
                    // The protection item is blocked while any of the player's troops is in one of
                    // the listed marching states. The first match shows a tip and returns before
                    // any dialog is opened.
                    foreach (var army in SingleObj<ArmyMgr>.Inst.GetMyTroopsInfo())
                    {
                        if (army.byTroopState == (byte)PkgCS.TROOP_STATE.TROOP_STATE_GOATTACK ||
                            army.byTroopState == (byte)PkgCS.TROOP_STATE.TROOP_STATE_INVESTIGATION ||
                            army.byTroopState == (byte)PkgCS.TROOP_STATE.TROOP_STATE_ASSEMBLE ||
                            army.byTroopState == (byte)PkgCS.TROOP_STATE.TROOP_STATE_GOATTACK ||
                            army.byTroopState == (byte)PkgCS.TROOP_STATE.TROOP_STATE_RETREAT)
                        {
                            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("领主大人,当前有队伍进行行军(进攻，侦查，集结),不能使用保护道具"));
                            return;
                        }
                    }

                    // The null checks let the code run before map data or the player's city
                    // exists. In that case the plain confirmation is shown, not the overwrite
                    // warning.
                    if (SLGMapLevel.slgMapData != null && SLGMapLevel.slgMapData.MyCity != null && SLGMapLevel.slgMapData.MyCity.IsProtected())
                    {
                        string confirmText = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("战争保护状态不可叠加,若继续使用该道具,将替换之前的效果,是否确认使用?");

                        MessageBoxManager.Instance.PopMsgBox("", confirmText, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null,
                                                             ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), (box) => { UseResItem(1); });

                    }
                    else
                    {
                        // Specification is divided by 60 to fill the placeholder. For example, 480
                        // gives 8.
                        string confirmText = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否确认使用战争保护道具,使用后{0}小时保护你不被其他对手掠夺"), mItemCell.ItemObj.Specification/60.0f);
                        MessageBoxManager.Instance.PopMsgBox("", confirmText, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null,
                                                             ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), (box) => { UseResItem(1); });
                    }
                }
                break;
        }
    }

    void UseResItem(int count)
    {
        // Builds a bag-use request with a single BagItem entry for the current item. The count is
        // cast to short. The response callback receives the result and passes it on to OnUseItem
        // together with the cell and count.
        PkgCS.CSPKG stPKG = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BAGITEM_USE_REQ);
        PkgCS.CSBagItemUseReq stReq = stPKG.stBody.stCSBagItemUseReq;
        PkgCS.BagItem stItem = new PkgCS.BagItem();

        stItem.bType = 12;
        stItem.wResID = mItemCell.Index;
        stItem.nCount = (short)count;

        // iCnt tells the receiver how many entries of astItem are filled; only slot 0 is set.
        stReq.iCnt = 1;
        stReq.astItem[0] = stItem;

        SSNetwork.Instance().SendCSMsg(ref stPKG, (result, rspMsg) =>
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("使用成功"));
            OnUseItem(mItemCell.Index, result, mItemCell, count);
        });
    }

    /// <summary>
    /// With true, selects the first tab (all items) and records it as the current tab. With false,
    /// pops the top form only if that form is this bag, so another form on top is never popped.
    /// </summary>
    public void ShowItemBag(bool bActive)
    {
        if (bActive)
        {
            SetItemTypeFilter("btn_1");
            lastBtnName = "btn_1";
        }
        else
        {
            if (FormManager.Instance().IsTopmostFormByType(GetFormType()))
            {
                FormManager.Instance().PopForm();
            }
        }
    }

    /// <summary>
    /// Redraws the current tab so that sold-out slots disappear, then refreshes the count and wear
    /// labels of the shown item.
    /// </summary>
    public void OnSaleItem()
    {
        SetItemTypeFilter(lastBtnName);
        UpdateCount();
        UpdateWear();
    }

    /// <summary>
    /// On success, refreshes the count label and then the slot named after the index. If some of
    /// the item remains, only the slot's number label changes; at zero, the whole tab is redrawn,
    /// which leaves that slot hidden. The default arguments let a caller pass just an index, which
    /// refreshes without tips.
    /// </summary>
    public void OnUseItem(uint index, CSMsgResult result = CSMsgResult.NoError, ItemCell itemcell = null, int UseNum = 0)
    {
        if(result == CSMsgResult.NoError)
        {
            UpdateCount();

            GameObject slot = itemListGrid.transform.FindChild(index.ToString()).gameObject;
            if (slot != null)
            {
                uint count = SingleObj<ItemMgr>.Inst.GetItemCount(index);
                if (count != 0)
                    slot.transform.FindChild("out_lblNum").GetComponent<UILabel>().text = count.ToString();
                else
                    SetItemTypeFilter(lastBtnName);
            }

            // Tips and effects run only when a cell and a positive use count were passed.
            UseItemPopTipsAndEffect(itemcell, UseNum);
        }
        else
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("使用道具失败"));
        }
    }

    public void UseItemPopTipsAndEffect(ItemCell itemcell, int UseNum)
    {
        if(itemcell != null && UseNum > 0)
        {
            // Only the VIP and protection effect types have follow-up handling here; other types
            // do nothing.
            uint useType = mItemCell.ItemObj.ConfigInfo.dwEffectTpye;

            switch (useType)
            {
                case (uint)ItemUseType.ITEM_USING_TYPE_VIPADD:
                    {
                        // Assistspecification divided by 3600 fills the second placeholder. For
                        // example, 7200 gives 2.
                        FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("恭喜你使用{0}成功，体验时间为{1}小时"), 
                                                        ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(mItemCell.ItemObj.ConfigInfo.szName)), mItemCell.ItemObj.Assistspecification / 3600.0f));
                    }
                    break;
                case (uint)ItemUseType.ITEM_USING_TYPE_HIDING:
                    {
                        // Builds a local CityHitTimeNtf stamped with the current server second and
                        // feeds it to ArmyMgr as if it had been received, with the flags false and
                        // true.
                        PkgCS.CityHitTimeNtf npc = new PkgCS.CityHitTimeNtf();
                        npc.dwTime = (uint)HeartBeat.Instance.CurrentServerSec;
                        SingleObj<ArmyMgr>.Inst.OnRcvAttackTimeNtf(npc, false, true);
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Reads a fresh count from ItemMgr, not the cached cell. If the count is below 1, the panel is
    /// hidden and IsShow is cleared, so the next selection slides the panel in again.
    /// </summary>
    public void UpdateCount()
    {
        if(mItemCell == null)
            return;

        uint itemCount = SingleObj<ItemMgr>.Inst.GetItemCount(mItemCell.Index);
        if (itemCount < 1)
        {
            IsShow = false;
            objInfo.SetActive(IsShow);
        }
        else
            this.itemCount.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("拥有{0} 件"), itemCount);
    }

    /// <summary>
    /// A maximum wear of 0 hides both wear labels and moves the count label to the C position.
    /// Otherwise both labels are shown and WearColor formats them. Broken equipment is passed 0 in
    /// place of the item's maximum wear.
    /// </summary>
    public void UpdateWear()
    {
        if(mItemCell == null)
            return;

        if (SingleObj<ItemMgr>.Inst.GetItemMaxWear(mItemCell.Index) == 0)
        {
            NGUITools.SetActive(itemWearObj.gameObject, false);
            NGUITools.SetActive(itemWear.gameObject, false);
            itemCount.transform.localPosition = new Vector3(itemcountXC, itemcountYC, 0);
        }
        else
        {
            NGUITools.SetActive(itemWearObj.gameObject, true);
            NGUITools.SetActive(itemWear.gameObject, true);
            itemCount.transform.localPosition = new Vector3(itemcountX, itemcountY, 0);

            if(mItemCell.ItemType == PkgCS.ITEM_TYPE.ITEM_TYPE_BROKENEQUIPMENT)
                ItemInfoForm.WearColor(itemWear, 0, mItemCell);
            else
                ItemInfoForm.WearColor(itemWear, SingleObj<ItemMgr>.Inst.GetItemMaxWear(mItemCell.Index), mItemCell);
        }
    }

    /// <summary>
    /// The back shortcut and the Escape check in Update both close the form through
    /// ShowItemBag(false).
    /// </summary>
    void OnClickBack(GameObject button)
    {
        ShowItemBag(false);
    }

    private UIEquipmentSlot _selectItem;
    UIScrollView attrScrollView;

    /// <summary>
    /// Turns off the highlight on the previously selected slot and turns it on for the clicked one.
    /// If the clicked object has no UIEquipmentSlot, _selectItem becomes null and the next call has
    /// nothing to clear.
    /// </summary>
    void SetSelectItem(GameObject button)
    {
        if (_selectItem != null)
        {
            if (_selectItem.sprSelect != null)
            {
                _selectItem.sprSelect.gameObject.SetActive(false);
            }
        }
        _selectItem = button.GetComponent<UIEquipmentSlot>();

        if (_selectItem == null)
            return;

        if (_selectItem.sprSelect != null)
        {
            _selectItem.sprSelect.gameObject.SetActive(true);
            _selectItem.sprSelect.alpha = 1;
        }
    }

    /// <summary>
    /// Looks in the normal map first, then in the broken map. If the slot's hurt overlay is active,
    /// the cell from BadBagItemList is shown in place of the normal one, because the same index key
    /// can map to different cells in the two maps. ShowBagItem turns that overlay on only when it
    /// draws the broken-equipment tab.
    /// </summary>
    void OnClickItem(GameObject button)
    {
        SetSelectItem(button);

        ItemCell cell = null;
        bagItemList.TryGetValue(button.name, out cell);

        if (cell == null)
            BadBagItemList.TryGetValue(button.name, out cell);

        if (cell != null)
        {
            SoundManager.Instance().PlayAudioEffect("common_button");
            if(button.transform.FindChild("out_sprHurtBlack").GetComponent<UISprite>() != null)
            {
                var sprite = button.transform.FindChild("out_sprHurtBlack").GetComponent<UISprite>();
                if(sprite.isActiveAndEnabled)
                {
                    ItemCell badcell;
                    BadBagItemList.TryGetValue(button.name, out badcell);

                    ShowItemInfo(badcell);
                    return;
                }
            }
            ShowItemInfo(cell);
        }
    }

    /// <summary>
    /// A click on the current tab is ignored. Otherwise the list scrolls back to its start with
    /// SetDragAmount(0, 0) before the new filter is drawn.
    /// </summary>
    void OnClickSelectItem(GameObject button)
    {
        if (btnList == null) return;
        if (lastBtnName == button.name) return;

        lastBtnName = button.name;
        SoundManager.Instance().PlayAudioEffect("common_flip01");
      
        UIScrollView scrollView = itemList.GetComponent<UIScrollView>();
        scrollView.SetDragAmount(0f, 0f, false);

        SetItemTypeFilter(button.name);
    }

    /// <summary>
    /// Highlights the matching tab by activating its Select child and making its label white, and
    /// greys the other tabs. An empty name returns at once; a name not listed in the switch falls
    /// back to ITEM_TYPE_NONE and shows every item.
    /// </summary>
    private void SetItemTypeFilter(string sName)
    {
        if (string.IsNullOrEmpty(sName)) return;

        for (int i = 0; i < btnList.transform.childCount; i++)
        {
            if (btnList.transform.GetChild(i).name == sName)
            {
                btnList.transform.GetChild(i).FindChild("Select").gameObject.SetActive(true);
                btnList.transform.GetChild(i).FindChild("Name").GetComponent<UILabel>().color = Color.white;
            }
            else
            {
                btnList.transform.GetChild(i).FindChild("Select").gameObject.SetActive(false);
                btnList.transform.GetChild(i).FindChild("Name").GetComponent<UILabel>().color = new Color(0.67f, 0.66f, 0.67f);
            }
        }

        var iType = PkgCS.ITEM_TYPE.ITEM_TYPE_NONE;
        switch (sName)
        {
            case "btn_1":
                iType = PkgCS.ITEM_TYPE.ITEM_TYPE_NONE; break;
            case "btn_2":
                iType = PkgCS.ITEM_TYPE.ITEM_TYPE_EQUIPMENT; break;
            case "btn_3":
                iType = PkgCS.ITEM_TYPE.ITEM_TYPE_SCROLL; break;
            case "btn_4":
                iType = PkgCS.ITEM_TYPE.ITEM_TYPE_CHIP_TOWER; break;
            case "btn_5":
                iType = PkgCS.ITEM_TYPE.ITEM_TYPE_CONSUMABLE; break;
            case "btn_6":
                iType = PkgCS.ITEM_TYPE.ITEM_TYPE_BROKENEQUIPMENT; break;
        }

        List<uint> iList = new List<uint>();

        // NONE lists every key of ItemList. Broken equipment lists entries from BadItemList, and
        // every other tab filters ItemList by ItemType. The ids keep the order of the source
        // collection.
        if (iType == PkgCS.ITEM_TYPE.ITEM_TYPE_NONE)
        {
            iList = SingleObj<ItemMgr>.Inst.ItemList.Keys.ToList();
        }
        else
        {
            if (iType == PkgCS.ITEM_TYPE.ITEM_TYPE_BROKENEQUIPMENT)
            {
                iList.AddRange(SingleObj<ItemMgr>.Inst.BadItemList.Where(kv => kv.Value.ItemType == iType).Select(kv=>kv.Key));
            }
            else
            {
                iList.AddRange(SingleObj<ItemMgr>.Inst.ItemList.Where(kv => kv.Value.ItemType == iType).Select(kv => kv.Key));
            }
        }

        // Only the broken-equipment tab draws from the broken list and turns on the hurt overlay.
        ShowBagItem(iList, iType == PkgCS.ITEM_TYPE.ITEM_TYPE_BROKENEQUIPMENT);
    }

    /// <summary>
    /// Every existing slot is hidden first, then only the slots for the given ids are reactivated
    /// or created. Slots of items that left the filter stay hidden and are not destroyed, and a
    /// later tab reuses them by name.
    /// </summary>
    private void ShowBagItem(List<uint> idList, bool isDamaged = false)
    {
        if (itemListGrid == null)
            return;

        for (int i = 0; i < itemListGrid.transform.childCount; i++)
        {
            itemListGrid.transform.GetChild(i).gameObject.SetActive(false);
        }

        UIScrollView scrollView = itemList.GetComponent<UIScrollView>();

        List<Transform> newList = new List<Transform>();

        for (int i = 0; i < idList.Count; i++)
        {
            ItemCell cell = null;

            if(isDamaged)
            {
                if(!SingleObj<ItemMgr>.Inst.BadItemList.TryGetValue(idList[i], out cell))
                {
                    return;
                }

                // The entry is removed and added again so the key always points at the cell just
                // read from ItemMgr. A bare Add on an existing key would throw.
                if(BadBagItemList.ContainsKey(cell.Index.ToString()))
                {
                    BadBagItemList.Remove(cell.Index.ToString());
                }

                BadBagItemList.Add(cell.Index.ToString(), cell);
            }
            else
            {
                if (!SingleObj<ItemMgr>.Inst.ItemList.TryGetValue(idList[i], out cell))
                {
                    return;
                }

                if (bagItemList.ContainsKey(cell.Index.ToString()))
                {
                    bagItemList.Remove(cell.Index.ToString());
                }

                bagItemList.Add(cell.Index.ToString(), cell);
            }

            // A slot is looked up by its index name. A new slot is parented under the grid and
            // named after the index, and its UIDragScrollView is bound to the list's scroll view
            // so dragging over a slot scrolls the list. It also gets the click handler and starts
            // unselected.
            Transform item = itemListGrid.transform.FindChild(cell.Index.ToString());
            if (item == null)
            {
                GameObject slotObj = Instantiate(itemSlot) as GameObject;
                if (slotObj != null)
                {
                    slotObj.transform.parent = itemListGrid.transform;
                    slotObj.transform.localScale = Vector3.one;
                    slotObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    slotObj.name = cell.Index.ToString();

                    UIDragScrollView dsv = slotObj.GetComponent<UIDragScrollView>();
                    if (dsv == null)
                    {
                        dsv = slotObj.AddComponent<UIDragScrollView>();
                    }
                    if (scrollView != null)
                    {
                        dsv.scrollView = scrollView;
                    }
                    item = slotObj.transform;
                }

                if (item != null)
                {
                    UIEventListener.Get(item.gameObject).onClick = OnClickItem;
                    item.gameObject.SetActive(true);
                    Transform sprSelect = item.FindChild("out_sprSelect");
                    if (sprSelect != null)
                    {
                        sprSelect.gameObject.SetActive(false);
                    }
                }
            }
            else
                item.gameObject.SetActive(true);

            if (item != null)
            {
                // insert new item to the last one, make wrapslot work
                newList.Add(item);

                // Every shown slot's data is rebuilt from the current cell's type, index and count
                // and then marked dirty, so reused slots show fresh counts.
                UIEquipmentSlot ues = item.GetComponent<UIEquipmentSlot>();
                BaseItemData bid = SingleObj<ItemMgr>.Inst.GetBaseItemData(cell.ItemType, cell.Index, cell.Count);
                ues.SetItemData(bid);
                ues.Dirty(true);

                NGUITools.SetActive(ues.sprHurtBlack.gameObject, isDamaged);
            }
        }

        // The grid is repositioned after all slots are active. WrapSlot, if present, receives the
        // slots in id order, which the comment above relies on.
        itemListGrid.Reposition();

        WrapSlot ws = itemListGrid.gameObject.GetComponent<WrapSlot>();
        if (ws != null)
        {
            ws.InitGrid(newList);
        }
    }

    /// <summary>
    /// mItemCell is set first, so the sale and use handlers use this cell even if the label
    /// references are missing. The name is localized and colored by quality, and the price line is
    /// hidden when the configured price is 0.
    /// </summary>
    private void ShowItemInfo(ItemCell cell)
    {
        mItemCell = cell;
        if (itemName == null) return;

        itemName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(mItemCell.ItemObj.Name);
        itemName.color = SingleObj<ItemMgr>.Inst.GetColor(mItemCell.ItemQuality);

        BaseItemData bid = SingleObj<ItemMgr>.Inst.GetBaseItemData(cell.ItemType, cell.Index, 1);
        itemGrid.SetItemData(bid);
        itemGrid.Dirty(true);

        if (mItemCell.ItemObj.ConfigInfo.dwPrice != 0)
        {
            itemPrice.gameObject.SetActive(true);
            itemPrice.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("出售单价") + "       " + mItemCell.ItemObj.ConfigInfo.dwPrice;
        }
        else
            itemPrice.gameObject.SetActive(false);

        // Equipment shows the attribute panel, filled with the key and value columns from
        // GetItemAttr. Every other type hides that panel and shows the localized function text.
        if (mItemCell.ItemType == PkgCS.ITEM_TYPE.ITEM_TYPE_EQUIPMENT)
        {
            itemFun.gameObject.SetActive(false);

            itemAttrK.transform.parent.gameObject.SetActive(true);
            string attr1 = string.Empty, attr2 = string.Empty;
            SingleObj<ItemMgr>.Inst.GetItemAttr(mItemCell, out attr1, out attr2);

            itemAttrK.text = attr1;
            itemAttrV.text = attr2;
        }
        else
        {
            itemAttrK.transform.parent.gameObject.SetActive(false);
            
            itemFun.gameObject.SetActive(true);
            itemFun.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(mItemCell.ItemObj.FunDesc);
        }

        itemDesc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(mItemCell.ItemObj.InfoDesc);
        itemCount.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("拥有{0} 件"), mItemCell.Count);

        UpdateWear();

        // Sale is always shown. Use appears only for consumables whose effect type is above 100,
        // and Sale then moves left from x 5 to x -74 to make room for it.
        btn_Use.SetActive(false);
        btn_Sale.SetActive(true);
        btn_Sale.transform.localPosition = new Vector3(5, -236, 0);

        if(mItemCell.ItemType == PkgCS.ITEM_TYPE.ITEM_TYPE_CONSUMABLE && mItemCell.ItemObj.ConfigInfo.dwEffectTpye > 100)
        {
            btn_Sale.transform.localPosition = new Vector3(-74, -236, 0);
            btn_Use.SetActive(true);
        }

        // The panel is placed off to the left and slid in from x -500 to x -295 over 0.2 seconds.
        // Any earlier TweenPosition is destroyed first so a fresh tween starts from its from
        // value.
        if (!IsShow)
        {
            objInfo.gameObject.transform.localPosition = new Vector3(-500f, -17f, 0f);
            TweenPosition tween = objInfo.gameObject.GetComponent<TweenPosition>();
            if (tween != null) GameObject.Destroy(tween);
            tween = objInfo.transform.gameObject.AddComponent<TweenPosition>();
            if (tween != null)
            {
                tween.from = new Vector3(-500f, 0f, 0f);
                tween.duration = 0.2f;
                tween.to = new Vector3(-295f, 0f, 0f);
                tween.PlayForward();
            }
        }
        objInfo.SetActive(true);
        IsShow = true;

        // Each attribute label's collider is sized to the label. The key label's center is offset
        // by negative half its size and the value label's by positive half its width. For example,
        // a key label 200 by 80 gets its center at (-100, -40). The scroll view is then reset to
        // its start for the new text.
        BoxCollider bc = itemAttrK.gameObject.GetComponent<BoxCollider>();

        bc.size = new Vector3(itemAttrK.width, itemAttrK.height, 0);
        bc.center = new Vector3(-itemAttrK.width / 2, -itemAttrK.height / 2, 0);
        itemAttrK.autoResizeBoxCollider = true;

        bc = itemAttrV.gameObject.GetComponent<BoxCollider>();
        bc.size = new Vector3(itemAttrV.width, itemAttrK.height, 0);
        bc.center = new Vector3(itemAttrV.width / 2, -itemAttrV.height / 2, 0);
        itemAttrV.autoResizeBoxCollider = true;

        attrScrollView.ResetPosition();
    }
    #endregion

    /// <summary>
    /// Each frame, when FormManager reports that this form should handle the Escape key, the bag is
    /// closed the same way as with the back shortcut.
    /// </summary>
    protected override void Update()
    {
        if (FormManager.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            ShowItemBag(false);
        }
    }
}
