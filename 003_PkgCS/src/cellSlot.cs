/*
 * On reset, reads its celldata, shows its level and effect text, and shows Spr only when Mark is
 * true.
 */
using UnityEngine;
using Assets.Scripts.UI;

public class cellSlot : UIItemSlot
{ 
	public UILabel Lv;
	public UILabel Decs;
	public UISprite Spr;
	
	protected override void OnReset()
	{
		base.OnReset();
		
		celldata data = GetItemData<celldata>();
		
		Lv.text=data.Lv.ToString();
		Decs.text=data.Effect;
		if(data.Mark)
		{
			NGUITools.SetActive(Spr.gameObject,true);
		}
		else{
			NGUITools.SetActive(Spr.gameObject,false);
		}
		
	}
}
