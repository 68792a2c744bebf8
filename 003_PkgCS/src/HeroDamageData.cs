/*
 * Carries a card, its damage, and the total damage for comparison.
 */
using UnityEngine;

public class HeroDamageData : UIItemData
{
 public uint totalDamage = 0;
 public uint damage = 0;
 public TowerCard card = null;
}
