/*
 * PlayMaker action that starts the city's red warning. It builds a CityHitTimeNtf whose dwTime is
 * the current server second plus RedTime and passes it to ArmyMgr's OnRcvAttackTimeNtf, then
 * finishes. For example, server second 1000 with RedTime 30 gives dwTime 1030.
 */
using HutongGames.PlayMaker;
using PkgCS;

namespace HutongGames.PlayMaker.Actions
{
    public class CityRedWarnning : FsmStateAction
    {
        [TooltipAttribute("闪红时间")]
        public FsmInt RedTime;
        [TooltipAttribute("Finish")]
        public FsmEvent FinishEvent;
        public override void Reset()
        {
            // RedTime starts null and must be set before the action runs.
            RedTime = null;
            FinishEvent = null;
        }

        public override void OnEnter()
        {
            DoIsPlaying();
            Finish();
        }

        public override void OnUpdate()
        {
        }

        private void DoIsPlaying()
        {
            CityHitTimeNtf data = new CityHitTimeNtf();
            data.dwTime = (uint)HeartBeat.Instance.CurrentServerSec + (uint)RedTime.Value;
            SingleObj<ArmyMgr>.Inst.OnRcvAttackTimeNtf(data, true, false);
            if (FinishEvent != null)
                Fsm.Event(FinishEvent);
        }
    }
}
