/*
 * PlayMaker action that passes the Name and Content values to ConversationManager.ShowContent when
 * its state is entered. It then fires FinishEvent if one is set and finishes in the same call, so
 * the action itself never waits.
 */
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    /// <summary>
    /// Types one line into the open conversation window under the speaker's name
    /// (ConversationManager.ShowContent).
    /// </summary>
    [ActionCategory("2D Toolkit/Sprite"), TooltipAttribute("")]
    public class ShowContent : FsmStateAction
    {
        [TooltipAttribute("Speaker")]
        public FsmString Name;
        [TooltipAttribute("Line")]
        public FsmString Content;
        [TooltipAttribute("Finish")]
        public FsmEvent FinishEvent;

        public override void Reset()
        {
            // Reset gives both fields empty strings, so an action left unset shows an empty line
            // under an empty name instead of reading null values.
            Name = "";
            Content = "";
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
            SingleObj<ConversationManager>.Inst.ShowContent(Name.Value, Content.Value);
            if (FinishEvent != null)
                Fsm.Event(FinishEvent);
        }
    }
}
