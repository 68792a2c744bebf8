/*
 * Drives the wear-repair screen. It lists heroes or loose equipment that need repair, lets the
 * player tick entries, and shows the repair time, instant-repair amount, resource costs and counts
 * for the ticked set. All selection state lives in the shared WearFixData singleton's
 * ClickBagList: the card and equipment click handlers add or remove WearBag entries there, and
 * UpdateBottom re-reads it to refresh the bottom panel. The tab buttons go through
 * OnClickSelectItem and GetPackageData, which rebuild the list from NeedWearCard or
 * NeedWearEquipe. Repair and clean convert ClickBagList into a CSRepairData for WearFixNet, while
 * DoFixedUpdate refreshes the data about once per second of fixed time.
 */
using Assets.Scripts.Common;
using PkgCS;
using System;
using System.Collections.Generic;
using UnityEngine;

public class WearFixForm : Form {

    /// <summary>
    /// posX and posY are the local position of the first slot, and TempW and TempH are the column
    /// and row spacing used by the six-column grid layout in both list builders.
    /// </summary>
    private int posX = -360;
    private int posY = 5;
    private int TempH = 130;
    private int TempW = 140;
    /// <summary>
    /// Preset local positions for the bottom buttons. When a selection exists, UpdateBottom places
    /// the detail button at V3dtlfix and the instant-fix button at V3btnFix.
    /// </summary>
    private Vector3 V3btnFix = new Vector3(62, -34.5f, 0);
    private Vector3 V3btnImdtlFix = new Vector3(345, -40, 0);
    private Vector3 V3dtlfix = new Vector3(-183, -26, 0);
    private Vector3 V3dtlImdtlFix = new Vector3(138, -61, 0);
    UILabel Desc;
    /// <summary>
    /// Fixed-step seconds since the last refresh in DoFixedUpdate. It is reset to 0 after each
    /// refresh.
    /// </summary>
    float Count = 0;
    /// <summary>
    /// Name of the last tab clicked, so a repeated click on the same tab is ignored. It starts
    /// empty, so the first click on any named tab goes through.
    /// </summary>
    string lastBtnName = string.Empty;
    GameObject btnList = null;
    private GameObject BtmBtnDetail = null;
    GameObject HeroList = null;
    GameObject ListTemplate = null;
    GameObject Bottom = null;
    int HeroSortNum = 0;
    int EquiptSortNum = 0;
    private UILabel ImdtlFixStartNum = null;
    private UILabel FixStartNum = null;
    private UILabel BottomDesc = null;
    private UILabel ImdtlNum = null;
    private UILabel cureNum = null;
    private GameObject FixBtn = null;
    private GameObject FixImdtlBtn = null;
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null before Awake and after the form
    /// is destroyed.
    /// </summary>
    private static WearFixForm mInstance;
    /// <summary>
    /// Its active state decides which tab is showing: OnOpen and UpdateBottom treat an active
    /// marker as the hero tab and anything else as the equipment tab.
    /// </summary>
    public GameObject HeroSelect = null;
    private GameObject EquiptSelect = null;
    private UILabel UIlbCurrentWearFixNum = null;
    private UILabel UIlbChooseNum = null;
    private GameObject ObjDescribe;
    public GameObject BtnClean;

    public static WearFixForm Instance {
        get {
            return mInstance;
        }
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_WEARFIXFORM;
    }

