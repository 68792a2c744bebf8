/*
 * Tracks a cumulative login sign-in activity: how many days the player has signed and whether
 * today's and the VIP sign-in are done. Initialize builds the per-day award table and subscribes
 * to the daily heartbeat. Each day roll-over flags the activity for a mark sync, and the server's
 * mark in OnUpdateMark clears that flag and refreshes the day count and sign flags. The entry
 * triggers and GetProgressState read that state. Uninitialize must run to drop the heartbeat
 * subscription.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Info.Activity
{
    /// <summary>
    /// 累计登陆
    /// </summary>
    public class SumLoginActivity : ActivityBase
    {
        private bool mTodaySigned;
        private int mCurLoginDay;
        /// <summary>
        /// One slot per configured progress entry, at the same index as res.ProgressInfos; a slot
        /// is null when that entry carries no awards.
        /// </summary>
        private SignItemData[] mLoginAwards;
        private bool mVipSigned;
        /// <summary>
        /// Set by the daily roll-over and cleared when a server mark arrives; read through
        /// CheckNeedSyncMark.
        /// </summary>
        private bool mNeedSync;

        public override List<RESINFO.ResActivityProgressInfo> ProgressInfoList
        {
            // Awards for this activity live in mLoginAwards, so the shared progress list is
            // reported empty.
            get { return EmptyProgressList; }
        }

        public int CurLoginDay
        {
            get { return mCurLoginDay; }
        }

        public bool TodaySigned
        {
            get { return mTodaySigned; }
        }
        public bool VipSigned
        {
            get { return mVipSigned; }
        }

        public override void Initialize(ActivityResInfo res)
        {
            base.Initialize(res);

            List<RESINFO.ResActivityProgressInfo> progressList = res.ProgressInfos;
            mLoginAwards = new SignItemData[progressList.Count];

            for (int i = 0; i < progressList.Count; i++)
            {
                RESINFO.ResActivityProgressInfo progress = progressList[i];
                if (progress.dwAwardCount != 0)
                {
                    mLoginAwards[i] = new SignItemData()
                    {
                        Awards = progress.astAwards,
                        ID = progress.iAwardIndex,
                        SignType = SignItemData.Type.Summary,
                        SignState = SignItemData.State.Unsigned,
                    };
                }
                else
                {
                    mLoginAwards[i] = null;
                }
            }

            // Starts as signed on day 0 so nothing prompts the player before the first server mark
            // arrives.
            mTodaySigned = true;
            mCurLoginDay = 0;
            mNeedSync = false;

            // Paired with the removal in Uninitialize so the heartbeat does not keep calling into
            // a retired activity.
            HeartBeat.Instance.DailyUpdateEvent += OnDailyUpdate;
        }

        public override void Uninitialize()
        {
            HeartBeat.Instance.DailyUpdateEvent -= OnDailyUpdate;
            base.Uninitialize();
        }

        private void OnDailyUpdate()
        {
            // Roll-overs are ignored while the activity is not active, so no sync is requested
            // outside its run.
            if (State != ActivityState.Active)
            {
                return;
            }

            mNeedSync = true;
        }

        public override void OnUpdateMark(PkgCS.activitymark actMark)
        {
            mNeedSync = false;
            mCurLoginDay = actMark.iPara1;
            // iPara2 of 0 or 2 means today is signed and 2 also marks the VIP sign-in; for example
            // 1 leaves both false, so the sign prompt stays pending.
            mTodaySigned = (actMark.iPara2 == 0 || actMark.iPara2 == 2);
            mVipSigned = (actMark.iPara2 == 2);
        }

        protected override bool Trigger_EnterMainTown(int param)
        {
            // Entering the main town fires this activity only while today's sign-in is still open.
            if (!mTodaySigned)
            {
                return true;
            }

            return false;
        }

        protected override bool Trigger_ShowActivityDetail(int param)
        {
            ShowSignBoard();
            return true;
        }

        public override ActivityProgressState GetProgressState(int idx)
        {
            // With mCurLoginDay 3, indices 0 to 2 are Awarded, 4 and up are Ongoing, and 3 is
            // Awarded once signed or Finish (ready to claim) before that.
            if (idx < mCurLoginDay)
            {
                return ActivityProgressState.Awarded;
            }
            else if (idx > mCurLoginDay)
            {
                return ActivityProgressState.Ongoing;
            }
            else
            {
                return mTodaySigned ? ActivityProgressState.Awarded : ActivityProgressState.Finish;
            }
        }

        private void ShowSignBoardIfNeed(System.Action callback = null)
        {
            // When today is already signed, the callback runs at once.
            if (mTodaySigned)
            {
                if (callback != null) callback();
                return;
            }
        }

        public void ShowSignBoard(System.Action callback = null)
        {
        }

        public void MarkSigned()
        {
            // Sets the local flag only; the server's next mark overwrites it through OnUpdateMark.
            mTodaySigned = true;
        }

        public override bool CheckNeedSyncMark()
        {
            return mNeedSync;
        }

        protected override bool HandleProgress_Default()
        {
            return true;
        }
    }
}
