/*
 * Reward tier record with the personal and gang scores required and up to ten reward items.
 */
using PkgCS;
using System;
using RESINFO;

namespace Assets.Scripts.Info.Activity
{
    public class DarkKnightScoreRewardResInfo : UIItemData
    {
        public UInt16 ClassIndex;
        public UInt16 RewardCount;
        public UInt32 NeedPersonalScore;
        public UInt32 NeedGangScore;
        public RESINFO.AwardItem[] RewardGroup = new RESINFO.AwardItem[10];
    }
}
