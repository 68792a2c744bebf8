/*
 * Shows one player's match card. The protocol overload decodes the UTF-8 open id and nickname,
 * then forwards them with the area id and a fixed head sprite to the string overload. The string
 * overload writes those values into the labels and the sprite.
 */
using PkgCS;

using UnityEngine;

public class PvpMatchPlayerInfo : Form
{
    public UISprite spr_head = null;

    public UILabel lbl_name = null;

    public UILabel lbl_serID = null;

    public UILabel lbl_serName = null;

    public void showMatchDetail(CSRTPvpPlayerInfo msg)
    {
        string openID = StringUtility.UTF8BytesToString(msg.szOpenid);
        // The nickname is passed as serName, so it appears in lbl_serName.
        this.showMatchDetail(openID, msg.dwSvrAreaId, StringUtility.UTF8BytesToString(msg.szNickname), "fever_103");
    }


    public void showMatchDetail(string playerId, uint areaId, string serName, string headSpriteName)
    {
        this.lbl_name.text = playerId;
        this.lbl_serID.text = areaId.ToString();
        this.lbl_serName.text = serName;
        this.spr_head.spriteName = headSpriteName;
    }
}
