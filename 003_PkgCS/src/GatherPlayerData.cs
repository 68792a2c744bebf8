/*
 * Builds the display data for one player's row in a gather list, either from a server gather
 * record (CopyFrom) or from the local player's chosen tower cards (GeneralByMyTroopsInfo). Both
 * paths group armies under a key that packs army id and level. They order the keys through
 * ArmyDataMgr.SortArmyList, then append each group to ArmyList while summing TowerCnt and ArmyNum.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Scripts.Common;

public class GatherPlayerData : UIItemData
{
	public PlayerHeadData HeadData;
    public string       PlayerName;
    public string       GangShortName;
    public ushort       PlayerLevel;
    public int          TowerCnt;
    public uint         ArmyNum;
    public uint         GatherEndTime;
    public List<ArmyInfoByTowersInfo> ArmyList;
    public ulong        NewsId;

    public GatherPlayerData()
    {
        ArmyList = new List<ArmyInfoByTowersInfo>();
		HeadData = new PlayerHeadData();
    }

    public void CopyFrom(PkgCS.CombatGatherDetailOnce info)
    {
        PlayerName = StringUtility.UTF8BytesToString(info.szName);
        PlayerLevel = info.bLevel;
        // ArmyNum is reset here, but ArmyList and TowerCnt are only added to below, so a second
        // fill on the same instance adds to them.
        ArmyNum = 0;
        GatherEndTime = info.dwGatherTime;
        NewsId = info.ullNewsId;

        Dictionary<int, ArmyInfoByTowersInfo> dicArmy = new Dictionary<int, ArmyInfoByTowersInfo>();
        for (byte i = 0; i < info.bArmyCnt; ++i)
        {
			ArmyInfoByTowersInfo army = new ArmyInfoByTowersInfo();
            army.CopyFrom(info.astArmyInfoList[i]);
            // The army id sits above the low 8 bits and the level in them: id 3 with level 2 gives
            // 0x302 = 770. A later entry with the same id and level replaces the earlier one.
            int key = (((int)army.ArmyId) << 8) | (int)army.ArmyLevel;
            dicArmy[key] = army;
        }

        List<int> sortKey = dicArmy.Keys.ToList();
        ResDataSingleton<ArmyDataMgr>.Instance().SortArmyList(ref sortKey);
        foreach (var key in sortKey)
        {
            ArmyList.Add(dicArmy[key]);
            TowerCnt += dicArmy[key].LeadCards.Count;
            ArmyNum += dicArmy[key].ArmyNum;
        }
    }

    public void GeneralByMyTroopsInfo(List<uint> towerIds, int walkTime)
    {
        PlayerName = Singleton<PlayerGameInfo>.Instance().Nickname;
        PlayerLevel = (ushort)Singleton<PlayerGameInfo>.Instance().Level.Value;
        ArmyNum = 0;
        // Arrival time is the current server second plus the walk time, e.g. 1000 + 60 = 1060.
        GatherEndTime = (uint)((long)HeartBeat.Instance.CurrentServerSec + walkTime);
        NewsId = 0;

        Dictionary<int, ArmyInfoByTowersInfo> dicArmy = new Dictionary<int, ArmyInfoByTowersInfo>();
        foreach (var id in towerIds)
        {
            var card = CardPack.GetOwnedTowerCard(id);
            if (card == null)
            {
                continue;
            }

            ushort armyId = card.GetArmyId();
            int key = (((int)armyId) << 8) | (int)card.GetArmyLevel();
            // The first card of an army id and level starts the group; InitArmyBaseInfo runs once
            // per group, after ArmyId and ArmyLevel are set.
            if (!dicArmy.ContainsKey(key))
            {
                dicArmy[key] = new ArmyInfoByTowersInfo();
                dicArmy[key].ArmyId = armyId;
                dicArmy[key].ArmyLevel = card.GetArmyLevel();
                dicArmy[key].ArmyNum = 0;
                dicArmy[key].InitArmyBaseInfo();
            }

            dicArmy[key].ArmyNum += (uint)card.GetHaveArmyNum();
            // Each card adds its army count and joins LeadCards, so TowerCnt later counts cards.
            dicArmy[key].LeadCards.Add(card);
        }

        List<int> sortKey = dicArmy.Keys.ToList();
        ResDataSingleton<ArmyDataMgr>.Instance().SortArmyList(ref sortKey);
        foreach (var key in sortKey)
        {
            ArmyList.Add(dicArmy[key]);
            TowerCnt += dicArmy[key].LeadCards.Count;
            ArmyNum += dicArmy[key].ArmyNum;
        }
    }

    public string GetUnionName()
    {
        // Prefixes the gang short name in parentheses when it is set, so "ABC" and "Bob" give
        // "(ABC)Bob"; otherwise the result is just the name.
        return ((string.IsNullOrEmpty(GangShortName) ? "" : "(" + GangShortName + ")") + PlayerName);
    }
}
