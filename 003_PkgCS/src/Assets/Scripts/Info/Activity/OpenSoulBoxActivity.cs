/*
 * Limited-purchase activity in which config AffectCount sets how many boxes may be bought and the
 * server's iAffacttimes gives how many were used. Progress is shown as used out of allowed. The
 * static LeftBuySoulBoxTime sums the remaining buys across Active instances in effect.
 */
using PkgCS;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.Info.Activity
{

    public class OpenSoulBoxActivity : ActivityBase
    {
        private int m_usedBuyTime = 0;

        public override int DetailProgress
        {
            get
            {
                return m_usedBuyTime;
            }
        }

        public override int TotalProgress
        {
            get
            {
                // With no config, the total is Int32.MaxValue.
                return Res != null ? (int)Res.AffectCount : Int32.MaxValue;
            }
        }

        public override void OnUpdateMark(PkgCS.activitymark actMark)
        {
            base.OnUpdateMark(actMark);
            m_usedBuyTime = actMark.iAffacttimes;
        }

        public int CanBuySoulBoxTime
        {
            get
            { 
                // Clamped at zero: allowed 5 and used 2 gives 3, while used 7 gives 0.
                return (int)Mathf.Max(0, (Res.AffectCount - m_usedBuyTime));
            }
        }

        public bool IsEffecting
        {
            get
            {
                // With no cycles configured, the activity applies throughout; otherwise the cycle
                // index lookup must be positive.
                return Res.CycleTimeList.Count == 0 || GetEffectTimeCycleIndex(0, true) > 0;
            }
        }

        public static int LeftBuySoulBoxTime
        {
            get
            {
                List<OpenSoulBoxActivity> lActivitys = ActivityInfo.QueryActivities<OpenSoulBoxActivity>();
                int left = 0;
                if (lActivitys != null)
                {
                    for (int i = 0; i < lActivitys.Count; i++)
                    {
                        if (lActivitys[i].IsEffecting)
                        {
                            left += lActivitys[i].CanBuySoulBoxTime; 
                        }
                    }
                }
                return left;
            }
        }

        /// <summary>
        /// Reports handled whatever the base returns.
        /// </summary>
        protected override bool HandleProgress_Default()
        {
            if (base.HandleProgress_Default())
                return true;

            return true;
        }
    }
}
