/*
 * Troop state on the strategy map. Init resolves the owning city. RelatedData links the troop to
 * the data object of the grid cell it is heading over and registers it there. Destory unregisters
 * the troop only if that link was made. GetTroopsLineColor picks the colour of the troop's line
 * from its state, its progress and the relation of nearby cities to the player and the player's
 * gang.
 */
using UnityEngine;
using System.Collections.Generic;
using PkgCS;

public class TroopsInfo : BaseTroopInfo
{
    public CityInfo cityOwner;
    public SLGGOInfo targetInfo;
    public byte byPreTroopProgress;
    public Color DefaultColor = Color.white;
    /// <summary>
    /// byPreTroopProgress is reset to 0. cityOwner is looked up only when map data exists, and
    /// otherwise keeps whatever it held before.
    /// </summary>
    public override void Init(ulong mapid, SendTroopsData troopData)
    {
        base.Init(mapid, troopData);
        byPreTroopProgress = 0;
        if (SLGMapLevel.slgMapData != null)
            cityOwner = SLGMapLevel.slgMapData.GetCityById(wCityUID);
    }

    public void RelatedData(GridMapControl control)
    {
        // The target cell comes from stOverPos. If no cell exists there, an error is logged and
        // targetInfo is left unchanged.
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
        // This registration is what Destory undoes. Calling RelatedData twice for the same cell
        // registers the troop twice.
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

    public Color GetTroopsLineColor(GridMapControl control)
    {
        // In state 10, a line owned by the player's city, or by a city in the same nonzero gang,
        // is red; any other line gets the default colour.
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
	                case 3:
	                    CityInfo cityInfo = targetInfo as CityInfo;
	                    if (cityInfo != null)
	                    {
	                        if (cityInfo.IsMyCity())
	                            return Color.red;
	                        if (GangInfo.GangId != 0 && cityInfo.iGangID == GangInfo.GangId)
	                            return Color.red;
	                    }
	                    break;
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

	        // Every case not matched above falls back to DefaultColor, which is white unless it
	        // was changed.
	        return DefaultColor;
		}
	}

}
