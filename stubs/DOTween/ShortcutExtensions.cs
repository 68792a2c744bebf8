// Stand-in for DOTween: the transform shortcuts (DOMove, DOScale).
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        // Moves the world position; snapping rounds it to whole units.
        public static TweenerCore<Vector3> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            var t = DOTween.To(() => target.position, x => target.position = x, endValue, duration);
            t.target = target;
            t.options.snapping = snapping;
            return t;
        }

        public static TweenerCore<Vector3> DOScale(this Transform target, Vector3 endValue, float duration)
        {
            var t = DOTween.To(() => target.localScale, x => target.localScale = x, endValue, duration);
            t.target = target;
            return t;
        }
    }
}
