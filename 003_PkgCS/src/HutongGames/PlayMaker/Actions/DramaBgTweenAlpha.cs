/*
 * PlayMaker action that tweens the drama background's alpha from _ColorFrom to _ColorTo over
 * _Duration through ConversationManager. It finishes at once and does not wait for the tween to
 * end.
 */
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("2D Toolkit/Sprite"), TooltipAttribute("")]
    public class DramaBgTweenAlpha : FsmStateAction
    {
        [TooltipAttribute("初始透明度")]
        public FsmFloat _ColorFrom;
        [TooltipAttribute("结束透明度")]
        public FsmFloat _ColorTo;
        [TooltipAttribute("动画时间")]
        public FsmFloat _Duration;

        [TooltipAttribute("Finish")]
        public FsmEvent FinishEvent;
        public override void Reset()
        {
            // By default the alpha goes from 1 to 0 over a duration of 1. FinishEvent keeps
            // whatever value it had.
            _ColorFrom = 1;
            _ColorTo = 0;
            _Duration = 1; ;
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
            SingleObj<ConversationManager>.Inst.DramaBgTweenAlpha(_ColorFrom.Value, _ColorTo.Value, _Duration.Value);
            if (FinishEvent != null)
                Fsm.Event(FinishEvent);
        }
    }
}
