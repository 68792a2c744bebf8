using System;
using System.Collections.Generic;

#region PVPSummonMonst

namespace Assets.Scripts.Framework.ResDataModule
{
    /**
    \brief PvP兵营召唤怪物资源类
    */
    //! PvP兵营召唤怪物资源类
    /*!
    PvP兵营召唤怪物资源类，用于在表格中配置玩家可在PvP兵营召唤哪些怪物。
    */
    public class PVPSummonMonstConfig
    {
        public ushort wLevelID;                                         //关卡ID
        public ushort wIndex { get { return _wIndex.Value; } set { _wIndex.Value = value; } }   //1. 固定位图的位置; 2. 动态位图的顺序id
        public UInt16 wID;                                              //怪物ID
        public UInt16 wPrice { get { return _wPrice.Value; } set { _wPrice.Value = value; } }       //召唤怪物价格
        public UInt16 wUnlockTime { get { return _wUnlockTime.Value; } set { _wUnlockTime.Value = value; } } //怪物解锁时间，单位：秒
        public ByteSimpleCryptoWrapper[] szPathIndex;                   //路径索引，每张图里面有三个大的路径，分别用0,1,2表示
        public string szIcon;                                           //兵营中此怪物对应的图标名称
        public byte bSingleWeight { get { return _bSingleWeight.Value; } set { _bSingleWeight.Value = value; } }    //怪物对象权重
        public byte bAoeWeight { get { return _bAoeWeight.Value; } set { _bAoeWeight.Value = value; } }       //AOE权重系数
        public byte bSlowWeight { get { return _bSlowWeight.Value; } set { _bSlowWeight.Value = value; } }       //加减速权重系数

        private UInt16SimpleCryptoWrapper _wIndex = new UInt16SimpleCryptoWrapper();
        private UInt16SimpleCryptoWrapper _wPrice = new UInt16SimpleCryptoWrapper();
        private UInt16SimpleCryptoWrapper _wUnlockTime = new UInt16SimpleCryptoWrapper();
        private ByteSimpleCryptoWrapper _bSingleWeight = new ByteSimpleCryptoWrapper();
        private ByteSimpleCryptoWrapper _bAoeWeight = new ByteSimpleCryptoWrapper();
        private ByteSimpleCryptoWrapper _bSlowWeight = new ByteSimpleCryptoWrapper();

        /// <summary>
        /// Copies one table row. Every field except wLevelID, wID and szIcon is stored through a
        /// crypto wrapper, so reads and writes must go through the properties.
        /// </summary>
        public void CopyFrom(RESINFO.ResPvPSummonMonstConfig resConfig)
        {
            wLevelID = resConfig.wLevelID;
            wID = resConfig.wID;
            wIndex = resConfig.wIndex;
            wPrice = resConfig.wPrice;
            wUnlockTime = resConfig.wUnlockTime;
            bSingleWeight = resConfig.bSingleWeight;
            bAoeWeight = resConfig.bAOEWeight;
            bSlowWeight = resConfig.bSlowWeight;

            // Each path index gets its own wrapper, and the array length follows the source row,
            // so an empty source gives an empty array, not null.
            szPathIndex = new ByteSimpleCryptoWrapper[resConfig.szPathIndex.Length];
            for (int i = 0; i < resConfig.szPathIndex.Length; i++)
            {
                szPathIndex[i] = new ByteSimpleCryptoWrapper();
                szPathIndex[i].Value = resConfig.szPathIndex[i];
            }

            // The icon name is decoded from the row's UTF-8 bytes.
            szIcon = StringUtility.UTF8BytesToString(resConfig.szIcon);
        }
    }
}

#endregion

#region PVPTowerFieldWeight

namespace Assets.Scripts.Framework.ResDataModule
{
    /// <summary>
    /// Pairs a tower weight with its derived tower type so the two stay together while sorting.
    /// </summary>
    internal struct SortedWeightType : IComparable<SortedWeightType>
    {
        public int weight;
        public uint type;

        /// <summary>
        /// Reversed comparison: a larger weight sorts earlier, so List.Sort yields descending
        /// weight order. Weights are compared with &lt; and &gt; instead of subtraction, so no
        /// overflow is possible.
        /// </summary>
        public int CompareTo(SortedWeightType other)
        {
            if (other.weight < this.weight)
                return -1;
            else if (other.weight > this.weight)
                return 1;
            else
                return 0;
        }
    };

