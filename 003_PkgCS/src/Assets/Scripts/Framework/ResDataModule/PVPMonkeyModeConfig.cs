/*
 * Holds the PvP puppet-mode parameters from one resource row: income timing and caps, push-monster
 * node counts, weighted slow ratios and the AI id range. Most values sit in private wrapper
 * objects, created with the instance and exposed through int or short properties. The tutorial
 * level, the opponent level and the cooldown are plain public fields. CopyFrom fills both kinds
 * from the table row.
 */
using System;
using System.Collections.Generic;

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
        /// <summary>
        /// Every property forwards to its wrapper's Value, so reads and writes reach the wrapper
        /// and the property keeps no state of its own.
        /// </summary>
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
        /// Named nAIRandomMax but backed by _nAIRandomIDMax, which CopyFrom loads from
        /// nAIRandomIDMax; callers must use this name to read the upper end of the AI id range.
        /// </summary>
        public short nAIRandomMax { get { return _nAIRandomIDMax.Value; } set { _nAIRandomIDMax.Value = value; } }   //! AI随机最大ID
        public short nTutorialAI { get { return _nTutorialAI.Value; } set { _nTutorialAI.Value = value; } }   //! 新手教学AI

        /// <summary>
        /// These three are plain shorts that start at 0 and have no wrapper, so reading them before
        /// CopyFrom gives 0.
        /// </summary>
        public short nTutorialLevelId = 0;  //! 新手教学关卡
        public short nTutorialOppLevel = 0; //! 新手教学对阵关卡
        public short nCDTime = 0;           //! 冷却时间

        /// <summary>
        /// The field initializers build every wrapper, so each property works on a fresh instance
        /// without dereferencing null.
        /// </summary>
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
        /// Copies each value from res as given, with no range check, so a minimum above its maximum
        /// is stored unchanged.
        /// </summary>
        public void CopyFrom(RESINFO.ResPvPMonkeyModeConfig res)
        {
            // Writes each wrapper's Value directly, which has the same result as assigning through
            // the property.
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
            // The plain fields are copied last; the order has no effect, since no copied value
            // depends on another.
            nTutorialLevelId = res.nTutorialLevelId;
            nTutorialOppLevel = res.nTutorialOppLevel;
            nCDTime = res.nCDTime;
        }
    }

}

#endregion
