/*
 * Frame-refresh item over an EffectComment that keeps its actor; its Refresh and Tick bodies do
 * nothing.
 */
using UnityEngine;
using System.Collections.Generic;


public class FRI_BaseEffectMgr : FrameRefreshItem<EffectComment>
{

    protected Actor3D actor;
    List<FRI_BaseEffect> effects = new List<FRI_BaseEffect>();

    public FRI_BaseEffectMgr(FrameSkillEffectControl ufi,Actor3D actor)
        :base(ufi)
    {
        this.actor = actor;
    }

    public virtual void Refresh()
    {
        if (null != item)
        {
 
        }
    }

    public virtual void Tick()
    {

    }
}
