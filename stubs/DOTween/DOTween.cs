// Stand-in for DOTween: the entry point that creates tweens and sequences.
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        /// <summary>
        /// This stub has four To overloads; DOTween also has To for Color, Vector2, int and more.
        /// </summary>
        public static TweenerCore<float> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration) =>
            new TweenerCore<float>(getter, setter, endValue, duration);

        public static TweenerCore<uint> To(DOGetter<uint> getter, DOSetter<uint> setter, uint endValue, float duration) =>
            new TweenerCore<uint>(getter, setter, endValue, duration);

        public static TweenerCore<string> To(DOGetter<string> getter, DOSetter<string> setter, string endValue, float duration) =>
            new TweenerCore<string>(getter, setter, endValue, duration);

        public static TweenerCore<Vector3> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration) =>
            new TweenerCore<Vector3>(getter, setter, endValue, duration);

        public static Sequence Sequence() => new Sequence();
    }
}
