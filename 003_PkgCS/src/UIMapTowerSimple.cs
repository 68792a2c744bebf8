/*
 * A map item extends the lock handling of UIMapSimple by placing tower icons at the positions in
 * the map's PvP config. It can also fill those icons with team cards in order.
 */
using System;
using System.Collections.Generic;
using RESINFO;
using UnityEngine;
using Assets.Scripts.Common;

public class UIMapTowerSimple : UIMapSimple
{
    public UITowerGridIcon[] towerIcons = null;

    public override void OnRefreshData(object data)
    {
        // The base class updates the lock widgets first.
        base.OnRefreshData(data);
        UIMapData mData = data as UIMapData;
        ResStudyMap mapInfo = null;
        if (mData != null)
            mapInfo = mData.config;
        if (mapInfo == null)
            return;
        ResDotaPvPMapConfig config = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapConfigById(mapInfo.wMapID);
        if (towerIcons != null)
        {
            for (int i = 0; i < towerIcons.Length; i++)
            {
                // Icons past the config's tower count are hidden, and the rest are shown and moved
                // to the matching configured position. For example, a bTowerCount of 3 with 5
                // icons shows icons 0 to 2 and hides 3 and 4.
                if (config.bTowerCount <= i)
                {
                    towerIcons[i].gameObject.SetActive(false);
                    continue;
                }
                else
                {
                    towerIcons[i].gameObject.SetActive(true);
                }
                towerIcons[i].transform.localPosition = new Vector3(config.astTowerPostions[i].iPosX, config.astTowerPostions[i].iPosY);
            }
        }
    }

    public void RefreshTowerOrder(List<UIItemData> cards)
    {
        // Shows every icon, then gives icon i the card at index i with a 1-based label; icons
        // beyond the card list get null.
        SetTowersActive(true);
        int index = 0;
        foreach (var towerIcon in towerIcons)
        {
            if (index < cards.Count)
                towerIcon.OnResetData(cards[index] as TowerCard, index + 1);
            else
                towerIcon.OnResetData(null, index + 1);
            index++;
        }
    }


    public void SetTowersActive(bool enable)
    {
        foreach (var towerIcon in towerIcons)
        {
            towerIcon.gameObject.SetActive(enable);
        }
    }
}
