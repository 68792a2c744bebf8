/*
 * Stops conversation audio through the shared ConversationManager, sends FinishEvent if one is
 * set, and then finishes, all within OnEnter.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("2D Toolkit/Sprite")]
    [Tooltip("")]
    public class StopAudio : FsmStateAction
    {
       
        public FsmEvent FinishEvent;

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
        void DoIsPlaying()
        {
            SingleObj<ConversationManager>.Inst.StopAudio();
            if (FinishEvent != null)
                Fsm.Event(FinishEvent);
        }
    }
}
