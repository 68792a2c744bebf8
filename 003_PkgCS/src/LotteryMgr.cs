/*
 * Caches LotteryConfig rows from "LotteryConfig.bin" by dwID, loading the table on first use. It
 * turns a row's hero list into icon names through TowerDataManager and checks whether the feature
 * is open from level 103's stars. It also reports free-draw availability from LotteryInfo and the
 * server clock, and forwards free-time notices to OnLotteryFreeStateChange subscribers.
 */
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Info;
using RESINFO;
using System.Collections.Generic;
using System;

public class LotteryMgr : SingleObj<LotteryMgr>
{
    private Dictionary<uint, LotteryConfig> mLotteryConfigList;

    public Action OnLotteryFreeStateChange;  //免费状态切换时的事件 <空闲 --> 可免费 || 可免费 --> 空闲>


    public LotteryMgr()
    {
        mLotteryConfigList = new Dictionary<uint, LotteryConfig>();
    }

    /// <summary>
    /// 获得抽卡表单
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public LotteryConfig GetLotteryConfig(uint index)
    {
        LotteryConfig[] listTable;
        LotteryConfig tbLotteryCityOff;

        // The table loads only while the cache is empty; an empty table is reloaded on every call.
        // For duplicate dwIDs the first row is kept.
        if (mLotteryConfigList.Count < 1)
        {
            listTable = Assets.Scripts.Common.Singleton<ResDataModule>.Instance().GetTdrData<LotteryConfig>("LotteryConfig.bin", null);
            foreach (var item in listTable)
            {
                if (!mLotteryConfigList.ContainsKey(item.dwID))
                {
                    mLotteryConfigList.Add(item.dwID, item);
                }
            }
        }

        // Unknown indexes return null.
        if (mLotteryConfigList.ContainsKey(index))
        {
            tbLotteryCityOff = null;
            mLotteryConfigList.TryGetValue(index, out tbLotteryCityOff);

            return tbLotteryCityOff;
        }
        return null;
    }


    /// <summary>
    /// 获得物品id对应的icon名字
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public List<string> GetHeros(uint index)
    {
        // Loads the shared cache the same way GetLotteryConfig does, so either method can be
        // called first.
        List<string> heros = new List<string>();

        LotteryConfig[] listTable;
        LotteryConfig tbLotteryCityOff;
        if (mLotteryConfigList.Count < 1)
        {
            listTable = Assets.Scripts.Common.Singleton<ResDataModule>.Instance().GetTdrData<LotteryConfig>("LotteryConfig.bin", null);
            foreach (var item in listTable)
            {
                if (!mLotteryConfigList.ContainsKey(item.dwID))
                {
                    mLotteryConfigList.Add(item.dwID, item);
                }
            }
        }

        if (mLotteryConfigList.ContainsKey(index))
        {
            tbLotteryCityOff = null;
            mLotteryConfigList.TryGetValue(index, out tbLotteryCityOff);

            if (tbLotteryCityOff != null)
            {
                // szHeros holds UTF-8 ids separated by '|'. Example: "12|abc|0|15" looks up 12 and
                // 15; "abc" and values above 65535 throw and are skipped; 0 is skipped; ids
                // missing from TowerConfigInfo add nothing.
                string[] sArrayHero = StringUtility.UTF8BytesToString(tbLotteryCityOff.szHeros).Split('|');

                foreach (var heroId in sArrayHero)
                {                    
                    ushort heroIdNum = 0;
                    try
                    {
                        heroIdNum = Convert.ToUInt16(heroId);
                    }
                    catch
                    {
                        continue;
                    }

                    if (heroIdNum > 0)
                    {
                        RESINFO.ResTowerInfo tbTower = null;
                        ResDataSingleton<TowerDataManager>.Instance().TowerConfigInfo.TryGetValue(heroIdNum, out tbTower);
                        if (tbTower != null)
                            heros.Add(StringUtility.UTF8BytesToString(tbTower.szIconBig));
                    }
                }
            }
        }

        return heros;
    }


    /// <summary>
    /// 抽卡是否开启
    /// </summary>
    /// <returns></returns>
    public bool IsFunctionOpen()
    {
        PkgCS.COMDT_LEVEL_INFO info;
        // The feature counts as open once level 103 has at least one star; a missing record means
        // closed.
        if (ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.TryGetValue(103, out info))
        {
            if (info.bStar > 0)
            {
                return true;
            }
        }

        return false;
    }


    /// <summary>
    /// The argument is ignored; the object parameter lets this method serve as an
    /// Action&lt;object&gt; callback.
    /// </summary>
    public void OnFreeTimeReach(object msg)
    {
        if (OnLotteryFreeStateChange != null)
            OnLotteryFreeStateChange();
    }

    public void OnFreeTimeChange()
    {
        if (OnLotteryFreeStateChange != null)
            OnLotteryFreeStateChange();
    }

    public bool LotteryIsFreeState()
    {
        ulong current = HeartBeat.Instance.CurrentServerSec;

        // Free when either gold or diamond has chances left and its next free time is strictly
        // earlier than the current server second.
        if (LotteryInfo.NextFreeGoldLotteryTime < current &&
           LotteryInfo.GoldLotteryFreeChance > 0)
            return true;

        if (LotteryInfo.NextFreeDiamondLotteryTime < current &&
            LotteryInfo.DiamondLotteryFreeChance > 0)
            return true;

        return false;
    }
}
