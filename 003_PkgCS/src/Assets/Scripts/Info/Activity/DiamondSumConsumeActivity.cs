/*
 * Tracks a cumulative value from the server and exposes it as DetailProgress; ongoing progress
 * steps always report false.
 */
using PkgCS;
using RESINFO;
using Assets.Scripts.Common;
using Assets.Scripts.Logical;
namespace Assets.Scripts.Info.Activity
{
    public class DiamondSumConsumeActivity : ActivityBase
    {
        private int mProgressValue;
        
        public override int DetailProgress { get { return mProgressValue; } }
        
        public override void OnUpdateMark(PkgCS.activitymark actMark)
        {
            base.OnUpdateMark(actMark); 
            // Base handling runs first, then iPara1 is stored as the current total.
            mProgressValue = actMark.iPara1;                
        }

        protected override bool HandleProgress_Ongoing(int progressIdx)
        {
            return false;
        }
    }
}
