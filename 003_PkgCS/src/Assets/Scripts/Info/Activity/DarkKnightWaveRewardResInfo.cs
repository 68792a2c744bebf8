/*
 * Reward record for one wave index, with a ten-slot reward item array.
 */
using PkgCS;
using System;
using RESINFO;

namespace Assets.Scripts.Info.Activity
{
    public class DarkKnightWaveRewardResInfo : UIItemData
    {
        public UInt16 WaveIndex;
        public UInt16 RewardCount;
        public RESINFO.AwardItem[] RewardGroup = new RESINFO.AwardItem[10];
    }
}
