/*
 * A grid icon shows a 1-based position number and, for a card with a nonzero tower id, the card's
 * icon and enhance-level frame.
 */
using Assets.Scripts.Common;
using UnityEngine;

public class UITowerGridIcon : MonoBehaviour 
{
    public UISprite spr_icon = null;
    public UISprite spr_frame = null;
    public UILabel lbl_index = null;

    public void OnResetData(TowerCard towercard, int index)
    {
        lbl_index.text = index.ToString();
        // A null card or a card with id 0 hides only the frame object; the icon's active state is
        // left as it was.
        if (towercard != null)
        {
            if (towercard.GetTowerId() != 0)
            {
                NGUITools.SetActive(spr_frame.gameObject, true);
                NGUITools.SetActive(spr_icon.gameObject, true);
                spr_icon.spriteName = towercard.GetIconPath();
                spr_frame.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(towercard.EnhanceLevel);
            }
            else
            {
                NGUITools.SetActive(spr_frame.gameObject, false);
            }
        }
        else
        {
            NGUITools.SetActive(spr_frame.gameObject, false);
        }
    }
}
