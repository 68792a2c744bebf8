/*
 * Renders one leaderboard row from PvpRankItemData whenever the grid resets the slot. The rank is
 * drawn with digit sprites whose names append each digit to a fixed prefix. Ranks 1 to 9 use one
 * sprite, 10 to 99 use two, and any other rank uses none. The level, decoded open id, score and
 * decoded server name fill the labels. The background click handler does nothing.
 */
using Assets.Scripts.Common;
using UnityEngine;

public class PvpRankSlot : UIItemSlot
{
    public UISprite spr_head = null;

    public UISprite spr_NumLeft = null;

    public UISprite spr_NumRight = null;

    public UILabel lbl_Level = null;

    public UILabel lbl_Name = null;

    public UILabel lbl_Score = null;

    public GameObject obj_bg = null;

    public UILabel lbl_server = null;

    void Awake()
    {
        UIEventListener.Get(obj_bg).onClick = onClickShowPlayerInfo;
    }

    protected override void OnReset()
    {
        base.OnReset();
        PvpRankItemData mData = this.GetItemData<PvpRankItemData>();
        // A slot without PvpRankItemData keeps its previous content.
        if (mData == null)
        {
            return;
        }
        int rank = mData.rank;
        // A single digit uses only the left sprite, placed at x -122.
        if (rank < 10 && rank > 0)
        {
            spr_NumLeft.gameObject.SetActive(true);
            spr_NumRight.gameObject.SetActive(false);
            spr_NumLeft.spriteName = "interface_134_" + rank;
            spr_NumLeft.gameObject.transform.localPosition = new Vector3(-122f, -4f, 0f);
        }
        else if (rank >= 10 && rank < 100)
        {
            spr_NumLeft.gameObject.SetActive(true);
            spr_NumRight.gameObject.SetActive(true);
            // For example, rank 47 gives 4 on the left and 7 on the right. The left sprite moves
            // to x -156 to make room.
            int d1 = rank %10;
            int d2 = rank / 10 % 10;
            spr_NumLeft.spriteName =  "interface_134_" + d2;
            spr_NumRight.spriteName = "interface_134_" + d1;
            spr_NumLeft.gameObject.transform.localPosition = new Vector3(-156f, -4f, 0f);
        }
        else
        {
            // Rank 0, negative ranks and ranks of 100 or more show no number sprites.
            spr_NumLeft.gameObject.SetActive(false);
            spr_NumRight.gameObject.SetActive(false);
        }
        lbl_Level.text = "Lv " + mData.rankInfo.dwLevel;
        lbl_Name.text = StringUtility.UTF8BytesToString(mData.rankInfo.szOpenids);
        lbl_Score.text = mData.rankInfo.dwScore.ToString();
        lbl_server.text = StringUtility.UTF8BytesToString(mData.rankInfo.szServerName);
    }

    private void onClickShowPlayerInfo(GameObject btn)
    {

    }
}
