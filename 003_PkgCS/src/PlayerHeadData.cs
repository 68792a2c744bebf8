/*
 * Holds a player's head sprite name and VIP level, with defaults.
 */
using UnityEngine;
using Assets.Scripts.Common;
using Assets.Scripts.Game;

public class PlayerHeadData : UIItemData
{
	public string HeadSprite = "fever_103";
	public byte PlayerVipLevel = 0;
}
