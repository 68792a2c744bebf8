/*
 * Owns the visual effects attached to an actor: Init finds the model's mount-point bones and loads
 * the effect event list for its mesh, DoEffect creates or reuses an effect and places it once its
 * bundle load callback runs, and EffectTick advances the live effects and pending end actions each
 * frame, destroying those that finish. ClearEffect, also run by DoDestroy, destroys each entry
 * through ResManager.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EffectComment : UBehaviorEx 
{
    public Actor3D actor;
    public List<ResEffect> effectList = new List<ResEffect>();
    /// <summary>
    /// Bone transforms keyed by mount-point name, filled by InitMountPoints and used to place
    /// effects by their boneName.
    /// </summary>
    public Dictionary<string, Transform> mountPoints = new Dictionary<string, Transform>();
    /// <summary>
    /// Effect event records for the actor's mesh; GetEvents filters them by animation name.
    /// </summary>
    public ArrayList eventList = null;

    AnimationState preAnimationState = null;
    int preIndex = 0;

    List<EffectEndInfo> effectEnds = new List<EffectEndInfo>();
    public override void DoDestroy()
    {
        base.DoDestroy(); 
        ClearEffect();
        ClearEffectEnds();
        if (null != eventList)
            eventList.Clear();
        eventList = null;
    }

    public override void DoAwake()
    {
        base.DoAwake();
    }
    public string getEffectResName()
    {
        // Monster actors look up effect data under the mesh name plus "_monster".
        if (actor.actorInfo is MonsterInfo)
        {
            return actor.mesh.resName + "_monster";
        }
        else
            return actor.mesh.resName;
    }

    public void InitMountPoints()
    {
        // A later transform with the same name overwrites an earlier one, so the last match in the
        // returned order is kept.
        Transform[] alltran = cashGameobject.GetComponentsInChildren<Transform>();

        foreach(Transform tm in alltran)
        {
            switch(tm.name)
            {
                case "base_m":
                    mountPoints["base_m"] = tm;
                    break;
                case "centre_m":
                    mountPoints["centre_m"] = tm;
                    break;
                case "left_m":
                    mountPoints["left_m"] = tm;
                    break;
                case "right_m":
                    mountPoints["right_m"] = tm;
                    break;
                case "hurt_m":
                    mountPoints["hurt_m"] = tm;
                    break;
                case "sl_m":
                    mountPoints["sl_m"] = tm;
                    break;
                case "sr_m":
                    mountPoints["sr_m"] = tm;
                    break;
                case "el_m":
                    mountPoints["el_m"] = tm;
                    break;
                case "er_m":
                    mountPoints["er_m"] = tm;
                    break;
				case "head_m":
					mountPoints["head_m"] = tm;
					break;
            }
        }
    }

    public bool Init(Actor3D inactor)
    {
        actor = inactor;
        bool ret = false;
        // Without a mesh nothing is set up and Init returns false.
        if (null != actor.mesh)
        {
            InitMountPoints();

            var resName = getEffectResName();
            eventList = ResDataSingleton<SkillDataManager>.Instance().GetEffecDataByName(resName);

            // Registers the mesh name in its bundle's _initOnceItems; the check keeps the same key
            // from being added twice.
            if (!actor.mesh._resBundle._initOnceItems.ContainsKey(actor.mesh.resName))
            {
                actor.mesh._resBundle._initOnceItems.Add(actor.mesh.resName, true);
            }

            ret = true;
        }
        return ret;
    }

    public void ClearEffect()
    {
        // Each effect is destroyed through ResManager before the list is emptied.
        for (int i = effectList.Count - 1; i >= 0; i--)
        {
            SingletonObj<ResManager>.Get().DestroyRes(effectList[i], false);
            effectList[i] = null;
        }
        effectList.Clear();
    }
    void ClearEffectEnds()
    {
        for (int i = effectEnds.Count - 1; i >= 0; i--)
        {
            effectEnds[i] = null;
        }
        effectEnds.Clear();
    }
    public void AddEffect(ResEffect effect)
    {
        if (null == effect)
            return;

        effectList.Add(effect);
    }

    public ResEffect GetEffect(string effectName)
    {
        foreach (var e in effectList)
        {
            if (e.resName.Equals(effectName))
                return e;
        }
        return null;
    }

    public void EffectTick()
    {
        // Walking backwards keeps RemoveAt from skipping the entry after a removed one.
        for (int i = effectList.Count - 1; i >= 0; i--)
        {
            var effect = effectList[i];
            if (null != effect)
            {
                // Effects advance with the actor's ignoreTime.
                effect.Tick(actor.ignoreTime);
                if (effect.NeedDestory())
                {
                    SingletonObj<ResManager>.Get().DestroyRes(effectList[i], false);
                    effectList.RemoveAt(i);
                    effect = null;
                }
            }
            else
                effectList.RemoveAt(i); 
        }
        for (int i = effectEnds.Count - 1; i >= 0; i--)
        {
            var endinfo = effectEnds[i];
            if (null != endinfo)
            {
                // End actions stay queued until DoEnd returns true.
                if (endinfo.DoEnd())
                {
                    endinfo = null;
                    effectEnds.RemoveAt(i);
                }
            }
            else
                effectEnds.RemoveAt(i); 
        }
    }

    public void UpdateSetting()
    {
      
        for (int i = effectList.Count - 1; i >= 0; i--)
        {
            var effect = effectList[i];
            effect.UpdateSetting();
        }
    }

    public ArrayList GetEvents(string Name)
    {
        ArrayList ai = new ArrayList();
        foreach (ResEffectCryptoInfo info in eventList)
        {
            if (info.szAnimationName == Name)
                ai.Add(info);
        }
        return ai;
    }

    public void AddEffectEnd(EffectEndInfo endinfo)
    {
        effectEnds.Add(endinfo);
    }
    void OnCollisionEnter(Collision collision)
    {
        foreach (ContactPoint contact in collision.contacts)
        {
            // Draws a debug ray along each contact normal; nothing else is done with the
            // collision.
            Debug.DrawRay(contact.point, contact.normal, Color.white);
        }
    }
    void LoadCallBack(ResBundle rb, ResEffect fx, ResEffectCryptoInfo fxdata, Vector3 pos, float lifetime, Vector3 scale, bool bind)
    {
        if (null == this)
            return;
        // A NaN x in pos means no explicit position: the effect then goes to the data's bone,
        // following it when bind is set or copying its current position and rotation when not, and
        // falls back to this object's position when the bone is missing.
        if (!float.IsNaN(pos.x))
            fx.Init(rb, scale, pos);
        else if (mountPoints.ContainsKey(fxdata.boneName))
        {
            if (bind)
                fx.Init(rb, scale, mountPoints[fxdata.boneName]);
            else
                fx.Init(rb, scale, mountPoints[fxdata.boneName].position, mountPoints[fxdata.boneName].rotation);
        }
        else
            fx.Init(rb, scale, cashTransform.position);
        AddEffect(fx);
        // A positive lifetime argument wins over the data's fLastTime; when neither is positive no
        // lifetime is set.
        if (lifetime > 0f)
            fx.SetLifeTime(lifetime);
        else if (fxdata.fLastTime > 0f)
            fx.SetLifeTime(fxdata.fLastTime);
    }

    public ResEffect DoEffect(ResEffectCryptoInfo fxdata,Vector3 pos, float lifetime, Vector3 scale, bool bind)
    {
        ResEffect fx = null;
        // Data whose effect or bundle name is the text "null" produces no effect and null is
        // returned.
        if (fxdata == null || fxdata.effectName == ("null") || fxdata.bundleName == ("null"))
            return fx;
        // An effect ResManager can activate is reused; otherwise a new one is created.
        fx = SingletonObj<ResManager>.Get().ActiveRes(fxdata.bundleName, fxdata.effectName) as ResEffect;
        bool isnew = false;
        if (null == fx)
        {
            fx = new ResEffect(fxdata.effectName);
            isnew = true;
        }
        SingletonObj<ResManager>.Get().LoadResObject(fxdata.bundleName, delegate(ResBundle bundle)
        {
            // Only a newly created effect is given the loaded bundle; a reused one receives null.
            ResBundle realbundle = isnew ? bundle : null;
            LoadCallBack(realbundle, fx, fxdata, pos, lifetime, scale, bind);
        }, true, ResType.Res_Bundle);
        // Placement and lifetime are applied in LoadCallBack, not here.
        return fx;
    }
}
