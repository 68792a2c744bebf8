/*
 * Dialog for selling a chosen quantity of one bag item. ShowItemSale fills the labels and slot for
 * the given ItemCell and makes the object visible. After that, the plus and minus buttons and the
 * slider change the quantity and the total price. Selling sends a bag-item sell request, and on a
 * zero result code it tells the bag form and pops this dialog. All handlers share the chosen
 * quantity and the item, so ShowItemSale must run before any of them; OnClose resets these to 1
 * and null for the next opening.
 */
using System;
using UnityEngine;


public class ItemSaleForm : Form
{
    private static ItemSaleForm mInstance;
    public static ItemSaleForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    private UILabel saleName = null;
    private UILabel haveNum = null;
    private UILabel saleNum = null;
    private UIEquipmentSlot saleGrid = null;
    private UILabel salePrice = null;
    private UILabel saleMoney = null;
    /// <summary>
    /// The chosen sale quantity starts at 1 and is reset to 1 in OnClose, so a fresh opening shows
    /// one unit.
    /// </summary>
    private UInt32 uSaleNum = 1;
    private ItemCell itemCell = null;
    private UISlider saleBar = null;

    void Awake()
    {
        mInstance = this;
        Transform trans = this.gameObject.transform;

        this.saleName = trans.FindChild("lbl_Name").GetComponent<UILabel>();
        this.haveNum = trans.FindChild("lbl_Num").GetComponent<UILabel>();
        this.saleNum = trans.FindChild("spr_Sell/Num").GetComponent<UILabel>();
        this.salePrice = trans.FindChild("lbl_Price").GetComponent<UILabel>();
        this.saleMoney = trans.FindChild("lbl_Money").GetComponent<UILabel>();
        this.saleBar = trans.FindChild("spr_Sell/Bar").GetComponent<UISlider>();

        // The slot is created once here and only refilled by ShowItemSale.
        this.saleGrid = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(this.gameObject, new Vector3(-115, 172, 0), 0.8f, true, false, false);
        saleGrid.gameObject.SetActive(true);
        UIEventListener.Get(saleBar.gameObject).onDrag = OnDragBar;
        UIEventListener.Get(saleBar.gameObject).onPress = OnPressBar;

        GameObject go = trans.FindChild("btn_Sale").gameObject;
        UIEventListener.Get(go).onClick = OnClickSale;

        go = trans.FindChild("Bg").gameObject;
        UIEventListener.Get(go).onClick = OnClickClose;

        go = trans.FindChild("spr_Sell/btn_plus").gameObject;
        UIEventListener.Get(go).onClick = OnClickPlus;

        go = trans.FindChild("spr_Sell/btn_reduction").gameObject;
        UIEventListener.Get(go).onClick = OnClickReduction;

        // Hidden until ShowItemSale activates it.
        this.gameObject.SetActive(false);

    }
    void OnDestroy()
    {
        mInstance = null;
        this.saleGrid = null;
    }
    void OnPressBar(GameObject bar, bool bP)
    {
        // The slider fraction is scaled by the owned count and truncated: 0.5 of 7 gives 3, and a
        // bar near the left end gives 0, which OnClickSale ignores.
        uSaleNum = (uint)(saleBar.value * itemCell.Count);
        saleNum.text = uSaleNum.ToString();
        saleMoney.text = (uSaleNum * itemCell.ItemObj.ConfigInfo.dwPrice).ToString();

    }
    void OnDragBar(GameObject bar, Vector2 delta)
    {   

        uSaleNum = (uint)(saleBar.value * itemCell.Count);      
        saleNum.text = uSaleNum.ToString();
        saleMoney.text = (uSaleNum*itemCell.ItemObj.ConfigInfo.dwPrice).ToString();

    }

