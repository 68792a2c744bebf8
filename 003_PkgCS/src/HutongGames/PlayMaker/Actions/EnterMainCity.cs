/*
 * PlayMaker action that switches the game into the 3D main town through GamePlayState, then sends
 * FinishEvent and finishes in the same frame.
 */
using HutongGames.PlayMaker;
using UnityEngine;
using Assets.Scripts.Common;

namespace HutongGames.PlayMaker.Actions
{
    public class EnterMainCity : FsmStateAction
    {
        [TooltipAttribute("Finish")]
        public FsmEvent FinishEvent;
        public override void Reset()
        {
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
            // FinishEvent is sent only after Enter3DMainTown has returned.
            MonoSingleton<GamePlayState>.Instance().Enter3DMainTown();

            if (FinishEvent != null)
                Fsm.Event(FinishEvent);
        }
    }
}
