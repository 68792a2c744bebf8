/*
 * Fills one row of the choose-detail list from a WearStruct.WearBag. The row shows the equipment
 * icon, the owning card when there is one, the item name, current and maximum wear, the formatted
 * repair time, the DomUse number and four resource amounts. Init caches the row's child labels and
 * must be called before SetInit.
 */
using UnityEngine;

public class WearChooseDetailBagSlot : MonoBehaviour
{
    public GameObject EqptSlt;
    public GameObject CdSlt;
    public UILabel WearLabel = null;
    public UILabel Name = null;
    public UILabel WearTime = null;
    public UILabel DmdNum = null;
    public UILabel GNum = null;
    public UILabel WNum = null;
    public UILabel INum = null;
    public UILabel CNum = null;
    public UILabel LbNull;

    public void Init()
    {
        EqptSlt = transform.Find("Equipt").gameObject;
        CdSlt = transform.Find("Card").gameObject;
        Name = transform.Find("lbl_name").GetComponent<UILabel>();
        WearLabel = transform.Find("lbl_wear").GetComponent<UILabel>();
        WearTime = transform.Find("Time").GetComponent<UILabel>();
        DmdNum = transform.Find("ImFix").GetComponent<UILabel>();
        GNum = transform.Find("Grid/G").GetComponent<UILabel>();
        WNum = transform.Find("Grid/W").GetComponent<UILabel>();
        INum = transform.Find("Grid/I").GetComponent<UILabel>();
        CNum = transform.Find("Grid/C").GetComponent<UILabel>();
        LbNull = transform.Find("Label").GetComponent<UILabel>();
    }
    public void SetInit(WearStruct.WearBag wearbag)
    {
        EquipSlot equ;
        // Adds an EquipSlot to the Equipt child on first use and reuses it afterwards; 0 is passed
        // as the second SetInit argument, where ImdtlFix passes 1.
        if (this.EqptSlt != null && this.EqptSlt.GetComponent<EquipSlot>() == null)
            equ = this.EqptSlt.AddComponent<EquipSlot>();
        else
            equ = this.EqptSlt.GetComponent<EquipSlot>();
        equ.Init();
        equ.SetInit(wearbag.mItem, 0);


        // A card resource id of 0 means there is no card, so the card slot is hidden and LbNull is
        // shown in its place.
        if (wearbag.mCardResID != 0)
        {
            CardSlot card;
            if (this.CdSlt != null && this.CdSlt.GetComponent<CardSlot>() == null)
                card = this.CdSlt.AddComponent<CardSlot>();
            else
                card = this.CdSlt.GetComponent<CardSlot>();
            card.Init();
            var bagCardList = CardPack.GetAllOwnedTowerCards();
            // Walks the owned cards from last to first and calls SetInit on every match. The last
            // call, and so the display that remains, is for the lowest-index card with that ResID.
            // If no card matches, the slot is still shown after Init alone.
            for (int i = bagCardList.Count - 1; i >= 0; i--)
            {
                if (bagCardList[i].ResID == wearbag.mCardResID)
                    card.SetInit(bagCardList[i]);
            }
            NGUITools.SetActive(this.CdSlt, true);
            NGUITools.SetActive(this.LbNull.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(this.CdSlt, false);
            NGUITools.SetActive(this.LbNull.gameObject, true);
        }
        this.Name.text = wearbag.mItem.ItemObj.Name;
        // Shown as current/max, for example 40/100.
        WearLabel.text = wearbag.mCurrentWear + "/" + SingleObj<ItemMgr>.Inst.GetItemMaxWear(wearbag.mItem.Index);
        WearTime.text = StringUtility.GetFormatTimeString(wearbag.NeedTime);
        DmdNum.text = wearbag.DomUse.ToString();
        // A value of -1 marks a resource the repair does not use, and its label is hidden. Any
        // other value, 0 included, is displayed.
        if (wearbag.GoldcoinUse == -1)
            NGUITools.SetActive(this.GNum.gameObject, false);
        else
        {
            this.GNum.text = wearbag.GoldcoinUse.ToString();
            NGUITools.SetActive(this.GNum.gameObject, true);
        }
        if (wearbag.WoodUse == -1)
            NGUITools.SetActive(this.WNum.gameObject, false);
        else
        {
            this.WNum.text = wearbag.WoodUse.ToString();
            NGUITools.SetActive(this.WNum.gameObject, true);
        }
        if (wearbag.IronUse == -1)
            NGUITools.SetActive(this.INum.gameObject, false);
        else
        {
            this.INum.text = wearbag.IronUse.ToString();
            NGUITools.SetActive(this.INum.gameObject, true);
        }
        if (wearbag.CrystalUse == -1)
            NGUITools.SetActive(this.CNum.gameObject, false);
        else
        {
            this.CNum.text = wearbag.CrystalUse.ToString();
            NGUITools.SetActive(this.CNum.gameObject, true);
        }
    }
}
