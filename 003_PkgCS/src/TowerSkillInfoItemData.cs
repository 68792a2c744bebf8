/*
 * Plain data for one tower skill list entry: owning tower, skill ids, display texts, level,
 * upgrade cost and lock state.
 */
using UnityEngine;
using Assets.Scripts.Game;

public class TowerSkillInfoItemData : UIItemData 
{
    public TowerCard BelongTower;
    public ulong SkillId;
    public uint SkillIndex;
    public string Skillname;
    public string Iconname;
    public string Desc;
    public int Skilllevel;
    public uint Upgradecost;
    public bool IsUnlocked;
    public uint GroupId;
    public bool OwnedTower;
}
