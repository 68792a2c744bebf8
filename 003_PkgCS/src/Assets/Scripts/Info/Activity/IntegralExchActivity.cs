/*
 * Points-exchange activity that keeps three totals sent by the server (charged diamonds, total
 * points, remaining points) and treats every valid progress step as ongoing.
 */
using PkgCS;
using System;
using RESINFO;
using Assets.Scripts.Common;
using Assets.Scripts.Logical;

namespace Assets.Scripts.Info.Activity
{
    public class IntegralExchActivity : ActivityBase
    {

        private Int32 _SumChargeDiamond;
        private Int32 _SumIntegral;
        private Int32 _LeftIntegral; 
        public Int32 SumChargeDiamond
        {
            get { return _SumChargeDiamond; }
        }

        public Int32 SumIntegral
        {
            get { return _SumIntegral; }
        }
        public Int32 LeftIntegral
        {
            get { return _LeftIntegral; }
        }

        public override bool HasDynamicContent
        {
            get
            {
                return true;
            }
        }
        public override void OnUpdateMark(PkgCS.activitymark actMark)
        {
            // Mark parameters map as follows: iPara3 to charged diamonds, iPara1 to total points
            // and iPara2 to remaining points.
            _SumChargeDiamond = actMark.iPara3;
            _SumIntegral = actMark.iPara1; 
            _LeftIntegral = actMark.iPara2; 
            
        }
        public override ActivityProgressState GetProgressState(int idx)
        {
            // A null list or an index past the end gives Error; for example, with 3 steps, idx 3
            // is Error while idx 0 to 2 are Ongoing.
            if (ProgressInfoList == null || idx >= ProgressInfoList.Count)
            {
                return ActivityProgressState.Error;
            }
         
            return ActivityProgressState.Ongoing;
        }
        
        /// <summary>
        /// Triggered steps go straight to finish handling rather than ongoing handling.
        /// </summary>
        protected override bool Trigger_HandleProgress(int progressIdx)
        {
            return HandleProgress_Finish(progressIdx);
        }
      
    }
}
