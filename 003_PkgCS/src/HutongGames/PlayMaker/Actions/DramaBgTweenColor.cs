/*
 * PlayMaker action that tweens the drama background's color from _ColorFrom to _ColorTo over
 * _Duration through ConversationManager. It finishes at once and does not wait for the tween to
 * end.
 */
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("2D Toolkit/Sprite"), TooltipAttribute("")]
    public class DramaBgTweenColor : FsmStateAction
    {
        [TooltipAttribute("初始颜色")]
        public FsmColor _ColorFrom;
        [TooltipAttribute("结束颜色")]
        public FsmColor _ColorTo;
        [TooltipAttribute("动画时间")]
        public FsmFloat _Duration;

        [TooltipAttribute("Finish")]
        public FsmEvent FinishEvent;
        public override void Reset()
        {
            // By default the color goes from black to white over a duration of 1. FinishEvent
            // keeps whatever value it had.
            _ColorFrom = Color.black;
            _ColorTo = Color.white;
            _Duration = 1;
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
            SingleObj<ConversationManager>.Inst.DramaBgTweenColor(_ColorFrom.Value, _ColorTo.Value, _Duration.Value);
            if (FinishEvent != null)
                Fsm.Event(FinishEvent);
        }
    }
}