    void OnClickSale(GameObject button)
    {
        // A quantity of zero sends nothing.
        if(uSaleNum != 0)
        {
            SoundManager.Instance().PlayAudioEffect("common_money");

            PkgCS.CSPKG msg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BAGITEM_SELL_REQ);
            PkgCS.CSBagItemSellReq req = msg.stBody.stCSBagItemSellReq;
            req.stItem.bType = (byte)itemCell.ItemObj.Type;
            req.stItem.wResID = itemCell.Index;
            // The quantity is narrowed to short for the request.
            req.stItem.nCount = (short)uSaleNum;
            SSNetwork.Instance().SendCSMsgWaitting(ref msg, OnSaleItem);
        }
    }
    void OnSaleItem(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (null != msg)
        {
            PkgCS.CSBagItemSellRes res = msg.stBody.stCSBagItemSellRes;
            // Only a zero result refreshes the bag form and closes the dialog; any other result
            // leaves it open.
            if (0 == res.iRet)
            {
                if (null != ItemBagForm.Instance)
                    ItemBagForm.Instance.OnSaleItem();
                FormManager.Instance().PopForm();
            }
        }
    }

    void OnClickClose(GameObject button)
    {
        FormManager.Instance().PopForm();
        SoundManager.Instance().PlayAudioEffect("common_back");
    }
	protected override void OnClose()
    {
        base.OnClose();
        this.itemCell = null;
        this.uSaleNum = 1;
    }
    void OnClickPlus(GameObject button)
    {
        // Plus and minus keep the quantity between 1 and the owned count and move the slider to
        // match, e.g. 4 of 8 sets it to 0.5.
        if (uSaleNum < itemCell.Count)
        {
            uSaleNum++;
            saleNum.text = uSaleNum.ToString();
            saleMoney.text = (uSaleNum * itemCell.ItemObj.ConfigInfo.dwPrice).ToString();
            saleBar.value = ((float)uSaleNum) / itemCell.Count;
            SoundManager.Instance().PlayAudioEffect("common_flip01");
        }
    }
    void OnClickReduction(GameObject button)
    {
        if (uSaleNum > 1)
        {
            uSaleNum--;
            saleNum.text = uSaleNum.ToString();
            saleMoney.text = (uSaleNum * itemCell.ItemObj.ConfigInfo.dwPrice).ToString();
            saleBar.value = ((float)uSaleNum) / itemCell.Count;
            SoundManager.Instance().PlayAudioEffect("common_flip01");
        }
    }

    void OnClickMax(GameObject button)
    {
        uSaleNum = itemCell.Count;
        if(null != saleNum) saleNum.text = uSaleNum + "/" + itemCell.Count;
        if (null != saleMoney) saleMoney.text = (uSaleNum * itemCell.ItemObj.ConfigInfo.dwPrice).ToString();
    }

    public void ShowItemSale(ItemCell iCell)
    {
        this.itemCell = iCell;
        if (itemCell == null) return;
        if (null != saleName) saleName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(itemCell.ItemObj.Name);
        if (null != haveNum) haveNum.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]拥有[-][FFFFFF]{0}[-][ACACAC]件[-]"), itemCell.Count);
        if (null != saleNum) saleNum.text = uSaleNum.ToString();
        if (null != salePrice) salePrice.text = itemCell.ItemObj.ConfigInfo.dwPrice.ToString();
        // The bar starts at quantity over owned count, e.g. 1 of 5 gives 0.2.
        saleBar.value = ((float)uSaleNum) / itemCell.Count;
        if (null != saleMoney) saleMoney.text = (uSaleNum * itemCell.ItemObj.ConfigInfo.dwPrice).ToString();
        // A base item data with count 1 is built for the slot icon, independent of the chosen
        // quantity.
        BaseItemData data = SingleObj<ItemMgr>.Inst.GetBaseItemData(iCell.ItemType, iCell.Index, 1);
        saleGrid.SetItemData(data);
        saleGrid.Dirty(true);
        
        this.gameObject.SetActive(true);
    }
}
