/*
 * Grid cell for BuildUpData: on reset it shows the config's level, capacity and output, and shows
 * the state sprite only on the row whose level equals the building's current level.
 */
using Assets.Scripts.Common;
using UnityEngine;

public class OreItemSlot : UIItemSlot
{
    public UILabel lbl_Level = null;
    public UILabel lbl_Output = null;
    public UILabel lbl_Content = null;
    public UISprite spr_State = null;

    protected override void OnReset()
    {
        base.OnReset();
        BuildUpData data = GetItemData<BuildUpData>();

        if (data != null)
        {
            spr_State.gameObject.SetActive(data.currentLevel == data.config.wLevel);
            lbl_Level.text = data.config.wLevel.ToString();
            lbl_Content.text = data.config.dwContainNum.ToString();
            lbl_Output.text = data.config.dwOutputNum.ToString();
        }
    }
}
