/*
 * Counts how many times a named operation has run and stores that count, with the time of the last
 * run, in PlayerPrefs so both persist between runs. The stored values are loaded on the first call
 * to OperationCount, Operate or Ignore. Reset starts over without loading. Operate checks
 * LeftTime, adds one to the count, records the time, picks a wait from the limit table and saves.
 * Ignore takes one count back.
 */
using UnityEngine;
using System;

namespace Assets.Scripts.Common
{
    // 操作次数限制。
    // 如果抽奖多余一定次数会警告。
    // 还可以实现一定时间后才能执行的操作。
    public struct OperationLimitParam
    {
        public int Count;
        public float WaitTime;     // 单位：秒.
        public OperationLimitParam(int cnt, int wait)
        {
            Count = cnt;
            WaitTime = wait;
        }
    };

    public class OperationLimiter
    {
        private OperationLimitParam[] mLimitParams;
        private bool mInited = false;
        private int mOperationCount;
        private long mLastOpTime;       // ticks.
        private float mWaitTime;
        private float mResetTime;

        private string mCountKey;
        private string mTimeKey;

        public int OperationCount
        {
            get
            {
                if (!mInited)
                {
                    Load();
                    mInited = true;
                }
                return mOperationCount;
            }
        }

        // 距离resetTime还有多少时间。
        public float LeftTime
        {
            get
            {
                return 0f;
            }
        }

        // 构造，必须传入重置时间和名称。
        // limits: 次数对应的等待时间，可为null. 
        public OperationLimiter(string name, float resetTime, OperationLimitParam[] limits = null)
        {
            // The keys depend only on name, so limiters built with the same name read and
            // overwrite the same saved values.
            mCountKey = "OperationLimiter_" + name + "_Count";
            mTimeKey = "OperationLimiter_" + name + "_Time";
            mLimitParams = limits;
            mResetTime = resetTime;
            mInited = false;
        }

        private void Save()
        {
            PlayerPrefs.SetInt(mCountKey, mOperationCount);
            // PlayerPrefs has no setter for a long, so the tick count is written as text and
            // parsed back in Load.
            PlayerPrefs.SetString(mTimeKey, mLastOpTime.ToString());
            PlayerPrefs.Save();
        }

        private bool Load()
        {
            // If either key is missing, nothing is read and the fields keep their current values;
            // callers ignore the false result.
            if (!PlayerPrefs.HasKey(mCountKey) || !PlayerPrefs.HasKey(mTimeKey))
            {
                return false;
            }

            // 保存的时间比现在还迟，作弊?
            string sLastOpTime = PlayerPrefs.GetString(mTimeKey);
            if (!long.TryParse(sLastOpTime, out mLastOpTime))
            {
                return false;
            }
            mLastOpTime = Math.Min(DateTime.Now.Ticks, mLastOpTime);

            mOperationCount = PlayerPrefs.GetInt(mCountKey);
            CalcWaitTime();
            
            return true;
        }

        private void CalcWaitTime()
        {
            if (mLimitParams != null)
            {
                // Scans from the last entry down and takes the first entry whose Count is at most
                // the current count, so the entries should be in ascending Count order. With
                // limits {(3,10),(5,60)}, a count of 4 gives 10, a count of 6 gives 60, and a
                // count of 2 falls through to 0.
                for (int i = mLimitParams.Length - 1; i >= 0; --i)
                {
                    if (mLimitParams[i].Count <= mOperationCount)
                    {
                        mWaitTime = mLimitParams[i].WaitTime;
                        return;
                    }
                }
            }
            mWaitTime = 0;
        }

        // 设置参数，用于重新计算等待时间.
        public void SetParams(OperationLimitParam[] limits)
        {
            mLimitParams = limits;
            CalcWaitTime();
        }
        
        // 重置计数器.
        public void Reset(bool save = true)
        {
            // Marks the limiter as loaded without reading PlayerPrefs, so the saved values are
            // replaced, not merged.
            if (!mInited)
            {
                mInited = true;
            }
            mOperationCount = 0;
            mLastOpTime = DateTime.Now.Ticks;
            mWaitTime = 0f;
            if (save)
            {
                Save();
            }
        }

        // 执行一次操作，会改变等待时间。
        // 返回true就说明可以继续操作，false说明不允许操作。
        public bool Operate()
        {
            if (!mInited)
            {
                Load();
                mInited = true;
            }
            float left = LeftTime;
            if (left > 0)
            {
                return false;
            }

            // -left is read as the time past the wait. When it exceeds mResetTime the count
            // restarts, so this operation becomes number 1.
            if (mResetTime < -left)
            {
                // 重置时间超过了Reset时间，重置计数器.
                mOperationCount = 0;
            }

            mOperationCount++;
            mLastOpTime = DateTime.Now.Ticks;
            CalcWaitTime();
            Save();

            return true;
        }

        // 执行的操作不算，计算回退
        public void Ignore()
        {
            if (!mInited)
            {
                Load();
                mInited = true;
            }
            // The count never drops below zero, and the last operation time is left as it was.
            if (mOperationCount > 0)
            {
                mOperationCount--;
                Save();
            }
        }
    }
}
