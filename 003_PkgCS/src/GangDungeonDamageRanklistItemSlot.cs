/*
 * Draws one row of the damage ranking grid from a GangMemberDungeonDamageInfo item: position,
 * name, level and damage. The position comes from the row's index in the grid. The first three
 * rows swap the number for a medal sprite and tint the name and level.
 */
using UnityEngine;

/// <summary>
/// 巅峰战场伤害榜Grid组 - 靠近副本主城
/// </summary>
public class GangDungeonDamageRanklistItemSlot : UIItemSlot
{
    public UILabel lbl_Position;                // 排名
    public UISprite spr_HeadIcon;               // 头像
    public UILabel lbl_Name;                    // 名字
    public UILabel lbl_Level;                   // 等级
    public UILabel lbl_Damage;                  // 伤害
    public UILabel lbl_GangName;                // 帮会名字
    public UISprite spr_Position;               // 排行榜第一名到第三名的图标排行

    private GangMemberDungeonDamageInfo _info;

    protected override void OnReset()
    {
        base.OnReset();

        // When no item data is found, the method returns before touching the labels, so they keep
        // their previous text.
        _info = this.GetItemData<GangMemberDungeonDamageInfo>();
        if (_info == null)
            return;
        // nIndex is zero-based: row 0 shows 1 and row 4 shows 5.
        lbl_Position.text = (nIndex + 1).ToString();
        lbl_Name.text = _info.NickName;
        lbl_Damage.text = _info.Damage.ToString();
        lbl_Level.text = "Lv " + _info.Level;

        // Rows 0 to 2 (positions 1 to 3) hide the number label and show a medal; position 4 and
        // below show the plain number.
        if (nIndex + 1 <= 3)
        {
            NGUITools.SetActive(spr_Position.gameObject, true);
            NGUITools.SetActive(lbl_Position.gameObject, false);
            switch (nIndex + 1)
            {
                case 1:
                    {
                        spr_Position.spriteName = "interface_352";
                        // Color takes components from 0 to 1, so 0–255 values are divided by 255;
                        // for example, 241f / 255f is about 0.945.
                        lbl_Name.color = new Color(241f / 255f, 90f / 255f, 1f);
                        lbl_Level.color = new Color(241f / 255f, 90f / 255f, 1f);

                    }
                    break;
                case 2:
                    {
                        spr_Position.spriteName = "interface_353";
                        lbl_Name.color = new Color(3f / 255f, 235f / 255f, 237f / 255f);
                        lbl_Level.color = new Color(3f / 255f, 235f / 255f, 237 / 255f);
                    }
                    break;
                case 3:
                    {
                        spr_Position.spriteName = "interface_354";
                        lbl_Name.color = new Color(38f / 255f, 228f / 255f, 109f / 255f);
                        lbl_Level.color = new Color(38 / 255f, 228f / 255f, 109f / 255f);
                    }
                    break;
                default:
                    {
                        lbl_Name.color = Color.white;
                        lbl_Level.color = Color.white;
                    }
                    break;
            }
        }
        else
        {
            // Rows below third show the plain number; this branch does not set the name or level
            // colors.
            NGUITools.SetActive(spr_Position.gameObject, false);
            NGUITools.SetActive(lbl_Position.gameObject, true);
        }
    }
}
