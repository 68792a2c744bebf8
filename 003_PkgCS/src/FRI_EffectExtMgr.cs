/*
 * Schedules batches of skill effects to fire on later actor frames. PushEffects stamps a batch
 * with the actor's current existence frame, and each Tick fires every effect whose uBFrame offset
 * has been reached, then drops emptied batches.
 */
using UnityEngine;
using System.Collections.Generic;


public class FRI_EffectExtMgr : FrameRefreshItem<EffectComment>
{
    public class EffectListWithTime
    {
        public ulong begineFrame;
        public List<SkillAndEffect> effects = new List<SkillAndEffect>();
        public EffectListWithTime(List<SkillAndEffect> saes, ulong frame)
        {
            effects.Clear();
            foreach (var e in saes)
                effects.Add(e);
            begineFrame = frame;
        }

        public bool Empty()
        {
            return effects.Count == 0;
        }

        public void Tick(FrameSkillEffectControl control)
        {
            int cnt = 0;
   
            // Stops at the first effect not yet due, so a batch must be in ascending uBFrame
            // order: with begineFrame 100, offsets 0, 5, 12 and actor frame 106, the first two
            // fire and are removed and the third waits.
            for (int i = 0; i < effects.Count; ++i)
            {
                var e = effects[i];
                if (e.effect.uBFrame + begineFrame <= control.actor.m_actorExistFrame)
                {
                    cnt = i + 1;
                    // The static FrameSkillEffectControl.work flag picks whether the control or
                    // the actor handles the effect.
                    if(FrameSkillEffectControl.work)
                        control.OnAnimationEffect(e.effect, e.skill);
                    else
                        control.actor.OnAnimationEffect(e.effect, e.skill);
                }
                else
                    break;
            }
            if (cnt > 0)
                effects.RemoveRange(0, cnt); 
        }
    };

    Actor3D actor;
    List<EffectListWithTime> effects = new List<EffectListWithTime>();

    public FRI_EffectExtMgr(FrameSkillEffectControl ufi, Actor3D actor)
        : base(ufi)
    {
        this.actor = actor;
    }

    public override void Tick()
    {
        if (null == actor || null == actor.animationControl)
            return;

        foreach (var e in effects)
        {
            e.Tick((FrameSkillEffectControl)frameInterface); 
        }
        // Emptied batches are removed in a second backwards pass, since removing inside the
        // foreach would break its enumeration.
        for (int i = effects.Count - 1; i >= 0; --i)
            if (effects[i].Empty())
            {
                effects.RemoveAt(i);
            }
        
    }


    public override void Refresh()
    {
        if (null == item)
            return;
        dirty = false;
    }


    public void PushEffects(List<SkillAndEffect> sae)
    {
        EffectListWithTime etf = new EffectListWithTime(sae, actor.m_actorExistFrame);
        effects.Add(etf);
    }
}
