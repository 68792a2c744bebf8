/*
 * PlayMaker action that shows or hides the drama background with the given color and alpha through
 * ConversationManager, then sends FinishEvent and finishes in the same frame.
 */
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("2D Toolkit/Sprite"), TooltipAttribute("")]
    public class EnableDramaBg : FsmStateAction
    {
        [TooltipAttribute("显示或隐藏")]
        public FsmBool enable;
        [TooltipAttribute("背景颜色")]
        public FsmColor _Color;
        [TooltipAttribute("背景透明度")]
        public FsmFloat _Alpha;
        [TooltipAttribute("Finish")]
        public FsmEvent FinishEvent;
        public override void Reset()
        {
            // The defaults show a black background at alpha 1. FinishEvent keeps whatever value it
            // had.
            enable = true;
            _Color = Color.black;
            _Alpha = 1;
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
            SingleObj<ConversationManager>.Inst.EnableDramaBg(enable.Value,_Color.Value,_Alpha.Value);
            if (FinishEvent != null)
                Fsm.Event(FinishEvent);
        }
    }
}
