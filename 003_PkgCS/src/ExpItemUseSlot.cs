/*
 * Slot view that fills its icon and count label from the ExpItemUseData attached to it.
 */
using UnityEngine;

public class ExpItemUseSlot : UIItemSlot
{
	public UISprite spr_icon = null;
	public UISprite spr_fram = null;
	public UILabel lbl_cnt = null;

	protected override void OnReset()
	{
		base.OnReset();
		ExpItemUseData data = GetItemData<ExpItemUseData>();
		// With no data attached, the label and icon keep whatever they showed before.
		if (data != null)
		{
			lbl_cnt.text = data.useCnt.ToString();
			spr_icon.spriteName = data.itemCell.ItemObj.Icon;
		}
	}
}

public class ExpItemUseData : UIItemData
{
	public ItemCell itemCell;
	public uint useCnt;
}
