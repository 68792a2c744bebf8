/*
 * Enchanting screen for one equipped item. The player picks bag items that give experience from a
 * grid, and the form previews the resulting level, experience bar and gold cost before sending an
 * enchant request through SSNetwork. ShowEnchant is the hub: called with a cell it resets the form
 * for that item and rebuilds the material grid, and called with nulls it recomputes the preview
 * from the picks in mCostList. Clicks, deletes and press-and-hold repeats (driven by FixedUpdate
 * and Pressing) change mCostList and then call ShowEnchant(null, null). The gold path sends the
 * picked materials, while the one-click path sends none, is priced in diamonds and needs a
 * confirmation box; a successful reply makes UpdateEnchat reload the item and reset the form.
 * ShowEnchant with a cell has to run first, because the request and preview paths read the
 * mEquipData, mItemCell and eInfo it stores.
 */
using Assets.Scripts.Common;
using System;
using System.Collections.Generic;
using PkgCS;
using UnityEngine;

public class ItemEctForm : Form
{
    /// <summary>
    /// Fields from gridItem through numMoney are bound in Awake to children of the Center node;
    /// btnItem, flyIcon and flyExp are templates that get cloned, which is why the two fly
    /// templates are hidden at start.
    /// </summary>
    GameObject gridItem = null;
    UISlider ectExp = null;
    GameObject btnEctGold = null;
    GameObject btnEctMoney = null;
    GameObject btnItem = null;
    GameObject flyIcon = null;
    GameObject flyExp = null;
    UILabel numGold = null;
    UILabel numMoney = null;

    ItemCell mItemCell = null;

    /// <summary>
    /// Picked materials: bag item id to the count chosen for the next gold enchant. OnClickDelete
    /// can drop a count to zero without removing the entry, so readers skip counts of zero.
    /// </summary>
    Dictionary<ushort, Int16> mCostList = new Dictionary<ushort, Int16>();

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null while no form is alive.
    /// </summary>
    static ItemEctForm mInstance;

    public static ItemEctForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    /// <summary>
    /// expAll is the item's experience plus the picked materials; expCur is what remains of it
    /// inside the previewed level after ShowEnchant subtracts each threshold crossed.
    /// </summary>
    uint expCur = 0;
    uint expAll = 0;
    /// <summary>
    /// Previewed level after the simulated level-ups; oldLevel keeps the item's real level from the
    /// last full reset.
    /// </summary>
    uint level = 0;

    EquipData mEquipData = null;

    /// <summary>
    /// Turns false once the preview reaches the cap, which makes OnClickItem ignore further picks;
    /// OnClickDelete turns it back on.
    /// </summary>
    bool canUse = true;
    /// <summary>
    /// Per-FixedUpdate step of the bar animation, one tenth of the gap measured by ShowEnchant.
    /// </summary>
    float deltaExp = 0;

    /// <summary>
    /// Level table chosen by the item's color; null until the first full ShowEnchant, which
    /// IsRechMaxLevel treats as blocking.
    /// </summary>
    RESINFO.EhtUpgradeConfig eInfo = null;

    /// <summary>
    /// Experience needed to complete the previewed level, and the divisor of the bar value.
    /// </summary>
    uint maxExp = 0;

    uint costGold = 0;

    /// <summary>
    /// Level thresholds already crossed in the preview, kept so the bar restarts from zero only the
    /// first time a threshold is passed.
    /// </summary>
    List<uint> maxExpLsit= new List<uint>();

    /// <summary>
    /// Press-and-hold state: once held longer than intervalTime seconds, Pressing repeats the click
    /// every growSpeed seconds.
    /// </summary>
    bool isPressing = false;
    float growSpeed = 0.1f;
    float startPressTime = 0f;
    float intervalTime = 0.5f;
    float growIntervalTime = 0f;

    /// <summary>
    /// maxCost is the gold for all experience still missing up to the top level, set by CalMaxCost;
    /// costMoney is the diamond price of the one-click path.
    /// </summary>
    uint maxCost = 0;
    uint oldLevel = 0;
    int costMoney = 0;