    /// <summary>
    /// Caches the UI nodes by hierarchy path and wires every click handler once. A renamed or
    /// missing node makes FindChild return null, so the following GetComponent or gameObject access
    /// throws here.
    /// </summary>
    void Awake()
    {
        mInstance = this;
        Desc = transform.FindChild("Center/Desc").GetComponent<UILabel>();
        ImdtlNum = transform.FindChild("list/Bottom/Num").GetComponent<UILabel>();
        cureNum = transform.FindChild("Top/Num").GetComponent<UILabel>();
        ImdtlFixStartNum = transform.FindChild("list/Bottom/ImdtlFixStart/Num").GetComponent<UILabel>();
        FixStartNum = transform.FindChild("list/Bottom/FixStart/Num").GetComponent<UILabel>();
        BottomDesc = transform.Find("list/Label").GetComponent<UILabel>();
        HeroList = transform.FindChild("Center/List").gameObject;
        ListTemplate = transform.FindChild("Center/List/hero").gameObject;
        Bottom = transform.Find("list/Bottom").gameObject;
        HeroSelect = transform.FindChild("grid_label/btn_1/Select").gameObject;
        EquiptSelect = transform.FindChild("grid_label/btn_2/Select").gameObject;
        UIlbCurrentWearFixNum = transform.FindChild("Top/Num").GetComponent<UILabel>();
        UIlbChooseNum = transform.FindChild("list/Bottom/Num").GetComponent<UILabel>();
        // The template stays inactive; the list builders clone it and activate only the clones.
        NGUITools.SetActive(ListTemplate.gameObject, false);
        GameObject btnClose = transform.FindChild("Top/Close").gameObject;
        btnList = transform.FindChild("grid_label").gameObject;
        // Every child of grid_label becomes a tab. Its name (for example btn_1) is what
        // GetPackageData uses to pick the list.
        for (int i = 0; i < btnList.transform.childCount; i++)
        {
            UIEventListener.Get(btnList.transform.GetChild(i).gameObject).onClick = OnClickSelectItem;
        }
        BtmBtnDetail = transform.FindChild("list/Bottom/ButtonDetail").gameObject;
        FixBtn = transform.FindChild("list/Bottom/FixStart").gameObject;
        FixImdtlBtn = transform.FindChild("list/Bottom/ImdtlFixStart").gameObject;
        BtnClean = transform.Find("list/Bottom/CleanStart").gameObject;
        GridCost = transform.Find("list/Bottom/Cost/Grid/Grid").GetComponent<UIItemGrid>();
        // The cost grid clones its first child as the template for each entry supplied through
        // DataProvider in UpdataCost.
        GridCost.m_template = transform.Find("list/Bottom/Cost/Grid/Grid").GetChild(0).gameObject;
        BtnDecs = transform.Find("Top/Num/Txt").gameObject;
        UIEventListener.Get(BtnDecs).onPress = OnPressDecs;
        UIEventListener.Get(BtnClean).onClick = OnClickClean;
        UIEventListener.Get(FixImdtlBtn).onClick = OnFixImdtlBtn;
        UIEventListener.Get(FixBtn).onClick = OnFixBtn;
        UIEventListener.Get(BtmBtnDetail).onClick = OnClickBottomButtonDetail;
        UIEventListener.Get(btnClose).onClick = OnClickBack;
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    protected override void OnOpen()
    {
        // WearFixData is refreshed first so that both the list and the bottom panel reflect
        // current wear when the form opens.
        MonoSingleton<WearFixData>.Instance().UpdateData();
        if (HeroSelect.activeInHierarchy)
        {
            UpdatemNeedWearCard();
        }
        else
        {
            UpdatemNeedWearEquipt();
        }
        UpdateBottom();
        // Resets scrolling so a reopened form starts at the top of the rebuilt list.
        HeroList.GetComponent<UIScrollView>().ResetPosition();
    }

    protected override void OnClose()
    {

    }
    
    /// <summary>
    /// Shows the Go child while the Txt label is held and hides it on release, following NGUI's
    /// onPress flag (true on press, false on release).
    /// </summary>
    void OnPressDecs(GameObject button, bool bl)
    {
        GameObject decs;
        if (bl)
        {
            decs = transform.Find("Top/Num/Txt/Go").gameObject;
            NGUITools.SetActive(decs.gameObject, true);
        }
        else
        {
            decs = transform.Find("Top/Num/Txt/Go").gameObject;
            NGUITools.SetActive(decs.gameObject, false);
        }
    }

    void OnClickBack(GameObject button)
    {
        
        // A non-empty selection asks for confirmation first. The confirm button calls PopForm;
        // cancel leaves the form open with the selection intact.
        if (MonoSingleton<WearFixData>.Instance().ClickBagList.Count > 0)
        {
            MessageBoxManager.Instance.PopMsgBox("", ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("您选中的装备还未开始修理，确认现在退出？"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), PopForm, false);
        }
        else
        {
            PopForm(null);
        }
    }

    /// <summary>
    /// Clears the shared selection and the ticks before popping, so the next opening starts empty.
    /// The pop only happens when this form is topmost, so no other form is closed by mistake.
    /// </summary>
    private void PopForm(MessageBox messgaeBox = null)
    {
        //清空已选列表数据
        MonoSingleton<WearFixData>.Instance().ClickBagList.Clear();
        // 隐藏勾选
        HideMark();
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(GetFormType()))
        {
            MonoSingleton<FormManager>.Instance().PopForm();
        }
    }

