/*
 * Starts the current fight from a state machine. If a level is loaded and its fight form is a
 * FightForm, StartGame is called on it with ShowEffect passed through. The action then finishes
 * and sends FinishEvent whether or not a fight form was found.
 */
using UnityEngine;


namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("2D Toolkit/Sprite")]
    [Tooltip("")]
    public class StartGame : FsmStateAction
    {
        [Tooltip("是否显示3，2，1倒计时")]
        public FsmBool ShowEffect;

        [Tooltip("Finish")]
        public FsmEvent FinishEvent;

        public override void Reset()
        {
            ShowEffect = false;
            FinishEvent = null;
        }
        public override void OnEnter()
        {
            DoIsPlaying();
        }
        public override void OnUpdate()
        {
        }
        void DoIsPlaying()
        {
            BaseLevel level = LevelInfoCenter.Instance().levelHandle;
            if (level != null && level.fightForm != null)
            {
                FightForm fightForm = level.fightForm as FightForm;
                if (fightForm != null)
                    fightForm.StartGame(ShowEffect.Value);
            }
            Finish();
            if (FinishEvent != null)
                Fsm.Event(FinishEvent);
        }
    }
}
