/*
 * Records whether a level-up happened and its from and to levels; the constructor calls reset, so
 * a new instance starts as false, 0, 0.
 */
using Assets.Scripts.Common;
using Assets.Scripts.ResDataModule;
using UnityEngine;
using Assets.Scripts.Framework.ResDataModule;
using PkgCS;

public class PlayerLevelUp
{
    public bool isLevelUp;
    public uint fromLevel = 0;
    public uint toLevel = 0;

    public PlayerLevelUp()
    {
        reset();
    }

    public void reset()
    {
        isLevelUp = false;
        fromLevel = 0;
        toLevel = 0;
    }
}
