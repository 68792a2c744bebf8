/*
 * Links the player's own troop to its tower cards. PushExtInfo marks each owned hero card in the
 * detail with this troop's id. Destory runs the base cleanup first, then sets the troop id back to
 * 0 on each owned card listed in extInfo.TowerIds.
 */
using UnityEngine;
using System.Collections.Generic;
using PkgCS;

public class MyTroopsInfo : BaseTroopInfo
{
    public override void Destory()
    {
        base.Destory();
        if (null == extInfo)
        {
            return;
        }
        for(int i = 0;i < extInfo.TowerIds.Count;i++)
        {
            uint towerId = extInfo.TowerIds[i];
            TowerCard cardData = CardPack.GetOwnedTowerCard(towerId);
            if (cardData != null)
            {
                cardData.TroopsId = 0;
            }
        }
    }

    public override void PushExtInfo(TroopsDataDetail detail)
    {
        base.PushExtInfo(detail);
        for (int x = 0; x < detail.bHeroCnt; x++)
        {
            TowerCard cardData = CardPack.GetOwnedTowerCard(detail.astHeroDetail[x].wHeroID);
            if (cardData != null)
                cardData.TroopsId = TroopId;
        }
    }
}
