using UnityEngine;
using System.Collections.Generic;
using PkgCS;

/// <summary>
/// Marching troop record filled from a server SendTroopsData packet; subclasses add map links or
/// card ownership.
/// </summary>
public class BaseTroopInfo
{
    public ulong TroopId;
    public ushort wTroopModel;
    public uint dwOverTime;
    public uint dwStartTime;
    public PosData stStartPos;
    public PosData stOverPos;
    public byte byTroopState;
    public byte byTroopProgress;
    public ulong ullMapUID;
    public ushort wCityUID;
    public byte byIndex;
	public byte bParam;
    public ulong BelongToTroopId;

    public TroopsInfoExt extInfo;

    public virtual void Init(ulong mapid,SendTroopsData troopData)
    {
        wTroopModel = troopData.wTroopModel;
        dwOverTime = troopData.dwOverTime;
        dwStartTime = troopData.dwStartTime;

        stStartPos = troopData.stStartPos;
        stOverPos = troopData.stOverPos;
        byTroopState = troopData.bTroopState;
        byTroopProgress = troopData.bTroopProgress;
        ullMapUID = mapid;
        wCityUID = troopData.wCityUID;
        byIndex = troopData.bIndex;
		bParam = troopData.bParam;
        // The key is built from the city id and slot index, so a city with the same slot always
        // maps to the same TroopId.
        TroopId = MakeTroopId(troopData.wCityUID, troopData.bIndex);

        extInfo = null;

        // iShowTroopUID carries the city id in its high 16 bits; the low part is cast to byte, so
        // only its low 8 bits reach the index.
        BelongToTroopId = MakeTroopId((ushort)(troopData.iShowTroopUID >> 16),
            (byte)(troopData.iShowTroopUID & 0xFFFF));
    }

    /// <summary>
    /// Packs the city id above an 8-bit index, e.g. city 300, index 2 gives 300 &lt;&lt; 8 | 2 =
    /// 76802; ids can't collide while the index stays a byte.
    /// </summary>
    public static ulong MakeTroopId(ushort cityid,byte index)
    {
        return ((ulong)cityid << 8 | index);
    }

    /// <summary>
    /// Replaces any earlier extInfo; ArmyNums and TowerIds stay index-aligned, one entry per hero,
    /// and bHeroCnt must not exceed astHeroDetail's length.
    /// </summary>
    public virtual void PushExtInfo(TroopsDataDetail detail)
    {
        extInfo = new TroopsInfoExt();
        extInfo.ArmyNums = new List<uint>();
        extInfo.TowerIds = new List<ushort>();
        for (int i = 0;i < detail.bHeroCnt;i ++)
        {
            extInfo.ArmyNums.Add(detail.astHeroDetail[i].wHeroTroopNum);
            extInfo.TowerIds.Add(detail.astHeroDetail[i].wHeroID);
        }
    }

    public virtual void Destory()
    {
       
    }
}

public class TroopsInfo : BaseTroopInfo
{
    public CityInfo cityOwner;
    public SLGGOInfo targetInfo;
    public byte byPreTroopProgress;
    public Color DefaultColor = Color.white;
    /// <summary>
    /// cityOwner stays at its old value when the map data isn't loaded yet.
    /// </summary>
    public override void Init(ulong mapid, SendTroopsData troopData)
    {
        base.Init(mapid, troopData);
        byPreTroopProgress = 0;
        if (SLGMapLevel.slgMapData != null)
            cityOwner = SLGMapLevel.slgMapData.GetCityById(wCityUID);
    }

    /// <summary>
    /// Registers this troop on the grid object at its destination cell so Destory can unregister it
    /// later; no link is made when the cell or its data is missing.
    /// </summary>
    public void RelatedData(GridMapControl control)
    {
        GridCoord gc = new GridCoord(stOverPos.bPosX, stOverPos.bPosY);
        FRI_CellItem item = control.GetCellItem(gc);
        if (null == item)
        {
            ssLogger.LogError("Error TroopInfo Can't Find FRI_CellItem troopId: " + TroopId + "   destpos X:  " + stOverPos.bPosX + "  destPos Y :" + stOverPos.bPosY);
            return;
        }
        targetInfo = item.gridData;
        if(null == targetInfo)
        {
            return;
        }
        targetInfo.AddTroopToThis(this);
    }

    public override void Destory()
    {
        base.Destory();
        if(null == targetInfo)
        {
            return;
        }
        targetInfo.RemoveTroopToThis(this);
    }

    /// <summary>
    /// Green for own or same-gang troops, red for others heading to or coming from our side,
    /// otherwise DefaultColor.
    /// </summary>
    public Color GetTroopsLineColor(GridMapControl control)
    {
        // In state 10 the colour test is inverted: an own or same-gang owner gives red rather than
        // green.
        if(byTroopState == 10)
        {
            if(cityOwner != null && (cityOwner.IsMyCity() ||
                (cityOwner.iGangID != 0 && cityOwner.iGangID == GangInfo.GangId)))
                return Color.red;
            else
                return DefaultColor;
        }
		else
		{
	        //Player
	        if (cityOwner != null &&(
	                    cityOwner.IsMyCity() ||
	                    (cityOwner.iGangID != 0 && cityOwner.iGangID == GangInfo.GangId)
	                    ))
	        {
	            return Color.green;
	        }

	        //Ai
	        if (byTroopState == 5 || byTroopState == 2 || byTroopState == 7)
	        {
	            switch(byTroopProgress)
	            {
	                // Progress 3 checks the destination; it only counts when the target is a
	                // CityInfo.
	                case 3:
	                    CityInfo cityInfo = targetInfo as CityInfo;
	                    if (cityInfo != null)
	                    {
	                        if (cityInfo.IsMyCity())
	                            return Color.red;
	                        // The GangId != 0 test keeps a player with no gang from matching every
	                        // gangless city.
	                        if (GangInfo.GangId != 0 && cityInfo.iGangID == GangInfo.GangId)
	                            return Color.red;
	                    }
	                    break;
	                // Progress 5 checks the city at the start position, looked up again from the
	                // grid.
	                case 5:
	                    GridCoord gc = new GridCoord(stStartPos.bPosX, stStartPos.bPosY);
	                    FRI_CellItem item = control.GetCellItem(gc);
	                    if (null != item)
	                    {
	                        CityInfo startCity = item.gridData as CityInfo;
	                        if (null != startCity)
	                        {
	                            if (startCity.IsMyCity())
	                                return Color.red;
	                            if (GangInfo.GangId != 0 && startCity.iGangID == GangInfo.GangId)
	                                return Color.red;
	                        }
	                    }
	                        
	                    break;
	            }
	        }

	        return DefaultColor;
		}
	}

}


/// <summary>
/// Troop owned by the local player; it marks the tower cards it carries as busy via TroopsId.
/// </summary>
public class MyTroopsInfo : BaseTroopInfo
{
    public override void Destory()
    {
        base.Destory();
        if (null == extInfo)
        {
            return;
        }
        // Clears TroopsId on every card this troop carried so the cards read as free again.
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

    /// <summary>
    /// Links each hero's card to this troop; TroopId must already be set by Init.
    /// </summary>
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