    /// <summary>
    /// Per-level, per-tower-spot weights, plus the ranked list of tower types produced from those
    /// weights when loading.
    /// </summary>
    public class PVPTowerFieldWeight
    {
        public ushort wLevelID;
        public byte bTowerFieldID { get { return _bTowerFieldID.Value; } set { _bTowerFieldID.Value = value; } }
        public ByteSimpleCryptoWrapper[] szTowerWeight;
        public byte bSingleWeight { get { return _bSingleWeight.Value; } set { _bSingleWeight.Value = value; } }
        public byte bAOEWeight { get { return _bAOEWeight.Value; } set { _bAOEWeight.Value = value; } }
        public byte bSlowWeight { get { return _bSlowWeight.Value; } set { _bSlowWeight.Value = value; } }
        public byte bPriority { get { return _bPriority.Value; } set { _bPriority.Value = value; } }
        public byte bVaildWeightRank { get { return _bVaildWeightRank.Value; } set { _bVaildWeightRank.Value = value; } }
        public byte bPriorityModify { get { return _bPriorityModify.Value; } set { _bPriorityModify.Value = value; } }
        public uint[] astTowerType;

        private ByteSimpleCryptoWrapper _bTowerFieldID = new ByteSimpleCryptoWrapper();
        private ByteSimpleCryptoWrapper _bSingleWeight = new ByteSimpleCryptoWrapper();
        private ByteSimpleCryptoWrapper _bAOEWeight = new ByteSimpleCryptoWrapper();
        private ByteSimpleCryptoWrapper _bSlowWeight = new ByteSimpleCryptoWrapper();
        private ByteSimpleCryptoWrapper _bVaildWeightRank = new ByteSimpleCryptoWrapper();
        private ByteSimpleCryptoWrapper _bPriorityModify = new ByteSimpleCryptoWrapper();
        private ByteSimpleCryptoWrapper _bPriority = new ByteSimpleCryptoWrapper();

        /// <summary>
        /// Copies one table row into the protected fields and builds astTowerType, which holds the
        /// bVaildWeightRank highest-weighted tower types.
        /// </summary>
        public void CopyFrom(RESINFO.ResPvPTowerFieldWeight res)
        {
            wLevelID = res.wLevelID;
            bTowerFieldID = res.bTowerFieldID;
            bSingleWeight = res.bSingleWeight;
            bAOEWeight = res.bAOEWeight;
            bSlowWeight = res.bSlowWeight;
            bPriority = res.bPriority;
            bVaildWeightRank = res.bVaildWeightRank;
            bPriorityModify = res.bPriorityModify;

            // wTowerWeightCount, not szTowerWeight.Length, sets how many weights are read; it must
            // not exceed the length of res.szTowerWeight.
            List<SortedWeightType> sortedList = new List<SortedWeightType>(res.wTowerWeightCount);
            szTowerWeight = new ByteSimpleCryptoWrapper[res.wTowerWeightCount];
            for (int i = 0; i < res.wTowerWeightCount; i++)
            {
                szTowerWeight[i] = new ByteSimpleCryptoWrapper();
                szTowerWeight[i].Value = res.szTowerWeight[i];
                var item = new SortedWeightType();
                item.weight = res.szTowerWeight[i];
                // A tower type is derived from its column position as 100 + i, so the weight at
                // index 0 belongs to type 100 and index 3 to type 103. Reordering szTowerWeight in
                // the table changes which type each weight refers to.
                item.type = (uint)(100 + i);
                sortedList.Add(item);
            }
            // Sorts by descending weight because CompareTo inverts the usual order. List.Sort is
            // not stable, so tower types with equal weights may come out in any order relative to
            // each other.
            sortedList.Sort();
            // bVaildWeightRank is clamped to the number of weights, so a rank larger than the
            // table keeps every type instead of overrunning the list. A rank of 0 gives an empty
            // astTowerType.
            int rank = res.bVaildWeightRank <= sortedList.Count ? res.bVaildWeightRank : sortedList.Count;
            astTowerType = new uint[rank];
            for (int i = 0; i < rank; i++)
            {
                // Holds the types with the highest weights first; for example weights {5, 9, 2}
                // with rank 2 give {101, 100}.
                astTowerType[i] = sortedList[i].type;
            }
        }
    }
}

