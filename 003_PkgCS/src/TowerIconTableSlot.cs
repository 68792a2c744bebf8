/*
 * A table slot draws a tower card in one of three states and lets a selected slot swap places with
 * its neighbour in the parent UIItemTable. OnReset picks the look. A card with an id shows icon,
 * level, enhance frame and stars, a card with id 0 shows the add marker, and no card shows the
 * lock. Selecting shows the left and right arrows and scales the slot up with a tween; unselecting
 * hides them and scales it back. Each arrow click then notifies PvpDotaTeamAdjustForm through
 * OnDragDropEnd when that form's Instance exists.
 */
using System.Collections.Generic;
using UnityEngine;
using RESINFO;
using Assets.Scripts.Common;

public class TowerIconTableSlot : UITableSlot
{
    public UISprite spr_icon = null;
    public UISprite spr_frame = null;
    public UILabel lbl_level = null;
    public UIGrid grid_star = null;
    public UISprite[] spr_stars;
    public UISprite spr_add = null;
    public UISprite spr_lock = null;
    public GameObject btn_left;
    public GameObject btn_right;

    void Awake()
    {
        UIEventListener.Get(btn_right).onClick = OnClickRight;
        UIEventListener.Get(btn_left).onClick = OnClickLeft;
        UIEventListener.Get(base.gameObject).onPress = OnSlotPress;
    }

    private enum DrectionEnum
    {
        Move_Left,
        Move_Right
    }

    private void OnClickRight(GameObject btn)
    {
        ChangPosition(DrectionEnum.Move_Right);

        // The form is notified even when no swap happened, as at either end of the table.
        if (PvpDotaTeamAdjustForm.Instance != null)
            PvpDotaTeamAdjustForm.Instance.OnDragDropEnd();
    }

    private void OnClickLeft(GameObject btn)
    {
        ChangPosition(DrectionEnum.Move_Left);

        if (PvpDotaTeamAdjustForm.Instance != null)
            PvpDotaTeamAdjustForm.Instance.OnDragDropEnd();
    }

    private void ChangPosition(DrectionEnum dr)
    {
        // Finds this slot's index in the table's child list and takes the previous or next child;
        // at the first or last index there is no target and nothing moves. The two local positions
        // are swapped and the table is laid out again. For example, moving right at index 2 of 4
        // swaps with index 3, while at index 3 nothing happens.
        UIItemTable parentTable = base.gameObject.GetComponentInParent<UIItemTable>();
        Transform targetTransform = null;
        if (parentTable != null)
        {
            List<Transform> Children = parentTable.GetChildList();
            for (int i = 0; i < Children.Count; i++)
            {
                Transform childTransform = Children[i];
                if (childTransform == base.transform)
                {
                    if (dr == DrectionEnum.Move_Left)
                    {
                        if (i > 0)
                            targetTransform = Children[i - 1];
                    }
                    else if (dr == DrectionEnum.Move_Right)
                    {
                        if (i < Children.Count - 1)
                            targetTransform = Children[i + 1];
                    }
                    break;
                }
            }
        }
        if (targetTransform != null)
        {
            Vector3 backup = base.transform.localPosition;
            base.transform.localPosition = targetTransform.transform.localPosition;
            targetTransform.localPosition = backup;
            parentTable.Reposition();
        }
    }

    protected override void OnReset()
    {
        base.OnReset();
        // Arrow visibility follows IsSelected on every reset, not only on selection changes.
        btn_left.SetActive(IsSelected);
        btn_right.SetActive(IsSelected);
        TowerCard towertCard = this.GetItemData<TowerCard>();
        if (towertCard != null)
        {
            if (towertCard.GetTowerId() != 0)
            {
                //有英雄资料时显示
                NGUITools.SetActive(spr_icon.gameObject, true);
                NGUITools.SetActive(lbl_level.gameObject, true);
                // The add and lock markers are optional and are touched only when assigned.
                if (spr_add != null)
                    NGUITools.SetActive(spr_add.gameObject, false);
                if (spr_lock != null)
                    NGUITools.SetActive(spr_lock.gameObject, false);
                NGUITools.SetActive(grid_star.gameObject, true);

                lbl_level.text = towertCard.Level.ToString();
                spr_icon.spriteName = towertCard.GetIconPath();
                spr_frame.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(towertCard.EnhanceLevel);

                for (int i = 0; i < spr_stars.Length; i++)
                {
                    // Star i shows when StarLevel-1 >= i, so a StarLevel of 1 shows only the first
                    // star.
                    NGUITools.SetActive(spr_stars[i].gameObject, (towertCard.StarLevel - 1) >= i);
                }
                grid_star.repositionNow = true;
            }
            else
            {
                //没有英雄资料时显示"+"
                NGUITools.SetActive(spr_icon.gameObject, false);
                NGUITools.SetActive(lbl_level.gameObject, false);
                if (spr_add != null)
                    NGUITools.SetActive(spr_add.gameObject, true);
                if (spr_lock != null)
                    NGUITools.SetActive(spr_lock.gameObject, false);
                NGUITools.SetActive(grid_star.gameObject, false);

                spr_frame.spriteName = "interface_098";
            }
        }
        else
        {
            // A null card means a locked slot: only the lock marker, when assigned, is shown, with
            // the same frame sprite as an empty slot.
            NGUITools.SetActive(spr_icon.gameObject, false);
            NGUITools.SetActive(lbl_level.gameObject, false);
            if (spr_add != null)
                NGUITools.SetActive(spr_add.gameObject, false);
            if (spr_lock != null)
                NGUITools.SetActive(spr_lock.gameObject, true);
            NGUITools.SetActive(grid_star.gameObject, false);

            spr_frame.spriteName = "interface_098";
        }
    }

    protected override void OnSelected()
    {
        base.OnSelected();
        btn_left.SetActive(IsSelected);
        btn_right.SetActive(IsSelected);

        // The scale tween restarts from its beginning, so repeated selections replay the 0.2 s
        // grow to 1.1.
        TweenScale ts = TweenScale.Begin(base.gameObject, 0.2f, new Vector3(1.1f, 1.1f, 1f));
        ts.ResetToBeginning();
        ts.enabled = true;
    }

    protected override void UnSelected()
    {
        base.UnSelected();
        btn_left.SetActive(IsSelected);
        btn_right.SetActive(IsSelected);

        // Unselecting tweens back to normal scale over the same 0.2 s.
        TweenScale ts = TweenScale.Begin(base.gameObject, 0.2f, new Vector3(1f, 1f, 1));
        ts.ResetToBeginning();
        ts.enabled = true;
    }

    void OnSlotPress(GameObject btn, bool press)
    {
    }
}
