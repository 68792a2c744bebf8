/*
 * Fills one damage-statistics row from a HeroDamageData with the card's level, icon, enhance frame
 * and stars, then tweens a damage bar to the card's share of the total.
 */
using UnityEngine;

public class HeroDamageStatisticsSlot : UIItemSlot
{
    public UILabel lbl_level;
    public UISprite spr_icon;
    public UISprite spr_frame;
    public UISprite[] spr_stars;
    public UIGrid grid_star;
    public UILabel lbl_damage;
    public UISprite spr_bar;
    protected override void OnReset()
    {
        base.OnReset();
        var data = GetItemData<HeroDamageData>();
        if (null != data)
        {
            var card = data.card;
            NGUITools.SetActive(spr_icon.gameObject, true);
            NGUITools.SetActive(lbl_level.gameObject, true);
            NGUITools.SetActive(grid_star.gameObject, true);
            lbl_level.text = card.Level.ToString();
            spr_icon.spriteName = card.GetIconPath();
			spr_frame.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(card.EnhanceLevel);
            for (int i = 0; i < spr_stars.Length; i++)
            {
                // Shows the first StarLevel stars; with StarLevel 3, indices 0 to 2 are active and
                // the rest are hidden.
                NGUITools.SetActive(spr_stars[i].gameObject, (card.StarLevel - 1) >= i);
            }
            grid_star.repositionNow = true;
            lbl_damage.text = data.damage.ToString();
            // Bar width is damage divided by total, scaled to 190: damage 50 of 200 gives
            // ceil(47.5) = 48, and damage equal to the total gives 190.
            var width = Mathf.CeilToInt((float) data.damage*1.0f/data.totalDamage*190);
            // Setting the width to 3 first makes the tween grow the bar from near empty over one
            // second each time the row resets.
            spr_bar.width = 3;
            var tween = TweenWidth.Begin(spr_bar, 1.0f, width);
            tween.ResetToBeginning();
            tween.enabled = true;
        }
    }
}