    void Awake()
    {
        mInstance = this;

        Transform UIGo = this.gameObject.transform.FindChild("Center");

        gridItem = UIGo.FindChild("grid_item").gameObject;
        btnEctGold = UIGo.FindChild("spr_EctGold/btn_Enchant").gameObject;
        btnEctMoney = UIGo.FindChild("spr_EctMoney/btn_Enchant").gameObject;
        ectExp = UIGo.FindChild("spr_Exp").GetComponent<UISlider>();
        numGold = UIGo.FindChild("spr_EctGold/lbl_Num").GetComponent<UILabel>();
        numMoney = UIGo.FindChild("spr_EctMoney/lbl_Num").GetComponent<UILabel>();
        btnItem = UIGo.FindChild("btn_item").gameObject;
        flyIcon = UIGo.FindChild("flyIcon/flyIcon").gameObject;
        flyIcon.SetActive(false);
        flyExp = UIGo.FindChild("flyExp/flyExp").gameObject;
        flyExp.SetActive(false);
        // The gold button sends the picked materials; the diamond button first asks for
        // confirmation.
        UIEventListener.Get(btnEctGold).onClick = OnClickEnchant;

        UIEventListener.Get(btnEctMoney).onClick = OnOneClickEnchant;
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    void FixedUpdate()
    {
        // While a press has lasted longer than intervalTime (0.5 s), repeats fire and the bar
        // snaps to its target instead of animating.
        if (isPressing)
        {
            if (Time.time - startPressTime > intervalTime)
            {
               Pressing();
               ectExp.value = (float)expCur / maxExp;
            }
        }
        else
        {
            // Otherwise the bar moves by deltaExp each step until it is within one step of expCur
            // / maxExp, then snaps there.
            if (System.Math.Abs(ectExp.value - (float)expCur / maxExp) > System.Math.Abs(deltaExp))
                ectExp.value += deltaExp;
            else
                ectExp.value = (float)expCur / maxExp;
        }
    }
    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_ENCHANT;
    }

