/*
 * Shows one row of the repair-in-progress list and animates it while the repair runs. SetInit
 * fills the row from a WearStruct.WearBag and stores the wear still missing, the current wear and
 * the repair time. Each later TimeTick counts the time down by one and raises the shown wear by an
 * equal share. As a result, wear reaches its maximum as the time reaches zero. Init must run
 * before SetInit.
 */
using System;
using System.Linq;
using UnityEngine;

public class WearDetailBagSlot : MonoBehaviour
{
    public GameObject EqptSlt;
    public GameObject CdSlt;
    public UILabel Name = null;
    private UILabel FixName = null;
    public UILabel WearLabel = null;   
    public UILabel WearTime = null;
    /// <summary>
    /// Remaining time; WearDetailList hides the row once it is 0 or less.
    /// </summary>
    public int mNeedTime = 0;
    GameObject Fixing = null;
    UILabel LbNull;
    int NedWear = 0;
    /// <summary>
    /// A float, so fractional gains per tick add up; the label shows it truncated.
    /// </summary>
    float curWear = 0;
    int NedTime = 0;
    int MaxTime = 0;

    public void Init()
    {
        Fixing = transform.Find("lbl_FixIng").gameObject;
        LbNull = transform.Find("Label").GetComponent<UILabel>();
        FixName = transform.Find("fixName").GetComponent<UILabel>();
        EqptSlt = transform.Find("Equipt").gameObject;
        CdSlt = transform.Find("Card").gameObject;
        Name = transform.Find("lbl_name").GetComponent<UILabel>();
        WearLabel = transform.Find("lbl_wear").GetComponent<UILabel>();
        WearTime = transform.Find("Time").GetComponent<UILabel>();     
    }
    public void SetInit(WearStruct.WearBag wearbag)
    {
        EquipSlot equ;
        if (this.EqptSlt!=null && this.EqptSlt.GetComponent<EquipSlot>() == null)
            equ = this.EqptSlt.AddComponent<EquipSlot>();  
        else
            equ = this.EqptSlt.GetComponent<EquipSlot>();
        equ.Init();
        equ.SetInit(wearbag.mItem, 0);


        if (wearbag.mCardResID != 0)
        {
            CardSlot card;
            if (this.CdSlt != null && this.CdSlt.GetComponent<CardSlot>() == null)
                card = this.CdSlt.AddComponent<CardSlot>();
            else
                card = this.CdSlt.GetComponent<CardSlot>();
            card.Init();
            var bagCardList = CardPack.GetAllOwnedTowerCards();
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
        WearLabel.text = "耐久值：" + wearbag.mCurrentWear + "/" + SingleObj<ItemMgr>.Inst.GetItemMaxWear(wearbag.mItem.Index);
        // MaxTime holds the item's maximum wear and is the denominator in the wear label; NedWear
        // is the wear still missing.
        this.MaxTime = (int)(SingleObj<ItemMgr>.Inst.GetItemMaxWear(wearbag.mItem.Index));
        this.NedWear = (int)SingleObj<ItemMgr>.Inst.GetItemMaxWear(wearbag.mItem.Index) - wearbag.mCurrentWear;
        this.curWear = wearbag.mCurrentWear;
        this.NedTime = wearbag.NeedTime;
        // Red time text marks a row still waiting; TimeTick turns it green.
        this.WearTime.color = new Color(0.999f, 0.215f, 0.215f);
        WearTime.text = StringUtility.GetFormatTimeString(wearbag.NeedTime);
        mNeedTime = wearbag.NeedTime;
        NGUITools.SetActive(Fixing, false);
        NGUITools.SetActive(FixName.gameObject, true);
    }

    public void TimeTick()
    {
        NGUITools.SetActive(FixName.gameObject, false);
        NGUITools.SetActive(Fixing, true);
        this.WearTime.color = new Color(0.325f, 0.999f, 0.215f);
        mNeedTime -= 1;
        WearTime.text = StringUtility.GetFormatTimeString(mNeedTime);
        // Each tick adds NedWear / NedTime. With max 100, current 40 and NeedTime 30, that is 60 /
        // 30 = 2 per tick, so wear reads 100/100 after 30 ticks.
        curWear += this.NedWear / (float)this.NedTime;
        WearLabel.text = "耐久值：" + (int)curWear + "/" + this.MaxTime;
    }
}
