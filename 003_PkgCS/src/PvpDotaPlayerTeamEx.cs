/*
 * Shows one side of a finished Dota PVP fight: a win or loss texture, the level, name and map icon
 * from the team info, and a grid of cards the caller prepares. Awake gives the grid its item
 * template, and SetPlayerInfo fills everything.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using RESINFO;
using UnityEngine;


public class PvpDotaPlayerTeamEx : MonoBehaviour
{
    public UITexture txt_result = null;
    public UISprite spr_head = null;
    public UILabel lbl_level = null;
    public UISprite spr_mapIcon = null;
    public UILabel lbl_name = null;
    public UIItemGrid teamGrid = null;
    public GameObject obj_temple = null;

    private void Awake()
    {
        teamGrid.m_template = obj_temple;
    }

    public void SetPlayerInfo(FightResult result, PvpDotaTeamInfo info, List<UIItemData> cards)
    {
        string resultTex;
        // Any result other than Result_Success shows the loss texture. A missing texture is only
        // logged, and the previous texture stays.
        if (result == FightResult.Result_Success)
            resultTex = "figthEnd_v";
        else
            resultTex = "figthEnd_f";
        ResTexture tex = Util.LoadTextureImmediate(resultTex);
        if (tex != null && null != tex.texture)
            txt_result.mainTexture = tex.texture;
        else
            ssLogger.Log("cant find texture " + resultTex);
        lbl_level.text = "Lv " + info.level;
        lbl_name.text = info.name;
        ResDotaPvPMapConfig mapConfig = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapConfigById(info.mapIndex);
        if (mapConfig != null)
            spr_mapIcon.spriteName = StringUtility.UTF8BytesToString(mapConfig.szIconName);
        teamGrid.DataProvider = cards;
    }
}
