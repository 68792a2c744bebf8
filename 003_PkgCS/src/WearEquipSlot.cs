/*
 * Fills an equipment slot on the repair screen. Init binds a progress bar and a damaged-item
 * marker under the slot. SetInit shows an item cell at index -1, hides the bar and shows the
 * marker. Init must run first, because SetInit uses the bound widgets.
 */
using UnityEngine;

/// <summary>
/// equip槽实例（修复模块）
/// </summary>
public class WearEquipSlot : EquipSlot
{
    UISlider WearNum;
    UISprite Spr_BadEquiptMark;


    public override void Init()
    {
        base.Init();
        WearNum = transform.Find("Bar").GetComponent<UISlider>();
        Spr_BadEquiptMark = transform.Find("BadEquiptMark").GetComponent<UISprite>();
    }

    System.Collections.Generic.List<WearStruct.WearBag> listbag = new System.Collections.Generic.List<WearStruct.WearBag>();

    ItemCell mitemcell = null;
    public void SetInit(ItemCell itemcell)
    {
        base.SetInit(itemcell, -1);
        mitemcell = itemcell;
        NGUITools.SetActive(WearNum.gameObject, false);
        NGUITools.SetActive(Spr_BadEquiptMark.gameObject, true);
    }
}
