/*
 * A purchase dialog that shows an item's name, owned count, description, price and icon, and lets
 * the player pick a quantity before sending a buy request to the server. ShowItemBuy must be
 * called after Awake has bound the child widgets; it resets the quantity to one, stores the item
 * and callback, and decides whether the item is affordable. The plus and minus buttons change the
 * quantity and reprice it from the same config price. The buy button sends the request, and
 * OnBuyRes runs the stored callback and closes the form when the server reports success.
 */
using System;
using System.Runtime.CompilerServices;
using Assets.Scripts.Common;
using UnityEngine;

public class ItemBuyForm : Form
{
    private ItemBuyCallBack callBack = null;
    private UILabel itemName = null;
    private UILabel haveNum = null;
    private UILabel itemDesc = null;
    private UILabel buyMoney = null;
    private UILabel itemAttr = null;
    private UISprite moneyIcon = null;
    private UIEquipmentSlot itemGrid = null;
    private ItemCell buyItem = null;
    private UILabel buyNum = null;
    /// <summary>
    /// Quantity the player chose; starts at one and the minus button never lowers it below one.
    /// </summary>
    private uint uBuyNum = 1;
    /// <summary>
    /// Set only in ShowItemBuy, by comparing the one-item price with the player's balance; the plus
    /// and minus buttons do not change it.
    /// </summary>
    private bool IsCanBuy = true;

    private static ItemBuyForm mInstance;

    public static ItemBuyForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    private void Awake()
    {
        // The static Instance points at the most recently awoken form until OnDestroy clears it.
        mInstance = this;
        Transform transform = base.transform;
        this.itemName = transform.FindChild("lbl_Name").GetComponent<UILabel>();
        this.haveNum = transform.FindChild("lbl_Num").GetComponent<UILabel>();
        this.buyMoney = transform.FindChild("lbl_Money").GetComponent<UILabel>();
        this.moneyIcon = transform.FindChild("lbl_Money/Icon").GetComponent<UISprite>();
        this.itemDesc = transform.FindChild("lbl_Desc").GetComponent<UILabel>();

        this.itemAttr = transform.FindChild("attr").GetComponent<UILabel>();
        GameObject go = transform.FindChild("btn_Buy").gameObject;
        UIEventListener.Get(go).onClick = new UIEventListener.VoidDelegate(this.OnClickBuy);
        this.itemGrid = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(base.gameObject, new Vector3(-115f, 172f, 0f), 0.9f, true, false, false);
        go = transform.FindChild("Bg").gameObject;
        UIEventListener.Get(go).onClick = new UIEventListener.VoidDelegate(this.OnClickBuyClose);
        this.buyNum = transform.FindChild("Buy/Num").GetComponent<UILabel>();
        go = transform.FindChild("Buy/btn_plus").gameObject;
        UIEventListener.Get(go).onClick = new UIEventListener.VoidDelegate(this.OnClickPlus);
        go = transform.FindChild("Buy/btn_reduction").gameObject;
        UIEventListener.Get(go).onClick = new UIEventListener.VoidDelegate(this.OnClickReduction);
    }

    protected override void OnOpen()
    {
    	
    }

