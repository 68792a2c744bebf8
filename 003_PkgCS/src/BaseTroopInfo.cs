/*
 * Holds one troop's data. Init copies a SendTroopsData for a map id, builds the troop's own id and
 * the id it belongs to, and clears extInfo. PushExtInfo later fills extInfo from a detail record.
 */
using UnityEngine;
using System.Collections.Generic;
using PkgCS;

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
        TroopId = MakeTroopId(troopData.wCityUID, troopData.bIndex);

        extInfo = null;

        // The high 16 bits become the city and the low bits the index, but the byte cast keeps
        // only 8 of them: 0x00030102 gives city 3, index 2.
        BelongToTroopId = MakeTroopId((ushort)(troopData.iShowTroopUID >> 16),
            (byte)(troopData.iShowTroopUID & 0xFFFF));
    }

    /// <summary>
    /// Packs the city id above an 8-bit index: city 3 and index 2 give 3&lt;&lt;8|2 = 770.
    /// </summary>
    public static ulong MakeTroopId(ushort cityid,byte index)
    {
        return ((ulong)cityid << 8 | index);
    }

    public virtual void PushExtInfo(TroopsDataDetail detail)
    {
        extInfo = new TroopsInfoExt();
        extInfo.ArmyNums = new List<uint>();
        extInfo.TowerIds = new List<ushort>();
        // Reads bHeroCnt entries; the two lists stay index-aligned, holding troop count and hero
        // id.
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
