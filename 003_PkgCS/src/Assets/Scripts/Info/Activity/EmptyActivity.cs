/*
 * Fallback for activity types CreateActivity does not recognise; it exposes an empty progress
 * list.
 */
using System.Collections.Generic;
using RESINFO;

namespace Assets.Scripts.Info.Activity
{
    public class EmptyActivity : ActivityBase
    {
        public override List<ResActivityProgressInfo> ProgressInfoList { get { return EmptyProgressList; } }
    }
}