#endregion

#region PVPMonkeyModeConfig

namespace Assets.Scripts.Framework.ResDataModule
{
    /**
     * \brief 木偶模式相关参数
     */
    //! 木偶模式相关参数
    /*! 
     * 木偶模式相关参数
    */
    public class PVPMonkeyModeConfig
    {
        public int iIncomeInterval { get { return _iIncomeInterval.Value; } set { _iIncomeInterval.Value = value; } }    //! 金钱收益间隔时间
        public short nPushMonsterBack { get { return _nPushMonsterBack.Value; } set { _nPushMonsterBack.Value = value; } }    //! 推怪回退节点数
        public short nPushMonsterListSize { get { return _nPushMonsterListSize.Value; } set { _nPushMonsterListSize.Value = value; } } //! 推怪节点监测数量

        public short nOriginIncome { get { return _nOriginIncome.Value; } set { _nOriginIncome.Value = value; } }    //! 初始收益
        public short nGlobalSlowIncRatio { get { return _nGlobalSlowIncRatio.Value; } set { _nGlobalSlowIncRatio.Value = value; } }   //! 加权减速_提升比例
        public short nGlobalSlowDecRatio { get { return _nGlobalSlowDecRatio.Value; } set { _nGlobalSlowDecRatio.Value = value; } }   //! 加权减速_下降比例

        public short nGlobalSlowWeightInc { get { return _nGlobalSlowWeightInc.Value; } set { _nGlobalSlowWeightInc.Value = value; } } //! 加权减速_提升权重
        public short nGlobalSlowWeightDec { get { return _nGlobalSlowWeightDec.Value; } set { _nGlobalSlowWeightDec.Value = value; } } //! 加权减速_下降权重

        public int iGoldMax { get { return _iGoldMax.Value; } set { _iGoldMax.Value = value; } }  //!金币上限
        public int iIncomeMax { get { return _iIncomeMax.Value; } set { _iIncomeMax.Value = value; } }  //!收益上限

        public short nPushMonNeedMonNum { get { return _nPushMonNeedMonNum.Value; } set { _nPushMonNeedMonNum.Value = value; } }  //!推怪所需最低怪物数量

        public short nAIRandomIDMin { get { return _nAIRandomIDMin.Value; } set { _nAIRandomIDMin.Value = value; } }   //! AI随机最小ID
        /// <summary>
        /// This property is named nAIRandomMax but it reads and writes _nAIRandomIDMax, the value
        /// loaded from res.nAIRandomIDMax.
        /// </summary>
        public short nAIRandomMax { get { return _nAIRandomIDMax.Value; } set { _nAIRandomIDMax.Value = value; } }   //! AI随机最大ID
        public short nTutorialAI { get { return _nTutorialAI.Value; } set { _nTutorialAI.Value = value; } }   //! 新手教学AI

        /// <summary>
        /// These three fields are stored as plain shorts, without a crypto wrapper, unlike the
        /// other fields in this class.
        /// </summary>
        public short nTutorialLevelId = 0;  //! 新手教学关卡
        public short nTutorialOppLevel = 0; //! 新手教学对阵关卡
        public short nCDTime = 0;           //! 冷却时间

