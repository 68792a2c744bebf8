/*
 * Displays a tower card slot in one of three states. A card with a nonzero tower id shows its
 * icon, level, enhance frame and stars. A card with id 0 shows an empty frame with the add marker,
 * and no card at all shows the empty frame with the lock marker.
 */
using UnityEngine;

public class TowerIconSlot : UIItemSlot
{
    public UISprite spr_icon = null;

    public UISprite spr_frame = null;

    public UILabel lbl_level = null;

    public UIGrid grid_star = null;

    public UISprite[] spr_stars;

    public UISprite spr_add = null;

    public UISprite spr_lock = null;

    protected override void OnReset()
    {
        base.OnReset();
        TowerCard info = this.GetItemData<TowerCard>();
        if (null != info)
        {
            if(info.GetTowerId() != 0)
            {
                NGUITools.SetActive(spr_icon.gameObject, true);
                NGUITools.SetActive(lbl_level.gameObject, true);
                // The add and lock sprites are optional and checked for null; the icon, level,
                // frame and star grid must always be assigned.
                if(spr_add != null)
                    NGUITools.SetActive(spr_add.gameObject, false);
                if (spr_lock != null)
                    NGUITools.SetActive(spr_lock.gameObject, false);

                NGUITools.SetActive(grid_star.gameObject, true);

                lbl_level.text = info.Level.ToString();
                spr_icon.spriteName = info.GetIconPath();

                spr_frame.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(info.EnhanceLevel);

                // Star i is shown when StarLevel - 1 >= i, so the first StarLevel stars appear.
                // StarLevel 3 shows stars 0 to 2, and StarLevel 0 shows none.
                for (int i = 0; i < spr_stars.Length; i++)
                {
                    NGUITools.SetActive(spr_stars[i].gameObject, info.StarLevel - 1 >= i);
                }

                // Asks the star grid to lay out again after some stars have been shown or hidden.
                grid_star.repositionNow = true;


            }
            else
            {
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
}
