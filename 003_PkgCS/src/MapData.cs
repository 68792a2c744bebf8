/*
 * Describes map records parsed from 30 tab-separated columns: ids and names, type codes, access
 * keys, costs, rewards, a loot rule, five monster entries, five loot entries and a description.
 * The two enums give the numeric codes used by the type columns. A factory builds each record from
 * its row, and a resource type holds the records.
 */
using UnityEngine;
using System;

public enum MAP_TYPE
{
    MAP_TYPE_SCENE      = 1,
    MAP_TYPE_DUNGEON    = 2,
    MAP_TYPE_EQUIPTMENT = 3,
    MAP_TYPE_GEM        = 4,
}

public enum MAP_SUB_TYPE
{
    SUB_TYPE_GOLD       = 1,
    SUB_TYPE_EXP        = 2,
    SUB_TYPE_EQUIPTMENT = 3,
    SUB_TYPE_GEM        = 4,
}

/// <summary>
/// GetId returns mapid, the first column, which serves as the record's key.
/// </summary>
public class MapData : ContainPrimaryKey
{
	public readonly ulong   mapid;
    public readonly string  mapname;
	public readonly ulong   sceneid;
	public readonly string  sceneName;
    public readonly string  respath;
	public readonly MAP_TYPE  sceneType;
	public readonly MAP_SUB_TYPE subType;
	public readonly int     galaxyid;
	public readonly int     levelKey;
	public readonly int     vipKey;
	public readonly int 	needPassMapID;
	public readonly int 	sceneKey;
    public readonly int     powerCost;
    public readonly int     energyCost;
	public readonly int     limitTime;
    public readonly int     rewardExp;
    public readonly int     rewardMoney;
    public readonly string  scripts;
	public readonly int     LootRuleId;		//掉落规则
	/// <summary>
	/// Monster and loot entries are kept as the raw column strings, five slots each; readonly fixes
	/// the arrays, not their contents.
	/// </summary>
	public readonly string[] MonsterList = new string[5];
	public readonly string[] LootItemList = new string[5];
	public readonly string MapDescription;

    public override ulong GetId()
	{
		return mapid;
	}

    public MapData(string line)
        :base(line)
	{
        int column = 0;
        string[] data = line.Split('\t');

		mapid = ulong.Parse(data[column ++]);
		mapname = data[column ++];
		sceneid = ulong.Parse(data[column ++]);
        sceneName = data[column ++];
		respath = data[column ++];
		// The cast does not check the value, so a cell such as "9" gives an undefined MAP_TYPE
		// value instead of an error. The same holds for subType.
		sceneType = (MAP_TYPE)int.Parse(data[column ++]);
		subType = (MAP_SUB_TYPE)int.Parse(data[column ++]);
		galaxyid = int.Parse(data[column ++]);
		levelKey = int.Parse(data[column ++]);
		vipKey = int.Parse(data[column ++]);
        needPassMapID = int.Parse(data[column++]);
		sceneKey = int.Parse(data[column ++]);		
		powerCost = int.Parse(data[column ++]);
		energyCost = int.Parse(data[column ++]);
		limitTime = int.Parse(data[column ++]);		
		rewardExp = int.Parse(data[column ++]);
		rewardMoney = int.Parse(data[column ++]);
		scripts = data[column ++];
		LootRuleId = int.Parse(data[column ++]);
        // Columns 20 to 24 fill the monster slots and columns 25 to 29 fill the loot slots; column
        // 30 is the description.
        MonsterList[0] = data[column++];
        MonsterList[1] = data[column++];
        MonsterList[2] = data[column++];
        MonsterList[3] = data[column++];
        MonsterList[4] = data[column ++];
		LootItemList[0] = data[column ++];
		LootItemList[1] = data[column ++];
		LootItemList[2] = data[column ++];
		LootItemList[3] = data[column ++];
		LootItemList[4] = data[column ++];
		MapDescription = data[column ++];
    }
}

public class MapDataFactory : IDataFactory<MapData>
{
	public MapData CreateNew(string param)
	{
		return new MapData(param);
	}
}

public class MapDataRes : ResData<MapData, MapDataFactory>
{
	public MapDataRes(string param)
		:base(param)
	{
	}
}