    private void OnDestroy()
    {
        mInstance = null;
        this.itemGrid = null;
    }
	
    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_ITEMBUY;
    }

	private void OnClickBuyClose(GameObject button)
	{
        // Pops only when this form is on top, so a click arriving while another form covers it
        // does not close that other form.
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(GetFormType()))
            MonoSingleton<FormManager>.Instance().PopForm();

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
	}
	private void OnClickPlus(GameObject button)
	{
        uBuyNum++;
        this.buyNum.text = uBuyNum.ToString();
        // Price shown is quantity times the config buy price; for example a price of 50 at
        // quantity 3 shows 150.
        this.buyMoney.text = (uBuyNum * ((ItemCell)this.buyItem).ItemObj.ConfigInfo.dwBuyPrice).ToString();

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
	}
	private void OnClickReduction(GameObject button)
	{
        if (uBuyNum > 1)
        {
            uBuyNum--;
            this.buyNum.text = uBuyNum.ToString();
            this.buyMoney.text = (uBuyNum * ((ItemCell)this.buyItem).ItemObj.ConfigInfo.dwBuyPrice).ToString();

            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        }
	}
    private void OnClickBuy(GameObject button)
    {
        // IsCanBuy stays false until ShowItemBuy finds enough currency, and buyItem is null until
        // ShowItemBuy runs, so either case plays the failure sound and shows the currency message.
        if (IsCanBuy && buyItem != null)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_money");
            PkgCS.CSPKG cSPKG = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BAGITEM_BUY_REQ);
            PkgCS.CSBagItemBuyReq cSBagItemBuyReq = cSPKG.stBody.stCSBagItemBuyReq;
            PkgCS.BagItem bagItem = new PkgCS.BagItem();
            bagItem.bType = (byte)this.buyItem.ItemType;
            bagItem.wResID = this.buyItem.Index;
            bagItem.nCount = (Int16)uBuyNum;
            cSBagItemBuyReq.stItem = bagItem;
            // The reply goes to OnBuyRes; the item type, resource id and chosen quantity travel in
            // one BagItem.
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref cSPKG, new CSMsgDelegate(this.OnBuyRes));
        }
        else
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("货币不足,无法购买"), null);
        }
    }

    private void OnBuyRes(CSMsgResult result, PkgCS.CSPKG msg)
    {
        // A null message ends handling without touching the form.
        if (msg == null)
            return;

        PkgCS.CSBagItemBuyRes cSEquipBuyRes = msg.stBody.stCSBagItemBuyRes;
        // On zero the callback runs before the form pops; the return codes -109 and -149 show the
        // currency-shortage message, and any other nonzero code leaves the form open with no
        // message.
        if (cSEquipBuyRes.iRet == 0)
        {
            if (this.callBack != null)
                this.callBack();

            if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(GetFormType()))
                MonoSingleton<FormManager>.Instance().PopForm();
        }
        else if (cSEquipBuyRes.iRet == -109 || cSEquipBuyRes.iRet == -149)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("货币不足!"), null);
        }
    }

    public void ShowItemBuy(ItemCell cell, ItemBuyCallBack call)
    {
        if (cell == null)
            return;
        
        uBuyNum = 1;
        this.callBack = call;
        this.buyItem = cell;
        // Starts false so the form is not buyable if the price block below is skipped because
        // buyMoney is null.
        IsCanBuy = false;

        string moneyName = "interface_054";
        if (this.itemName != null)
            this.itemName.text = cell.ItemObj.Name;
        
        if (this.haveNum != null)
            this.haveNum.text = "[ACACAC]拥有[-][FFFFFF]" + SingleObj<ItemMgr>.Inst.GetItemCount(cell.Index) + "[-][ACACAC]件[-]";

        this.buyNum.text = uBuyNum.ToString();
        if (this.buyMoney != null)
        {
            this.buyMoney.text = (uBuyNum * cell.ItemObj.ConfigInfo.dwBuyPrice).ToString();
            uint num = 0;
            // Coin type 1 reads the money balance and type 2 the diamond balance; any other type
            // leaves the balance at zero and the icon at its default, so any positive price marks
            // the item unaffordable.
            switch (cell.ItemObj.ConfigInfo.dwCoinType)
            {
                case 1:
                    num = Singleton<PlayerGameInfo>.Instance().Money.Value;
                    moneyName = "interface_054";
                    break;
                case 2:
                    moneyName = "interface_053";
                    num = Singleton<PlayerGameInfo>.Instance().Diamond.Value;
                    break;
            }
            // Example: price 50 with a balance of 40 gives 50 > 40, so the price turns red and
            // buying is blocked; with a balance of 50 it stays white and buying is allowed.
            if (uBuyNum * cell.ItemObj.ConfigInfo.dwBuyPrice > num)
            {
                IsCanBuy = false;
                this.buyMoney.color = Color.red;
            }
            else
            {
                this.buyMoney.color = Color.white;
                IsCanBuy = true;
            }
        }
        if (this.itemDesc != null)
            this.itemDesc.text = cell.ItemObj.FunDesc;
        if (this.itemGrid != null)
            this.itemGrid.SetInfo(cell.ItemType, (uint)cell.Index, (uint)cell.Count);

        if (this.moneyIcon != null)
            this.moneyIcon.spriteName = moneyName;

        // Equipment shows an attribute block whose background grows with the attribute text, and
        // the description is moved down below it.
        if (cell.ItemType == PkgCS.ITEM_TYPE.ITEM_TYPE_EQUIPMENT)
        {
            itemAttr.gameObject.SetActive(true);
            this.itemAttr.text = SingleObj<ItemMgr>.Inst.GetItemAttr(cell);
            UISprite bg = this.itemAttr.transform.FindChild("Bg").GetComponent<UISprite>();
            bg.width = 342;
            // Background height is the attribute label height plus 22; with a label height of 60
            // the background is 82 and the description sits at y 105 - 82 = 23.
            bg.height = 22 + itemAttr.height;
            this.itemDesc.transform.localPosition = new Vector3(-159f, (105 - bg.height));
        }
        else
        {
            itemAttr.gameObject.SetActive(false);
            this.itemDesc.transform.localPosition = new Vector3(-159f, 110);
		}
    }

    protected override void Update()
    {
        base.Update();
        // The escape key closes the form through the same path as a click on the background.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickBuyClose(null);
        }
    }
}