    private void ShowTips(uint id)
    {

    }

    public override void DoFixedUpdate()
    {
        // Accumulates the fixed timestep. With a fixedDeltaTime of 0.02 the refresh fires after
        // roughly 50 steps, then Count restarts from 0. Only the chosen-count label is updated
        // here; costs and the list are not rebuilt.
        Count += Time.fixedDeltaTime;
        if (Count > 1.0f)
        {
            MonoSingleton<WearFixData>.Instance().Refresh();
            UpdatelistNum();
            Count = 0;
        }
    }

    void OnClickClean(GameObject button)
    {
        CSRepairData csRdata = MonoSingleton<WearFixData>.Instance().BagChangeRprData(MonoSingleton<WearFixData>.Instance().ClickBagList);
        // One element with bType 0 in the converted selection aborts the whole action with a
        // floating tip, before any sound or dialog.
        foreach (CSRepairElement element in csRdata.astElements)
        {
            if (element.bType == 0)
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("英雄身上的装备不能清除"), null);
                return;
            }
        }

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // The actual clean runs only from the confirm button, through the CleanEquipment callback.
        MessageBoxManager.Instance.PopMsgBox("", ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("将彻底清除所选的损坏装备(不包括英雄身上的)清除后将彻底消失，是否确认？"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), CleanEquipment);
    }
    private void CleanEquipment(MessageBox messgaeBox)
    {
        // The request is rebuilt from ClickBagList at confirm time. SetBuildinfo is called before
        // the send, in the same order as in OnFixBtn.
        CSRepairData csRdata = MonoSingleton<WearFixData>.Instance().BagChangeRprData(MonoSingleton<WearFixData>.Instance().ClickBagList);
        MonoSingleton<WearFixNet>.Instance().SetBuildinfo();
        MonoSingleton<WearFixNet>.Instance().SendCleanEquipment(csRdata);
    }

    void OnFixImdtlBtn(GameObject button)
    {
        // FlagImFst tells the ImdtlFix form which mode to run in: true from this button, false
        // from OnFastFixBtn.
        MonoSingleton<WearFixData>.Instance().FlagImFst = true;
        MonoSingleton<FormManager>.Instance().PushForm("ImdtlFix");
    }

    void OnFastFixBtn(GameObject button)
    {
        MonoSingleton<WearFixData>.Instance().FlagImFst = false;
        MonoSingleton<FormManager>.Instance().PushForm("ImdtlFix");
    }
    void OnFixBtn(GameObject button)
    {
        // Sends the whole current selection as one repair request. Because UpdateBottom hides the
        // Bottom panel holding this button whenever ClickBagList is empty, it is normally only
        // reachable with at least one entry.
        CSRepairData csRdata = MonoSingleton<WearFixData>.Instance().BagChangeRprData(MonoSingleton<WearFixData>.Instance().ClickBagList);
        MonoSingleton<WearFixNet>.Instance().SetBuildinfo();
        MonoSingleton<WearFixNet>.Instance().SendFix(csRdata);
    }

    public void OnClickCardList(GameObject button)
    {
        // The Mark child's visibility is the toggle state: hidden means this click selects the
        // hero, shown means it deselects.
        Transform mark = button.transform.Find("Mark");
        var owenCardList = CardPack.GetAllOwnedCards();
        // Owned cards are matched by Name against the slot's GameObject name, which
        // UpdatemNeedWearCard sets to the card Name.
        for (int i = owenCardList.Count - 1; i >=0 ; i--)
        {
           
            if (owenCardList[i].Name == button.name)
            {
                
                if (mark.gameObject.activeInHierarchy)
                {
                    
                    NGUITools.SetActive(mark.gameObject, false);
                    ClickBagListClearCard(owenCardList[i], ref MonoSingleton<WearFixData>.Instance().ClickBagList);
                }
                else
                {
                    
                    UILabel heroNum = button.transform.Find("HeroNum/Num").GetComponent<UILabel>();
                    NGUITools.SetActive(mark.gameObject, true);
                    ClickBagListGetCard(owenCardList[i], ref MonoSingleton<WearFixData>.Instance().ClickBagList);
                }
            }
        }
        UpdateBottom();
    }

    private void OnClickEquiptList(GameObject button)
    {
        // Equipment slots are named with the item's Index, so the button name is converted back to
        // a number for the match. If nothing matches, ClickEquipt keeps its previous value.
        var needWearEqptList = MonoSingleton<WearFixData>.Instance().NeedWearEquipe;
        foreach (ItemCell item in needWearEqptList)
        {
            if (Convert.ToUInt32(item.Index) == Convert.ToUInt32(button.name))
            {
                MonoSingleton<WearFixData>.Instance().ClickEquipt = item;
                break;
            }
        }
        // An already ticked slot is unticked and its loose entries are removed, then the method
        // returns without adding anything.
        if (HeroList.transform.FindChild(MonoSingleton<WearFixData>.Instance().ClickEquipt.Index.ToString()) != null)
        {
            Transform clickItem = HeroList.transform.FindChild(MonoSingleton<WearFixData>.Instance().ClickEquipt.Index.ToString());
            if (clickItem.transform.Find("Mark") != null)
            {
                Transform gou = clickItem.transform.Find("Mark");
                if (gou.gameObject.activeInHierarchy)
                {
                    NGUITools.SetActive(gou.gameObject, false);
                    ClickBagListClearEquipt();
                    UpdateBottom();
                    return;
                }
            }
        }


        // A single item is added at once with a null name, which marks it as loose equipment. A
        // stack pushes the CsEqptNum form to choose an amount instead of adding here.
        if (MonoSingleton<WearFixData>.Instance().ClickEquipt.Count == 1)
        {
            WearStruct.WearBag item = new WearStruct.WearBag(MonoSingleton<WearFixData>.Instance().ClickEquipt, null, 0, -1, 0, 0);
            MonoSingleton<WearFixData>.Instance().ClickBagList.Add(item);
            EquiptClick();
            UpdateBottom();
        }
        else
        {
            MonoSingleton<FormManager>.Instance().PushForm("CsEqptNum");
            UpdateBottom();
        }
    }

    // 详情按钮
    void OnClickBottomButtonDetail(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PushForm("WearChooseDetail");
    }

    //点击切换
    void OnClickSelectItem(GameObject button)
    {
        if (btnList == null) return;
        if (lastBtnName == button.name) return;  // 如果是上次点击按钮什么都不做
        lastBtnName = button.name;
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        GetPackageData(button.name);
    }

    //清除已选装备
    private void ClickBagListClearEquipt()
    {
        // Walks backwards so removing an entry does not skip the next one. It only removes entries
        // with a null mName, so hero entries for the same item Index are kept.
        for (int i = MonoSingleton<WearFixData>.Instance().ClickBagList.Count - 1; i >= 0; i--)
        {
            if ((MonoSingleton<WearFixData>.Instance().ClickBagList[i].mItem.Index == MonoSingleton<WearFixData>.Instance().ClickEquipt.Index) && (MonoSingleton<WearFixData>.Instance().ClickBagList[i].mName == null))
            {
                MonoSingleton<WearFixData>.Instance().ClickBagList.Remove(MonoSingleton<WearFixData>.Instance().ClickBagList[i]);

            }
        }
    }

    //点击装备列表
    public void EquiptClick()
    {
        if (HeroList.transform.FindChild(MonoSingleton<WearFixData>.Instance().ClickEquipt.Index.ToString()) != null)
        {
            Transform clickItem = HeroList.transform.FindChild(MonoSingleton<WearFixData>.Instance().ClickEquipt.Index.ToString());
            if (clickItem.transform.Find("Mark") != null)
            {
                Transform gou = clickItem.transform.Find("Mark");
                NGUITools.SetActive(gou.gameObject, true);
            }
        }
        UpdateBottom();
    }

    //点击卡牌列表
    private void ClickBagListGetCard(CardBase car, ref List<WearStruct.WearBag> ckbglst)
    {
        // Checks the six equip slots 0 to 5 of the card. A slot counts only if it has equipped
        // info and its iWear is below the max wear of the item at that position in the equip list
        // for EnhanceLevel + 1. For example, iWear 40 against a max of 100 adds an entry, while
        // iWear 100 is skipped.
        for (ushort i = 0; i < 6; i++)
        {
            EQUIP_ENCHANT_ATTR outattr = null;
            SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(car.InstanceID).TryGetValue(i, out outattr);
            if (outattr!=null && outattr.iWear < SingleObj<ItemMgr>.Inst.GetItemMaxWear(SingleObj<ItemMgr>.Inst.GetTowerEquipList(car.ResID, car.EnhanceLevel + 1)[i]))
            {
                ItemCell tmpIC = new ItemCell(SingleObj<ItemMgr>.Inst.GetTowerEquipList(car.ResID, (car.EnhanceLevel + 1))[i], 1, 0u, 0u, ITEM_TYPE.ITEM_TYPE_NONE);
                // Each worn slot becomes its own WearBag carrying the card Name and current wear,
                // so one hero can add several entries.
                WearStruct.WearBag tmpWB = new WearStruct.WearBag(tmpIC, car.Name, outattr.iWear, -1, car.ResID, 0);
                ckbglst.Add(tmpWB);
            }
        }
    }

    private void ClickBagListClearCard(CardBase car, ref List<WearStruct.WearBag> ckbglst)
    {
        for (ushort i = 0; i < 6; i++)
        {
            EQUIP_ENCHANT_ATTR outattr = null;
            SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(car.InstanceID).TryGetValue(i, out outattr);
            // Uses the same wear test as ClickBagListGetCard, so it only looks for the entries
            // that the add path would have created.
            if (outattr != null && outattr.iWear < SingleObj<ItemMgr>.Inst.GetItemMaxWear(SingleObj<ItemMgr>.Inst.GetTowerEquipList(car.ResID, car.EnhanceLevel + 1)[i]))
            {
                for (int j = ckbglst.Count - 1; j >= 0; j--)
                {
                    // Matches both the item Index and the card Name, so entries for the same item
                    // from another hero or from loose equipment stay.
                    if ((ckbglst[j].mItem.Index == SingleObj<ItemMgr>.Inst.GetTowerEquipList(car.ResID, car.EnhanceLevel + 1)[i]) && ckbglst[j].mName == car.Name)
                    {
                        ckbglst.Remove(ckbglst[j]);
                    }
                }
            }
        }
    }

    //更新底部耗费
    public void UpdateBottom()
    {
        // The instant-repair figure, the formatted repair time and the current/max repair count
        // ("x/y") are all read from WearFixData for the current selection.
        ImdtlFixStartNum.text = MonoSingleton<WearFixData>.Instance().GetClkLstDom().ToString();
        FixStartNum.text = StringUtility.GetFormatTimeString(MonoSingleton<WearFixData>.Instance().GetClkLstTime());
        UIlbCurrentWearFixNum.text = MonoSingleton<WearFixData>.Instance().WearFixEquipmentCount + "/" + MonoSingleton<WearFixData>.Instance().WearFixMaxCount;

        if(HeroSelect.activeInHierarchy)
        {
            BottomDesc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("点击选择想要修理的英雄");
            if(MonoSingleton<WearFixData>.Instance().NeedWearCard.Count >0)
            {
                NGUITools.SetActive(BottomDesc.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(BottomDesc.gameObject, false);
            }       
        }
        else
        {
            BottomDesc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("点击选择想要修理的装备");
            if (MonoSingleton<WearFixData>.Instance().NeedWearEquipe.Count > 0)
            {
                NGUITools.SetActive(BottomDesc.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(BottomDesc.gameObject, false);
            }
        }
           

        // An empty selection hides the whole bottom panel. Otherwise the panel is shown, the
        // buttons are repositioned, and the hint label is hidden, overriding the tab-based choice
        // made above.
        if (MonoSingleton<WearFixData>.Instance().ClickBagList.Count < 1)
        {
            NGUITools.SetActive(Bottom, false);
        }
        else
        {
            NGUITools.SetActive(Bottom, true);
            BtmBtnDetail.transform.localPosition = V3dtlfix;
            FixImdtlBtn.transform.localPosition = V3btnFix;
            NGUITools.SetActive(ImdtlNum.gameObject, true);
            NGUITools.SetActive(BottomDesc.gameObject, false);
        }
        // Costs and the chosen count are refreshed on every call, even when the panel is hidden.
        UpdataCost();
        UpdatelistNum();
    }
    private UIItemGrid GridCost;
    private GameObject BtnDecs;
    /// <summary>
    /// Always builds exactly four cost entries, in the fixed display order wood, crystal, iron,
    /// gold, each pairing a resource type with its sprite. Zero costs are still shown.
    /// </summary>
    private void UpdataCost()
    {
        int gold = MonoSingleton<WearFixData>.Instance().GetClkLstCost(ITEM_TYPE.ITEM_TYPE_GOLDCOIN);
        int wood = MonoSingleton<WearFixData>.Instance().GetClkLstCost(ITEM_TYPE.ITEM_TYPE_WOOD);
        int iron = MonoSingleton<WearFixData>.Instance().GetClkLstCost(ITEM_TYPE.ITEM_TYPE_IRON);
        int crystal = MonoSingleton<WearFixData>.Instance().GetClkLstCost(ITEM_TYPE.ITEM_TYPE_CRYSTAL);
        List<UIItemData> itemDataList = new List<UIItemData>();
        for (int i = 0; i < 4; i++)
        {
            var costData = new CostData();
            if(i==0)
            {
                costData.type = ITEM_TYPE.ITEM_TYPE_WOOD;
                costData.CostNum = wood;
                costData.SprName = "interface_463";
            }
            else if(i==1)
            {
                costData.type = ITEM_TYPE.ITEM_TYPE_CRYSTAL;
                costData.SprName = "interface_464";
                costData.CostNum = crystal;              
            }
            else if (i == 2)
            {
                costData.type = ITEM_TYPE.ITEM_TYPE_IRON;
                costData.CostNum = iron;
                costData.SprName = "interface_465";
            }
            else if (i == 3)
            {
                costData.type = ITEM_TYPE.ITEM_TYPE_GOLDCOIN;
                costData.CostNum = gold;
                costData.SprName = "interface_560";
            }
            itemDataList.Add(costData);
        }
        GridCost.DataProvider = itemDataList;
    }

    private void GetPackageData(string sName)
    {
        // A null or empty name does nothing. Otherwise the matching tab gets its Select marker and
        // white text, and every other tab is greyed.
        if(string.IsNullOrEmpty(sName)) return;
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

        // Resets the clip offset and panel position so the newly built list starts at its
        // top-left.
        HeroList.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        HeroList.transform.localPosition = new Vector3(22, 90, 0);

        // Only the name btn_1 shows heroes; any other tab name shows equipment.
        if (sName == "btn_1")
        {
            UpdatemNeedWearCard();
        }
        else
        {
            UpdatemNeedWearEquipt();
        }
        UpdateBottom();
    }

    //显示装备英雄
    public void UpdatemNeedWearCard()
    { 
        // All slots are hidden first, and only those for the current NeedWearCard entries are
        // shown again. Existing slots are found by card Name and reused instead of cloned.
        HideList();
        if (MonoSingleton<WearFixData>.Instance().NeedWearCard.Count < 1)
        {
            Desc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("暂无需要修理装备的英雄");
            NGUITools.SetActive(Desc.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(Desc.gameObject, false);
        }
       
        for (int i = 0; i < MonoSingleton<WearFixData>.Instance().NeedWearCard.Count; i++)
        {
            Transform child = HeroList.transform.FindChild(MonoSingleton<WearFixData>.Instance().NeedWearCard[i].Name);
            if (child != null)
            {
                var card = child.gameObject.GetComponent<WearCardSlot>();
                card.Init();
                card.SetInit(MonoSingleton<WearFixData>.Instance().NeedWearCard[i]);
                // Slot i goes to column i % 6 and row i / 6. For example, i = 7 gives column 1 and
                // row 1, so x = -360 + 140 = -220 and y = 5 - 130 = -125.
                child.transform.localPosition = new Vector3(posX + (i % 6) * TempW, posY - (i / 6 * TempH), 0);
                NGUITools.SetActive(child.gameObject, true);
            }
            else
            {
                GameObject uic = UnityEngine.Object.Instantiate(ListTemplate) as GameObject;
                uic.transform.parent = HeroList.transform;
                uic.transform.localScale = Vector3.one;
                uic.transform.localRotation = Quaternion.Euler(Vector3.zero);
                // Only a clone without a WearCardSlot is named, given the component and
                // initialised. The name is what later FindChild lookups and OnClickCardList match
                // against.
                if (uic.GetComponent<WearCardSlot>() == null)
                {
                    uic.name = MonoSingleton<WearFixData>.Instance().NeedWearCard[i].Name;
                    uic.AddComponent<WearCardSlot>();
                    uic.transform.localScale = Vector3.one;
                    uic.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    var card = uic.GetComponent<WearCardSlot>();
                    card.Init();
                    card.SetInit(MonoSingleton<WearFixData>.Instance().NeedWearCard[i]);
                }
                uic.transform.localPosition = new Vector3(posX + (i % 6) * TempW, posY - (i / 6 * TempH), 0);
                NGUITools.SetActive(uic, true);
            }
        }
    }

    //显示装备
    public void UpdatemNeedWearEquipt()
    {
        // Same layout as the hero list, but slots are named with the item's Index and reused by
        // that name.
        HideList();
        if (MonoSingleton<WearFixData>.Instance().NeedWearEquipe.Count < 1)
        {
            Desc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("暂无需要修理的装备");
            NGUITools.SetActive(Desc.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(Desc.gameObject, false);
        }
        
        for (int i = 0; i < MonoSingleton<WearFixData>.Instance().NeedWearEquipe.Count; i++)
        {
            Transform child = HeroList.transform.FindChild(Convert.ToString(MonoSingleton<WearFixData>.Instance().NeedWearEquipe[i].Index));
            if (child != null)
            {
                var equ = HeroList.transform.FindChild(Convert.ToString(MonoSingleton<WearFixData>.Instance().NeedWearEquipe[i].Index)).gameObject.GetComponent<WearEquipSlot>();
                equ.Init();
                equ.SetInit(MonoSingleton<WearFixData>.Instance().NeedWearEquipe[i]);
                child.transform.localPosition = new Vector3(posX + (i % 6) * TempW, posY - (i / 6 * TempH), 0);
                NGUITools.SetActive(child.gameObject, true);
            }
            else
            {
                GameObject uic = UnityEngine.Object.Instantiate(ListTemplate) as GameObject;
                uic.transform.parent = HeroList.transform;
                uic.transform.localScale = Vector3.one;
                uic.transform.localRotation = Quaternion.Euler(Vector3.zero);
                if (uic.GetComponent<WearEquipSlot>() == null)
                {
                    uic.name = Convert.ToString(MonoSingleton<WearFixData>.Instance().NeedWearEquipe[i].Index);
                    uic.AddComponent<WearEquipSlot>();
                    uic.transform.localScale = Vector3.one;
                    uic.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    var equ = uic.GetComponent<WearEquipSlot>();
                    equ.Init();
                    equ.SetInit(MonoSingleton<WearFixData>.Instance().NeedWearEquipe[i]);
                    // The equipment click handler is attached only when the slot is first created;
                    // reused slots keep the one they already have.
                    UIEventListener.Get(uic).onClick = OnClickEquiptList;
                }

                uic.transform.localPosition = new Vector3(posX + (i % 6) * TempW, posY - (i / 6 * TempH), 0);
                NGUITools.SetActive(uic, true);
            }
        }
    }

    //隐藏装备英雄列表
    void HideList()
    {
        // Deactivates every child of the list, clones and template alike, so the builders
        // re-enable only the slots they place.
        for (int i = 0; i < HeroList.transform.childCount; i++)
        {
            Transform tra = HeroList.transform.GetChild(i);
            NGUITools.SetActive(tra.gameObject, false);
        }
    }

    //更新底部清除，清除已选个数
    public void UpdatelistNum()
    {
        // Counts WearBag entries, not heroes, so a hero with three worn slots adds 3 to the count.
        UIlbChooseNum.text = MonoSingleton<WearFixData>.Instance().ClickBagList.Count.ToString();
    }

    //隐藏所有已勾选的mark
    public void HideMark()
    {
        // Clears every visible tick in the list. Each child is looked up for a Mark node, and only
        // active marks are switched off.
        for (int i = 0; i < HeroList.transform.childCount; i++)
        {
            Transform mark = HeroList.transform.GetChild(i).transform.Find("Mark");
            if (mark.gameObject.activeInHierarchy)
                NGUITools.SetActive(mark.gameObject, false);
        }
    }
}
