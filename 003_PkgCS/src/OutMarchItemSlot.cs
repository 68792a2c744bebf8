/*
 * Drives one row of the march item list, which uses an item on a troop or buys it with diamonds.
 * OnReset reads MarchItemData, stores the troop's id and index, and fills the name, description,
 * price and owned count. Whether the troop has already arrived is checked by both buttons before
 * anything is sent. The item button sends the use request at once, and the diamond button first
 * checks the balance and asks once for confirmation. The server reply goes to OnUse, which may
 * close the current form depending on the item's effect type.
 */
using PkgCS;
using UnityEngine;
using Assets.Scripts.Common;
using Assets.Scripts.Info.Activity;

public class OutMarchItemSlot : UIItemSlot
{
    /// <summary>
    /// Used to look the troop up again in ArmyMgr when IsReach and CloseAfterUseItem run.
    /// </summary>
    private ulong troopId = 0;        //行军队伍id
    /// <summary>
    /// Sent to the server as iParam1 in the use request.
    /// </summary>
    private byte troopIndex = 0;    //行军部队索引
    private uint itemPrice = 0;
    /// <summary>
    /// A local copy of the owned count. It is lowered as soon as a click sends a request, without
    /// waiting for the reply.
    /// </summary>
    private uint nowItemCount = 0;    //道具数量
    /// <summary>
    /// Set back to true on every OnReset and cleared after the first confirmed diamond purchase, so
    /// later diamond clicks on the same data skip the dialog.
    /// </summary>
    private bool needShowWarning = true;

    private UIButton _itemFun;
    private Transform _item;
    private UIButton _diamondFun;
    private UILabel _diamondFun_lblBtnLbl;
    private UILabel _dec;
    private UILabel _itemname;

    private MarchItemData itemData;

    private UIEquipmentSlot itemslot;

    public UIButton itemFun
    {
        get
        {
            return this._itemFun;
        }
    }

    public Transform item
    {
        get
        {
            return this._item;
        }
    }

    public UIButton diamondFun
    {
        get
        {
            return this._diamondFun;
        }
    }

    public UILabel diamondFun_lblBtnLbl
    {
        get
        {
            return this._diamondFun_lblBtnLbl;
        }
    }

    public UILabel dec
    {
        get
        {
            return this._dec;
        }
    }

    public UILabel itemname
    {
        get
        {
            return this._itemname;
        }
    }

    private void DoRegisterItem()
    {
        this._itemFun = Util.Get<UIButton>(this.gameObject, "out_itemFun");
        UIEventListener.Get(this._itemFun.gameObject).onClick = new UIEventListener.VoidDelegate(this.itemFunClick);
        this._item = Util.Get<Transform>(this.gameObject, "out_item");
        this._diamondFun = Util.Get<UIButton>(this.gameObject, "out_diamondFun");
        UIEventListener.Get(this._diamondFun.gameObject).onClick = new UIEventListener.VoidDelegate(this.diamondFunClick);
        this._diamondFun_lblBtnLbl = Util.Get<UILabel>(this.gameObject, "out_diamondFun/out_lblBtnLbl");
        this._dec = Util.Get<UILabel>(this.gameObject, "out_dec");
        this._itemname = Util.Get<UILabel>(this.gameObject, "out_itemname");
    }

    private void Awake()
    {
        // Must run first, because the lookup below reads the item transform it fills in.
        this.DoRegisterItem();

        // Reuses an existing child slot if one is there. A newly created slot is given the same
        // name, so the next lookup finds it.
        itemslot = Util.Get<UIEquipmentSlot>(item, "EqupmentItem");
        if (null == itemslot)
        {
            itemslot = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(item.gameObject, Vector3.zero, 1, true, false, false);
            itemslot.name = "EqupmentItem";
        }
    }

    protected override void OnReset()
    {
        base.OnReset();
        this.itemData = this.GetItemData<MarchItemData>();
        // The item and troop fields keep their last values when the data is not a MarchItemData.
        if (this.itemData == null)
            return;
        needShowWarning = true;
        troopId = itemData.troopInfo.TroopId;
        troopIndex = itemData.troopInfo.byIndex;
        RefreshMarchItemInfo(itemData);
    }

    //刷新行军界面道具信息
    private void RefreshMarchItemInfo(MarchItemData itemdata)
    {
        this.itemname.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(itemdata.item.Name);
        this.dec.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(itemdata.item.FunDesc);
        // The count comes from the live bag in ItemMgr and not from the row data.
        nowItemCount = SingleObj<ItemMgr>.Inst.GetItemCount(itemdata.item.ConfigInfo.dwItemid);
        itemPrice = itemdata.item.ConfigInfo.dwBuyPrice;
        this._diamondFun_lblBtnLbl.text = itemdata.item.ConfigInfo.dwBuyPrice.ToString();
        RefreshMarchItemCount(nowItemCount, itemdata.item.ConfigInfo.dwItemid);
    }

    //刷新行军界面道具数量
    private void RefreshMarchItemCount(uint count, uint id)
    {
        // Only one button shows at a time: use when at least one is owned, buy when none are.
        if (count != 0)
        {
            this.itemFun.gameObject.SetActive(true);
            this.diamondFun.gameObject.SetActive(false);
        }
        else
        {
            this.itemFun.gameObject.SetActive(false);
            this.diamondFun.gameObject.SetActive(true);
        }
        // Zero is shown as 1. For example, a count of 3 gives 3, and a count of 0 shows the buy
        // button with a slot quantity of 1.
        itemslot.SetInfo(PkgCS.ITEM_TYPE.ITEM_TYPE_CONSUMABLE, id, count > 0 ? count : 1);
    }

