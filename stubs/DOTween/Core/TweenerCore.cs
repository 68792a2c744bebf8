// Stand-in for DOTween: a tweener over one value read and written through a getter and a setter.
using System;
using DG.Tweening.Plugins.Core;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public sealed class TweenerCore<T> : Tweener
    {
        readonly DOGetter<T> getter;
        readonly DOSetter<T> setter;
        readonly T endValue;
        readonly Func<T, T, float, T> lerp;
        internal UnityEngine.Object target;
        internal VectorOptions options;
        T startValue;

        internal TweenerCore(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration)
        {
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
            lerp = Interpolators.For<T>();
            TweenManager.Add(this);
        }

        internal override bool Startup()
        {
            startValue = getter();
            return true;
        }

        internal override void Apply(float easedFraction)
        {
            // A tween on a destroyed object stops instead of writing to it.
            if (target is object && target == null) { active = false; return; }
            T value = lerp(startValue, endValue, easedFraction);
            if (options.snapping && value is UnityEngine.Vector3 v) value = (T)(object)Interpolators.Snap(v);
            setter(value);
        }
    }
}
