/*
 * Shows a UI effect by name: ShowEffectHandle reuses a ResEffect that ResManager already has
 * active, or else creates a new one. It then loads the effect's bundle asynchronously and
 * initializes the effect under the given parent. DestroyEffect and ClearEffect release only the
 * effects held in effectList, through ResManager.
 */
using UnityEngine;
using System.Collections.Generic;

//一个帮助UI特效创建的工具

public class UIEffectTool : SingletonObj<UIEffectTool>
{
    List<ResEffect> effectList = new List<ResEffect>();
    public ResEffect ShowEffectHandle(string effectname, Transform parent, float scale = 1.0f)
    {
        if (string.IsNullOrEmpty(effectname))
            return null;

        // The effect name is passed as both arguments to ActiveRes; a non-null result is an
        // already active instance and is reused.
        ResEffect effect = SingletonObj<ResManager>.Get().ActiveRes(effectname, effectname) as ResEffect;
        bool neednew = true;
        if (null != effect)
            neednew = false;
        else
            effect = new ResEffect(effectname);

        if (scale != 1.0f)
        {
            effect.needScale = true;
        }
        SingletonObj<ResManager>.Get().LoadResObject(effectname, bundle =>
        {
            // If the bundle did not load, the effect is neither initialized nor tracked.
            if (null == bundle.GetBundle())
                return;
            // Only newly created effects are added to effectList; a reused effect gets Init with a
            // null bundle instead.
            if (neednew)
                AddEffect(effect);
            else
                bundle = null;

            effect.Init(bundle, Vector3.one * scale, parent);

            SetRenderQueue myRender = parent.gameObject.GetComponent<SetRenderQueue>();
            if (myRender != null)
                myRender.ResetRenderQueue();
        }, true, ResType.Res_Bundle);

        return effect;
    }

    public void DestroyEffect(ResEffect effect)
    {
        for (int i = 0; i < effectList.Count; i++)
        {
            if (effectList[i] == effect)
            {
                SingletonObj<ResManager>.Get().DestroyRes(effect, false);
                effectList.RemoveAt(i);
                break;
            }
        }
    }

    public void ClearEffect()
    {
        foreach (var effect in effectList)
        {
            SingletonObj<ResManager>.Get().DestroyRes(effect, false);
        }
        effectList.Clear();
    }

    void AddEffect(ResEffect effect)
    {
        if (null == effect)
            return;
        effectList.Add(effect);
    }
}
