/*
 * Static entry points that open the item tip form, fill it from an item config and place it by a
 * target object, or close it when it is open.
 */
using UnityEngine;
using Assets.Scripts.Common;
using PkgCS;

public static class ItemTipMgr
{
    public static void ShowItemTip( RESINFO.ResItemConfig config,GameObject goTarget)
    {
        MonoSingleton<FormManager>.Instance().PushForm("ItemTipForm", true);

        // If no form instance exists after the push, the fill and placement steps are skipped.
        if (ItemTipForm.Instance == null)
            return;

        ItemTipForm.Instance.SetItemConfig(config);

        ItemTipForm.Instance.AdaptPosition(goTarget);
    }

    public static void DisableItemTip()
    {
        if (ItemTipForm.Instance == null)
            return;

        ItemTipForm.Instance.SafeClose();
    }
}
