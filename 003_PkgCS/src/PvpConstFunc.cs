/*
 * Static helpers that read a map's monster and attribute config from the PVP data manager and turn
 * them into display data. Grids are filled directly, or lists are returned for other forms. The
 * map child matching an ID is shown. Each builder returns an empty list for a map ID missing from
 * the config. It reads entries up to the config's count field rather than the array length.
 */
using Assets.Scripts.Framework.ResDataModule;
using RESINFO;
using System.Collections.Generic;
using UnityEngine;

public class PvpConstFunc
{
    /// <summary>
    /// Replaces the grid's data with the map's monster entries; an unknown map empties the grid.
    /// </summary>
    public static void AnalyMonsterFrame(int MapID, UIItemGrid Gd)
    {
        Gd.DataProvider = AnalyMonster(MapID);
    }

    public static void AnalyBuffdata(int MapID, UIItemGrid Gd)
    {
        Gd.DataProvider = AnalyBuff(MapID);
    }

    /// <summary>
    /// Same entries as AnalyMonsterData, typed as a UI item list so a grid can take it.
    /// </summary>
    public static List<UIItemData> AnalyMonster(int MapID)
    {
        List<UIItemData> list = new List<UIItemData>();
        if (ResDataSingleton<PvpDotaDataMgr>.Instance().PvpMapMonsterConfig.ContainsKey(MapID))
        {
            PvpMapMonsterConfig config = ResDataSingleton<PvpDotaDataMgr>.Instance().PvpMapMonsterConfig[MapID];
            // iMonsternum sets how many monster entries are read.
            for (int i = 0; i < config.iMonsternum; i++)
            {
                Monsterdata item = new Monsterdata {
                    szfarme = StringUtility.UTF8BytesToString(config.astMonsterAtb[i].szFrame),
                    szname = StringUtility.UTF8BytesToString(config.astMonsterAtb[i].szHead),
                    decs = StringUtility.UTF8BytesToString(config.astMonsterAtb[i].szDecs)
                };
                list.Add(item);
            }
        }
        return list;
    }

    public static List<Monsterdata> AnalyMonsterData(int MapID)
    {
        List<Monsterdata> list = new List<Monsterdata>();
        if (ResDataSingleton<PvpDotaDataMgr>.Instance().PvpMapMonsterConfig.ContainsKey(MapID))
        {
            PvpMapMonsterConfig config = ResDataSingleton<PvpDotaDataMgr>.Instance().PvpMapMonsterConfig[MapID];
            for (int i = 0; i < config.iMonsternum; i++)
            {
                Monsterdata item = new Monsterdata {
                    szfarme = StringUtility.UTF8BytesToString(config.astMonsterAtb[i].szFrame),
                    szname = StringUtility.UTF8BytesToString(config.astMonsterAtb[i].szHead),
                    decs = StringUtility.UTF8BytesToString(config.astMonsterAtb[i].szDecs)
                };
                list.Add(item);
            }
        }
        return list;
    }

    /// <summary>
    /// Each attribute is copied and wrapped in a MapAtbInfo so it can be shown as a grid item.
    /// </summary>
    public static List<UIItemData> AnalyBuff(int MapID)
    {
        List<UIItemData> list = new List<UIItemData>();
        if (ResDataSingleton<PvpDotaDataMgr>.Instance().PvpMapAttrConfig.ContainsKey(MapID))
        {
            PvpMapAttrConfig config = ResDataSingleton<PvpDotaDataMgr>.Instance().PvpMapAttrConfig[MapID];
            for (int i = 0; i < config.bMapAttrCount; i++)
            {
                RESINFO.MapAttr mapAttr = new RESINFO.MapAttr {
                    iFire = config.astMapBuff[i].iFire,
                    iId = config.astMapBuff[i].iId,
                    iLv = config.astMapBuff[i].iLv,
                    szDecs = config.astMapBuff[i].szDecs,
                    szIcon = config.astMapBuff[i].szIcon,
                    szNum = config.astMapBuff[i].szNum
                };
                MapAtbInfo item = new MapAtbInfo {
                    mapinfo = mapAttr
                };
                list.Add(item);
            }
        }
        return list;
    }

    /// <summary>
    /// Hides every child, then shows each child whose name equals the map ID as decimal text. For
    /// example, ID 3 shows the child named "3"; if no child matches, all stay hidden.
    /// </summary>
    public static void MapChange(int MapID, UnityEngine.GameObject MapList)
    {
        HideMap(MapList);
        for (int i = 0; i < MapList.transform.childCount; i++)
        {
            Transform child = MapList.transform.GetChild(i);
            if (child.name == MapID.ToString())
            {
                NGUITools.SetActive(child.gameObject, true);
            }
        }
    }

    /// <summary>
    /// Deactivates every direct child of the map list; grandchildren keep their own state.
    /// </summary>
    public static void HideMap(UnityEngine.GameObject MapList)
    {
        for (int i = 0; i < MapList.transform.childCount; i++)
        {
            NGUITools.SetActive(MapList.transform.GetChild(i).gameObject, false);
        }
    }
}
