using System.Collections;
using Assets.Scripts.Framework.ResDataModule;
using UnityEngine;

/// <summary>
/// Flies in a straight line to the fixed point it was shot at (it does not follow the target)
/// over fLastTime seconds, then shows the "_end" effect and does the skill's work there.
/// </summary>
public class BulletEffect : BaseEffect
{
    public override void StartEffect(EffectInfo info, ResEffectCryptoInfo fxdata, int extype = 0)
    {
        StartCoroutine(DoBullet(info, fxdata));
    }

    public IEnumerator DoBullet(EffectInfo info, ResEffectCryptoInfo fxdata)
    {
        float startTime = SingletonObj<LevelMgr>.Get().nowLevelTime - info.startTime;
        Vector3 endPos = info.targetPos;
        if (!float.IsNaN(endPos.x))
        {
            Vector3 dir = endPos - info.startPos;
            if (dir.sqrMagnitude > 0)
                cashTransform.rotation = Quaternion.LookRotation(dir);
            while (startTime < fxdata.fLastTime)
            {
                startTime += Time.deltaTime;
                cashTransform.position = Vector3.Lerp(info.startPos, endPos, startTime / fxdata.fLastTime);
                yield return 0;
            }
            cashTransform.position = endPos;
        }
        FinishEffect(info, fxdata, cashTransform.position);
    }

    /// <summary>
    /// Shows the "_end" effect where the flight ended and, while the caster is still active, does
    /// the skill's work there; then lets the owning effect be cleared.
    /// </summary>
    public static void FinishEffect(EffectInfo info, ResEffectCryptoInfo fxdata, Vector3 pos)
    {
        ResEffectCryptoInfo finishfxdata = new ResEffectCryptoInfo(fxdata.meshName, fxdata.boneName, fxdata.effectName + "_end", fxdata.bundleName + "_end", EEffectType.eSkill);
        if (null != info.targetActor)
            info.targetActor.DoEffect(finishfxdata, pos, -1, 1f, true);
        else if (null != info.srcActor)
            info.srcActor.DoEffect(finishfxdata, pos, -1, 1f, true);
        if (null != info.skill && null != info.srcActor && info.srcActor.IsActive())
        {
            SkillContext skillContext = new SkillContext();
            skillContext.skillInfo = info.skill;
            skillContext.targetActor = info.targetActor;
            skillContext.srcActor = info.srcActor;
            skillContext.location = pos;
            info.skill.DoWork(skillContext, fxdata);
        }
        if (null != info.effect)
            info.effect._liftTime = 0;
    }
}
