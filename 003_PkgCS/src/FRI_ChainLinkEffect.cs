/*
 * On the single frame where the escape frame matches the skill's exist frame, this picks a chain
 * of targets and damages each one. Each hit is scaled by the splash percent raised to the target's
 * place in the chain, and the skill's buff status is applied to it. It then plays a link graphic
 * from the caster and one between each pair of neighbouring chain actors. DoDamage fills
 * actorsLink before the graphic loop reads it, so that order must hold.
 */
using Assets.Scripts.Framework.ResDataModule;
using UnityEngine;
using System.Collections.Generic;

public class FRI_ChainLinkEffect : FRI_TrajEffect
{
    /// <summary>
    /// Chain of targets in hit order. It stays null until DoDamage first runs, which is why Refresh
    /// checks it before clearing dirty.
    /// </summary>
    List<Actor3D> actorsLink = null;

    public FRI_ChainLinkEffect(FrameSkillEffectControl ufi, SkillContext skillcontext, EffectContext effectcontext)
        : base(ufi, skillcontext, effectcontext)
    {

    }

    public override void Tick()
    {
        base.Tick();
    }

    public override void NormalSkillTick()
    {
        if (null == skillContext.skillInfo) return;
        // The damage and link graphics fire only on the frame where escapeframe equals existFrame,
        // so they happen once per effect.
        if (escapeframe != skillContext.existFrame) return;

        DoDamage();

        //技能特效逻辑，第一个由技能释放者开始，暂时根据具体表现确定
        if (null != skillContext.srcActor)
        {
            // The caster's own link graphic, with its begin time and begin frame zeroed so it
            // starts at once.
            ResEffectCryptoInfo resEffectInfo = new ResEffectCryptoInfo(fxData);
            resEffectInfo.graphicType = EEffectGraphicType.eLink;
            resEffectInfo.fBTime = 0;
            resEffectInfo.uBFrame = 0;
            skillContext.srcActor.skillEffectContorl.OnAnimationEffect(resEffectInfo, skillContext.skillInfo);

            ResEffectCryptoInfo resEffectInfo1 = new ResEffectCryptoInfo(fxData);
            resEffectInfo1.graphicType = EEffectGraphicType.eLink;
            resEffectInfo1.fBTime = 0;
            resEffectInfo1.uBFrame = 0;
            // Starts at 1 so that each pass links the previous actor (i-1) to the next (i). The
            // one info object is reused for every pair.
            for (int i = 1; i < actorsLink.Count; i++)
            {
                Actor3D srcActor = actorsLink[i - 1];
                Actor3D targetActor = actorsLink[i];
                // Target is set before the null check, so a skipped pair still moves
                // skillInfo.Target along the chain.
                skillContext.skillInfo.Target = targetActor;
                if (null != srcActor && null != targetActor)
                    srcActor.skillEffectContorl.OnAnimationEffect(resEffectInfo1, skillContext.skillInfo);
            }
        }
    }

    public override void Refresh()
    {
        if (actorsLink == null || actorsLink.Count == 0) return;
        if (null == item) return;
        dirty = false;
    }

    void DoDamage()
    {
        SkillContext skillContext = this.skillContext;
        // Targets are chosen again on each damage pass and kept for the link loop that follows.
        actorsLink = SkillTargetChose.GetTargets(this.skillContext);
        if (actorsLink != null && actorsLink.Count > 0)
        {
            for (int i = 0; i < actorsLink.Count; i++)
            {
                if (null != actorsLink[i])
                {
                    float fSplashPercent = skillContext.skillInfo.skillData.fSplashPercent;
                    // Falloff by position: with fSplashPercent 0.5, index 0 takes 0.5^0 = 1, index
                    // 1 takes 0.5 and index 2 takes 0.25.
                    float realPecent = UnityEngine.Mathf.Pow(fSplashPercent, i);
                    skillContext.skillInfo.doDamageByPercentage(skillContext.srcActor, actorsLink[i], realPecent);
                    //执行技能DT，看是否有后续的持续效果
                    SingleStatusDataCrypto tempSSD = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData((uint)skillContext.skillInfo.skillData.iBuffID, skillContext.skillInfo.skillData.iBuffLevel);
                    this.skillContext.skillInfo.DoState(this.skillContext, actorsLink[i], tempSSD);
                }
            }
        }
    }
}
