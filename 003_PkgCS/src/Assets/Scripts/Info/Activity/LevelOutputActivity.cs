/*
 * Level-output bonus activity configured through TargetParam: ratio, difficulty, item type, item
 * id and level id in slots 0 to 4. The static lookups scan Active instances in list order and
 * return the ratio of the first one in effect, so ratios never add up.
 */
using PkgCS;
using RESINFO;
using System;
using System.Collections.Generic;

namespace Assets.Scripts.Info.Activity
{
    public class LevelOutputActivity : ActivityBase
    {
        public Int32 AddRatio { get { return Res.TargetParam[0]; } }
        /// <summary>
        /// Config stores difficulty one-based, so a stored 1 becomes enum value 0.
        /// </summary>
        public LevelDifficulty EffectDifficulty { get { return (LevelDifficulty)(Res.TargetParam[1] - 1); } }
        public ITEM_TYPE EffectType { get { return (ITEM_TYPE)Res.TargetParam[2]; } }
        public UInt32 ItemResID { get { return (UInt32)Res.TargetParam[3]; } }
        public UInt32 LevelID {get { return (UInt32)Res.TargetParam[4]; } }
        public bool IsEffecting
        {
            get
            {
                return Res.CycleTimeList.Count == 0 || GetEffectTimeCycleIndex(0, true) > 0;
            }
        }

        /// <summary>
        /// A LevelID or ItemResID of 0 acts as a wildcard, while difficulty and item type must
        /// match exactly. With two matching activities, only the earlier one in list order is used.
        /// </summary>
        public static Int32 GetFinalAddRatio(UInt32 levelID, LevelDifficulty diff, ITEM_TYPE effectType, UInt32 itemResID)
        {
            List<LevelOutputActivity> lActivitys = ActivityInfo.QueryActivities<LevelOutputActivity>();
            for (int i = 0; i < lActivitys.Count; i++)
            {
                LevelOutputActivity act = lActivitys[i];
                if (act.IsEffecting && (act.LevelID == 0 || act.LevelID == levelID) && act.EffectDifficulty == diff && act.EffectType == effectType && (act.ItemResID == 0 || act.ItemResID == itemResID))
                {
                    return act.AddRatio;
                }
            }
            return 0;
        }

        /// <summary>
        /// Ignores the level, difficulty, type and item filters and takes the first activity in
        /// effect.
        /// </summary>
        public static Int32 FinalAddRatio
        {
            get
            {
                List<LevelOutputActivity> lActivitys = ActivityInfo.QueryActivities<LevelOutputActivity>();
                for (int i = 0; i < lActivitys.Count; i++)
                {
                    LevelOutputActivity act = lActivitys[i];
                    if (act.IsEffecting)
                    {
                        return act.AddRatio;
                    }
                }
                return 0;
            }
        }
        
        protected override bool HandleProgress_Default()
        {
            if (base.HandleProgress_Default())
                return true;
            return true;
        }

        /// <summary>
        /// Returning true at WorldMap lets ActivityInfo.Trigger stop there when successStop is set.
        /// </summary>
        public override bool Trigger(TriggerPoint pt, int param = 0)
        {
            if (base.Trigger(pt, param))
                return true;
            if (pt == TriggerPoint.WorldMap)
            {

                return true;
            }
            return false;
        }
    }
}
