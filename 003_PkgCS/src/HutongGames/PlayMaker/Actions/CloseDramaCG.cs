/*
 * PlayMaker action that closes the drama view through ConversationManager's CloseDrama, passing
 * OnlyCloseForm on, then sends FinishEvent and finishes in the same frame.
 */
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("2D Toolkit/Sprite"), TooltipAttribute("")]
    public class CloseDramaCG : FsmStateAction
    {
        [TooltipAttribute("仅关闭窗口")]
        public FsmBool OnlyCloseForm;
        [TooltipAttribute("Finish")]
        public FsmEvent FinishEvent;
        public override void Reset()
        {
            // OnlyCloseForm defaults to false, and FinishEvent keeps whatever value it had.
            OnlyCloseForm = false;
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
            SingleObj<ConversationManager>.Inst.CloseDrama(OnlyCloseForm.Value);
            if (FinishEvent != null)
                Fsm.Event(FinishEvent);
        }
    }
}
