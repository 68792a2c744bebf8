/*
 * Shows a resource icon and amount in a list slot. Awake sets a resource atlas, but each reset
 * replaces it with the fight atlas before setting the sprite for the data's resource type.
 */
using UnityEngine;

public class UIResItemSlot : UIItemSlot
{
    public UISprite _spResIcon;
    public UILabel _lblResNum;

    public override void DoAwake()
    {
        base.DoAwake();
        _spResIcon.atlas = GlobalFunction.GetResUIAtlas();
    }

    protected override void OnReset()
    {
        base.OnReset();

        UIResItemData data = GetItemData<UIResItemData>();
        var res = Util.LoadAtlasImmediate("fight");
        _spResIcon.atlas = res.atlas;
        _spResIcon.spriteName = GlobalFunction.GetResUISpriteName(data._resType);
        _lblResNum.text = data._resNum.ToString();
    }
}
