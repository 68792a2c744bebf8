/*
 * Throws the effect along a ballistic arc that goes from startPos to targetPos in fLastTime
 * seconds, facing the way it travels. After landing, or at once if the target's x is NaN, it
 * spawns an "_end" effect at the final position. If the caster is still active, it runs the
 * skill's DoWork at the target position. Last, it sets the effect's _liftTime to 0.
 */
using System.Collections;
using Assets.Scripts.Framework.ResDataModule;
using UnityEngine;
using System.Collections.Generic;
 
 

public class ParabolicEffect : BaseEffect
{
    public override void DoAwake()
    {
    }

    public override void StartEffect(EffectInfo info, ResEffectCryptoInfo fxdata, int extype)
    {               
        StartCoroutine(DoParabolic(info, fxdata, extype));
    }
    
    public IEnumerator DoParabolic(EffectInfo info, ResEffectCryptoInfo fxdata, int extype)
    {
        float startTime = SingletonObj<LevelMgr>.Get().nowLevelTime - info.startTime;
        // Despite its name, this holds the flight time T.
        float sin = fxdata.fLastTime;
        Vector3 vecTarget = info.targetPos;
        Vector3 vecSrc = info.startPos;
        if (!float.IsNaN(vecTarget.x))
        {
            //计算初速度
            Vector3 vecG = Vector3.down * 9.8f;
            // Solves p(T) = src + v0·T + ½gT² = target for v0. Example: T = 1 and a gap of
            // (10,0,0) give v0 = (10,4.9,0), so at t = 0.5 the height is 2.45 - 1.225 = 1.225.
            Vector3 vecV0 = (vecTarget - vecSrc - 0.5f * vecG * sin * sin)
                / sin;
            // With <= and the time step added first, the last frame can pass T slightly and place
            // the effect a little past the target.
            while (startTime <= fxdata.fLastTime)
            {
                startTime += Time.deltaTime;
                Vector3 vecSpeed = vecV0 + vecG * startTime;//每一帧的速度
                cashTransform.rotation = Quaternion.LookRotation(vecSpeed);
                // Position comes straight from the closed-form equation at the elapsed time, so
                // errors from frame to frame do not add up.
                cashTransform.position = vecV0 * startTime +   //位置直接加上速度，这个速度是个定值
                    0.5f * vecG * startTime * startTime +
                    vecSrc;
                yield return 1;
            }
        }

        ResEffectCryptoInfo finishfxdata = new ResEffectCryptoInfo(fxdata.meshName, fxdata.boneName, fxdata.effectName + "_end", fxdata.bundleName + "_end", EEffectType.eSkill);
        if (null != info.targetActor)
            info.targetActor.DoEffect(finishfxdata, cashTransform.position, -1, 1f, true);
        else if (null != info.srcActor) 
            info.srcActor.DoEffect(finishfxdata, cashTransform.position, -1, 1f, true);

        // The skill takes effect only if the caster still exists and is active when the projectile
        // lands. A new SkillContext carries the target and uses targetPos as its location.
        if (null != info.srcActor && info.srcActor.IsActive()) 
        {
            SkillContext skillContext = new SkillContext();
            skillContext.skillInfo = info.skill;
            skillContext.targetActor = info.targetActor;
            skillContext.srcActor = info.srcActor;
            skillContext.location = info.targetPos;
            info.skill.DoWork(skillContext);
        }
        info.effect._liftTime = 0;
    }    
}
