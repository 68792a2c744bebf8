// Stand-in for DOTween: the base of tweeners and sequences (timing, easing, loops, completion).
using System;

namespace DG.Tweening
{
    public abstract class Tween
    {
        internal float duration;
        internal float elapsed;
        internal int loops = 1;
        internal Ease ease = Ease.OutQuad;
        internal bool isPlaying = true, started, isComplete, active = true, isIndependentUpdate;
        internal Sequence owner;
        internal TweenCallback onComplete;

        // Full length over all loops; infinite loops (-1) never end.
        internal float FullDuration => loops < 0 ? float.PositiveInfinity : duration * loops;

        // First call captures start values; false while there is nothing to run yet.
        internal abstract bool Startup();

        // Applies the tween at the eased fraction of one loop (0..1).
        internal abstract void Apply(float easedFraction);

        // Moves the tween to a time over its full length, applies it and reports completion.
        internal void Goto(float time)
        {
            if (!started)
            {
                if (!Startup()) return;
                started = true;
            }
            float full = FullDuration;
            elapsed = Math.Max(0f, Math.Min(time, full));
            float fraction;
            if (duration <= 0f || elapsed >= full) fraction = 1f;
            else
            {
                float inLoop = elapsed % duration;
                fraction = inLoop == 0f && elapsed > 0f ? 1f : inLoop / duration;
            }
            Apply(Easing.Evaluate(ease, fraction));
            if (!active) return;
            if (elapsed >= full && !isComplete)
            {
                isComplete = true;
                onComplete?.Invoke();
            }
        }
    }
}
