/*
 * UI item data pairing an embassy's current level with its config row.
 */
using Assets.Scripts.UI;
using Assets.Scripts.Common;
using System.Collections.Generic;
using UnityEngine;


public class EmbassyUpData : UIItemData
{
	public ushort currentLevel;
	public RESINFO.ResEmbassyConfig config;
}
