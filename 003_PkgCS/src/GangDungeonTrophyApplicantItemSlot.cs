/*
 * Fills one applicant row when the slot is reset: position as slot index plus one, the nickname
 * and the level; without applicant data the labels keep their old text.
 */
using UnityEngine;

public class GangDungeonTrophyApplicantItemSlot : UIItemSlot
{

    public UILabel lbl_position;

    public UISprite spr_icon;

    public UILabel lbl_name;

    public UILabel lbl_level;

    private GangDungeonTrophyApplicant _applicant;

    protected override void OnReset()
    {
        base.OnReset();
        _applicant = GetItemData<GangDungeonTrophyApplicant>();
        if (_applicant == null)
            return;
        lbl_position.text = (nIndex + 1).ToString();
        lbl_name.text = _applicant.NickName;
        lbl_level.text = "Lv " + _applicant.Level;
    }
}
