/*
 * Holds one PvP monster AI strategy row from the resource table. CopyFrom copies the id and the
 * timing, threshold and step settings into wrapper objects, which are read and written through the
 * ushort properties. It also turns each state's three action counts into a ten-slot array in which
 * each action code (0, 1 or 2) appears as many times as its count. The six arrays stay null until
 * CopyFrom has run.
 */
using System;
using System.Collections.Generic;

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
		/// <summary>
		/// Copied from the table's byte bID, so it stays in 0 to 255.
		/// </summary>
		public int ID;														//!AI id
        /// <summary>
        /// Each setting lives in its own wrapper, created here so that the matching property never
        /// dereferences null, even before CopyFrom; other code goes through the properties below.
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
        /// Each array has ten slots, filled by CopyFrom in action order: 0s first, then 1s, then
        /// 2s. Slots beyond the sum of the three counts stay 0.
        /// </summary>
        public byte[] IdleProbDistribution;			//! 空闲状态概率分布数组
        public byte[] BuildingProbDistribution;		//! 建造状态概率分布数组
        public byte[] HarassmentProbDistribution;	//! 骚扰状态概率分布数组
        public byte[] AttackProbDistribution;		//! 进攻状态概率分布数组
        public byte[] DangerProbDistribution;		//! 危险状态概率分布数组
        public byte[] SaveMoneyProbDistribution;	//! 存钱状态概率分布数组

        /// <summary>
        /// Each property forwards to its wrapper's Value, so a set changes the stored value in
        /// place and the wrapper object itself is never replaced.
        /// </summary>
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
        /// Overwrites every setting of this instance from res; calling it again with another row
        /// replaces all values and allocates fresh arrays.
        /// </summary>
        public void CopyFrom(RESINFO.ResPvPAIConfig res)
        {
            ID = res.bID;

            // Writes each wrapper's Value directly, which has the same effect as assigning through
            // the property.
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

            // A new array on every call, so an array captured from an earlier call keeps its old
            // contents.
            IdleProbDistribution = new byte[10];
            // index is the next free slot and carries on across the three loops, which is what
            // places all 0s before the 1s and the 1s before the 2s.
            int index = 0;
            // The three counts together must not exceed 10, or the eleventh write throws
            // IndexOutOfRangeException. Example: counts 5, 3 and 2 give 0,0,0,0,0,1,1,1,2,2, while
            // counts 4, 2 and 1 fill seven slots and leave the last three at 0.
            for (int i = 0; i < res.bIdleBuildActionProp; i++)
            {
                IdleProbDistribution[index++] = 0;
            }
            // A count of 0 skips this loop, so action 1 then appears nowhere in the array.
            for (int i = 0; i < res.bIdlePushMonsterActionProp; i++)
            {
                IdleProbDistribution[index++] = 1;
            }
            // When all three counts are 0, the array is ten zeros, the same as a row that gives
            // action 0 all ten slots.
            for (int i = 0; i < res.bIdleSaveMoneyActionProp; i++)
            {
                IdleProbDistribution[index++] = 2;
            }
            // index must be reset for each new array; without the reset, writing would start after
            // the slots filled in the previous array and run past the end.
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
            // Each state's array depends only on its own three counts, so different states can
            // favour different actions.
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
            // Attack-state counts come from the bAttack columns; a row whose counts sum to less
            // than 10 leans toward action 0 through the leftover zero slots.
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
            // Danger state, e.g. counts 0, 0 and 10 give ten 2s, so no slot holds 0 or 1.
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
            // The save-money state takes its action-2 count from the bSaveStateMoneyActionProp
            // column.
            for (int i = 0; i < res.bSaveStateMoneyActionProp; i++)
            {
                SaveMoneyProbDistribution[index++] = 2;
            }
        }

    }

}
#endregion
