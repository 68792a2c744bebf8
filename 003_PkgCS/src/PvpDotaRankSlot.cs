/*
 * PvpDotaRankerData carries one leaderboard row, and PvpDotaRankSlot draws it when the slot is
 * reset. Ranks up to 3 show a sprite and higher ranks show a number label. The login player's own
 * row in a non-daily list gets a highlighted layout with its change since the daily ranking. Every
 * other row sets those same elements back to the plain layout, so a slot once drawn as the
 * player's row loses the highlight.
 */
using Assets.Scripts.Common;
using UnityEngine;
using RESINFO;
using PkgCS;

public class PvpDotaRankerData : UIItemData
{
    public PlayerData playerData;
    /// <summary>
    /// True only for rows of a type-1 list. It turns off the own-row highlight even for the
    /// player's own entry.
    /// </summary>
    public bool isDailyRank = false;
}

public class PvpDotaRankSlot : UIItemSlot
{
    public UISprite spr_rank = null;
    public UISprite spr_head = null;
    public UILabel lbl_rank = null;
    public UILabel lbl_level = null;
    public UILabel lbl_name = null;
    public GameObject obj_headname = null;
    public UISprite spr_up = null;
    public UISprite spr_down = null;
    public UILabel lbl_scoreChange = null;
    public UILabel lbl_fightScore = null;
    public UILabel lbl_myRank = null;
    public UISprite spr_bg = null;

    protected override void OnReset()
    {
        base.OnReset();
        var rankerData = GetItemData<PvpDotaRankerData>();
        if (rankerData != null)
        {
            if (rankerData.playerData.stBaseData.dwRanking > 3)
            {
                spr_rank.gameObject.SetActive(false);
                lbl_rank.gameObject.SetActive(true);
                lbl_rank.text = rankerData.playerData.stBaseData.dwRanking.ToString();
            }
            else
            {
                spr_rank.gameObject.SetActive(true);
                lbl_rank.gameObject.SetActive(false);
                // Ranks 1, 2 and 3 give sprites interface_352, interface_353 and interface_354.
                spr_rank.spriteName = "interface_" + (351 + rankerData.playerData.stBaseData.dwRanking);
            }
            lbl_name.color = Util.GetRankColor(rankerData.playerData.stBaseData.dwRanking);
            lbl_level.color = lbl_name.color;
            lbl_level.text = "Lv " + rankerData.playerData.stBaseData.bLevel;
            string name = StringUtility.UTF8BytesToString(rankerData.playerData.stBaseData.szRankerName);
            if (string.IsNullOrEmpty(name))
                name = StringUtility.UTF8BytesToString(rankerData.playerData.stBaseData.szOpenid);
            lbl_name.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(name);
            string openid = StringUtility.UTF8BytesToString(rankerData.playerData.stBaseData.szOpenid);
            if (openid.Equals(MonoSingleton<SSNetwork>.Instance().LoginOpenID) && !rankerData.isDailyRank)
            {
                // Daily ranking minus current ranking, so positive means the player moved up. For
                // example, daily 20 and now 15 gives 5, which shows the up arrow and "5". A drop
                // such as daily 15 and now 20 wraps in unsigned math, and the int cast turns it
                // into -5.
                int scoreChange = (int)(rankerData.playerData.stAppendData.dwDailyRanking - rankerData.playerData.stBaseData.dwRanking);
                lbl_myRank.gameObject.SetActive(true);
                spr_down.gameObject.SetActive(scoreChange < 0);
                spr_up.gameObject.SetActive(scoreChange > 0);
                lbl_scoreChange.gameObject.SetActive(scoreChange != 0);
                lbl_scoreChange.text = Mathf.Abs(scoreChange).ToString();
                obj_headname.transform.localPosition = new Vector3(-136, 2, 0);
                lbl_fightScore.fontSize = 30;
                lbl_name.color = new Color(254f / 255f, 233f / 255f, 56f / 255f);
                lbl_level.color = lbl_name.color;
                spr_bg.spriteName = "interface_069";
                // In the top 3 the rank sprite already shows the place, so the own-rank label set
                // above is hidden again. Below that, it replaces the plain rank label.
                if (rankerData.playerData.stBaseData.dwRanking <= 3)
                {
                    lbl_myRank.gameObject.SetActive(false);
                }
                else
                {
                    lbl_myRank.gameObject.SetActive(true);
                    lbl_myRank.text = rankerData.playerData.stBaseData.dwRanking.ToString();
                    lbl_rank.gameObject.SetActive(false);
                }

            }
            else
            {
                // Reverts each element the own-row branch changes. The rank label and the name and
                // level colours need no revert because the code above sets them for every row.
                lbl_myRank.gameObject.SetActive(false);
                spr_down.gameObject.SetActive(false);
                spr_up.gameObject.SetActive(false);
                lbl_scoreChange.gameObject.SetActive(false);
                obj_headname.transform.localPosition = new Vector3(-210, 2, 0);
                lbl_fightScore.fontSize = 24;
                spr_bg.spriteName = "interface_357";

            }

        }
    }

}
