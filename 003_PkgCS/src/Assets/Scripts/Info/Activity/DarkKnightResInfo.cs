/*
 * Plain data record for one wave, holding its timing, display name and images, model and speed,
 * attack and score ratios, and army groups.
 */
using PkgCS;
using System;
using RESINFO;

namespace Assets.Scripts.Info.Activity
{
    public class DarkKnightResInfo
    {
        public UInt16 WaveIndex;
        public UInt16 WaveType;
        public UInt16 WaveInterval;
        public UInt16 WaveIntervalRandomValue;
        public String WaveDarkKnightName;
        public UInt32 DarkKnightModelIndex;
        public UInt32 MoveSpeed;
        public String DarkKnightHead;
        public String DarkKnightHeadSquare;
        public UInt16 AttackRatio;
        public UInt16 AttackPriority;
        public UInt32 EachWaveScore;
        public UInt32 AidScoreRatio;
        public UInt16 BattleDamageRatio;
        public UInt32 GroupCount;
        /// <summary>
        /// Allocated with eight slots up front; each slot stays null until filled.
        /// </summary>
        public RESINFO.ArmyGroup[] ArmyGroup = new RESINFO.ArmyGroup[8];
    }
}
