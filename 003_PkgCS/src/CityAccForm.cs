/*
 * Lets the player speed up a building's timer by using speed-up consumables from the bag.
 * ShowAccForm(pos) is the entry point. It rebuilds one slot per speed-up item and selects the
 * first. It works out the seconds left from the server clock, then UpdateSelect picks a default
 * count and a cap, and UpdateInfo refreshes the labels. The count changes through the slider or
 * the Plus and Reduction buttons and stays between 0 and maxNum. Use sends one bag-item-use
 * request carrying the building's type and position. A success either rebuilds the form for
 * another round or closes it. freeTime comes from the VIP table in OnOpen and is taken off the
 * seconds the items must cover.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using PkgCS;
using UnityEngine;

/// <summary>
/// 建筑物加速界面
/// </summary>
public class CityAccForm : Form
{
    private GameObject gItems;
    private UILabel accTime;
    private UILabel useNum;
    private GameObject gSelect;

    /// <summary>
    /// Number of the selected item to use; every path that changes it keeps it between 0 and
    /// maxNum.
    /// </summary>
    private uint uUseNum;
    private uint maxNum;           //加速的最大值
    private long needTime;         //最大加速时间

    private uint freeTime;         //免费秒数

    private UISlider useBar;
    private UISlider timeBar;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null whenever no instance exists.
    /// </summary>
    private static CityAccForm mInstance;
    public static CityAccForm Instance
    {
        get { return mInstance; }
    }

    private ItemCell selectCell;
    private BuildInfo buildInfo;

    void Awake()
    {
        mInstance = this;
        Transform InfoTrans = gameObject.transform.FindChild("Info");

        gSelect = InfoTrans.transform.FindChild("Select").gameObject;
        gItems = InfoTrans.FindChild("Items").gameObject;

        timeBar = InfoTrans.FindChild("TimeBar").GetComponent<UISlider>();
        accTime = InfoTrans.FindChild("AccTime").GetComponent<UILabel>();

        useNum = InfoTrans.FindChild("UseNum").GetComponent<UILabel>();
        useBar = InfoTrans.FindChild("UseBar").GetComponent<UISlider>();

        UIEventListener.Get(useBar.gameObject).onDrag = OnDragBar;
        UIEventListener.Get(useBar.gameObject).onPress = OnPressBar;

        GameObject button = InfoTrans.FindChild("Use").gameObject;
        UIEventListener.Get(button).onClick = OnClickUse;

        button = InfoTrans.FindChild("Close").gameObject;
        UIEventListener.Get(button).onClick = OnClickClose;

        button = InfoTrans.FindChild("Plus").gameObject;
        UIEventListener.Get(button).onClick = OnClickPlus;

        button = InfoTrans.FindChild("Reduction").gameObject;
        UIEventListener.Get(button).onClick = OnClickReduction;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_CITYACC;
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    protected override void OnOpen()
    {
        gSelect.SetActive(false);
        //获得建筑加速的免费时间
        freeTime = CityMgr.Inst.CityConfig.astVipFreeTime[PlayerVipInfo.CurrentVipLv].dwFreeTime;
    }

    protected override void OnClose()
    {
        base.OnClose();
        selectCell = null;
        gSelect.transform.parent = transform.FindChild("Info");
        gSelect.SetActive(false);
    }

    /// <summary>
    /// False while the slider is being dragged, so Update does not overwrite the handle under the
    /// finger.
    /// </summary>
    private bool bUpdate = true;
    private void OnPressBar(GameObject bar, bool bP)
    {
        if (bP == false)
        {
            // On release, the slider fraction is scaled by the bag count and truncated. For
            // example, 0.5 with 9 items gives 4, which is then capped at maxNum.
            uUseNum = (uint)(useBar.value * selectCell.Count);
            if (uUseNum > maxNum)
                uUseNum = maxNum;
            UpdateInfo();
        }
        bUpdate = true;
    }

    private void OnDragBar(GameObject bar, Vector2 delta)
    {
        bUpdate = false;
        // While dragging, only the number label changes; the time label is refreshed on release.
        uUseNum = (uint)(useBar.value * selectCell.Count);
        if (uUseNum > maxNum)
            uUseNum = maxNum;
        useNum.text = uUseNum.ToString();
    }

    private void OnClickUse(GameObject button)
    {
        // Using zero items sends nothing and simply closes the form.
        if (uUseNum != 0)
        {
            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BAGITEM_USE_REQ);
            CSBagItemUseReq req = msg.stBody.stCSBagItemUseReq;
            // One item entry is sent, and the extra parameters tell the server which building to
            // speed up.
            req.iCnt = 1;
            req.astItem[0].bType = (byte)selectCell.ItemObj.Type;
            req.astItem[0].wResID = selectCell.Index;
            req.astItem[0].nCount = (Int16)uUseNum;
            req.stExtra.iParam1 = (int)buildInfo.Type;
            req.stExtra.iParam2 = buildInfo.Pos;
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnUse);
        }
        else
            OnClickClose(null);
    }

    private void OnUse(CSMsgResult result, CSPKG msg)
    {
        if (msg == null)
            return;

        CSBagItemUseRes res = msg.stBody.stCSBagItemUseRes;
        if (res.iRet == 0)
        {
            // Seconds removed by this use; for example, 3 items of 300 seconds each give 900.
            uint usesTime = uUseNum * selectCell.ItemObj.ConfigInfo.dwSpecification;

            //若还有加速丹，且该次的加速时间小于信息的加速时间，还需要继续显示该界面
            List<ItemCell> list = SingleObj<ItemMgr>.Inst.GetItemFromBagByType(ITEM_TYPE.ITEM_TYPE_CONSUMABLE, ITEM_FUNC_TYPE.ITEM_FUNC_BUILDING_SPEEDUP, true);
            // The form is rebuilt with fresh counts while speed-up items remain and this use did
            // not cover the paid remainder (needTime minus freeTime). Otherwise the form closes.
            if (list.Count > 0 && usesTime < needTime - freeTime)
                ShowAccForm(buildInfo.Pos);
            else
            {
                //加速完成，关闭界面
                MonoSingleton<FormManager>.Instance().PopForm();
            }
        }
    }

    private void OnClickItem(GameObject button)
    {
        gSelect.transform.parent = button.transform;
        gSelect.transform.localPosition = Vector3.zero;
        gSelect.SetActive(true);

        // Parses the clicked object's name as the bag index used to look up the item.
        uint i = Convert.ToUInt32(button.name);
        selectCell = SingleObj<ItemMgr>.Inst.GetItemFromBag((ushort)i);
        UpdateSelect();
    }

    private void OnClickClose(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
    }

    private void OnClickPlus(GameObject button)
    {
        if (uUseNum < maxNum)
        {
            uUseNum++;
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
            UpdateInfo();
        }
    }

    private void OnClickReduction(GameObject button)
    {
        if (uUseNum != 0)
        {
            uUseNum--;
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
            UpdateInfo();
        }
    }

    public void ShowAccForm(ushort pos)
    {
        GameObject slotTemplate = null;
        // Clears the slots from the previous call and keeps the child named ItemSlot as the
        // template. Unity's Destroy takes effect only after the frame, so index-based iteration
        // stays valid.
        for (int i = 0; i < gItems.transform.childCount; i++)
        {
            if (gItems.transform.GetChild(i).name != "ItemSlot")
                Destroy(gItems.transform.GetChild(i).gameObject);
            else
                slotTemplate = gItems.transform.GetChild(i).gameObject;
        }

        slotTemplate.SetActive(false);
        int itemCount = 0;
        selectCell = null;
        foreach (ItemCell cell in SingleObj<ItemMgr>.Inst.GetItemFromBagByType(ITEM_TYPE.ITEM_TYPE_CONSUMABLE, ITEM_FUNC_TYPE.ITEM_FUNC_BUILDING_SPEEDUP, true))
        {
            // The first item becomes the default selection, and the highlight is placed on its
            // slot below.
            if (selectCell == null)
                selectCell = cell;

            GameObject itemObj = Instantiate(slotTemplate) as GameObject;
            itemObj.transform.parent = gItems.transform;
            itemObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
            itemObj.transform.localScale = Vector3.one;
            // Slots are laid out 120 units apart from left to right.
            itemObj.transform.localPosition = new Vector3(itemCount * 120, 0, 0);
            itemObj.SetActive(true);

            if (itemCount < 1)
            {
                gSelect.transform.parent = itemObj.transform;
                gSelect.transform.localPosition = Vector3.zero;
                gSelect.SetActive(true);
            }
            itemCount++;

            UIEventListener.Get(itemObj).onClick = OnClickItem;
            BagItemSlot itemSlot = itemObj.AddComponent<BagItemSlot>();
            itemSlot.Init();
            itemSlot.SetItemInfo(cell, cell.Index.ToString(), false);
        }

        // Scrolling is enabled only when there are more than two slots.
        if (itemCount > 2)
            gItems.GetComponent<UIScrollView>().enabled = true;
        else
            gItems.GetComponent<UIScrollView>().enabled = false;

        gItems.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        gItems.transform.localPosition = new Vector3(-90f, 100f, 0f);
        if (gItems.GetComponent<SpringPanel>())
            gItems.GetComponent<SpringPanel>().target = gItems.transform.localPosition;

        //总加速时间
        if (SingleObj<CityMgr>.Inst.BuildInfoList.TryGetValue(pos, out buildInfo))
        {
            //该升级需要的时间
            needTime = buildInfo.EndTime - (long)HeartBeat.Instance.CurrentServerSec;
            // Elapsed share of the timer; for example, MaxTime 600 with 150 seconds left fills the
            // bar to 450/600 = 0.75.
            long time = buildInfo.MaxTime - needTime;
            timeBar.value = (float)time / buildInfo.MaxTime;
            timeBar.transform.FindChild("Time").GetComponent<UILabel>().text = StringUtility.GetTimeString((int)needTime);
        }

        UpdateSelect();
        gameObject.SetActive(true);

        // With no speed-up items in the bag, the form closes right after being built.
        if (selectCell == null)
            FormManager.Instance().PopForm();
    }

    private void UpdateSelect()
    {
        if (selectCell == null)
            return;

        //使用的个数 = 时间 - 免费时间
        float time = needTime - freeTime;
        // When the free time already covers the rest, the default count is zero.
        if (time < 0)
            time = 0;
        // Default count covers the paid seconds, rounded up. For example, 1000 seconds left, 300
        // free and 300-second items give 700/300, so 3, capped at the bag count.
        uUseNum = (uint)Math.Ceiling(time / selectCell.ItemObj.ConfigInfo.dwSpecification);
        if (uUseNum > selectCell.Count)
            uUseNum = selectCell.Count;

        // The cap ignores free time, so it can exceed the default; with the same numbers, 1000/300
        // rounds up to 4.
        maxNum = (uint)Math.Ceiling(needTime / (float)selectCell.ItemObj.ConfigInfo.dwSpecification);
        if (maxNum > selectCell.Count)
            maxNum = selectCell.Count;

        UpdateInfo();
    }

    private void UpdateInfo()
    {
        if (selectCell == null)
            return;

        // Shows the seconds the chosen count covers, with the VIP free seconds in brackets.
        string time = StringUtility.GetTimeString((int)(uUseNum * selectCell.ItemObj.ConfigInfo.dwSpecification));
        accTime.text = "[ACACAC]加速时间：[-][9ED851]" + time + "[-][ACACAC](免费时间：" + StringUtility.GetTimeString((int)freeTime) + ")[-]";
        useNum.text = uUseNum.ToString();
        // The slider shows the count as a fraction of all held items, matching how OnPressBar
        // reads it back.
        useBar.value = (float)uUseNum / selectCell.Count;
    }

    void Update()
    {
        if (selectCell == null)
            return;

        // Keeps the slider matched to uUseNum except while a drag is in progress.
        if (bUpdate)
            useBar.value = (float)uUseNum / selectCell.Count;
    }
}
