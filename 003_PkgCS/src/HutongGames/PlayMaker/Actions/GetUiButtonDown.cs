using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
    /// <summary>
    /// Waits for a tap on the drama/conversation background: the forms call OnClick on the action
    /// that is waiting (Inst), which then sends its event and finishes.
    /// </summary>
    [ActionCategory("GUI"), TooltipAttribute("")]
    public class GetUiButtonDown : FsmStateAction
    {
        public static GetUiButtonDown Inst { get; private set; }

        [TooltipAttribute("Event sent on the tap")]
        public FsmEvent sendEvent;

        public override void Reset()
        {
            sendEvent = null;
        }

        public override void OnEnter()
        {
            Inst = this;
        }

        public void OnClick()
        {
            if (Inst == this)
                Inst = null;
            if (sendEvent != null)
                Fsm.Event(sendEvent);
            Finish();
        }
    }
}
