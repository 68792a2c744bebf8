/*
 * Item-list data carrying a forging config and whether it is being forged.
 */
using UnityEngine;

public class UIForgingData : UIItemData
{
    public RESINFO.ForgingCfg _fgCfg;
    public bool _isForging = false;
}
