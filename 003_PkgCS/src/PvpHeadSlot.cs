/*
 * A head slot shows a tower card's name and lights one star object per star level when it resets.
 * It then asks the grid to lay out the visible stars again.
 */
using UnityEngine;
using RESINFO;

public class PvpHeadSlot : UIItemSlot 
{
    public UIGrid mGrid = null;
    public GameObject[] stars = null;
    public UILabel lbl_name = null;

    protected override void OnReset()
    {
        base.OnReset();
        TowerCard towercard = this.GetItemData<TowerCard>();
        if (towercard == null)
            return;
        lbl_name.text = towercard.Name;
        for (int i = 0; i < stars.Length; i++)
        {
            // Star i is shown when StarLevel-1 >= i, so a StarLevel of 3 lights stars 0, 1 and 2.
            NGUITools.SetActive(stars[i].gameObject, (towercard.StarLevel-1) >= i);
        }
        mGrid.repositionNow = true;
    }
}
