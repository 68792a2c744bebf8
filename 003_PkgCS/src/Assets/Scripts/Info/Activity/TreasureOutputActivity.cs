/*
 * Replaces one treasure ID with another while an active replacement activity is in effect. The
 * source and target IDs come from the first two target parameters. The static helpers scan every
 * active activity of this type to build a full mapping or to map a single ID.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Info.Activity
{
    /// <summary>
    /// 法宝代替
    /// </summary>
    public class TreasureOutputActivity : ActivityBase
    {
        public uint SourceTreasureID { get { return (uint)Res.TargetParam[0]; } }
        public uint DestTreasureID { get { return (uint)Res.TargetParam[1]; } }
        /// <summary>
        /// Without cycle times the replacement applies for the whole active period; otherwise only
        /// while a cycle index above 0 is in effect.
        /// </summary>
        public bool IsEffecting { get { return Res.CycleTimeList.Count == 0 || GetEffectTimeCycleIndex(0, true) > 0; } }

        public static Dictionary<uint, uint> GetTreasureIDConvertDict()
        {
            Dictionary<uint, uint> dict = new Dictionary<uint, uint>();
            List<TreasureOutputActivity> allLimitActivity = ActivityInfo.QueryActivities<TreasureOutputActivity>(false, ActivityState.Active, null);
            for (int i = 0; i < allLimitActivity.Count; i++)
            {
                TreasureOutputActivity activity = allLimitActivity[i];
                if (activity.IsEffecting) // 涉及客户端时间，少量概率误差先放着
                {
                    // When two effective activities share a source ID, the later one in the query
                    // result overwrites the earlier.
                    dict[activity.SourceTreasureID] = activity.DestTreasureID;
                }
            }

            return dict;
        }

        /// <summary>
        /// 法宝代替
        /// </summary>
        /// <param name="srcID">使用这个ID，使用服务器返回的</param>
        /// <returns></returns>
        public static uint GetDestTreasureID(uint srcID)
        {
            List<TreasureOutputActivity> allLimitActivity =
                ActivityInfo.QueryActivities<TreasureOutputActivity>(false, ActivityState.Active, null);
            for (int i = 0; i < allLimitActivity.Count; i++)
            {
                TreasureOutputActivity activity = allLimitActivity[i];
                if (activity.IsEffecting && activity.SourceTreasureID == srcID)
                {
                    // The first effective match wins; with no match the ID comes back unchanged.
                    return activity.DestTreasureID;
                }
            }

            return srcID;
        }

        protected override bool HandleProgress_Default()
        {
            // The base handler runs first, but this override reports true whatever it returns.
            if (base.HandleProgress_Default())
            {
                return true;
            }

            return true;
        }
    }
}
