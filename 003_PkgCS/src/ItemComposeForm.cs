/*
 * Drives an item-composition panel. For a selected item it lays out a breadcrumb row of the items
 * visited so far, then shows one of two views: a recipe view listing each material with owned and
 * needed counts plus the gold price, or, when the item has no recipe, a source list made of a
 * forging-furnace row and the levels whose item lists contain the item. itemBtns works as a
 * navigation stack: clicking a material pushes it, clicking a breadcrumb truncates back to it, and
 * Return pops one entry or closes the form. ShowItemCompose is the single redraw path and sets
 * bCompose and bMoneyCompose, which OnClickCompose checks before sending the compose request.
 * OnEquipComposed then redraws and plays a fly-in animation driven by numList.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using UnityEngine;
using PkgCS;

/// <summary>
/// Form registered as FORM_TYPE_COMPOSE; its one live instance is published through Instance.
/// </summary>
public class ItemComposeForm : Form
{
    private static ItemComposeForm mInstance;
    /// <summary>
    /// Null until Awake runs and again after OnDestroy, so callers outside the form must check it.
    /// </summary>
    public static ItemComposeForm Instance
    {
        get { return mInstance; }
    }
    private GameObject composeNum = null;
    private GameObject btn_Item = null;
    private GameObject btnGrid = null;
    private GameObject objCompose = null;
    private UISprite itemIcon = null;
    private UILabel itemNmae = null;
    private UILabel composeCost = null;
    private GameObject btn_Compose = null;
    private GameObject objFrom = null;
    private GameObject objFlyIcons = null;
    private GameObject btn_Return = null;
    private GameObject flyIcon = null;
    /// <summary>
    /// Navigation stack of items the player has drilled into. The last entry is the item currently
    /// shown, and each entry becomes one breadcrumb button.
    /// </summary>
    private List<ItemCell> itemBtns = new List<ItemCell>();
    /// <summary>
    /// Resource id of the item currently shown, sent as wResID in the compose request; it stays 0
    /// until a cell is shown.
    /// </summary>
    private ushort itemID = 0;
    /// <summary>
    /// Name of the composeNum child chosen for the current recipe, which is the material count as
    /// text. It is empty when no recipe layout was built, which makes OnEquipComposed skip the
    /// fly-in animation.
    /// </summary>
    private string sObjName = string.Empty;
    /// <summary>
    /// True only when every material slot in the last recipe redraw counted as satisfied, either
    /// from stock or through sub-composition.
    /// </summary>
    private bool bCompose = false;
    /// <summary>
    /// True when the player's money covers dwComposePrice of the shown item.
    /// </summary>
    private bool bMoneyCompose = false;
    private GameObject composeEffect = null;
    /// <summary>
    /// Required count of each material, appended on every recipe draw and read by index in
    /// OnEquipComposed. It is cleared only on open and close.
    /// </summary>
    private List<uint> numList = new List<uint>();
    /// <summary>
    /// Running total per material of units already assigned to earlier slots of the same recipe. A
    /// material listed twice is therefore checked against the stock left after the first slot.
    /// </summary>
    private Dictionary<uint,int> useItems = new Dictionary<uint, int>();
    /// <summary>
    /// Slot that shows the item in the source view; it is created on first use and reused
    /// afterwards.
    /// </summary>
    private UIEquipmentSlot fromItem;

    void Awake()
    {
        // The instance is published first, then the children are cached by path. Every later
        // method relies on these lookups, so the path strings must match the prefab hierarchy.
        mInstance = this;
        objCompose = transform.FindChild("compose").gameObject;
        objFrom = transform.FindChild("from").gameObject;

        composeNum = transform.FindChild("compose/composeNum").gameObject;
        btnGrid = transform.FindChild("grid_Items").gameObject;
        btn_Item = transform.FindChild("btn_Item").gameObject;
        itemIcon = transform.FindChild("compose/spr_Icon").GetComponent<UISprite>();
        itemNmae = transform.FindChild("compose/lbl_Name").GetComponent<UILabel>();
        composeCost = transform.FindChild("compose/lbl_Cost").GetComponent<UILabel>();
        btn_Compose = transform.FindChild("compose/btn_Compose").gameObject;
        btn_Return = transform.FindChild("from/btn_Return").gameObject;
        objFlyIcons = transform.FindChild("compose/composeAction").gameObject;
        flyIcon = transform.FindChild("compose/flyIcon").gameObject;
        composeEffect = transform.FindChild("compose/spr_Icon/equip_succ").gameObject;

		// btn_Item is only a template cloned for breadcrumb buttons, so the original stays hidden.
		btn_Item.SetActive (false);

        UIEventListener.Get(btn_Compose).onClick = OnClickCompose;
        UIEventListener.Get(btn_Return).onClick = OnClickReturn;
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    protected override void OnOpen()
    {
        // Each opening starts with an empty breadcrumb stack and an empty material list.
        numList.Clear();
        itemBtns.Clear();
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_COMPOSE;
    }

    protected override void OnClose()
    {
        base.OnClose();
        numList.Clear();
        itemBtns.Clear();
        // Fly-in icons spawned by OnEquipComposed stay under objFlyIcons until the form closes.
        // Destroy is deferred to the end of the frame, so iterating by index over childCount still
        // visits every child.
        for(int i=0;i<objFlyIcons.transform.childCount;i++ )
            Destroy(objFlyIcons.transform.GetChild(i).gameObject);
    }

	public void FormPop()
	{
		// The form is popped only when it is on top, so a call while another form covers it leaves
		// the stack alone.
		if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(GetFormType()))
			MonoSingleton<FormManager>.Instance ().PopForm();
	}

	public void ComposeTween()
	{
		// Slides the form to local x 275 over 0.2 seconds with DOTween, animating localPosition
		// through getter and setter lambdas.
		DG.Tweening.DOTween.To(()=>transform.localPosition, a=> transform.localPosition = a, new Vector3(275, 0, 0), 0.2f);
	}

    public void ShowItemCompose(ItemCell cell)
    {
        // A non-null cell is pushed onto the breadcrumb stack. A null cell means redraw the
        // current top entry, which is what Return and a successful compose do.
        if (cell != null)
            itemBtns.Add(cell);
        else if (itemBtns.Count > 0)
            cell = itemBtns[itemBtns.Count - 1];
        // A null argument with an empty stack leaves nothing to show.
        if (cell == null) return;
        itemID = cell.Index;
        sObjName = string.Empty;

        // Breadcrumb buttons are rebuilt from scratch on every call.
        for (int i = 0; i < btnGrid.transform.childCount; i++)
            Destroy(btnGrid.transform.GetChild(i).gameObject);
        GameObject backBtn = null;
        UIEquipmentSlot item = null;
        uint x = 0;
        // Buttons sit 90 units apart, so the third entry is at x = 180, and each is named by item
        // id so OnClickBtns can parse the id back. Each button gets the right-hand connector;
        // after the loop the last one, the current item, switches to the bottom connector. backBtn
        // is non-null at that point because the stack holds at least cell.
        foreach (ItemCell ic in itemBtns)
        {
            backBtn = Instantiate(btn_Item) as GameObject;
            backBtn.SetActive(true);
            backBtn.transform.parent = btnGrid.transform;
            backBtn.transform.localPosition = new Vector3(x * 90, 0, 0);
            backBtn.transform.localScale = Vector3.one;
            backBtn.name = ic.Index.ToString();
            item = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(backBtn, Vector3.zero, 0.65f);
            item.SetInfo(ic.ItemType, ic.Index, ic.Count);
            (backBtn.transform.FindChild("spr_Right")).gameObject.SetActive(true);
            (backBtn.transform.FindChild("spr_Bottom")).gameObject.SetActive(false);
            UIEventListener.Get(backBtn).onClick = OnClickBtns;
            x++;
        }
        (backBtn.transform.FindChild("spr_Right")).gameObject.SetActive(false);
        (backBtn.transform.FindChild("spr_Bottom")).gameObject.SetActive(true);

	    // Material list for the item's recipe. An empty list means the item cannot be composed,
	    // and the source view is shown instead.
	    List<ItemCell> goods = SingleObj<ItemMgr>.Inst.GetEquipComposeItems(cell.Index);
        if (goods.Count > 0)
        {
            // sObjName is set before the range check. A recipe with more than four materials
            // therefore hides every layout and returns without reaching the final SetActive.
            sObjName = goods.Count.ToString();
            for (int i = 0; i < composeNum.transform.childCount; i++)
                composeNum.transform.GetChild(i).gameObject.SetActive(false);

            if (goods.Count > 4 || goods.Count < 1) return;
            // composeNum holds one prebuilt layout per material count, found by the count's text.
            GameObject goodsBtn = composeNum.transform.FindChild(sObjName).gameObject;
            goodsBtn.SetActive(true);

            int slot = 0;
            int count = 0;
            useItems.Clear();
            foreach (ItemCell btn in goods)
            {
                numList.Add(btn.Count);
                // Materials beyond the layout's child count are still recorded in numList but get
                // no slot.
                if (slot < goodsBtn.transform.childCount)
                {
                    GameObject slotObj = goodsBtn.transform.GetChild(slot).gameObject;
                    // A child named FrameList is not a slot and is stepped over once.
                    if (slotObj.name=="FrameList")
                    {
                        slot++;
                        slotObj = goodsBtn.transform.GetChild(slot).gameObject;
                    }
                    for (int i = 0; i < slotObj.transform.childCount; i++)
                        Destroy(slotObj.transform.GetChild(0).gameObject);
                    // Each slot gets a fresh equipment-slot widget at scale 0.72, showing the
                    // material and its required count.
                    item = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(slotObj, Vector3.zero, 0.72f);
                    item.SetInfo(btn.ItemType, btn.Index, btn.Count);

                    int reservedCount = useItems.ContainsKey(btn.Index) ? useItems[btn.Index] : 0;
                    uint ownedCount = SingleObj<ItemMgr>.Inst.GetItemCount(btn.Index);
                    // Example: 5 owned, and the material listed twice needing 3 each. First slot:
                    // reserved 0, 5 ≥ 3, so it shows 5/3 and reserves 3. Second slot: reserved 3,
                    // 5 < 6, so it shows a red 2/3 and reserves all 5. It then asks ItemCanCompose
                    // whether the shortfall 6 − 5 = 1 can itself be composed given useItems.
                    if (ownedCount >= (btn.Count + reservedCount))
                    {
                        count++;
                        item.SetItemNum(string.Format("{0}/{1}", ownedCount - reservedCount, btn.Count));
                        useItems[btn.Index] = btn.Count + reservedCount;
                    }
                    else
                    {
                        // [FF0000]…[-] is NGUI colour markup, so the short owned count shows in
                        // red.
                        item.SetItemNum(string.Format("[FF0000]{0}[-]/{1}", ownedCount - reservedCount, btn.Count));
                        useItems[btn.Index] = (int)ownedCount;
                        if (SingleObj<ItemMgr>.Inst.ItemCanCompose(btn.Index, useItems, (uint)(btn.Count + reservedCount - ownedCount)))
                            count++;
                    }

                    // The slot is renamed to the material id so OnClickItem can open that
                    // material's recipe.
                    slotObj.name = btn.Index.ToString();
                    UIEventListener.Get(slotObj).onClick = OnClickItem;
                    slot++;
                }
            }
            // bCompose requires every material to count as satisfied; a single short slot blocks
            // the request.
            if (count < goods.Count)
            {
                bCompose = false;
            }
            else
            {
                bCompose = true;
            }

            itemIcon.spriteName = cell.ItemObj.Icon;
            itemNmae.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(cell.ItemObj.Name);

            uint composePrice = cell.ItemObj.ConfigInfo.dwComposePrice;
            // The price label turns red when the price exceeds current money and white otherwise,
            // and bMoneyCompose follows the same test.
            if (composePrice > Singleton<PlayerGameInfo>.Instance().Money.Value)
            {
                bMoneyCompose = false;
                composeCost.text = "[FF0000]" + composePrice + "[-]";
            }
            else
            {
                bMoneyCompose = true;
                composeCost.text = "[FFFFFF]" + composePrice + "[-]";
            }
            // Shows the recipe view and re-enables the compose button in case an earlier request
            // left it disabled.
            objCompose.SetActive(true);
            objFrom.SetActive(false);
            btn_Compose.GetComponent<BoxCollider>().enabled = true;
            btn_Compose.transform.FindChild("spr_Icon").GetComponent<UISprite>().color = Color.white;
        }
        else
        {
            ShowItemFrom(cell);
        }
        // The form is activated on both the recipe and the source path.
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Builds the source view: the item's slot and name, then a vertical list of rows cloned from
    /// the hidden btn template. First comes a forging-furnace row when a forging config exists,
    /// then one row per level whose ItemList contains the item id.
    /// </summary>
    private void ShowItemFrom(ItemCell cell)
    {
        objCompose.SetActive(false);
        objFrom.SetActive(true);
        if (fromItem == null)
            fromItem = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(objFrom, new Vector3(-129f, 0), 0.65f);
        fromItem.SetInfo(cell.ItemType, cell.Index, cell.Count);
        objFrom.transform.FindChild("Name").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(cell.ItemObj.Name);
        var fromBtn = objFrom.transform.FindChild("grid_From");
        // The scroll position, the SpringPanel target and the clip offset are reset together so
        // the list starts at its top. Resetting only one would let the spring pull the list back
        // or leave the clip shifted.
        fromBtn.localPosition = new Vector3(0, -87f, 0);
        var spr = fromBtn.GetComponent<SpringPanel>();
        if (spr == null)
            spr = fromBtn.gameObject.AddComponent<SpringPanel>();
        spr.target = new Vector3(0, -87f, 0);
        fromBtn.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        var btnBase = fromBtn.FindChild("btn").gameObject;

        btnBase.SetActive(false);
        // Every earlier clone is removed, and only the template named btn is kept.
        for (int i = 0; i < fromBtn.childCount; i++)
        {
            if (fromBtn.GetChild(i).name != "btn")
                Destroy(fromBtn.GetChild(i).gameObject);
        }
        int count = 0;
        // When the forging row is present it takes row 0 and pushes the level rows down by one.
        if (RefreshForgingInfo(btnBase, cell.Index))
            count++;

        foreach (var i in ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.Values)
        {
            // The limit is checked once per level, so scanning stops at the first level reached
            // after count exceeds 4.
            if (count > 4)
                break;
            foreach (string str in i.ItemList)
            {
                if (string.IsNullOrEmpty(str))
                    continue;
                // ReSharper disable once PossibleNullReferenceException
                if (str != cell.Index.ToString())
                    continue;
                var btn = Instantiate(btnBase) as GameObject;
                btn.transform.parent = btnBase.transform.parent;
                btn.transform.localRotation = Quaternion.Euler(Vector3.zero);
                btn.transform.localScale = Vector3.one;
                // Rows are 92 units apart going down, so the third row sits at y = -184.
                btn.transform.localPosition = new Vector3(0, -count * 92, 0);
                // The row is named by level id so OnClickLevelFrom can parse it back.
                btn.name = i.wLevel.ToString();
                btn.SetActive(true);
                UIEventListener.Get(btn).onClick = OnClickLevelFrom;
                string chapterText = "[E3C48C]";
                // The difficulty prefix and the chapter text are localisation keys wrapped in NGUI
                // colour tags, with wArea filled into the chapter format.
                if (i.Difficulty == (int)AreaLevelData.DifficultyType.Normal)
                    chapterText = chapterText + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("普通[-]") + " ";
                else if (i.Difficulty == (int)AreaLevelData.DifficultyType.Nightmare)
                    chapterText = chapterText + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("噩梦[-]") + " ";
                chapterText += string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[AAAAAA]第{0}章[-]"), i.wArea);

                btn.transform.FindChild("TypeId").GetComponent<UILabel>().text = chapterText;
                btn.transform.FindChild("Icon").GetComponent<UISprite>().spriteName = i.LevelIcon;
                // ReSharper disable once PossibleNullReferenceException
                btn.transform.FindChild("Name").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(i.DisplayName);

                var labNum = btn.transform.FindChild("Num").GetComponent<UILabel>();

                var fromType = cell.ItemObj.ConfigInfo.dwFromType;
                // ReSharper disable once PossibleNullReferenceException
                if (!ResDataSingleton<LevelDataManager>.Instance().LevelIsLock(i.wLevel))
                {
                    // For an unlocked level whose EnterNum is above 100 the counter is hidden.
                    // Otherwise it shows EnterNum minus the recorded finish count, using 0
                    // finishes when the level has no info entry; for example, EnterNum 3 with 1
                    // finish shows 2.
                    if (i.EnterNum > 100)
                        labNum.gameObject.SetActive(false);
                    else
                    {
                        labNum.gameObject.SetActive(true);
                        COMDT_LEVEL_INFO comdtLevelInfo;
                        ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.TryGetValue(i.wLevel, out comdtLevelInfo);
                        uint finishCnt = 0;
                        if (comdtLevelInfo != null)
                            finishCnt = comdtLevelInfo.dwFinishCnt;
                        labNum.text = (i.EnterNum - finishCnt).ToString();
                    }
                }
                else
                {
                    // A locked level shows the localised locked text in red instead of a count.
                    labNum.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("未解锁");
                    // ReSharper disable once PossibleNullReferenceException
                    labNum.color = Color.red;
                }
               
                count++;
            }
        }
        var scroll = btnBase.transform.parent.GetComponent<UIScrollView>();
        // Scrolling is enabled only when the list has more than three rows.
        scroll.enabled = count > 3;
    }

    /// <summary>
    /// Adds the forging-furnace row when a forging config exists for itemId and returns whether it
    /// did, which lets the caller count it as a row. The row shows the config level as "Lv n" and
    /// is marked locked in red when the furnace building level is 0 or lower.
    /// </summary>
    private bool RefreshForgingInfo(GameObject template, int itemId)
    {
        var cfg = SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>().GetForgingCfgByItemID(itemId);
        if (cfg == null)
            return false;
        var btn = Instantiate(template) as GameObject;
        btn.transform.parent = template.transform.parent;
        btn.transform.localRotation = Quaternion.Euler(Vector3.zero);
        btn.transform.localScale = Vector3.one;
        btn.transform.localPosition = new Vector3(0, 0, 0);
        // Named by item id so OnClickForgingFrom can recover which item to forge.
        btn.name = itemId.ToString();
        btn.SetActive(true);
        UIEventListener.Get(btn).onClick = OnClickForgingFrom;
        btn.transform.FindChild("TypeId").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("锻造熔炉");
        var icon = btn.transform.FindChild("Icon").GetComponent<UISprite>();
        icon.spriteName = "interface_423";// icon_ForgingFurnace;
        // The furnace icon uses a fixed sprite and size instead of the level icon used by the
        // other rows.
        icon.width = 88;
        icon.height = 81;
        // ReSharper disable once PossibleNullReferenceException
        btn.transform.FindChild("Name").GetComponent<UILabel>().text = "Lv " + cfg.iLevel;

        var labNum = btn.transform.FindChild("Num").GetComponent<UILabel>();
        labNum.text = "";
        var buildLv = SingleObj<CityMgr>.Inst.GetBuildingLevel(BUILDING_TYPE_DEF.BUILDING_TYPE_FURNACE);
        if (buildLv <=0)
        {
            labNum.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("未解锁");
            // ReSharper disable once PossibleNullReferenceException
            labNum.color = Color.red;
        }
        return true;
    }

    void OnClickForgingFrom(GameObject button)
    {
        // The id comes back from the row's name. A name that fails to parse leaves 0, and the
        // click is ignored.
        int id = 0;
        try
        {
            id = Convert.ToUInt16(button.name);
        }
        catch { }
        if (id < 1) return;

        var buiding = SingleObj<CityMgr>.Inst.GetBuildInfo(BUILDING_TYPE_DEF.BUILDING_TYPE_FURNACE);
        if (buiding != null && buiding.Level > 0)//检查锻造铺是否建造
        {

            // A furnace that is being upgraded refuses with a fail sound and a tip, and the
            // forging form is not opened.
            if (buiding.State == BUILDING_STATE_DEF.BUILDING_STATE_LVUP)
            {
                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("锻造熔炉正在升级，不能锻造装备！"));
            }
            else
            {
                // A finished forging job is collected before the forging form opens.
                if (SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>().CheckIsCompleteState())
                {
                    SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>().CheckAndSendGetItem();
                }
                // The forging form is pushed before UIForgingForm.Instance is used to preselect
                // the item.
                MonoSingleton<FormManager>.Instance().PushForm("UIForgingForm", true);
                UIForgingForm.Instance.GuideToSelectItem(id);
            }
        }
        else
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("请先建造锻造熔炉!"));
        }
    }

    /// <summary>
    /// Last level chosen from the source list, kept in a field so EnterMapCallBack can move the
    /// level map to it.
    /// </summary>
    private ushort mLevelId = 0;
    void OnClickLevelFrom(GameObject button)
    {
        mLevelId = 0;
        try
        {
            mLevelId = Convert.ToUInt16(button.name);
        }
        catch { }
        if (mLevelId < 1) return;

        // An unlocked level opens the level-preparation form for it; a locked one only plays the
        // fail sound and shows a tip.
        if (!ResDataSingleton<LevelDataManager>.Instance().LevelIsLock(mLevelId))
        {
            MonoSingleton<FormManager>.Instance().PushForm("LevelPrepare", true);
            LevelPrepareForm.Instance.ShowLevelForm(mLevelId);
        }
        else
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("未解锁!"));
        }
    }

    /// <summary>
    /// Moves the level map to mLevelId when bEnter is true and a LevelMap instance exists.
    /// </summary>
    private void EnterMapCallBack(bool bEnter)
    {
        if (bEnter)
        {
            if (LevelMap.Instance != null)
                LevelMap.Instance.MoveToLevel(mLevelId);
        }
    }

    /// <summary>
    /// Handles a material slot click: parses the id from the slot name and pushes a new cell for it
    /// with count 1 and type ITEM_TYPE_NONE, drilling one level deeper.
    /// </summary>
    void OnClickItem(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        ushort itemId = 0;
        try
        {
            itemId = Convert.ToUInt16(button.name);
        }
        catch { }
        var cell = new ItemCell(itemId, 1, 0, 0, ITEM_TYPE.ITEM_TYPE_NONE);
        ShowItemCompose(cell);
    }

    /// <summary>
    /// Handles a breadcrumb click: parses the id from the button name and jumps back to that entry.
    /// </summary>
    void OnClickBtns(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        uint itemId = 0;
        try
        {
            itemId = Convert.ToUInt32(button.name);
        }
        catch { }
        UpdateItemBtns(itemId);
    }

    /// <summary>
    /// Keeps only the entries before the first match, then ShowItemCompose pushes a fresh cell for
    /// the clicked id. For example, [A, B, C] with B clicked becomes [A], then [A, B]. An id that
    /// is not found keeps all entries and appends it.
    /// </summary>
    void UpdateItemBtns(uint index)
    {
        bool fond = false;
        List<ItemCell> buttonlist = new List<ItemCell>();
        foreach (ItemCell cell in itemBtns)
        {
            if (cell.Index == index)
                fond = true;
            if (!fond) buttonlist.Add(cell);
        }
        itemBtns = buttonlist;
        ItemCell ic = new ItemCell((ushort)index, 1, 0, 0, ITEM_TYPE.ITEM_TYPE_NONE);
        ShowItemCompose(ic);
    }

    void OnClickCompose(GameObject button)
    {
        // Materials are checked before money, so when both are short only the materials message
        // appears.
        if (!bCompose)
        {
            FloatingTipManager.Instance.PopMsgBox("没有足够的材料，无法合成！");
        }
        else
        {
            if (!bMoneyCompose)
            {
                FloatingTipManager.Instance.PopMsgBox("没有足够的金币，无法合成！");
            }
            else if (itemID > 0 && bCompose && bMoneyCompose)
            {
                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
                
                // Requests one unit of itemID; the item type comes from its config and falls back
                // to 0 when no config exists.
                CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BAGITEM_COMPOSE_REQ);
                CSBagItemComposeReq req = msg.stBody.stCSBagItemComposeReq;
                req.stItem.wResID = itemID;
                RESINFO.ResItemConfig info = SingleObj<ItemMgr>.Inst.GetItemConfig(itemID);
                req.stItem.bType = (byte)(info == null?0:info.dwItemtpye);
                req.stItem.nCount = 1;

                // The compose button is disabled and darkened until OnEquipComposed re-enables it,
                // so no second request goes out while one is pending.
                MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnEquipComposed);
                btn_Compose.GetComponent<BoxCollider>().enabled = false;
                btn_Compose.transform.FindChild("spr_Icon").GetComponent<UISprite>().color = Color.black;
            }
        }
    }

    void OnEquipComposed(CSMsgResult result, CSPKG msg)
    {
        // The button is re-enabled before any other check, so it is usable again even when msg is
        // null or the server rejects the request.
        btn_Compose.GetComponent<BoxCollider>().enabled = true;
        btn_Compose.transform.FindChild("spr_Icon").GetComponent<UISprite>().color = Color.white;
        if (msg == null) return;
        CSBagItemComposeRes res = msg.stBody.stCSBagItemComposeRes;
        // On success, ShowItemCompose(null) redraws the top item so the counts and bCompose
        // reflect the consumed materials before the animation reads sObjName and numList. Any
        // non-zero iRet only shows the not-enough-materials tip.
        if (res.iRet == 0)
        {
            ShowItemCompose(null);
            if(ItemInfoForm.Instance != null)
                ItemInfoForm.Instance.OnComposed();

            composeEffect.GetComponent<ParticleSystem>().Stop();
            composeEffect.GetComponent<ParticleSystem>().Play();
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_get");
            
            if (!string.IsNullOrEmpty(sObjName))
            {
                Transform goodsBtn = composeNum.transform.FindChild(sObjName);
                // Walks the layout's children except the last one, taking each slot's current icon
                // sprite.
                for (int j = 0; j < goodsBtn.childCount - 1; j++)
                {
                    if (j > numList.Count)
                    {
                        break;
                    }
                    GameObject slotObj = goodsBtn.GetChild(j).gameObject;
                    var sp = slotObj.transform.FindChild("UIEquipmentSlot(Clone)/out_sprIcon").GetComponent<UISprite>();
                    // At most 5 icons fly per material. For example, a material needing 3 spawns 3
                    // icons with delays of 0, 0.07 and 0.14 seconds.
                    if (numList[j] > 5)
                        numList[j] = 5;
                    for (uint i = 0; i < numList[j]; i++)
                    {
                        GameObject goodsIcon = Instantiate(flyIcon) as GameObject;
                        goodsIcon.transform.parent = objFlyIcons.transform;
                        Vector3 sposition = slotObj.transform.localPosition;
                        // A slot whose rotation has a non-zero z component uses its y position as
                        // the start x.
                        if (slotObj.transform.localRotation.z != 0)
                            sposition.x = sposition.y;
                        // Each icon starts at the slot's x at y = -125 and tweens to the centre of
                        // objFlyIcons in 0.35 seconds.
                        goodsIcon.transform.localPosition = new Vector3(sposition.x, -125, 0);
                        goodsIcon.transform.localRotation = Quaternion.Euler(Vector3.zero);
                        goodsIcon.transform.localScale = Vector3.one;
                        goodsIcon.GetComponent<UISprite>().spriteName = sp.spriteName;
                        goodsIcon.SetActive(true);
                        TweenPosition position = goodsIcon.AddComponent<TweenPosition>();
                        position.from = goodsIcon.transform.localPosition;
                        position.to = Vector3.zero;
                        position.duration = 0.35f;
                        position.delay = 0.07f * i;
                        position.PlayForward();
                    }
                }
            }
        }
        else
            FloatingTipManager.Instance.PopMsgBox("没有足够的材料，无法合成！");
	}

    /// <summary>
    /// Pops one breadcrumb and redraws the previous item. With only one entry left it closes the
    /// form and notifies ItemInfoForm instead. The button sound plays in both cases.
    /// </summary>
    void OnClickReturn(GameObject button)
    {
        if (itemBtns.Count > 1)
        {
            itemBtns.Remove(itemBtns[itemBtns.Count - 1]);
            ShowItemCompose(null);
        }
        else
        {
            MonoSingleton<FormManager>.Instance().PopForm();
            if (ItemInfoForm.Instance != null)
                ItemInfoForm.Instance.OnComposeReturn();
        }
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
    }
}
