/*
 * Groups daily login rows by the month in their dwConMonth field and serves the list for the
 * current server month. The constructor loads DailyLogin.bin through ResDataModule and passes
 * OnDataUpdated along with the file name. Both the constructor and OnDataUpdated end in ResetData,
 * which rebuilds the month map from scratch.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;

namespace Assets.Scripts.Framework.ResDataModule
{
    public class DailyLoginDataManager : ResDataSingleton<DailyLoginDataManager>
    {
        private RESINFO.DailyLoginData[] dailyLogins;
        private Dictionary<uint, List<RESINFO.DailyLoginData>> mDailyLogin;

        public DailyLoginDataManager()
        {
            var mgr = Singleton<ResDataModule>.Instance();
            var data = mgr.GetTdrData<RESINFO.DailyLoginData>("DailyLogin.bin", OnDataUpdated);
            ResetData(data);
        }

        public List<RESINFO.DailyLoginData> CurDailyLogins()
        {
            // Month is 1 to 12 from the server clock, so dwConMonth must use the same numbering to
            // match. A month with no rows gives null, not an empty list.
            var key = (uint)HeartBeat.Instance.CurrentServerDateTime.Month;
            if (mDailyLogin.ContainsKey(key))
            {
                return mDailyLogin[key];
            }
            return null; 
        }

        public void OnDataUpdated(byte[] inData)
        {
            var mgr = Singleton<ResDataModule>.Instance();
            var data = mgr.GetTdrData<RESINFO.DailyLoginData>(inData);
            ResetData(data);
        }

        public void ResetData(RESINFO.DailyLoginData[] data)
        {
            dailyLogins = data;

            if (mDailyLogin == null)
            {
                mDailyLogin = new Dictionary<uint, List<RESINFO.DailyLoginData>>();
            }
            else
            {
                // Clearing drops the old month lists from the map. A caller still holding a list
                // from CurDailyLogins keeps the old rows.
                mDailyLogin.Clear();
            }

            for (int i = 0; i < dailyLogins.Length; i++)
            {
                var key = dailyLogins[i].dwConMonth;
                List<RESINFO.DailyLoginData> list;
                if (mDailyLogin.ContainsKey(key))
                {
                    list = mDailyLogin[key];
                }
                else
                {
                    list = new List<RESINFO.DailyLoginData>();
                }
                list.Add(dailyLogins[i]);
                mDailyLogin[key] = list;
            }

            foreach (var kp in mDailyLogin)
            {
                // Each month's list ends up ascending by dwConDays, so days 7, 1, 3 become 1, 3,
                // 7. List.Sort is not stable, so rows with equal dwConDays may come out in any
                // order.
                kp.Value.Sort((m1, m2) =>
                {
                    if (m1.dwConDays < m2.dwConDays)
                    {
                        return -1;
                    }
                    else if (m1.dwConDays > m2.dwConDays)
                    {
                        return 1;
                    }
                    return 0;
                });
            }
        }
    }
}
