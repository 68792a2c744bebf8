/*
 * Keeps the drop award table in a dictionary keyed by dwId so entries can be looked up by ID. The
 * constructor reads ResDropaward.bin by name and registers OnDataUpdated, which parses raw bytes
 * instead. Both paths go through ResetData, which empties the dictionary and refills it, so the
 * table is replaced whole each time.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using RESINFO;

namespace Assets.Scripts.Framework.ResDataModule
{
    /// <summary>
    /// 包含奖励表(还有一张是战役掉落包)
    /// </summary>
    class AwardDataManager : ResDataSingleton<AwardDataManager>
    {
        Dictionary<uint, ResDropAward> mDropAwardTable = new Dictionary<uint, ResDropAward>();

        public AwardDataManager()
        {
            ResDataModule module = Assets.Scripts.Common.Singleton<ResDataModule>.Instance();            
            ResDropAward[] dropAwardData = module.GetTdrData<ResDropAward>("ResDropaward.bin", this.OnDataUpdated);
            ResetData(dropAwardData);
        }

        void OnDataUpdated(byte[] inData)
        {
            ResDataModule module = Assets.Scripts.Common.Singleton<ResDataModule>.Instance();
            ResDropAward[] dropAwardData = module.GetTdrData<ResDropAward>(inData);
            ResetData(dropAwardData);
        }

        void ResetData(ResDropAward[] dropAwardData)
        {
            mDropAwardTable.Clear();
            for (int i = 0; i < dropAwardData.Length; i++)
            {
                ResDropAward tr = dropAwardData[i];
                // Dictionary.Add throws on a repeated dwId, so the table's IDs must be unique.
                mDropAwardTable.Add(tr.dwId, tr);
            }
        }

        /// <summary>
        /// Returns null for an unknown ID.
        /// </summary>
        public ResDropAward GetResDropAwardById(uint id)
        {
            ResDropAward res = null;
            mDropAwardTable.TryGetValue(id, out res);
            return res;
        }
    }
}
