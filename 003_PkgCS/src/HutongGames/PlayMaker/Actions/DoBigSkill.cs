/*
 * PlayMaker action that casts a tower's big skill. In a NormalLevel it finds the actor for
 * TowerId, stores that actor's ID as LevelMgr's SpellingTowerId, and calls SpellSkill with a zero
 * position and the isFree flag. With no NormalLevel or no matching actor nothing is cast, but
 * FinishEvent is still sent.
 */
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("2D Toolkit/Sprite"), TooltipAttribute("")]
    public class DoBigSkill : FsmStateAction
    {
        [TooltipAttribute("塔ID")]
        public FsmInt TowerId;
        [TooltipAttribute("是否免费，否的话就按照配置表扣钱")]
        public FsmBool isFree;
        [TooltipAttribute("Finish")]
        public FsmEvent FinishEvent;

        public override void Reset()
        {
            TowerId = null;
            isFree = true;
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
            NormalLevel normalLevel = LevelInfoCenter.Instance().levelHandle as NormalLevel;
            if (normalLevel != null)
            {
                Actor3D target = normalLevel.GetActorMgr().FindActorByTowerId(TowerId.Value);
                if (target != null)
                {
                    // SpellingTowerId must be set before SpellSkill is called, since SpellSkill
                    // receives no tower argument.
                    SingletonObj<LevelMgr>.Get().SpellingTowerId = (int)target.actorInfo.GetID();
                    normalLevel.SpellSkill(Vector2.zero,isFree.Value);
                }
            }

            if (FinishEvent != null)
                Fsm.Event(FinishEvent);
        }
    }
}
