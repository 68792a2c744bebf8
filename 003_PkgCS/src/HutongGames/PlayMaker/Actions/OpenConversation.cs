/*
 * PlayMaker action that opens the conversation window through ConversationManager when its state
 * is entered. It then fires FinishEvent if one is set and finishes in the same call.
 */
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    /// <summary>
    /// Opens the conversation window (ConversationManager.OpenConversation); CloseCG closes it.
    /// </summary>
    [ActionCategory("2D Toolkit/Sprite"), TooltipAttribute("")]
    public class OpenConversation : FsmStateAction
    {
        [TooltipAttribute("Finish")]
        public FsmEvent FinishEvent;

        public override void Reset()
        {
        }

        public override void OnEnter()
        {
            DoIsPlaying();
            // Because the action finishes right after opening the window, it never waits for a
            // tap, and OnUpdate has nothing to do.
            Finish();
        }

        public override void OnUpdate()
        {
        }

        private void DoIsPlaying()
        {
            SingleObj<ConversationManager>.Inst.OpenConversation();
            if (FinishEvent != null)
                Fsm.Event(FinishEvent);
        }
    }
}
