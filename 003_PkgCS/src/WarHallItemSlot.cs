/*
 * WarHallUpData carries one war hall level config and the hall's current level. WarHallItemSlot
 * shows that data as a table row.
 */
using UnityEngine;
using Assets.Scripts.Common;
using PkgCS;

public class WarHallUpData : UIItemData
{
    public ushort currentLevel;
    public RESINFO.ResWarHallConfig config;
}

public class WarHallItemSlot : UIItemSlot
{
    public UILabel lbl_Level = null;
    public UILabel lbl_HeroNum = null;
    public UISprite spr_State = null;

    protected override void OnReset()
    {
        base.OnReset();
        WarHallUpData data = GetItemData<WarHallUpData>();
        if (data != null)
        {
            // Marks the row of the level already reached. With currentLevel 3, only the row whose
            // wLevel is 3 shows the sprite.
            spr_State.gameObject.SetActive(data.currentLevel == data.config.wLevel);
            lbl_Level.text = data.config.wLevel.ToString();
            lbl_HeroNum.text = data.config.dwTeamNum.ToString(); 
        }
    }

}
