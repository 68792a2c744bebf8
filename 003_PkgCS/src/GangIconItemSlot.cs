/*
 * Fills one gang icon grid slot from its GangIconConfigData: a sprite sized to its atlas entry,
 * the diamond cost, and a chosen mark. The mark appears when the icon's Id equals the chosen icon
 * index of whichever icon form is open, with GangCreateForm checked before GangConfigForm.
 */
using Assets.Scripts.Common;
public class GangIconItemSlot : UIItemSlot
{
    public UISprite spr_icon;
    public UILabel lbl_cost;
    public UISprite spr_chosen;

    public GangIconConfigData Data = null;

    protected override void OnReset()
    {
        base.OnReset();
        Data = GetItemData<GangIconConfigData>();
        if (null == Data)
        {
            return;
        }
        // The chosen mark starts hidden, so when neither form is open the slot shows as not chosen
        // and keeps its current tint.
        NGUITools.SetActive(spr_chosen.gameObject, false);
        spr_icon.spriteName = Data.PicName;
        // Width and height follow the atlas sprite, so icons of different sizes show at their own
        // size.
        spr_icon.width = spr_icon.GetAtlasSprite().width;
        spr_icon.height = spr_icon.GetAtlasSprite().height;
        lbl_cost.text = Data.DiamondCost.ToString();

        if (null != GangCreateForm.Instance && !GangCreateForm.Instance.IsClosed())
        {
            if (Data.Id == GangCreateForm.Instance.GetChosenIconIndex())
            {
                // A chosen icon is tinted black and gets the mark; every other icon is set back to
                // white with the mark hidden.
                spr_icon.color = UnityEngine.Color.black;
                NGUITools.SetActive(spr_chosen.gameObject, true);
            }
            else
            {
                spr_icon.color = UnityEngine.Color.white;
                NGUITools.SetActive(spr_chosen.gameObject, false);
            }
        }
        else if (null != GangConfigForm.Instance && !GangConfigForm.Instance.IsClosed())
        {
            if (Data.Id == GangConfigForm.Instance.GetChosenIconIndex())
            {
                spr_icon.color = UnityEngine.Color.black;
                NGUITools.SetActive(spr_chosen.gameObject, true);
            }
            else
            {
                spr_icon.color = UnityEngine.Color.white;
                NGUITools.SetActive(spr_chosen.gameObject, false);
            }
        }
    }
}
