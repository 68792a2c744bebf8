/*
 * Frame-refresh item that applies one playback speed to every clip of its Animation: setting
 * nowAnimationSpeed marks it dirty, and Refresh writes the speed to each of the first 26 names in
 * FrameAnimationControl.AnimationName that the Animation has, skipping missing ones.
 */
using UnityEngine;

public class FRI_AnimationSpeed : FrameRefreshItem<Animation>
{
    private float _nowAnimationSpeed;
    public float nowAnimationSpeed
    {
        get
        {
            return _nowAnimationSpeed;
        }
        set
        {
            _nowAnimationSpeed = value;
            dirty = true;
        }
    }
    public FRI_AnimationSpeed(FrameAnimationControl ufi)
        : base(ufi)
    {
    }

    public override void Refresh()
    {
        if (null == item)
            return;
        dirty = false;
        for (int i = 0, iMax = 26; i < iMax; ++i)
        {
            if (null != item[FrameAnimationControl.AnimationName[i]])
                item[FrameAnimationControl.AnimationName[i]].speed = nowAnimationSpeed;
        }
    }
}
