/*
 * A forging item slot that skips the base item-slot reset before drawing.
 */
using UnityEngine;
using PkgCS;

public class UIForgingSelectItemSlot : UIForgingItemSlot
{
    protected override void OnReset()
    {
        DoUIItemSlotReset = false;
        base.OnReset();
    }
}
