/*
 * Fills a list slot's sprites and labels from the LevelMonsterInfo bound to it, converting each
 * UTF-8 byte field to a string each time the slot is reset.
 */
using UnityEngine;

public class LevelMonsterInfoItemSlot : UIItemSlot
{
    public UISprite spr_monstericon;
    public UILabel lbl_monstername;
    public UISprite spr_monsterbox;
    public UILabel lbl_monsterlevel;
    public UILabel lbl_monstertype;
    public UILabel lbl_monsterdesc;

    private LevelMonsterInfo info;

    protected override void OnReset()
    {
        base.OnReset();

        info = GetItemData<LevelMonsterInfo>();

        // A slot without LevelMonsterInfo data keeps whatever its widgets showed before.
        if (info == null)
            return;

        spr_monstericon.spriteName = StringUtility.UTF8BytesToString(info.szIcon);
        lbl_monstername.text = StringUtility.UTF8BytesToString(info.szName);
        spr_monsterbox.spriteName = StringUtility.UTF8BytesToString(info.szFrame);
        // A wLevel of 12 shows "Lv 12".
        lbl_monsterlevel.text = "Lv " + info.wLevel;
        lbl_monstertype.text = StringUtility.UTF8BytesToString(info.szType);
        lbl_monsterdesc.text = StringUtility.UTF8BytesToString(info.szDesc);
    }
}
