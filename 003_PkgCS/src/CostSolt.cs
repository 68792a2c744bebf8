/*
 * A slot that shows one resource cost. On reset it reads its CostData and looks up the player's
 * current amount of the matching resource in PlayerGameInfo. It then fills the Cost label, shows
 * it only for a positive cost, colours it red when the cost exceeds the amount held, and sets the
 * "Bg" sprite.
 */
using Assets.Scripts.Common;
using PkgCS;
using UnityEngine;
using UnityEngine.Assertions;

public class CostSolt : UIItemSlot
{
    public GameObject Cost = null;
    protected override void OnReset() 
    {
        base.OnReset();
        CostData data = GetItemData<CostData>();
        if (data == null)  return;
        int CostNum = data.CostNum;
        // Num stays 0 for any other type, so any positive cost of that type shows red.
        uint Num = 0;
        if (data.type == ITEM_TYPE.ITEM_TYPE_WOOD) Num = Singleton<PlayerGameInfo>.Instance().Wood;
        else if (data.type == ITEM_TYPE.ITEM_TYPE_IRON) Num = Singleton<PlayerGameInfo>.Instance().Iron;
        else if (data.type == ITEM_TYPE.ITEM_TYPE_CRYSTAL) Num = Singleton<PlayerGameInfo>.Instance().Crystal;
        else if (data.type == ITEM_TYPE.ITEM_TYPE_GRAIN) Num = Singleton<PlayerGameInfo>.Instance().Food;
        else if (data.type == ITEM_TYPE.ITEM_TYPE_GOLDCOIN) Num = Singleton<PlayerGameInfo>.Instance().Money.Value;
        Cost.transform.GetComponent<UILabel>().text = CostNum.ToString();
		Cost.transform.gameObject.SetActive(CostNum > 0);
        // Example: a wood cost of 50 with 30 wood held turns red.
        Cost.transform.GetComponent<UILabel>().color = (CostNum > Num) ? Color.red : Color.white;
        Cost.transform.FindChild("Bg").GetComponent<UISprite>().spriteName = data.SprName;
    }
}

/// <summary>
/// Per-slot values that CostSolt.OnReset reads.
/// </summary>
public class CostData : UIItemData
{
    public int CostNum = 0;
    public ITEM_TYPE type;
    public string SprName;

    
}
