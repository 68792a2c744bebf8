/*
 * Grid slot for one ProData entry. It shows the value as text, and when the entry has a config it
 * also sets the icon sprite at its atlas size and tints the value with the config's colour.
 */
#region

using Assets.Scripts.Common;
using RESINFO;

#endregion

/// <summary>
///     显示地图属性，and 技能
/// </summary>
public class MapProSlot : UIItemSlot
{
    //the value for the pro
    public UILabel lbl_value = null;
    public UISprite spr_icon = null;

    #region Old Grid Logic

    protected override void OnReset()
    {
        base.OnReset();

        var data = GetItemData<ProData>();
        if (data == null)
            return;
        lbl_value.text = data.value.ToString();
        if (data.proConfig == null)
            return;
        spr_icon.spriteName = StringUtility.UTF8BytesToString(data.proConfig.szIconName);
        spr_icon.width = spr_icon.GetAtlasSprite().width;
        spr_icon.height = spr_icon.GetAtlasSprite().height;
        // The config's colour channels are bytes from 0 to 255, so dividing by 255f maps them to
        // Unity's 0-1 range; for example, 255 becomes 1.0.
        lbl_value.color = new UnityEngine.Color(data.proConfig.bColorR / 255f, data.proConfig.bColorG / 255f,
            data.proConfig.bColorB / 255f);
    }

    #endregion
}
