/*
 * Item slot that shows one tower card in a selectable list. On each reset it takes the card from
 * its item data and fills the level, icon, flying icon, enhance-level frame and a row of stars. A
 * slot with no card cannot be selected.
 */
using Assets.Scripts.Common;
using UnityEngine;

public class AvailableTowerItemSlot : UIItemSlot
{
    public UISprite spr_icon = null;
    public UISprite spr_frame = null;
    public UISprite spr_checkin = null;
    public UILabel lbl_level = null;
    public UISprite spr_fly = null;
    public GameObject starObj = null;
    public UIGrid grid_star = null;
    public UISprite[] spr_stars;
    public UISlider hpBar = null;
    public GameObject death = null;
    [HideInInspector]
    public bool IsSelected = false;

    private TowerCard towercard;

    protected override void OnReset()
    {
        base.OnReset();
        towercard = this.GetItemData<TowerCard>();
        if (towercard == null)
        {
            return;
        }
        // The checkmark shows IsSelected as it stands at reset. SetSelectStatus can change the
        // checkmark later without touching the field.
        SetSelectStatus(IsSelected);
        lbl_level.text = towercard.Level.ToString();
        spr_icon.spriteName = towercard.GetIconPath();
        spr_fly.spriteName = towercard.GetIconPath();
        spr_frame.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(towercard.EnhanceLevel);
        for (var i = 0; i < spr_stars.Length; i++)
        {
            // Star i is lit when StarLevel - 1 >= i, so a three-star card shows indexes 0 to 2 and
            // hides the rest.
            NGUITools.SetActive(spr_stars[i].gameObject, towercard.StarLevel - 1 >= i);
        }
        grid_star.repositionNow = true;
    }


    public override bool CanSelect()
    {
        if (towercard == null)
        {
            return false;
        }
        return true;
    }


    public void SetSelectStatus(bool bSelected)
    {
        NGUITools.SetActive(spr_checkin.gameObject, bSelected);
    }


    public TowerCard GetTowerCardData()
    {
        return towercard;
    }
}
