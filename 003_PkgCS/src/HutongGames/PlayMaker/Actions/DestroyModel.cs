/*
 * PlayMaker action that asks ConversationManager to destroy its model, then sends FinishEvent and
 * finishes in the same frame.
 */
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("2D Toolkit/Sprite"), TooltipAttribute("")]
    public class DestroyModel : FsmStateAction
    {
        [TooltipAttribute("Finish")]
        public FsmEvent FinishEvent;
        /// <summary>
        /// Reset changes nothing, so FinishEvent keeps its value.
        /// </summary>
        public override void Reset()
        {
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
            SingleObj<ConversationManager>.Inst.DestroyModel();
            if (FinishEvent != null)
                Fsm.Event(FinishEvent);
        }
    }
}
