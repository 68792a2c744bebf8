/*
 * Output-bonus activity whose ratio comes from TargetParam[0]. The static FinalAddRatio adds up
 * the ratios of all Active instances currently in effect, so overlapping activities stack.
 */
using System.Collections.Generic;
using PkgCS;
using RESINFO;

namespace Assets.Scripts.Info.Activity
{
    public class EndlessOutputActivity : ActivityBase
    {
        public int AddRatio { get { return Res.TargetParam[0]; } }
        public bool IsEffecting
        {
            get
            {
                // With no cycles configured, the bonus applies throughout; otherwise the cycle
                // index lookup must return a positive value.
                return Res.CycleTimeList.Count == 0 || GetEffectTimeCycleIndex(0, true) > 0;
            }
        }
        
        public static int FinalAddRatio
        {
            get
            {
                List<EndlessOutputActivity> lActivitys = ActivityInfo.QueryActivities<EndlessOutputActivity>();
                int ret = 0;
                for (int i = 0; i < lActivitys.Count; i++)
                {
                    if (lActivitys[i].IsEffecting)
                    {
                        ret += lActivitys[i].AddRatio;
                    }
                }
                return ret;
            }
        }
        
        /// <summary>
        /// Reports the default progress step as handled whether or not the base handled it.
        /// </summary>
        protected override bool HandleProgress_Default()
        {
            if (base.HandleProgress_Default())
                return true;
          
            return true;
        }        
    }
}
