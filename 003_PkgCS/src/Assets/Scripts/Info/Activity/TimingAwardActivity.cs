/*
 * Shows only the award entry for the cycle now in effect, wrapped in a fresh list.
 */
using System.Collections.Generic;
using RESINFO;

namespace Assets.Scripts.Info.Activity
{
    public class TimingAwardActivity : ActivityBase
    {
        public override List<ResActivityProgressInfo> ProgressInfoList
        {
            get
            {
                // The entry whose iAwardIndex equals the current cycle index is chosen; with no
                // match the list is empty.
                int idx = GetEffectTimeCycleIndex(0, false);
                ResActivityProgressInfo progress = Res.ProgressInfos.Find((p)=>p.iAwardIndex == idx);
                if (progress != null)
                {
                    return new List<ResActivityProgressInfo>(){ progress};
                }

                return new List<ResActivityProgressInfo>();
            }
        }
    }
}