        private IntSimpleCryptoWrapper _iIncomeInterval = new IntSimpleCryptoWrapper();
        private Int16SimpleCryptoWrapper _nPushMonsterBack = new Int16SimpleCryptoWrapper();
        private Int16SimpleCryptoWrapper _nPushMonsterListSize = new Int16SimpleCryptoWrapper();
		private Int16SimpleCryptoWrapper _nOriginIncome = new Int16SimpleCryptoWrapper();
		private Int16SimpleCryptoWrapper _nGlobalSlowIncRatio = new Int16SimpleCryptoWrapper();
		private Int16SimpleCryptoWrapper _nGlobalSlowDecRatio = new Int16SimpleCryptoWrapper();
		private Int16SimpleCryptoWrapper _nGlobalSlowWeightInc = new Int16SimpleCryptoWrapper();
		private Int16SimpleCryptoWrapper _nGlobalSlowWeightDec = new Int16SimpleCryptoWrapper();
		private IntSimpleCryptoWrapper _iGoldMax = new IntSimpleCryptoWrapper();
		private IntSimpleCryptoWrapper _iIncomeMax = new IntSimpleCryptoWrapper();
		private Int16SimpleCryptoWrapper _nPushMonNeedMonNum = new Int16SimpleCryptoWrapper();
		private Int16SimpleCryptoWrapper _nAIRandomIDMin = new Int16SimpleCryptoWrapper();
		private Int16SimpleCryptoWrapper _nAIRandomIDMax = new Int16SimpleCryptoWrapper();
		private Int16SimpleCryptoWrapper _nTutorialAI = new Int16SimpleCryptoWrapper();

        /// <summary>
        /// The values are written straight into the wrapper fields. This has the same effect as
        /// setting the properties.
        /// </summary>
        public void CopyFrom(RESINFO.ResPvPMonkeyModeConfig res)
        {
            _iIncomeInterval.Value = res.iIncomeInterval;
            _nPushMonsterBack.Value = res.nPushMonsterBack;
            _nPushMonsterListSize.Value = res.nPushMonsterListSize;
            _nOriginIncome.Value = res.nOriginIncome;
            _nGlobalSlowIncRatio.Value = res.nGlobalSlowIncRatio;
            _nGlobalSlowDecRatio.Value = res.nGlobalSlowDecRatio;
            _nGlobalSlowWeightInc.Value = res.nGlobalSlowWeightInc;
            _nGlobalSlowWeightDec.Value = res.nGlobalSlowWeightDec;
            _iGoldMax.Value = res.iGoldMax;
            _iIncomeMax.Value = res.iIncomeMax;
            _nPushMonNeedMonNum.Value = res.nPushMonNeedMonNum;
            _nAIRandomIDMin.Value = res.nAIRandomIDMin;
            _nAIRandomIDMax.Value = res.nAIRandomIDMax;
            _nTutorialAI.Value = res.nTutorialAI;
            nTutorialLevelId = res.nTutorialLevelId;
            nTutorialOppLevel = res.nTutorialOppLevel;
            nCDTime = res.nCDTime;
        }
    }

}

#endregion

#region PVPAIConfig

