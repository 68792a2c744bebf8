/*
 * Renders one forgeable item in a list slot. OnReset gets the item config through SetItemCfg and
 * fills the equipment slot. If the entry is being forged, OnReset darkens the slot and shows a
 * countdown built from the forging manager's furnace record. When that countdown ends,
 * CheckGetForgingItem asks the manager to collect the item, but only if the manager reports the
 * complete state. A subclass can clear DoUIItemSlotReset before OnReset to skip the base reset.
 */
using UnityEngine;

public class UIForgingItemSlot : UIItemSlot
{
    [System.NonSerialized]
    public bool DoUIItemSlotReset = true;

    [System.NonSerialized]
    public bool DoSetFrameSP = true;

    public UIEquipmentSlot _itemSlot;
    public GameObject _goForging;


    private RESINFO.ResItemConfig _itemCfg;
    public bool IsEnable;
    ForgingMgr _mgr;
    public override void DoAwake()
    {
        base.DoAwake();
        _mgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>();
    }

    protected override void OnReset()
    {
        if (DoUIItemSlotReset)
            base.OnReset();

        // SetItemCfg returns null when the data is not a UIForgingData, and that sends control to
        // the warning branch.
        _itemCfg = SetItemCfg(GetItemData<UIItemData>());
        if(_itemCfg != null)
        {
            _itemSlot.SetInfo((PkgCS.ITEM_TYPE)_itemCfg.dwItemtpye, _itemCfg.dwItemid, 1);

            UIForgingData itemData = GetItemData<UIItemData>() as UIForgingData;


            if (itemData._isForging && _goForging != null)
            {
                _itemSlot.sprFrame.color = Color.black;
                _itemSlot.sprIcon.color = Color.black;

                _goForging.SetActive(true);


                UILabel lblTime = _goForging.transform.FindChild("time").GetComponent<UILabel>();

                UITimeTextAndSlider time = _goForging.GetComponent<UITimeTextAndSlider>();
                // The countdown component is added once and reused, so its label and bold flag are
                // set only when it is first created.
                if (time == null)
                {
                    time = _goForging.AddComponent<UITimeTextAndSlider>();
                    time._lblTime = lblTime;
                    time._isBlod = true;
                }

                // The countdown comes from the manager's single furnace record, not from this
                // slot's own config.
                PkgCS.ComDtFurnaceData data = _mgr.ForgingNetData;
                RESINFO.ForgingCfg fgCfg = _mgr.GetForgingCfgByItemID((int)data.dwResID);
                RESINFO.ResItemConfig itemCfg = SingleObj<ItemMgr>.Inst.GetItemConfig(data.dwResID);
                if (itemCfg == null)
                {
                    ssLogger.LogError("锻造id错误!");
                    return;
                }
                int totalTime = 0;
                // Without a forging config the countdown is 0, so it ends on the next update and
                // fires the collect check.
                if (fgCfg != null)
                {
                    totalTime = (int)ForgingMgr.GetForgingCountTime(data.dwForgingTime);
                    if (totalTime < 0) totalTime = 0;
                }

                time.CountDownTime = totalTime;
                time.TimeEndCallBack = CheckGetForgingItem;
            }
            else
            {

                if (_goForging != null)
                {
                    _itemSlot.sprFrame.color = Color.white;
                    _itemSlot.sprIcon.color = Color.white;

                    _goForging.SetActive(false);
                }
            }
        }
        else
        {
            UIForgingData forgingData = GetItemData<UIItemData>() as UIForgingData;
            int missingItemID = (forgingData != null && forgingData._fgCfg != null) ? forgingData._fgCfg.iItemID : -1;
            ssLogger.LogWarning(string.Format("{0}::UpdateUI(), not find itemID={1} in itemCfg", GetType(), missingItemID));
        }





        // This runs on every path except the bad-id return, and it overrides the icon tint set
        // above.
        _itemSlot.sprIcon.color = IsEnable ? Color.white : Color.black;
        _itemSlot.sprScroll.color = IsEnable ? Color.white : Color.black;
    }



    protected virtual RESINFO.ResItemConfig SetItemCfg(UIItemData itemData)
    {
        UIForgingData data = itemData as UIForgingData;
        if (data == null)
            return null;

        return SingleObj<ItemMgr>.Inst.GetItemConfig((uint)data._fgCfg.iItemID);
    }

    private void CheckGetForgingItem()
    {
        if (_mgr.CheckIsCompleteState())
            _mgr.SendNetForgingReq(_mgr.ForgingNetData.dwResID, PkgCS.BUILDING_OP_DEF.BUILDING_OP_GET_FORGING);
    }
}
