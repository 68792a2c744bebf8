/*
 * New-player login activity that supplies localized, day-based texts for progress titles, reward
 * titles and the current-progress line.
 */
using Assets.Scripts.Logical;
using PkgCS;
using RESINFO;

namespace Assets.Scripts.Info.Activity
{
    public class NewPlayerDailyLoginActivity : ActivityBase
    {
        public override void OnUpdateMark(PkgCS.activitymark actMark)
        {
            base.OnUpdateMark(actMark);
        }

        public override string GetProcessTitle(int idx)
        {
            return string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("第{0}天"), idx);
        }

        public override string GetProcessRewardTitle(int idx)
        {
            return string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("累计签到{0}天获得奖励"), idx);
        }

        public override string GetNowProcessDec(int idx)
        {
            // Here the index and color markup are concatenated into the lookup key before
            // localization, so each index produces a different key.
            return ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("您已累计签到第[00FF00]" + idx+"[-]天");
        }
    }
}
