/*
 * Bounces a launch effect from one target to the next. Every tick adds the current target to the
 * shared LtAct list so the target search can skip actors already hit. On the escape frame, while
 * workTimes is below iAoeMaxNum - 1, it searches for a new target starting from the current
 * target. It then asks the current target's effect control to replay the effect toward that target
 * with workTimes raised by one.
 */
using Assets.Scripts.Framework.ResDataModule;
using UnityEngine;
using System;
using System.Collections.Generic;
 
 
 

public class FRI_LaunchEffect :FRI_TrajEffect
{
    public FRI_LaunchEffect(FrameSkillEffectControl ufi, SkillContext skillcontext, EffectContext effectcontext)
        :base(ufi,skillcontext,effectcontext)
    {
     
    }
 
    public override void Tick()
    {
        base.Tick();
        //判断跳跃目标中是否有该target
        if (null == skillContext.LtAct)
            skillContext.LtAct = new List<Actor3D>();
        // Each actor is added only once. LtAct is passed by ref to LaunchFindTarget, which then
        // sees every actor hit so far.
        if (!skillContext.LtAct.Contains(skillContext.targetActor)) skillContext.LtAct.Add(skillContext.targetActor);

        // With iAoeMaxNum 3, a new hop starts only while workTimes is 0 or 1, which gives at most
        // two jumps after the first hit.
        if (escapeframe == skillContext.existFrame && skillContext.workTimes < skillContext.skillInfo.skillData.iAoeMaxNum - 1)
        {
            ResEffectCryptoInfo resEffectInfo = new ResEffectCryptoInfo(fxData);
            resEffectInfo.graphicType = EEffectGraphicType.eLaunch;
            SkillContext skillContext1 = skillContext;
            // The search runs with srcActor set to the current target, so the next target is
            // looked for from the actor just hit.
            skillContext1.srcActor = skillContext.targetActor;
            Actor3D targetActor = SkillTargetChose.LaunchFindTarget(skillContext1, ref skillContext.LtAct, (int)skillContext.srcActor.GetSelfCamp());
            skillContext1.srcActor = skillContext.srcActor;

            skillContext1.targetActor = targetActor;
            skillContext1.workTimes = ++skillContext1.workTimes;
            EffectContext effectContext1 = effectContext;

            effectContext1.srcActor = skillContext.targetActor;
            effectContext1.targetActor = targetActor;

            // When no new target is found, no further effect is started and the chain ends here.
            if (null != targetActor)
            skillContext.targetActor.skillEffectContorl.DoAnimationEffect(skillContext1, effectContext1);
        }
    }

   

}
