/*
 * Item data for cellSlot: level, effect text and Mark flag, false by default.
 */
using UnityEngine;
using Assets.Scripts.UI;

public class celldata : UIItemData
{ 
	
	public int Lv;
	public string  Effect;
	public bool Mark=false;
	
}
