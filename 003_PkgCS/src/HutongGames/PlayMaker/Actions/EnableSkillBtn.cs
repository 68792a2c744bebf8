/*
 * PlayMaker action that enables or disables a tower's skill button. It dispatches an
 * EnableSkillBtnEvent carrying TowerID, Forcibly and enable through VD's game event manager, then
 * sends FinishEvent and finishes. How Forcibly is applied is up to the event's handlers.
 */
using HutongGames.PlayMaker;
using Assets.Scripts.Common;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("2D Toolkit/Sprite"), TooltipAttribute("")]
    public class EnableSkillBtn : FsmStateAction
    {
        [TooltipAttribute("塔ID")]
        public FsmInt TowerId;
        [TooltipAttribute("强制限制状态")]
        public FsmBool isForcibly;
        [TooltipAttribute("状态:是 启用，否 禁用")]
        public FsmBool state;
        [TooltipAttribute("Finish")]
        public FsmEvent FinishEvent;

        public override void Reset()
        {
            TowerId = null;
            isForcibly = false;
            state = false;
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
            EnableSkillBtnEvent e = new EnableSkillBtnEvent();
            // TowerId starts null and must be set, and the uint cast wraps negatives; for example,
            // -1 becomes 4294967295.
            e.TowerID = (uint)TowerId.Value;
            e.Forcibly = isForcibly.Value;
            e.enable = state.Value;
            MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(e);

            if (FinishEvent != null)
                Fsm.Event(FinishEvent);
        }
    }
}