    //消耗道具返回
    private void OnUse(CSMsgResult result, CSPKG msg)
    {
        // A missing message or a nonzero iRet leaves the UI as it is. The displayed count that
        // itemFunClick already lowered is not restored here.
        if (msg == null)
            return;

        CSBagItemUseRes res = msg.stBody.stCSBagItemUseRes;

        if (res.iRet != 0)
        {
            return;
        }

        CloseAfterUseItem();
    }

    //道具使用成功，关闭相关界面
    private void CloseAfterUseItem()
    {
        // A percent speed-up always pops the top form. A time speed-up pops it only if the troop
        // is gone or no longer marching out or back. Any other effect type pops nothing.
        if (itemData.item.ConfigInfo.dwEffectTpye == (uint)PkgCS.PKG_EFFECT_TYPE.PKG_EFFECT_TROOP_SPEED_UP_PERCENT)  //加速效果
        {
            Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PopForm();
        }
        else if (itemData.item.ConfigInfo.dwEffectTpye == (uint)PkgCS.PKG_EFFECT_TYPE.PKG_EFFECT_TROOP_SPEED_UP_TIME)
        {
            TroopsInfo teamInfo = SingleObj<ArmyMgr>.Inst.GetMyTroopsDataByTroopsId(troopId);
            if (null == teamInfo)
            {
                Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PopForm();
            }
            else
            {
                if (teamInfo.byTroopProgress != (byte)TROOP_PROGRESS.TP_FROM_SELF_GOON 
                    && teamInfo.byTroopProgress != (byte)TROOP_PROGRESS.TP_FROM_SELF_BACK)  //队伍不在行军中才关闭界面
                {
                    Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PopForm();
                }
            }
        }
    }

    //发送消息使用道具
    private void SendUseItemMsg()
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BAGITEM_USE_REQ);
        CSBagItemUseReq req = msg.stBody.stCSBagItemUseReq;
        // One entry with a quantity of 1. The item type and id are narrowed to byte and ushort to
        // fit the request fields.
        req.iCnt = 1;
        req.astItem[0].bType = (byte)itemData.item.ConfigInfo.dwItemtpye;
        req.astItem[0].wResID = (ushort)itemData.item.ConfigInfo.dwItemid;
        req.astItem[0].nCount = 1;
        req.stExtra.iParam1 = troopIndex;   //部队索引号

        // The msg is passed by ref, and OnUse receives the result when it arrives.
        Assets.Scripts.Common.MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnUse);
    }

    //队伍是否已到达
    private bool IsReach()
    {
        // Starts at true, so a troop that cannot be found also counts as arrived and both buttons
        // refuse.
        bool isReech = true;
        TroopsInfo troopInfo = SingleObj<ArmyMgr>.Inst.GetMyTroopsDataByTroopsId(troopId);
        if (null != troopInfo)
        {
            if (troopInfo.byTroopProgress == (byte)PkgCS.TROOP_PROGRESS.TP_FROM_SELF_GOON
                            || troopInfo.byTroopProgress == (byte)TROOP_PROGRESS.TP_FROM_SELF_BACK) //倒计时
            {
                // Returns false only when at least one second remains. For example, an end time of
                // 1000 at server second 999 leaves 1 and gives false, while at 1000 it leaves 0
                // and gives true. Other progress states stay true.
                long leftSecond = troopInfo.dwOverTime - (long)HeartBeat.Instance.CurrentServerSec;
                if (leftSecond < 1)
                    isReech = true;
                else
                    isReech = false;
            }
        }
        return isReech;
    }

    private void itemFunClick(GameObject button)
    {
        if (IsReach())      //队伍已到达不能使用道具
        {
            FloatingTipManager.Instance.PopMsgBox("队伍已到达", null);
            return;
        }

        SendUseItemMsg();
        // This button only shows while the count is nonzero, so the unsigned count does not go
        // below zero here. Going from 1 to 0 swaps in the diamond button.
        nowItemCount--;
        RefreshMarchItemCount(nowItemCount, itemData.item.ConfigInfo.dwItemid);
    }

    private void diamondFunClick(GameObject button)
    {
        // Stays null, so the ?? below always builds the confirm lambda.
        Response okResponse = null;   
        if (IsReach())      //队伍已到达不能使用道具
        {
            FloatingTipManager.Instance.PopMsgBox("队伍已到达", null);
            return;
        }
        // The balance is checked against the price stored at reset, before the confirmation
        // dialog.
        if (Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Diamond.Value < itemPrice)
        {
            MessageBoxManager.Instance.PopMsgBoxDefualtML("钻石不足", "您的剩余钻石数量不足！", "确定", null, true);
            return;
        }

        if (needShowWarning)
        {
            MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("消耗钻石提示"), 
                                                ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("您即将要消费钻石"), 
                                                ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), 
                                                new Response((box) => 
                                                {

                                                }), 
                                                ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), 
                                                okResponse ?? new Response((box) =>
                                                {
                                                    this.SendUseItemMsg();
                                                    // Cleared only on confirm. Cancelling runs the empty
                                                    // lambda above and the dialog shows again on the
                                                    // next click.
                                                    needShowWarning = false;
                                                }), 
                                                false,
                                                0, 0, 0, 0, 0, 0);
        }
        else
            SendUseItemMsg();
    }
}