namespace Assets.Scripts.Framework.ResDataModule
{
    /**
	* \brief PVP怪物策略 
	*/
    //! PVP怪物策略
    /*!
    \brief 该配置文件是用来存放PVP当中关于怪物的策略。
    */
    public class PVPAIConfig
    {
		public int ID;														//!AI id
        /// <summary>
        /// These wrapper fields are public, so callers can reach them directly as well as through
        /// the ushort properties below; both routes share the same stored value.
        /// </summary>
        public UInt16SimpleCryptoWrapper _wEarlyBuildingKeyTime = new UInt16SimpleCryptoWrapper(); //! 早期建造节点时间区间最小值
        public UInt16SimpleCryptoWrapper _wEarlyBuildingTime = new UInt16SimpleCryptoWrapper();		//! 早期建造执行时间
        public UInt16SimpleCryptoWrapper _wEarlyHarassmentKeyTime = new UInt16SimpleCryptoWrapper(); //! 早期骚扰节点时间区间最小值
        public UInt16SimpleCryptoWrapper _wEarlyHarassmentTime = new UInt16SimpleCryptoWrapper();		//! 早期骚扰执行时间
        public UInt16SimpleCryptoWrapper _wGlobalAttackKeyTimeMin = new UInt16SimpleCryptoWrapper();	//! 全局攻击节点时间区间最小值
        public UInt16SimpleCryptoWrapper _wGlobalAttackKeyTimeMax = new UInt16SimpleCryptoWrapper();	//! 全局攻击节点时间区间最大值
        public UInt16SimpleCryptoWrapper _wGlobalAttackTime = new UInt16SimpleCryptoWrapper();		//! 全局攻击执行时间
        public UInt16SimpleCryptoWrapper _wNextAttackKeyTimeMin = new UInt16SimpleCryptoWrapper();	//! 下次攻击节点时间区间最小值
        public UInt16SimpleCryptoWrapper _wNextAttackKeyTimeMax = new UInt16SimpleCryptoWrapper();	//! 下次攻击节点时间区间最大值
        public UInt16SimpleCryptoWrapper _wPreSaveMoneyTime = new UInt16SimpleCryptoWrapper();		//! 预存钱执行时间
        public UInt16SimpleCryptoWrapper _wIdleTime = new UInt16SimpleCryptoWrapper();					//! 空闲状态执行时间
        public UInt16SimpleCryptoWrapper _wBuildingTime = new UInt16SimpleCryptoWrapper();				//! 建造状态执行时间
        public UInt16SimpleCryptoWrapper _wDangerTime = new UInt16SimpleCryptoWrapper();				//! 危险状态执行时间
        public UInt16SimpleCryptoWrapper _wWarningCritLv = new UInt16SimpleCryptoWrapper();				//! 警戒状态判断阀值（占塔总数）
        public UInt16SimpleCryptoWrapper _wDangerCritLv = new UInt16SimpleCryptoWrapper();				//! 危险状态判断阀值（占塔总数）
        public UInt16SimpleCryptoWrapper _wWarningPathPercent = new UInt16SimpleCryptoWrapper();		//! 警戒状态路径分析比例
        public UInt16SimpleCryptoWrapper _wDangerPathPercent = new UInt16SimpleCryptoWrapper();			//! 危险状态路径分析比例
        public UInt16SimpleCryptoWrapper _wIdleActionStep = new UInt16SimpleCryptoWrapper();				//! 空闲动作最小执行步长(S)	
        public UInt16SimpleCryptoWrapper _wBuildingActionStep = new UInt16SimpleCryptoWrapper();			//! 建造状态动作最小执行步长(S)
        public UInt16SimpleCryptoWrapper _wHarassmentActionStep = new UInt16SimpleCryptoWrapper();			//! 骚扰状态动作最小执行步长(S)
        public UInt16SimpleCryptoWrapper _wAttackActionStep = new UInt16SimpleCryptoWrapper();			//! 进攻状态动作最小执行步长(S)
        public UInt16SimpleCryptoWrapper _wDangerActionStep = new UInt16SimpleCryptoWrapper();			//! 危险状态动作最小执行步长(S)
        public UInt16SimpleCryptoWrapper _wSaveStateActionStep = new UInt16SimpleCryptoWrapper();		//! 存钱状态动作最小执行步长(S)
        /// <summary>
        /// Each table holds 10 action codes (0 build, 1 push monster, 2 save money), filled in by
        /// CopyFrom; a uniform random slot gives each action its configured weight out of 10.
        /// </summary>
        public byte[] IdleProbDistribution;			//! 空闲状态概率分布数组
        public byte[] BuildingProbDistribution;		//! 建造状态概率分布数组
        public byte[] HarassmentProbDistribution;	//! 骚扰状态概率分布数组
        public byte[] AttackProbDistribution;		//! 进攻状态概率分布数组
        public byte[] DangerProbDistribution;		//! 危险状态概率分布数组
        public byte[] SaveMoneyProbDistribution;	//! 存钱状态概率分布数组

