/*
 * Shows an equipment item in a slot. Init caches the Icon, Frame and EquipNum children, and
 * SetInit fills them from an ItemCell, choosing the frame sprite by quality and type.
 */
using System;
using PkgCS;
using UnityEngine;

public class EquipSlot : MonoBehaviour
{
	public virtual void Init()
	{
		this.Icon = base.transform.Find("Icon").GetComponent<UISprite>();
		this.Frame = base.transform.Find("Frame").GetComponent<UISprite>();
		this.EquipNum = base.transform.Find("EquipNum").GetComponent<UILabel>();
	}

	public virtual void SetInit(ItemCell itemcell, int num = -1)
	{
		this.Icon.atlas = SingleObj<ItemMgr>.Inst.GetItemAtlas(ITEM_TYPE.ITEM_TYPE_EQUIPMENT);
		this.Icon.spriteName = itemcell.ItemObj.Icon;
		this.Frame.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eFight);
		this.Frame.spriteName = SingleObj<ItemMgr>.Inst.GetFrame(itemcell.ItemQuality, itemcell.ItemType);
		NGUITools.SetActive(this.EquipNum.gameObject, true);
		// A Count of zero or less hides the count label.
		if (itemcell.Count <= 0)
		{
			NGUITools.SetActive(this.EquipNum.gameObject, false);
		}
		else
		{
			this.EquipNum.text = itemcell.Count.ToString();
			NGUITools.SetActive(this.EquipNum.gameObject, true);
		}
		// A num of 0 or 1 hides the count even when Count is positive, while the default -1 leaves
		// the Count rule in effect.
		if (num == 0 || num == 1)
		{
			NGUITools.SetActive(this.EquipNum.gameObject, false);
		}
	}

	public UISprite Icon;

	public UISprite Frame;

	public UILabel EquipNum;
}
