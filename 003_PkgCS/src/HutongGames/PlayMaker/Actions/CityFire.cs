/*
 * PlayMaker action that shows or hides the city fire on MainForm according to FireEnable, then
 * sends FinishEvent and finishes. With no MainForm instance nothing changes, but the event still
 * fires.
 */
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    public class CityFire : FsmStateAction {
        [TooltipAttribute("显示或隐藏")]
        public FsmBool FireEnable;
        [TooltipAttribute("Finish")]
        public FsmEvent FinishEvent;
        public override void Reset()
        {
            // FireEnable starts null and must be set before the action runs.
            FireEnable = null;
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
            if (MainForm.Instance != null)
            {
                MainForm.Instance.CityFire(FireEnable.Value);
            }
            if (FinishEvent != null)
                Fsm.Event(FinishEvent);
        }
    }
}