        public ushort wEarlyBuildingKeyTime { get { return _wEarlyBuildingKeyTime.Value; } set { _wEarlyBuildingKeyTime.Value = value; } }
        public ushort wEarlyBuildingTime { get { return _wEarlyBuildingTime.Value; } set { _wEarlyBuildingTime.Value = value; } }
        public ushort wEarlyHarassmentKeyTime { get { return _wEarlyHarassmentKeyTime.Value; } set { _wEarlyHarassmentKeyTime.Value = value; } }
        public ushort wEarlyHarassmentTime { get { return _wEarlyHarassmentTime.Value; } set { _wEarlyHarassmentTime.Value = value; } }
        public ushort wGlobalAttackKeyTimeMin { get { return _wGlobalAttackKeyTimeMin.Value; } set { _wGlobalAttackKeyTimeMin.Value = value; } }
        public ushort wGlobalAttackKeyTimeMax { get { return _wGlobalAttackKeyTimeMax.Value; } set { _wGlobalAttackKeyTimeMax.Value = value; } }
        public ushort wGlobalAttackTime { get { return _wGlobalAttackTime.Value; } set { _wGlobalAttackTime.Value = value; } }
        public ushort wNextAttackKeyTimeMin { get { return _wNextAttackKeyTimeMin.Value; } set { _wNextAttackKeyTimeMin.Value = value; } }
        public ushort wNextAttackKeyTimeMax { get { return _wNextAttackKeyTimeMax.Value; } set { _wNextAttackKeyTimeMax.Value = value; } }
        public ushort wPreSaveMoneyTime { get { return _wPreSaveMoneyTime.Value; } set { _wPreSaveMoneyTime.Value = value; } }
        public ushort wIdleTime { get { return _wIdleTime.Value; } set { _wIdleTime.Value = value; } }
        public ushort wBuildingTime { get { return _wBuildingTime.Value; } set { _wBuildingTime.Value = value; } }
        public ushort wDangerTime { get { return _wDangerTime.Value; } set { _wDangerTime.Value = value; } }
        public ushort wWarningCritLv { get { return _wWarningCritLv.Value; } set { _wWarningCritLv.Value = value; } }
        public ushort wDangerCritLv { get { return _wDangerCritLv.Value; } set { _wDangerCritLv.Value = value; } }
        public ushort wWarningPathPercent { get { return _wWarningPathPercent.Value; } set { _wWarningPathPercent.Value = value; } }
        public ushort wDangerPathPercent { get { return _wDangerPathPercent.Value; } set { _wDangerPathPercent.Value = value; } }
        public ushort wIdleActionStep { get { return _wIdleActionStep.Value; } set { _wIdleActionStep.Value = value; } }
        public ushort wBuildingActionStep { get { return _wBuildingActionStep.Value; } set { _wBuildingActionStep.Value = value; } }
        public ushort wHarassmentActionStep { get { return _wHarassmentActionStep.Value; } set { _wHarassmentActionStep.Value = value; } }
        public ushort wAttackActionStep { get { return _wAttackActionStep.Value; } set { _wAttackActionStep.Value = value; } }
        public ushort wDangerActionStep { get { return _wDangerActionStep.Value; } set { _wDangerActionStep.Value = value; } }
        public ushort wSaveStateActionStep { get { return _wSaveStateActionStep.Value; } set { _wSaveStateActionStep.Value = value; } }
    
