/*
 * A coroutine flies this effect object from the start position toward an end position over
 * fLastTime. It reads the end again every frame, so it tracks a target that moves. When extype is
 * 1, a sideways sine wobble is added. After the flight, or right away if the end is NaN, it spawns
 * an "_end" effect at the final position on the target or else on the source, then sets the
 * effect's _liftTime to 0.
 */
using System.Collections;
using Assets.Scripts.Framework.ResDataModule;
using UnityEngine;

public class MissileEffect : BaseEffect
{   
    public override void StartEffect(EffectInfo info, ResEffectCryptoInfo fxdata, int extype=0)
    {
        StartCoroutine(AysMissile(info, fxdata,extype));
    }     
      
    public IEnumerator AysMissile(EffectInfo info, ResEffectCryptoInfo fxdata,int extype)
    {
        // Time already spent since the effect's start, so a late start shortens the flight.
        float startTime = SingletonObj<LevelMgr>.Get().nowLevelTime - info.startTime;
        Vector3 endPos = GetEndPos(info);
        if (!float.IsNaN(endPos.x))
        {
            Vector3 dir = (endPos - cashTransform.position).normalized;
            // A zero direction, where the object is already at the end, is skipped because
            // LookRotation cannot use a zero vector.
            if (dir.sqrMagnitude > 0)
                cashTransform.rotation = Quaternion.LookRotation(dir);
            yield return 1;
            // Random vector in the cube from -1 to 1. Its part along dir is then removed so it can
            // serve as a sideways axis. Example: dir (0,0,1) and a random vector (0.5,0.2,0.8)
            // give (0.5,0.2,0) before normalising.
            Vector3 wobbleAxis=VDMath.Random(Vector3.one*-1,Vector3.one);
            float alongDir = Vector3.Dot(wobbleAxis, dir);
            wobbleAxis = (wobbleAxis - alongDir * dir).normalized;
            while (startTime < fxdata.fLastTime)
            {
                startTime += Time.deltaTime;
                endPos = GetEndPos(info);            
                if (!float.IsNaN(endPos.x))
                {
                    try
                    {
                        Vector3 tempPos = cashTransform.position;
                        // Lerp always starts from info.startPos, not from the current position,
                        // with fraction elapsed / fLastTime. A moving end point therefore bends
                        // the path smoothly.
                        cashTransform.position = Vector3.Lerp(info.startPos, endPos, startTime / fxdata.fLastTime);
                        if (extype == 1)
                        {
                            float dis=(cashTransform.position - endPos).magnitude;                        
                            // The wobble's size is a quarter of the distance still to go, and it
                            // makes one sine cycle per second. At 4 units away the sideways swing
                            // is up to 1 unit, and it fades to 0 on arrival.
                            cashTransform.position += wobbleAxis * dis / 4 * Mathf.Sin(startTime*2 * 3.1415f);
                        }
                        // Faces the way the object moved this frame.
                        cashTransform.rotation = Quaternion.LookRotation(cashTransform.position - tempPos);
                    }
                    catch (System.Exception e)
                    {
                        Util.Log(e.ToString());
                    }
                }            
                yield return 0;
            }             
        }
        // The finish effect uses the same mesh and bone, with "_end" added to both the effect name
        // and the bundle name.
        ResEffectCryptoInfo finishfxdata = new ResEffectCryptoInfo(fxdata.meshName, fxdata.boneName, fxdata.effectName + "_end", fxdata.bundleName + "_end", EEffectType.eSkill);
        if (null != info.targetActor)
            info.targetActor.DoEffect(finishfxdata, cashTransform.position, -1, 1f, true);
        else if (null != info.srcActor)
            info.srcActor.DoEffect(finishfxdata, cashTransform.position, -1, 1f, true);
        info.effect._liftTime = 0;
    }   
}
