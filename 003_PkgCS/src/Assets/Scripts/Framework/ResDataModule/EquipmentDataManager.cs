/*
 * Indexes five equipment-related config tables by key for lookup: equipment by id, tower
 * enhancement by id and level, ability rates by delta, the enhance-level chain, and the privilege
 * type per level. The constructor requests all five binary files from ResDataModule, passing each
 * its own update handler, then fills each map through its Set method. The handlers decode new
 * bytes and call the same Set method, which refills that one map. Lookups return null or 0 for a
 * missing key instead of throwing. The next-level enhance lookups combine two maps: the level
 * chain gives the next level, then the tower table gives the config.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using ResData = RESINFO;
using UnityEngine;

namespace Assets.Scripts.Framework.ResDataModule
{
    class EquipmentDataManager : ResDataSingleton<EquipmentDataManager>
    {
        /// <summary>
        /// Keyed by dwID, and when two rows share an id the later row wins.
        /// </summary>
        private Dictionary<uint, ResData.EquipmentConfig> m_equipmentConfig = new Dictionary<uint, ResData.EquipmentConfig>();
        /// <summary>
        /// The outer key is the item dwID and the inner sorted key is dwEnhanceLevel, so each
        /// item's levels iterate in ascending order.
        /// </summary>
        private Dictionary<uint, SortedDictionary<uint, ResData.TowerEnhanceConfig>> m_towerEnhanceConfig = new Dictionary<uint, SortedDictionary<uint, ResData.TowerEnhanceConfig>>();
		private SortedDictionary<int, int> m_equipmentAbilityRateConfig = new SortedDictionary<int, int>();
		private Dictionary<uint, ResData.EnhanceLevelMapConfig> m_enhanceLevelMapConfig = new Dictionary<uint, ResData.EnhanceLevelMapConfig>();
		private Dictionary<uint, ResData.EquipmentLevelWithPriv> m_levelWithPriv = new Dictionary<uint, ResData.EquipmentLevelWithPriv>();
		/// <summary>
		/// These bound the iAbilityDelta keys and are used to clamp lookups. They start inverted so
		/// the first row sets both.
		/// </summary>
		private int m_maxEquipmentFactor = int.MinValue;
		private int m_minEquipmentFactor = int.MaxValue;

        public EquipmentDataManager()
        {
            var mgr = Singleton<ResDataModule>.Instance();
            var data = mgr.GetTdrData<ResData.EquipmentConfig>("EquipmentConfig.bin", OnEquipmentUpdated);
			var data1 = mgr.GetTdrData<ResData.EquipmentAbilityRateConfig>("EquipmentAbilityRateConfig.bin", OnEquipmentAbilityRateUpdated);
            var data2 = mgr.GetTdrData<ResData.TowerEnhanceConfig>("TowerEnhanceConfig.bin", OnTowerEnhanceUpdated);
			var data3 = mgr.GetTdrData<ResData.EnhanceLevelMapConfig>("EnhanceLevelMapConfig.bin", OnEnhanceLevelMapUpdated);
			var data4 = mgr.GetTdrData<ResData.EquipmentLevelWithPriv>("EquipmentLevelWithPriv.bin", OnLevelWithPrivUpdated);
            SetEquipmentData(data);
			SetEquipmentAbilityRate(data1);
            SetTowerEnhance(data2);
			SetEnhanceLevelMapData(data3);
			SetLevelWithPriv(data4);
        }

        #region LevelWithPriv

		private void SetLevelWithPriv(ResData.EquipmentLevelWithPriv[] data)
		{
			// A null array returns before Clear, so the previous level map stays in place.
			if (data == null)
				return;

			m_levelWithPriv.Clear();
			for (var i = 0; i < data.Length; ++i)
			{
				if (data[i] == null)
					continue;

				m_levelWithPriv[data[i].dwLevel] = data[i];
			}
		}

		private void OnLevelWithPrivUpdated(byte[] inData)
		{
			var mgr = Singleton<ResDataModule>.Instance();
			var data = mgr.GetTdrData<ResData.EquipmentLevelWithPriv>(inData);
			SetLevelWithPriv(data);
		}

        #endregion

		#region EnhanceLevelMap
		private void SetEnhanceLevelMapData(ResData.EnhanceLevelMapConfig[] data)
		{
			m_enhanceLevelMapConfig.Clear();
			for (var i = 0; i < data.Length; ++i)
			{
				if (data[i] == null)
					continue;

				m_enhanceLevelMapConfig[data[i].dwEnhanceLevel] = data[i];
			}
		}

		private void OnEnhanceLevelMapUpdated(byte[] inData)
		{
			var mgr = Singleton<ResDataModule>.Instance();
			var data = mgr.GetTdrData<ResData.EnhanceLevelMapConfig>(inData);
			SetEnhanceLevelMapData(data);
		}

		#endregion

		#region TowerEnhanceConfig

		/// <summary>
		/// 根据ID和enhanceLevel获取唯一的强化信息
		/// </summary>
		/// <param name="resID">物品ID</param>
		/// <param name="enhanceLevel">强化级别</param>
		public ResData.TowerEnhanceConfig GetEnhanceConfig(uint resID, uint enhanceLevel)
		{
			if (m_towerEnhanceConfig.ContainsKey(resID) && m_towerEnhanceConfig[resID].ContainsKey(enhanceLevel))
				return m_towerEnhanceConfig[resID][enhanceLevel];

			return null;
		}

		public ResData.TowerEnhanceConfig GetEnhanceNextConfig(uint resID, uint enhanceLevel)
		{
			// If enhanceLevel has no map entry, the next level is 0. The lookup then returns
			// whatever config is stored at level 0 for this item, or null.
			var enhanceLevelNext = GetNextEnhanceLevel(enhanceLevel);

			return GetEnhanceConfig(resID, enhanceLevelNext);
		}

		public ResData.TowerEnhanceConfig GetEnhance2NextConfig(uint resID, uint enhanceLevel)
		{
			var enhanceLevelNext = GetNextEnhanceLevel(enhanceLevel);
			// This takes two hops along the dwEnhanceLevelNext chain, so 3 to 4 to 5 returns the
			// config at level 5. A missing link at either hop turns into level 0.
			enhanceLevelNext = GetNextEnhanceLevel(enhanceLevelNext);

			return GetEnhanceConfig(resID, enhanceLevelNext);
		}

        private void SetTowerEnhance(ResData.TowerEnhanceConfig[] data)
        {
            m_towerEnhanceConfig.Clear();
            for (var i = 0; i < data.Length; ++i)
            {
                if (data[i] == null)
                    continue;

                if (!m_towerEnhanceConfig.ContainsKey(data[i].dwID))
                {
                    var sortDic = new SortedDictionary<uint, ResData.TowerEnhanceConfig>();
                    m_towerEnhanceConfig[data[i].dwID] = sortDic;
                }

                // A row that repeats the same id and level overwrites the earlier one.
                m_towerEnhanceConfig[data[i].dwID][data[i].dwEnhanceLevel] = data[i];
            }
        }

        private void OnTowerEnhanceUpdated(byte[] inData)
        {
            var mgr = Singleton<ResDataModule>.Instance();
            var data = mgr.GetTdrData<ResData.TowerEnhanceConfig>(inData);
            SetTowerEnhance(data);
        }

		#endregion

        #region EquipmentConfig

        /// <summary>
        /// 根据ID获取唯一的物品信息
        /// </summary>
        /// <param name="resID">物品ID</param>
        public ResData.EquipmentConfig GetEquipmentConfig(uint resID)
        {
            if (m_equipmentConfig.ContainsKey(resID))
                return m_equipmentConfig[resID];

            return null;
        }

		/// <summary>
		/// 根据物品ID，获取战斗力
		/// </summary>
		public uint GetEquipmentBattleAbility(uint resID)
		{
			if (m_equipmentConfig.ContainsKey(resID)) 
				return m_equipmentConfig[resID].dwAbility;

			return 0;
		}

        private void SetEquipmentData(ResData.EquipmentConfig[] data)
        {
            m_equipmentConfig.Clear();
            for (var i = 0; i < data.Length; ++i)
            {
                if (data[i] == null)
                    continue;

                m_equipmentConfig[data[i].dwID] = data[i];
            }
        }

        private void OnEquipmentUpdated(byte[] inData)
        {
            var mgr = Singleton<ResDataModule>.Instance();
            var data = mgr.GetTdrData<ResData.EquipmentConfig>(inData);
            SetEquipmentData(data);
        }

        #endregion

		#region EquipmentAbilityRateConfig

		public int GetEquipmentBattleAbilityRate(int factor)
		{
			// Out-of-range factors snap to the nearest configured delta: with deltas -5 to 5, a
			// factor of 12 reads the rate for 5. A factor inside the range but between keys is not
			// interpolated and returns 0. With an empty table the bounds stay inverted, the
			// clamped value is not a key, and the result is 0.
			factor = Mathf.Clamp(factor, m_minEquipmentFactor, m_maxEquipmentFactor);

			if (m_equipmentAbilityRateConfig.ContainsKey(factor))
				return m_equipmentAbilityRateConfig[factor];

			return 0;
		}

		private void SetEquipmentAbilityRate(ResData.EquipmentAbilityRateConfig[] data)
		{
			// The bounds are reset before the loop so a reload reflects only the new rows.
			m_maxEquipmentFactor = int.MinValue;
			m_minEquipmentFactor = int.MaxValue;

			m_equipmentAbilityRateConfig.Clear();
			for (var i = 0; i < data.Length; ++i)
			{
				if (data[i] == null)
					continue;

				m_equipmentAbilityRateConfig[data[i].iAbilityDelta] = data[i].iRate;

				if (data[i].iAbilityDelta > m_maxEquipmentFactor)
					m_maxEquipmentFactor = data[i].iAbilityDelta;

				if (data[i].iAbilityDelta < m_minEquipmentFactor)
					m_minEquipmentFactor = data[i].iAbilityDelta;
			}
		}

		private void OnEquipmentAbilityRateUpdated(byte[] inData)
		{
			var mgr = Singleton<ResDataModule>.Instance();
			var data = mgr.GetTdrData<ResData.EquipmentAbilityRateConfig>(inData);
			SetEquipmentAbilityRate(data);
		}

		#endregion

		/// <summary>
		/// 根据强化级别获取边界类型
		/// </summary>
		public uint GetBoundTypeByEnhanceLevel(uint enhanceLevel)
		{
			if (m_enhanceLevelMapConfig.ContainsKey(enhanceLevel))
				return m_enhanceLevelMapConfig[enhanceLevel].dwBoundaryType;

			return 0;
		}

		public uint GetNextEnhanceLevel(uint curEnhanceLevel)
		{
			if (m_enhanceLevelMapConfig.ContainsKey(curEnhanceLevel))
				return m_enhanceLevelMapConfig[curEnhanceLevel].dwEnhanceLevelNext;

			// 0 marks the end of the chain or an unknown level. GetEnhanceNextConfig and
			// GetEnhance2NextConfig then look up level 0.
			return 0;
		}


		public int GetEquipmentBuyPrivType(uint level)
		{
			if (m_levelWithPriv.ContainsKey(level))
				return m_levelWithPriv[level].nPrivType;

			return 0;
		}


		/// <summary>
		/// 该权值下是否只有唯一权值
		/// </summary>
		public bool IsEquipmentPrivSpecial(int privType)
		{
			int matchCount = 0;
			// The keys are copied to a list so the loop can index them, and matches are counted
			// over all levels. For levels 1, 2, 3 with types 1, 1, 2, the result is true for 2 and
			// false for 1. A type that no level has gives false.
			var levels = new List<uint>(m_levelWithPriv.Keys);
			for (int i = 0; i < m_levelWithPriv.Count; i++)
			{
				if (m_levelWithPriv[levels[i]].nPrivType == privType)
				{
					matchCount++;
				}
			}
			return matchCount == 1;
		}
    }
}
