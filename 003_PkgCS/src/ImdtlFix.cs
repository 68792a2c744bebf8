/*
 * Shows a popup for repairing equipment immediately, in one of two modes chosen by
 * WearFixData.Instance().FlagImFst. When the flag is false, Init lays out the LstItem entries as
 * small equipment icons. When it is true, BottomInit shows a four-entry resource cost grid for
 * ClickBagList. Both modes write the sum of each entry's GetDmdTime() into the BtnMoney label.
 * OnClickOn reads the flag again, builds a CSRepairData from the matching list, calls SetBuildinfo
 * and then sends either an accelerate request or an immediate-fix request.
 */
using PkgCS;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ImdtlFix : Form
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null before the form wakes and after it is
    /// destroyed.
    /// </summary>
    public static ImdtlFix Instance
    {
        get
        {
            return mInstance;
        }
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_IMDTLFIX;
    }

    private void Awake()
    {
        mInstance = this;
        // The child paths are fixed: if one is missing, Find returns null and the following
        // .gameObject or GetComponent call throws.
        this.BtnOn = base.transform.Find("btn_on").gameObject;
        this.BtnBg = base.transform.Find("Bg").gameObject;
        this.BtnOFF = base.transform.Find("btn_off").gameObject;
        this.TempSlot = base.transform.Find("grid_item/hero").gameObject;
        this.ItemSlot = base.transform.Find("grid_item").gameObject;
        this.BtnMoney = base.transform.Find("Money/Label").GetComponent<UILabel>();
        this.Desc = base.transform.Find("lbl_Desc").GetComponent<UILabel>();
        this.Spr = base.transform.Find("Bg/Sprite").gameObject;
        this.Spr2 = base.transform.Find("Bg/Sprite2").gameObject;
        this.CostGrid = base.transform.Find("Grid/Grid").GetComponent<UIItemGrid>();
        this.CostGrid.m_template = base.transform.Find("Grid/Grid").GetChild(0).gameObject;
        // Bg and btn_off both close the form; only btn_on sends a request.
        UIEventListener.Get(this.BtnOn).onClick = new UIEventListener.VoidDelegate(this.OnClickOn);
        UIEventListener.Get(this.BtnBg).onClick = new UIEventListener.VoidDelegate(this.OnClickOff);
        UIEventListener.Get(this.BtnOFF).onClick = new UIEventListener.VoidDelegate(this.OnClickOff);
    }

    private void OnDestroy()
    {
        mInstance = null;
    }

    protected override void OnOpen()
    {
        if (!WearFixData.Instance().FlagImFst)
            Init();
        else
            BottomInit();
    }

    private void OnClickOn(GameObject button)
    {
        CSRepairData rpr;
        // The flag is read at click time, not remembered from OnOpen, so the list sent and the
        // request type always follow its current value.
        if (!WearFixData.Instance().FlagImFst)
        {
            rpr = WearFixData.Instance().BagChangeRprData(WearFixData.Instance().LstItem);
        }
        else
        {
            rpr = WearFixData.Instance().BagChangeRprData(WearFixData.Instance().ClickBagList);
        }
        if (!WearFixData.Instance().FlagImFst)
        {
            WearFixNet.Instance().SetBuildinfo();
            WearFixNet.Instance().SendAccelerateFix(rpr);
        }
        else
        {
            WearFixNet.Instance().SetBuildinfo();
            WearFixNet.Instance().SendImdtlFix(rpr);
        }
    }

    private void OnClickOff(GameObject button)
    {
        this.PopForm(null);
    }

    private void OnClickBack(GameObject button)
    {
        this.PopForm(null);
    }

    /// <summary>
    /// The back sound plays on every call, but the form is popped only when it is topmost, so a
    /// click while another form covers it leaves the form stack untouched.
    /// </summary>
    private void PopForm(MessageBox messgaeBox = null)
    {
        Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        if (FormManager.Instance().IsTopmostFormByType(this.GetFormType()))
        {
            FormManager.Instance().PopForm();
        }
    }

    /// <summary>
    /// Hide runs first, so slots left over from a longer earlier list stay hidden. Slots below
    /// LstItem.Count are reused in child order, and only the extra ones are cloned from TempSlot.
    /// </summary>
    public void Init()
    {
        this.Hide();
        this.HideCost();
        int needTime = 0;
        for (int i = 0; i < WearFixData.Instance().LstItem.Count; i++)
        {
            Transform inst;
            if (i >= this.ItemSlot.transform.childCount)
            {
                GameObject childGameobj = (UnityEngine.Object.Instantiate(this.TempSlot) as GameObject);
                inst = childGameobj.transform;
                // New slots go under TempSlot's parent, which is ItemSlot, so later calls count
                // them in childCount and reuse them.
                inst.transform.parent = this.TempSlot.transform.parent;
                inst.transform.localScale = Vector3.one;
                // The second assignment wins, so new slots end at 0.6 by 0.6.
                inst.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
                // Only newly cloned slots are named by item Index; reused slots keep their earlier
                // name even when they show another item.
                inst.name = WearFixData.Instance().LstItem[i].mItem.Index.ToString();
            }
            else
            {
                inst = this.ItemSlot.transform.GetChild(i);
            }
            if (inst.gameObject.GetComponent<EquipSlot>() == null)
            {
                inst.gameObject.AddComponent<EquipSlot>();
            }
            EquipSlot equ = inst.gameObject.GetComponent<EquipSlot>();
            equ.Init();
            equ.SetInit(WearFixData.Instance().LstItem[i].mItem, 1);
            // X restarts at the left every 6 items, while Y drops one row every 6 items. For
            // i = 7: x = -29 + 75 = 46, y = -103 - 80 = -183.
            inst.transform.localPosition = new Vector3(this.posX + (float)(i % 6 * this.TempW), this.posY - (float)(i / 6 * this.TempH), 0);
            NGUITools.SetActive(inst.gameObject, true);
            // For three items with GetDmdTime values 10, 20 and 5, the label reads 35.
            needTime += WearFixData.Instance().LstItem[i].GetDmdTime();
        }

        this.BtnMoney.text = needTime.ToString();
    }

    /// <summary>
    /// Hides every icon slot and fills the cost grid instead; the time total here is summed over
    /// ClickBagList rather than LstItem.
    /// </summary>
    public void BottomInit()
    {
        this.Hide();
        this.HideList();
        int needTime = 0;
        for (int i = 0; i < WearFixData.Instance().ClickBagList.Count; i++)
        {
            needTime += WearFixData.Instance().ClickBagList[i].GetDmdTime();
        }
        int goldNeed = WearFixData.Instance().GetClkLstCost(PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN);
        int woodNeed = WearFixData.Instance().GetClkLstCost(PkgCS.ITEM_TYPE.ITEM_TYPE_WOOD);
        int ironNeed = WearFixData.Instance().GetClkLstCost(PkgCS.ITEM_TYPE.ITEM_TYPE_IRON);
        int crystalNeed = WearFixData.Instance().GetClkLstCost(PkgCS.ITEM_TYPE.ITEM_TYPE_CRYSTAL);
        List<UIItemData> mDataList = new List<UIItemData>();
        // The display order is fixed: wood, crystal, iron, then gold, each with its own sprite
        // name.
        for (int i = 0; i < 4; i++)
        {
            CostData mData = new CostData();
            if (i == 0)
            {
                mData.type = PkgCS.ITEM_TYPE.ITEM_TYPE_WOOD;
                mData.CostNum = woodNeed;
                mData.SprName = "interface_463";
            }
            else if (i == 1)
            {
                mData.type = PkgCS.ITEM_TYPE.ITEM_TYPE_CRYSTAL;
                mData.SprName = "interface_464";
                mData.CostNum = crystalNeed;
            }
            else if (i == 2)
            {
                mData.type = PkgCS.ITEM_TYPE.ITEM_TYPE_IRON;
                mData.CostNum = ironNeed;
                mData.SprName = "interface_465";
            }
            else if (i == 3)
            {
                mData.type = PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN;
                mData.CostNum = goldNeed;
                mData.SprName = "interface_560";
            }
            mDataList.Add(mData);
        }
        this.CostGrid.DataProvider = mDataList;
        this.BtnMoney.text = needTime.ToString();
        NGUITools.SetActive(this.TempSlot.gameObject, false);
    }


    /// <summary>
    /// Used by the icon-list mode: it shows Spr and Spr2, sets the description from a language key,
    /// and empties the cost grid so no costs remain from a previous opening.
    /// </summary>
    public void HideCost()
    {
        this.Desc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("使用钻石可以立刻修复所选装备");
        NGUITools.SetActive(this.Spr, true);
        NGUITools.SetActive(this.Spr2, true);
        CostGrid.DataProvider = null;
    }

    /// <summary>
    /// Used by the cost-grid mode: it hides Spr and Spr2 and switches the description key, and
    /// BottomInit fills the grid afterwards.
    /// </summary>
    public void HideList()
    {
        this.Desc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("领主大人，花费一些钻石和资源就可以立刻修复所选装备！");
        NGUITools.SetActive(this.Spr, false);
        NGUITools.SetActive(this.Spr2, false);
    }


    private void Hide()
    {
        for (int i = 0; i < this.ItemSlot.transform.childCount; i++)
        {
            Transform inst = this.ItemSlot.transform.GetChild(i);
            NGUITools.SetActive(inst.gameObject, false);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
    private static ImdtlFix mInstance = null;
    public GameObject BtnOn = null;
    public GameObject BtnBg = null;
    public GameObject BtnOFF = null;

    public GameObject TempSlot = null;
    public GameObject ItemSlot = null;

    public GameObject Spr = null;
    public GameObject Spr2 = null;
    public UILabel BtnMoney;

    public UILabel Desc = null;

    /// <summary>
    /// Origin of the first icon in Init; TempW and TempH are the column step and the row step of
    /// the six-column layout.
    /// </summary>
    int posX = -29;
    int posY = -103;

    int TempH = 80;
    int TempW = 75;

    UIItemGrid CostGrid = null;
}
