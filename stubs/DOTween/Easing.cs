// Stand-in for DOTween: the ease curves.
using System;

namespace DG.Tweening
{
    internal static class Easing
    {
        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.InSine: return 1f - (float)Math.Cos(t * Math.PI / 2);
                case Ease.OutQuad: return t * (2f - t);
                case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
                // Other eases run linear here; DOTween curves them.
                default: return t;
            }
        }
    }
}