    /// <summary>
    /// Closes the form only when it is the topmost one, so a form opened above it is left alone.
    /// </summary>
    public void FormPop()
    {
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(GetFormType()))
        {
            MonoSingleton<FormManager>.Instance().PopForm();
        }
    }
 
    public void OnClickEnchant(GameObject button)
    {
        if (IsRechMaxLevel())
            return;

        // costGold is the capped gold price from the last ShowEnchant.
        if (costGold > Singleton<PlayerGameInfo>.Instance().Money.Value)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("金币不足!"), null);
        }
        else
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_ENCHANT_REQ);
            CSEnchantReq Req = msg.stBody.stCSEnchantReq;

            CSDT_EQUIP_SLOT_INFO slotInfo = new CSDT_EQUIP_SLOT_INFO();
            slotInfo.bSlot = (byte)mEquipData.ePos;
            slotInfo.dwEquipID = mEquipData.eEquipId;
            // 0 marks a material-based enchant; OneClickEnchant sends 1 and no materials.
            Req.bAutoEht = 0;
            Req.stSlotInfo = slotInfo;
            Req.ullCardUniqueID = mEquipData.eTowerId;

            List<BagItem> materials = new List<BagItem>();

            // Only counts above zero are sent. A material without item config ends the method
            // before anything is sent.
            foreach (KeyValuePair<ushort, Int16> item in mCostList)
            {
                if (item.Value > 0)
                {
                    BagItem bagItem = new BagItem();
                    RESINFO.ResItemConfig itemCFG = SingleObj<ItemMgr>.Inst.GetItemConfig(item.Key, true);
                    if (itemCFG == null)
                        return;

                    bagItem.bType = (byte)itemCFG.dwItemtpye;
                    bagItem.wResID = item.Key;
                    bagItem.nCount = item.Value;
                    materials.Add(bagItem);
                }
            }
            // With nothing picked, a tip is shown instead of sending an empty request.
            if (materials.Count < 1)
            {
                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("请选择右边列表中的附魔材料。"), null);
                return;
            }

            Req.astMaterial = materials.ToArray();
            Req.bCnt = (byte)materials.Count;

            // Both buttons stay disabled until OnEnchantRes runs, so no second request can be sent
            // while one is pending.
            Util.SetButtonEnable(btnEctGold, false);
            Util.SetButtonEnable(btnEctMoney, false);

            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnEnchantRes);
        }
    }
    /// <summary>
    /// Moves the form back to the origin and slides it 291 units right over 0.2 s, destroying any
    /// earlier TweenPosition first so tweens do not stack.
    /// </summary>
    public void EnchantTween()
    {
        transform.localPosition = Vector3.zero;
        TweenPosition tween = base.gameObject.GetComponent<TweenPosition>();
        if (tween != null)
            UnityEngine.Object.Destroy(tween);
        tween = base.transform.gameObject.AddComponent<TweenPosition>();

        if (tween != null)
        {
            tween.from = Vector3.zero;
            tween.duration = 0.2f;
            tween.to = new Vector3(291, 0, 0);
            tween.PlayForward();
        }
    }
    void OnEnchantRes(CSMsgResult result, CSPKG msg)
    {
        // Buttons are re-enabled before any check, so an empty or failed reply does not leave them
        // locked.
        Util.SetButtonEnable(btnEctGold, true);
        Util.SetButtonEnable(btnEctMoney, true);
        if (msg == null)
            return;

        CSEnchantRes Res = msg.stBody.stCSEnchantRes;

        // iRet 0 means success: refresh the open tower and item forms, then reload this item's new
        // level and experience.
        if (Res.iRet == 0)
        {
            if (TowerDetailForm.Instance != null)
            {
                TowerDetailForm.Instance.UpdateTowerEquip(true);
                TowerDetailForm.Instance.RefreshTowerInfo();
            }

            if(ItemInfoForm.Instance != null)
                ItemInfoForm.Instance.OnEnchanted();
            UpdateEnchat();
        }
    }
    /// <summary>
    /// Auto-enchant paid in diamonds: the server gets bAutoEht 1 and no material list, and
    /// costMoney comes from the last full ShowEnchant. The optional parameter lets it serve as the
    /// confirm callback of the message box.
    /// </summary>
    public void OneClickEnchant(MessageBox messgaeBox = null)
    {
        if (costMoney > Singleton<PlayerGameInfo>.Instance().Diamond.Value)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("砖石不足！"), null);
            return;
        }
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_ENCHANT_REQ);
        CSEnchantReq Req = msg.stBody.stCSEnchantReq;

        CSDT_EQUIP_SLOT_INFO slotInfo = new CSDT_EQUIP_SLOT_INFO();
        Req.bAutoEht = 1;
        slotInfo.bSlot = (byte)mEquipData.ePos;
        slotInfo.dwEquipID = mEquipData.eEquipId;
        Req.stSlotInfo = slotInfo;
        Req.ullCardUniqueID = mEquipData.eTowerId;

        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnEnchantRes);
        Util.SetButtonEnable(btnEctGold, false);
        Util.SetButtonEnable(btnEctMoney, false);
    }
    /// <summary>
    /// Copies level and experience of the matching slot from the tower's equipped info into
    /// mItemCell, then does a full reset so the grid, costs and bar show the new state.
    /// </summary>
    public void UpdateEnchat()
    {
        foreach (KeyValuePair<ushort, EQUIP_ENCHANT_ATTR> item in SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(mEquipData.eTowerId))
        {
            if (item.Key == mEquipData.ePos)
            {
                mItemCell.Exp = (uint)item.Value.iExp;
                mItemCell.Level = item.Value.bLevel;
            }
        }
        ShowEnchant(mItemCell, mEquipData);
    }
    /// <summary>
    /// Recomputes the preview. With a cell it resets everything for that item; with a null cell it
    /// rebuilds expAll from mCostList and reuses mItemCell, mEquipData and eInfo from the last
    /// reset. Both paths then simulate level-ups and set the bar target, label and gold cost.
    /// </summary>
    public void ShowEnchant(ItemCell cell, EquipData eData)
    {
        if (cell != null)
        {
            mEquipData = eData;
            mItemCell = cell;
            expCur = mItemCell.Exp;
            expAll = mItemCell.Exp;
            level = mItemCell.Level;
            oldLevel = mItemCell.Level;

            // Picks are dropped on every reset, so a new preview starts from the item's own
            // experience.
            mCostList.Clear();
            UpdateItems();

            canUse = true;

            eInfo = SingleObj<ItemMgr>.Inst.GetEquipEnchantInfo(mItemCell.ItemObj.ConfigInfo.dwColor);
            // A zero iExp in the table marks the level cap: the bar is shown full and picking is
            // blocked. The early return skips the cost update, so the price labels keep their
            // previous text.
            if (level < eInfo.astDetail.Length)
            {
                maxExp = (uint)eInfo.astDetail[level].iExp;
                if (maxExp < 1)
                {
                    maxExp = (uint)eInfo.astDetail[level - 1].iExp;
                    ectExp.transform.FindChild("lbl_Exp").GetComponent<UILabel>().text = maxExp + "/" + maxExp;
                    ectExp.value = 1;
                    canUse = false;
                    return;
                }
            }
            else
                maxExp = (uint)eInfo.astDetail[level - 1].iExp;

            ectExp.value = (float)expCur / maxExp;
        }
        else
        {
            // Preview path: for example item experience 40 plus two picks of a material worth 30
            // gives expAll = 100.
            expAll = mItemCell.Exp;
            foreach (KeyValuePair<ushort, Int16> item in mCostList)
            {
                if (item.Value > 0 && SingleObj<ItemMgr>.Inst.GetItemFromBag(item.Key) != null)
                    expAll += (uint)(SingleObj<ItemMgr>.Inst.GetItemFromBag(item.Key).ItemObj.ConfigInfo.dwExp * item.Value);
            }
            expCur = expAll;
            level = mItemCell.Level;
            if (level < eInfo.astDetail.Length)
            {
                maxExp = (uint)eInfo.astDetail[level].iExp;
                // Landing exactly on the threshold counts as full when the next level is the last
                // in the table or has zero iExp, since the loop below only levels up on strictly
                // greater experience.
                if (expCur == maxExp)
                {
                    if ((level + 1) < eInfo.astDetail.Length)
                    {
                        if (eInfo.astDetail[level + 1].iExp < 1)
                        {
                            ectExp.transform.FindChild("lbl_Exp").GetComponent<UILabel>().text = maxExp + "/" + maxExp;
                            ectExp.value = 1;
                            canUse = false;
                        }
                    }
                    else
                    {
                        ectExp.transform.FindChild("lbl_Exp").GetComponent<UILabel>().text = maxExp + "/" + maxExp;
                        ectExp.value = 1;
                        canUse = false;
                    }
                }
            }
            else
            {
                // Level past the end of the table: the last threshold is shown as a full bar.
                maxExp = (uint)eInfo.astDetail[level - 1].iExp;
                ectExp.transform.FindChild("lbl_Exp").GetComponent<UILabel>().text = maxExp + "/" + maxExp;
                ectExp.value = 1;
                canUse = false;
            }
        }

        CalMaxCost(eInfo, mItemCell);

        // Simulates level-ups, e.g. expCur 250 with thresholds 100 then 200 ends one level higher
        // with expCur 150. A zero next threshold or the end of the table clamps expCur to a full
        // bar and stops picking.
        while (expCur > maxExp)
        {
            level++;
            expCur -= maxExp;
            if (level < eInfo.astDetail.Length)
            {
                // The bar restarts at zero only the first time a threshold is crossed, so repeated
                // previews at the same level do not restart the animation.
                if (!maxExpLsit.Contains(maxExp))
                {
                    maxExpLsit.Add(maxExp);
                    if (eInfo.astDetail[level].iExp > 0)
                        ectExp.value = 0;
                }
                maxExp = (uint)eInfo.astDetail[level].iExp;
                if (maxExp < 1)
                {
                    maxExp = (uint)eInfo.astDetail[level - 1].iExp;
                    expCur = maxExp;
                    canUse = false;
                    break;
                }
            }
            else
            {
                expCur = maxExp;
                canUse = false;
            }
        }
        
        // Finds the position of the current threshold in maxExpLsit, or Count when it is absent,
        // which leaves the list unchanged.
        int maxExpCount = 0;
        foreach(uint eachExp in maxExpLsit)
        {
            if(eachExp == maxExp)
            {   
                break;
            }
            maxExpCount ++;
        }
        // Removes the entry at that position on each pass while the counter stays below the list's
        // current Count.
        for(int maxsExpRe = maxExpCount;maxsExpRe<maxExpLsit.Count;maxsExpRe++)
        {
            maxExpLsit.Remove(maxExpLsit[maxExpCount]);
        }

        // Animation easing between levels.
        deltaExp = ((float)expCur / maxExp - ectExp.value) / 10;

        ectExp.transform.FindChild("lbl_Exp").GetComponent<UILabel>().text = expCur + "/" + maxExp;

        // Gold is dwUpGold per point of picked experience, capped at maxCost: dwUpGold 5 and 40
        // picked points give 200, or 150 if maxCost is 150.
        costGold = mItemCell.ItemObj.ConfigInfo.dwUpGold * (expAll - mItemCell.Exp);

        costGold = costGold > maxCost ? maxCost : costGold;
       
        // NGUI color tags show the price in red when the player cannot afford it.
        if (costGold > Singleton<PlayerGameInfo>.Instance().Money.Value)
            numGold.text = "[FF0000]" + costGold + "[-]";
        else
            numGold.text = "[FFFFFF]" +costGold + "[-]";
        // The diamond price only refreshes on a full reset: experience still needed from the
        // current level to iMaxLvl, times dwUpDiamonds. E.g. level 2, iMaxLvl 4, thresholds 100
        // and 200, expCur 30 gives 270, and at dwUpDiamonds 2 the price is 540.
        if(cell != null)
        {
            int allExp = 0;
            for(uint Level = level;Level<eInfo.iMaxLvl;Level++)
            {
                allExp += eInfo.astDetail[Level].iExp; 
            }
            allExp -= (int)expCur;
            costMoney = (int)mItemCell.ItemObj.ConfigInfo.dwUpDiamonds * allExp;
            numMoney.text = costMoney.ToString();
        }
    }

    /// <summary>
    /// Syncs the material grid with the bag: removes cells whose id is no longer listed, then
    /// creates or reuses one cell per item that gives experience, in ChangeItemListQueue order.
    /// Grid children are named by item id, which int.Parse on each name relies on.
    /// </summary>
    public void UpdateItems()
    {
        if (gridItem == null)
            return;
        // Picks are cleared because every cell below is redrawn with its delete button hidden.
        mCostList.Clear();

        int itemCount = 0;
        float elementIndex = 0;
        // Layout runs in rows of five, 88 units apart; the first row lands at y = 2 because
        // itemPlacePos drops by 88 before it is used.
        float itemPlacePos = 90;
        List<uint> itemList = ChangeItemListQueue(SingleObj<ItemMgr>.Inst.ItemList);
        for (int childIndex = gridItem.transform.childCount; childIndex > 0; childIndex--)
        {
            Transform itemGO = gridItem.transform.GetChild(childIndex - 1);
            bool isAdd = false;
            int slotItemId = int.Parse(itemGO.name);
            foreach (uint newitem in itemList)
            {
                if (slotItemId == newitem)
                {
                    isAdd = true;
                    break;
                }
            }
            if (isAdd == false)
            {
                UnityEngine.Object.Destroy(itemGO.gameObject);
            }
        }

        foreach (uint item in itemList)
        {

            ItemCell cell = null;
            SingleObj<ItemMgr>.Inst.ItemList.TryGetValue(item, out cell);
            // A listed id missing from ItemList stops the layout at that point.
            if (cell == null)
                return;

            if(cell.ItemObj.ConfigInfo.dwExp != 0)
            {
                if (elementIndex%5 ==0)  
                {
                    itemPlacePos -= 88;
                    elementIndex =0;
                }
                GameObject goConent = null;
                UIEquipmentSlot item_slot = null;

                // Create items that have not been added to the grid yet.
                if (!gridItem.transform.FindChild(item.ToString()))
                {
                    goConent = UnityEngine.Object.Instantiate(btnItem) as GameObject;
                    goConent.name = item.ToString();
                    goConent.SetActive(true);
                    goConent.transform.parent = gridItem.transform;
                    goConent.transform.localScale = Vector3.one;

                    // The slot is named item_<id> and its delete button is renamed to the bare id;
                    // OnClickItem, OnClickDelete and the lookups below find them by these names.
                    item_slot = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(goConent, Vector3.zero, 0.8f, true, true, false);
                    item_slot.name = "item_" + item;
                    item_slot.ClickEnable = false;

                    item_slot.gameObject.AddComponent<UIDragScrollView>();
                    UIEventListener.Get(item_slot.gameObject).onClick = OnClickItem;
                    GameObject delBtn = goConent.transform.FindChild("btn_Delete").gameObject;
                    // Both the slot and its delete button report presses to OnPressItem for
                    // hold-to-repeat.
                    UIEventListener.Get(item_slot.gameObject).onPress = OnPressItem;  
                    delBtn.name = item.ToString();
                    UIEventListener.Get(delBtn).onClick = OnClickDelete;
                    UIEventListener.Get(delBtn).onPress = OnPressItem;  
                }
                else
                {
                    goConent = gridItem.transform.FindChild(item.ToString()).gameObject;
                    item_slot = goConent.transform.FindChild("item_" + item).gameObject.GetComponent<UIEquipmentSlot>();
                }
                // For example the sixth item starts the second row at x = -18, y = -86.
                goConent.transform.localPosition = new Vector3(-18f + elementIndex * 88f, itemPlacePos, 0f);
                // Hides the delete button, which is the child named by the id.
                goConent.transform.FindChild(item.ToString()).gameObject.SetActive(false);
                item_slot.SetInfo(cell.ItemType, cell.Index, cell.Count);

                elementIndex++;
                itemCount++;
            }
            // Stops once more than 200 cells have been placed.
            if (itemCount > 200)
                return;
        }
    }
    /// <summary>
    /// Tween finish callback; UITweener.current is the tween that just ended, so its cloned object
    /// is destroyed.
    /// </summary>
    void OnFlyFinished()
    {
        if (UITweener.current != null)
            UnityEngine.Object.Destroy(UITweener.current.gameObject);
    }
    /// <summary>
    /// Adds one unit of the clicked material to the picks, up to the bag count, plays the fly-in
    /// effects and refreshes the preview.
    /// </summary>
    public void OnClickItem(GameObject botton)
    {
        uint expItems = 0;
        if (IsRechMaxLevel())
            return;

        foreach (KeyValuePair<ushort, Int16> costItem in mCostList)
        {
            if (costItem.Value > 0 && SingleObj<ItemMgr>.Inst.GetItemFromBag(costItem.Key) != null)
                expItems += (uint)(SingleObj<ItemMgr>.Inst.GetItemFromBag(costItem.Key).ItemObj.ConfigInfo.dwExp * costItem.Value);
        }

        // Gold value of what is already picked; once it reaches maxCost no experience is left to
        // buy, so the pick is refused. E.g. 92 points at dwUpGold 5 is 460, equal to a maxCost of
        // 460.
        expItems *= mItemCell.ItemObj.ConfigInfo.dwUpGold;

        if (expItems >= maxCost)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("材料已经足够了哟！"), null);
            return;
        }

        // canUse false means the preview already reached the cap.
        if (!canUse) return;

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        UIEquipmentSlot slot = botton.GetComponent<UIEquipmentSlot>();
        if (slot == null)
            return;

        BaseItemData data = slot.GetItemData<BaseItemData>();
        if (data == null)
            return;

        ItemCell item = SingleObj<ItemMgr>.Inst.GetItemFromBag(data.Id);

        Int16 count = 0;
        // The count grows by one per click until it equals the bag count.
        if (mCostList.ContainsKey(data.Id))
        {
            mCostList.TryGetValue(data.Id, out count);
            if (count < item.Count)
            {
                ++count;
                mCostList[data.Id] = count;
            }
            else
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("此材料已经用完了！"), null);
                return;
            }
        }
        else
        {
            ++count;
            mCostList.Add(data.Id, count);
        }

        // Shows picked/owned and reveals the delete button named by the id.
        slot.SetItemNum(count + "/" + item.Count);
        slot.transform.parent.FindChild(data.Id.ToString()).gameObject.SetActive(true);

        // Clones the icon template to fly from the clicked cell to (0, 180) and a "+exp" label to
        // rise to (0, 35); OnFlyFinished destroys each clone.
        GameObject icon = UnityEngine.Object.Instantiate(flyIcon) as GameObject;
        icon.transform.parent = flyIcon.transform.parent;
        icon.transform.position = botton.transform.position;
        icon.transform.localRotation = Quaternion.Euler(Vector3.zero);
        icon.transform.localScale = Vector3.one;
        icon.SetActive(true);
        UISprite spr = icon.GetComponent<UISprite>();
        spr.width = spr.height = 35;
        spr.spriteName = slot.sprIcon.spriteName;
        TweenPosition tp = icon.GetComponent<TweenPosition>();
        tp.from = icon.transform.localPosition;
        tp.to = new Vector3(0, 180, 0);
        tp.PlayForward();
        EventDelegate.Add(tp.onFinished, OnFlyFinished);

        RESINFO.ResItemConfig itemConfig = SingleObj<ItemMgr>.Inst.GetItemConfig(data.Id, true);
        if (itemConfig != null)
        {
            icon = UnityEngine.Object.Instantiate(flyExp) as GameObject;
            icon.transform.parent = flyExp.transform.parent;
            icon.transform.localPosition = Vector3.zero;
            icon.transform.localRotation = Quaternion.Euler(Vector3.zero);
            icon.transform.localScale = Vector3.one;
            icon.SetActive(true);
            icon.GetComponent<UILabel>().text = "+" + itemConfig.dwExp;
            tp = icon.GetComponent<TweenPosition>();
            tp.from = icon.transform.localPosition;
            tp.enabled = true;
            tp.to = new Vector3(0, 35, 0);
            tp.PlayForward();
            EventDelegate.Add(tp.onFinished, OnFlyFinished);
        }
        // Null arguments select the preview path of ShowEnchant.
        ShowEnchant(null, null);
    }

    /// <summary>
    /// Removes one picked unit of the material named by the button. The id comes from the button
    /// name set in UpdateItems; a name that does not parse leaves it 0.
    /// </summary>
    public void OnClickDelete(GameObject botton)
    {
        UInt16 itemId = 0;
        try
        {
            itemId = Convert.ToUInt16(botton.name);
        }
        catch
        {
        }
        ItemCell item = SingleObj<ItemMgr>.Inst.GetItemFromBag(itemId);

        Int16 count = 0;
        if (mCostList.ContainsKey(item.Index))
        {
            // Picking is re-opened whenever the item has an entry.
            canUse = true;
            mCostList.TryGetValue(item.Index, out count);
            if (count > 0)
            {
                --count;
                mCostList[item.Index] = count;
            }
        }

        UIEquipmentSlot slot = botton.transform.parent.FindChild("item_" + botton.name).gameObject.GetComponent<UIEquipmentSlot>();

        string numStr;
        // At zero the delete button hides and the cell shows only the owned count.
        if (count < 1)
        {
            botton.gameObject.SetActive(false);
            numStr = item.Count.ToString();
        }
        else
            numStr = count + "/" + item.Count.ToString();

        slot.SetItemNum(numStr);

        ShowEnchant(null, null);
    }

    /// <summary>
    /// Orders material ids: consumables first, then every other type, each group by ascending
    /// dwExp; items with zero dwExp are left out.
    /// </summary>
    private List<uint> ChangeItemListQueue(Dictionary<uint, ItemCell> ItemList)
    {
        List<uint> normalItemList = new List<uint>();
        List<uint> superItemList = new List<uint>();

        foreach (KeyValuePair<uint, ItemCell> item in ItemList)
        {
            if (item.Value.ItemObj.ConfigInfo.dwExp != 0)
            {
                if (item.Value.ItemType == PkgCS.ITEM_TYPE.ITEM_TYPE_CONSUMABLE)
                {
                    normalItemList.Add(item.Key);
                }
                else
                {
                    superItemList.Add(item.Key);
                }
            }
        }
        normalItemList.Sort(
                    delegate(uint x, uint y)
                    {
                        return ItemList[x].ItemObj.ConfigInfo.dwExp.CompareTo(ItemList[y].ItemObj.ConfigInfo.dwExp);
                    }
        );
        superItemList.Sort(
                    delegate(uint x, uint y)
                    {
                        return ItemList[x].ItemObj.ConfigInfo.dwExp.CompareTo(ItemList[y].ItemObj.ConfigInfo.dwExp);
                    }
        );
        List<uint> nItemList = new List<uint>();
        nItemList.AddRange(normalItemList);
        nItemList.AddRange(superItemList);
        return nItemList;
    }

    /// <summary>
    /// Called on press and on release; a release clears isPressing and resets the repeat interval
    /// to 0.1 s.
    /// </summary>
    public void OnPressItem(GameObject botton, bool ispressed)
    {
        currentItem = botton;
        startPressTime = Time.time;
        isPressing = ispressed ;
        if(!ispressed)
        {   
            growSpeed = 0.1f;
        }
    }
    GameObject currentItem = null;
    /// <summary>
    /// Fires one repeat each time growSpeed seconds have passed since the last, shortening the
    /// interval by 0.01 s per repeat down to 0.01 s (0.1, 0.09, and so on). Objects with a
    /// UIEquipmentSlot are material cells; anything else is a delete button.
    /// </summary>
    void Pressing()
    {
        if (Time.time - growIntervalTime > growSpeed)
        {
            growSpeed = (growSpeed - 0.01f) >0.01f ?(growSpeed - 0.01f) : 0.01f;
            growIntervalTime = Time.time;
            if(null!=currentItem.GetComponent<UIEquipmentSlot>())
                OnClickItem(currentItem);
            else
                OnClickDelete(currentItem);
        }
    }

    /// <summary>
    /// Asks for confirmation first, showing the diamond price parsed back from numMoney's text;
    /// confirming calls OneClickEnchant.
    /// </summary>
    void OnOneClickEnchant(GameObject buuton)
    {
        if (IsRechMaxLevel())
            return;

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MessageBoxManager.Instance.PopMsgBox(string.Empty,string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("一键附魔只需要消耗[465AE1]{0}钻石[-]，是否确认呢？"),int.Parse(numMoney.text)), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), this.OneClickEnchant, false);
    }

    /// <summary>
    /// Gold for all experience still missing: the sum of iExp over levels below iMaxLvl, minus the
    /// thresholds of levels below oldLevel and the item's own experience, times dwUpGold. E.g.
    /// thresholds 100, 200, 300, oldLevel 1, experience 40 and dwUpGold 5 give (600 - 100 - 40) * 5
    /// = 2300.
    /// </summary>
    private void CalMaxCost(RESINFO.EhtUpgradeConfig info ,ItemCell mItemCell)
    {
        uint oldRanksExp = 0;
        maxCost = 0;
        for(int i =0,iMaxLevel = info.iMaxLvl;i<iMaxLevel;i++)
        {
            if(info.astDetail[i]!=null)
            {    
                maxCost += (uint)info.astDetail[i].iExp;
                if(i<oldLevel)
                {  
                    oldRanksExp += (uint)info.astDetail[i].iExp;
                }
            }
        }
        maxCost -= mItemCell.Exp + oldRanksExp;

        maxCost = mItemCell.ItemObj.ConfigInfo.dwUpGold * maxCost;
    }

    /// <summary>
    /// True when no table is loaded yet, or when the real level (oldLevel) is at iMaxLvl, with a
    /// tip in that case; callers stop on true.
    /// </summary>
    private bool IsRechMaxLevel()
    {
        if (null == eInfo)
            return true;
        if (oldLevel >= eInfo.iMaxLvl)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("附魔等级已满啦!"), null);
            return true;
        }
        return false;
    }
}
