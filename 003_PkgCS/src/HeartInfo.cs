/*
 * Tracks the heart count and works out regeneration when the count is read. UpdateValue stores a
 * base count and the server second it was set. HeartNumber and HeartLeftSec add one heart for each
 * AquireHeartSecs elapsed since then, up to MaxRecorverHeartCount. The caps come from the player
 * level table plus a VIP percentage bonus, the regeneration interval shrinks by a VIP percentage,
 * and a daily event resets the buy limit.
 */
using UnityEngine;
using System;
using Assets.Scripts.Framework.ResDataModule;
public class HeartInfo
{
    private int m_buyHeartLimitCount = 0;



    private int m_nLastHeartCount = 0;

    public int MaxHeartCount
    {
        get { return m_maxHeartCount; }
    }

    public bool CanBuyMoreHeart
    {
        get { return m_nHeartCount.Value < m_maxHeartCount; }
    }

    public int MaxRecorverHeartCount
    {
         get { return m_maxRecorverHeartCount; }
    }

    public int AquireHeartSecs
    {
        get
        {
            int addRecSpeed = ResDataSingleton<VipDataManager>.Instance().getHeartRecSpeedAdd(PlayerVipInfo.CurrentVipLv);
            // A VIP bonus of 20 turns the base 360 seconds into floor(360 * 80 / 100) = 288.
            return (int)Math.Floor(m_iAquireHeartSecs * (100 - addRecSpeed) / 100.0f);
        }
    }
    public int m_iAquireHeartSecs = 360;
    IntCryptoWrapper m_nHeartCount = new IntCryptoWrapper(0);
    int m_maxRecorverHeartCount = 10;
    int m_maxHeartCount = 100;
    public ulong m_ulIncSvrTime = 0;
 
    public HeartInfo()
    {
        HeartBeat.Instance.DailyUpdateEvent += ResetHeartLimit;
    }

    void ResetHeartLimit()
    {
        BuyHeartLimitCout = GlobalConfig.Instance().ResData.wBuyHeartLimitMax;
    }

    /// <summary>
    /// 根据玩家的等级，决定是否刷新心的数量
    /// </summary>
    /// <param name="playerLevel"></param>
    public void RefreshHearCountByLevel(uint playerLevel)
    {
        RESINFO.LevelData levelData = ResDataSingleton<PlayerLevelDataManager>.Instance()[playerLevel];
        if (levelData != null)
        {
            int addRecLimit = ResDataSingleton<VipDataManager>.Instance().getHeartRecLimitAdd(PlayerVipInfo.CurrentVipLv);
            // Both caps get the same value: a recovery limit of 50 with a bonus of 20 gives
            // floor(50 * 120 / 100) = 60.
            m_maxRecorverHeartCount = (int)Math.Floor(levelData.dwHeartRecoveryLimit * (100 + addRecLimit) / 100.0);
            m_maxHeartCount = (int)Math.Floor(levelData.dwHeartRecoveryLimit * (100 + addRecLimit) / 100.0);
        }
    }

    public int LastHeartNumber
    {
        get { return m_nLastHeartCount; }
    }

    public int HeartNumber
    {
        get
        {
            int checkedNum = m_nHeartCount.Value;
            // Regeneration applies only below the cap; a stored count at or above it is returned
            // as is.
            if (checkedNum < MaxRecorverHeartCount)
            {
                // A stored 5 with a cap of 10, 1000 seconds since the base time and 360 seconds
                // per heart gives 2 more hearts, so 7.
                int IncNum = (int)(HeartBeat.Instance.CurrentServerSec - m_ulIncSvrTime) / AquireHeartSecs;
                return Mathf.Clamp(checkedNum + IncNum, 0, MaxRecorverHeartCount);
            }
            return checkedNum;
        }
    }

    public int HeartLeftSec //恢复下一颗心所需时间 单位秒
    {
        get
        {
            int checkedNum = m_nHeartCount.Value;
            //判断心是否达到了恢复上限
            if (checkedNum < MaxRecorverHeartCount)
            {
                int IncNum = (int)(HeartBeat.Instance.CurrentServerSec - m_ulIncSvrTime) / AquireHeartSecs;
                if (checkedNum + IncNum < MaxRecorverHeartCount)
                {
                    // Seconds until the next heart plus one, clamped to one interval: 1000 seconds
                    // elapsed at 360 seconds per heart gives -1000 + 1080 + 1 = 81.
                    return Mathf.Clamp(
                        (int)(m_ulIncSvrTime - HeartBeat.Instance.CurrentServerSec) + AquireHeartSecs * (IncNum + 1) + 1,
                        0, AquireHeartSecs);
                }
            }
            // 0 once the count, stored or regenerated, has reached the cap.
            return 0;
        }
    }

    public void InitDefault()
    {
        UpdateValue(3, 0);
        m_maxRecorverHeartCount = 50;
        m_maxHeartCount = 50;
    }

    public void SetAcquireHeartSec(int aquireHeartSec)
    {
        m_iAquireHeartSecs = aquireHeartSec;
    }

    public void UpdateValue(int initCount, ulong incSvrTime)
    {
        // A negative count is logged but still stored.
        if(initCount < 0)
        {
            ssLogger.LogError("Error！ 心的数量不应该为负");
        }

        // The previous count is saved only when the base time changes, so repeated updates at the
        // same time keep the older snapshot.
        if(incSvrTime != m_ulIncSvrTime)
        {
            m_nLastHeartCount = m_nHeartCount.Value;
        }

        m_nHeartCount.Value = initCount;
        m_ulIncSvrTime = incSvrTime;
    }

    public int BuyHeartLimitCout
    {
        get
        {
            return m_buyHeartLimitCount;
        }
        set
        {
            m_buyHeartLimitCount = value;
        }
    }
}
