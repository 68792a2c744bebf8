/*
 * Shows one attribute row from its TowerAttributeLabel item data with both strings bolded. When
 * the detail form asks for smooth display, the value text eases to the new value over 0.3 seconds.
 */
using System;
using UnityEngine;
using Assets.Scripts.Common;
using DG.Tweening;

public class TowerAttributeItemSlot : UIItemSlot
{
	public UILabel lbl_attribute;
	public UILabel lbl_attributevalue;
	
	private TowerAttributeLabel _info;

	protected override void OnReset()
	{
		base.OnReset();
		
		_info = GetItemData<TowerAttributeLabel>();
		
		if (_info == null)
		{
			return;
		}

		lbl_attribute.text = "[b]" + _info.Attribute + "[/b]";
		if (TowerDetailForm.Instance.isSmoothDisplayNumber)
		{
			// DOTween steps from the label's current text to the target string, and the setter
			// re-wraps every step in bold tags.
			var tween = DOTween.To(() => { return lbl_attributevalue.text; }, value => { lbl_attributevalue.text = "[b]" + value + "[/b]"; }, _info.AttributeValue, 0.3f);
			tween.SetEase(Ease.Linear);
        }
		else
		{
			lbl_attributevalue.text = "[b]" + _info.AttributeValue + "[/b]";
		}
	}
}