        /// <summary>
        /// Loads one AI strategy row: the timing values go into wrappers, and each state's three
        /// action counts are expanded into a 10-slot lookup table.
        /// </summary>
        public void CopyFrom(RESINFO.ResPvPAIConfig res)
        {
            // The byte bID is widened to int; it is the only identifier kept without a crypto
            // wrapper.
            ID = res.bID;

            _wEarlyBuildingKeyTime.Value = res.wEarlyBuildingKeyTime;
            _wEarlyBuildingTime.Value = res.wEarlyBuildingTime;
            _wEarlyHarassmentKeyTime.Value = res.wEarlyHarassmentKeyTime;
            _wEarlyHarassmentTime.Value = res.wEarlyHarassmentTime;
            _wGlobalAttackKeyTimeMin.Value = res.wGlobalAttackKeyTimeMin;
            _wGlobalAttackKeyTimeMax.Value = res.wGlobalAttackKeyTimeMax;
            _wGlobalAttackTime.Value = res.wGlobalAttackTime;
            _wNextAttackKeyTimeMin.Value = res.wNextAttackKeyTimeMin;
            _wNextAttackKeyTimeMax.Value = res.wNextAttackKeyTimeMax;
            _wPreSaveMoneyTime.Value = res.wPreSaveMoneyTime;
            _wIdleTime.Value = res.wIdleTime;
            _wBuildingTime.Value = res.wBuildingTime;
            _wDangerTime.Value = res.wDangerTime;
            _wWarningCritLv.Value = res.wWarningCritLv;
            _wDangerCritLv.Value = res.wDangerCritLv;
            _wWarningPathPercent.Value = res.wWarningPathPercent;
            _wDangerPathPercent.Value = res.wDangerPathPercent;
            _wIdleActionStep.Value = res.wIdleActionStep;
            _wBuildingActionStep.Value = res.wBuildingActionStep;
            _wHarassmentActionStep.Value = res.wHarassmentActionStep;
            _wAttackActionStep.Value = res.wAttackActionStep;
            _wDangerActionStep.Value = res.wDangerActionStep;
            _wSaveStateActionStep.Value = res.wSaveStateActionStep;

            // Each state's table has exactly 10 slots, filled in order with action code 0 (build),
            // then 1 (push monster), then 2 (save money), one slot per count in the matching Prop
            // field. Picking a uniform slot gives each action a chance of count/10; for example
            // counts 5, 3, 2 give 0,0,0,0,0,1,1,1,2,2. The three counts must sum to at most 10, or
            // the writes run past the end and throw IndexOutOfRangeException; a sum below 10
            // leaves the trailing slots at 0, which silently adds weight to the build action.
            IdleProbDistribution = new byte[10];
            // index carries across the three loops so each action's run starts where the previous
            // one ended; it must be reset to 0 before each new table.
            int index = 0;
            for (int i = 0; i < res.bIdleBuildActionProp; i++)
            {
                IdleProbDistribution[index++] = 0;
            }
            for (int i = 0; i < res.bIdlePushMonsterActionProp; i++)
            {
                IdleProbDistribution[index++] = 1;
            }
            for (int i = 0; i < res.bIdleSaveMoneyActionProp; i++)
            {
                IdleProbDistribution[index++] = 2;
            }
            BuildingProbDistribution = new byte[10];
            index = 0;
            for (int i = 0; i < res.bBuildingBuildActionProp; i++)
            {
                BuildingProbDistribution[index++] = 0;
            }
            for (int i = 0; i < res.bBuildingPushMonsterActionProp; i++)
            {
                BuildingProbDistribution[index++] = 1;
            }
            for (int i = 0; i < res.bBuildingSaveMoneyActionProp; i++)
            {
                BuildingProbDistribution[index++] = 2;
            }
            HarassmentProbDistribution = new byte[10];
            index = 0;
            for (int i = 0; i < res.bHarassmentBuildActionProp; i++)
            {
                HarassmentProbDistribution[index++] = 0;
            }
            for (int i = 0; i < res.bHarassmentPushMonsterActionProp; i++)
            {
                HarassmentProbDistribution[index++] = 1;
            }
            for (int i = 0; i < res.bHarassmentSaveMoneyActionProp; i++)
            {
                HarassmentProbDistribution[index++] = 2;
            }
            AttackProbDistribution = new byte[10];
            index = 0;
            for (int i = 0; i < res.bAttackBuildActionProp; i++)
            {
                AttackProbDistribution[index++] = 0;
            }
            for (int i = 0; i < res.bAttackPushMonsterActionProp; i++)
            {
                AttackProbDistribution[index++] = 1;
            }
            for (int i = 0; i < res.bAttackSaveMoneyActionProp; i++)
            {
                AttackProbDistribution[index++] = 2;
            }
            DangerProbDistribution = new byte[10];
            index = 0;
            for (int i = 0; i < res.bDangerBuildActionProp; i++)
            {
                DangerProbDistribution[index++] = 0;
            }
            for (int i = 0; i < res.bDangerPushMonsterActionProp; i++)
            {
                DangerProbDistribution[index++] = 1;
            }
            for (int i = 0; i < res.bDangerSaveMoneyActionProp; i++)
            {
                DangerProbDistribution[index++] = 2;
            }
            // The save-money table reads bSaveStateMoneyActionProp for code 2 while the other two
            // counts use the bSave prefix; the same 10-slot sum rule applies.
            SaveMoneyProbDistribution = new byte[10];
            index = 0;
            for (int i = 0; i < res.bSaveBuildActionProp; i++)
            {
                SaveMoneyProbDistribution[index++] = 0;
            }
            for (int i = 0; i < res.bSavePushMonsterActionProp; i++)
            {
                SaveMoneyProbDistribution[index++] = 1;
            }
            for (int i = 0; i < res.bSaveStateMoneyActionProp; i++)
            {
                SaveMoneyProbDistribution[index++] = 2;
            }
        }

    }

}
#endregion
