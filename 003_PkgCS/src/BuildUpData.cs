/*
 * Row data for the ore level grid, pairing a level config with the building's current level.
 */
using Assets.Scripts.Common;
using PkgCS;
using UnityEngine;

public class BuildUpData : UIItemData
{
    public ushort currentLevel;
    public RESINFO.ResOreConfig config;
}
