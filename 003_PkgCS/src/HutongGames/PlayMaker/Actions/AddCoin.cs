/*
 * PlayMaker action that adds AddNum to the current level's coin count and finishes in the same
 * frame. When the level handle is not a NormalLevel, no coins change, but FinishEvent is still
 * sent.
 */
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    [TooltipAttribute("")]
    [HutongGames.PlayMaker.ActionCategory("2D Toolkit/Sprite")]
    public class AddCoin : FsmStateAction
    {
        [TooltipAttribute("增加的数量")]
        public FsmInt AddNum;
        [TooltipAttribute("Finish")]
        public FsmEvent FinishEvent;
        public override void Reset()
        {
            // By default the action adds zero coins.
            AddNum = 0;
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
            // The is check guarantees the following cast is non-null, and a negative AddNum lowers
            // the count.
            if (LevelInfoCenter.Instance().levelHandle is NormalLevel)
            {
                (LevelInfoCenter.Instance().levelHandle as NormalLevel).NowCoinNum += AddNum.Value;
            }
            if (FinishEvent != null)
                Fsm.Event(FinishEvent);
        }
    }
}
