/*
 * Provides a base component for spawned visual effects and a generic factory that loads an
 * effect's bundle, builds or reuses the ResEffect and attaches it to an actor. The factory then
 * starts a component of type T on the effect object. Subclasses override StartEffect to act and
 * GetEndPos to choose where the effect ends.
 */
using UnityEngine;
using RESINFO;

public class BaseEffect : UBehaviorEx
{
    public virtual Vector3 GetEndPos(EffectInfo effectInfo)
    {
        Vector3 trans = effectInfo.targetPos;
        if (null != effectInfo.targetActor)
        {
            // Prefers the target's hurt_m mount point and falls back to its transform position,
            // and with no target actor the stored targetPos is used.
            if (!effectInfo.targetActor.GetMountPointPos("hurt_m", out trans))
                trans = effectInfo.targetActor.cashTransform.position;
        }

        return trans;
    }

    public virtual void StartEffect(EffectInfo info, ResEffectCryptoInfo fxdata ,int extype = 0)
    {
    }

    public static void CreateEffect<T>(EffectInfo info, ResEffectCryptoInfo fxdata,int extype = 0) where T : BaseEffect
	{
        SingletonObj<ResManager>.Get().LoadResObject(fxdata.bundleName, delegate(ResBundle bundle)
        {
			// EffectInfo is a struct captured by this callback, so the effect assigned below lives
			// in the captured copy, not in the caller's variable.
			if( null == info.srcActor || null == info.srcActor.effectComment) return;

            ResBundle loadBundle = bundle;
            
            info.effect = bundle.GetCachObj(fxdata.effectName) as ResEffect;

            if (null == info.effect)
                info.effect = new ResEffect(fxdata.effectName);
            else
                loadBundle = null;
                
            info.effect.Init(loadBundle, info.meshScale, info.startPos);

            if ((null != info.targetActor) && (null != info.targetActor.effectComment))
                info.targetActor.effectComment.AddEffect(info.effect);
            else
                info.srcActor.effectComment.AddEffect(info.effect);

			if (null != info.effect._obj)
            {
                if(info.lastTime>0)
                    info.effect.SetLifeTime(info.lastTime);
                T bseeffect = info.effect._obj.GetComponent<T>();

                if (null == bseeffect)
                    bseeffect = info.effect._obj.AddComponent<T>();

                bseeffect.StartEffect(info, fxdata,extype);
            }
			
		}, true);
	}
}
