/*
 * Answers two card questions. The strengthen probability for a pair of star levels comes from a
 * static table keyed by both levels. The sell price for a star level is read from the global
 * config.
 */
using Assets.Scripts.Framework.ResDataModule;
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using UnityEngine;
using Assets.Scripts.UI;
using RESINFO;
using System.Linq;

public class CardDataManager : ResDataSingleton<CardDataManager>
{
    /// <summary>
    /// Dictionary lookups use the struct's default field-by-field equality. CompareTo orders keys
    /// by star level, then by material star level.
    /// </summary>
    private struct StrengthenLevelKey
    {
        public uint StarLevel;      // 前卡星级
        public uint MatStarLevel;   // 素材卡星级

        public int CompareTo(StrengthenLevelKey other)
        {
            return (int)(StarLevel != other.StarLevel ? StarLevel - other.StarLevel : MatStarLevel - other.MatStarLevel);
        }
    }
    static Dictionary<StrengthenLevelKey, uint> StrengthenProb = new Dictionary<StrengthenLevelKey, uint>();

    public CardDataManager()
    {
        OnDataUpdated(null);
    }

    public void OnDataUpdated(byte[] inData)
    {
    }

    public uint GetStrengthenProp(uint starLvl, uint matStarLvl)
    {
        StrengthenLevelKey key = new StrengthenLevelKey()
        {
            StarLevel = starLvl,
            MatStarLevel = matStarLvl,
        };
        // A pair that isn't in the table gives 0.
        uint prob = 0;
        StrengthenProb.TryGetValue(key, out prob);
        return prob;
    }

    public uint GetCardSellPrice(uint starLvl)
    {
        ResGlobalConfig globalCfgData = GlobalConfig.Instance().ResData;
        uint[] cardSellPriceClass = new uint[]
        {
            0,                             // 1星魂
            globalCfgData.dwCardSellPrice1,   // 2星魂
            globalCfgData.dwCardSellPrice2,   // 3星魂
            globalCfgData.dwCardSellPrice3,   // 4星魂
            globalCfgData.dwCardSellPrice4,   // 5星魂
            globalCfgData.dwCardSellPrice5,   // 6星魂
            globalCfgData.dwCardSellPrice6,    // 7星魂
        };
        // starLvl indexes the array directly and is capped at 6. Star 3 returns dwCardSellPrice3,
        // star 0 returns 0, and any star above 6 returns dwCardSellPrice6.
        long Index = Math.Min(starLvl, cardSellPriceClass.Length - 1);
        return cardSellPriceClass[Index];
    }
}
