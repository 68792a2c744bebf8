/*
 * Shows a tower card in the repair list with the number of its six equipment slots that are filled
 * and the combined wear ratio of that equipment, as a slider and a percentage. SetInit builds on
 * CardSlot's display, then SetTowerState decides whether the card is busy. A busy card is drawn
 * black with a state label and gets no click handler. Other cards send clicks to
 * WearFixForm.Instance.OnClickCardList. Init must run before SetInit, because SetInit uses the
 * children that Init finds.
 */
using PkgCS;
using UnityEngine;

public class WearCardSlot : CardSlot
{
    public UILabel HeroNum;
    public GameObject HeroNumObj;
    public UISlider WearNum;
    public UILabel lWearNum;
    public GameObject Mark;
    UILabel LbTowerState;

    public override void Init()
    {
        base.Init();
        HeroNumObj = transform.Find("HeroNum").gameObject;
        HeroNum = transform.Find("HeroNum/Num").gameObject.GetComponent<UILabel>();
        WearNum = transform.Find("Bar").gameObject.GetComponent<UISlider>();
        lWearNum = transform.Find("Bar/Txt").gameObject.GetComponent<UILabel>();
        Mark = transform.Find("Mark").gameObject;
        LbTowerState = transform.Find("out_lblArmyNotEnough").GetComponent<UILabel>();
    }


    public override void SetInit(TowerCard card)
    {
        base.SetInit(card);
        NGUITools.SetActive(this.HeroNumObj.gameObject, true);
        // The count is wrapped in an NGUI color tag; three filled slots show as ([edd062]3[-]).
        HeroNum.text = "([edd062]" + GetAllEquipt(card).ToString() + "[-])";
        WearNum.value = GetHeroNum(card);
        // The ratio is scaled and then truncated, so 0.456 shows as 45%.
        lWearNum.text = (int)(GetHeroNum(card) * 100) + "%";
        // Reset to white before SetTowerState, which darkens it only for a busy tower, so a reused
        // slot does not stay black.
        Icon.color = Color.white;

        if (!SetTowerState(card))
        {
            UIEventListener.Get(gameObject).onClick = WearFixForm.Instance.OnClickCardList;
        }
        else
        {
            UIEventListener.Get(gameObject).onClick = null;
        }
    }

    public bool SetTowerState(TowerCard card)
    {
        if (card.GetTowerState() == TowerState.ENOMAL)
        {
            LbTowerState.gameObject.SetActive(false);
            return false;
        }
        else
        {            
            Icon.color = Color.black;
            LbTowerState.gameObject.SetActive(true);
            // For any state other than the three listed, the label is shown with whatever text it
            // already held.
            switch (card.GetTowerState())
            {
                case TowerState.ELUNCHFORCEING:
                    LbTowerState.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[b]已出战");
                    break;
                case TowerState.EREPAIRING:
                    LbTowerState.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[b]修理中");
                    break;
                case TowerState.ETRAINING:
                    LbTowerState.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[b]训练中");
                    break;
            }
            return true;
        }
    }

    /// <summary>
    /// Sums current wear and maximum wear over slots 0 to 5 that hold an equipment record. The
    /// maximum comes from the item listed at that slot for the card's next enhance level. Two
    /// pieces at 30 of 50 and 20 of 50 give 50 / 100 = 0.5.
    /// </summary>
    public float GetHeroNum(CardBase card)
    {
        float NumAll = 0;
        float CurrentNum = 0;

        if (SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(card.InstanceID) != null)
        {
            for (ushort i = 0; i < 6; i++)
            {
                if (SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(card.InstanceID).ContainsKey(i))
                {
                    EQUIP_ENCHANT_ATTR equipEnchantAttr;
                    SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(card.InstanceID).TryGetValue(i, out equipEnchantAttr);
                    if (equipEnchantAttr != null)
                    {
                        CurrentNum += equipEnchantAttr.iWear;
                        NumAll += SingleObj<ItemMgr>.Inst.GetItemMaxWear(SingleObj<ItemMgr>.Inst.GetTowerEquipList(card.ResID, card.EnhanceLevel + 1)[i]);
                    }
                }
            }

        }

        return (CurrentNum / NumAll);
    }

    /// <summary>
    /// TryGetValue leaves the out value null for a missing key, so only filled slots among 0 to 5
    /// are counted.
    /// </summary>
    public int GetAllEquipt(CardBase card)
    {
        int currentNum = 0;
        for (ushort i = 0; i < 6; i++)
        {
            EQUIP_ENCHANT_ATTR equipEnchantAttr;
            SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(card.InstanceID).TryGetValue(i, out equipEnchantAttr);
            if (equipEnchantAttr != null)
                currentNum++;
        }

        return currentNum;
    }
}
