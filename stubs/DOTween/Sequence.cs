// Stand-in for DOTween: a timeline of tweens played as one.
using System.Collections.Generic;
using DG.Tweening.Core;

namespace DG.Tweening
{
    public sealed class Sequence : Tween
    {
        readonly List<KeyValuePair<float, Tween>> items = new List<KeyValuePair<float, Tween>>();

        internal Sequence() { TweenManager.Add(this); }

        public Sequence Append(Tween t) => Insert(duration, t);

        public Sequence Insert(float atPosition, Tween t)
        {
            // DOTween refuses, with an error, a tween already in a sequence or a sequence that has
            // started; this stub takes both.
            if (!active || t == null || !t.active) return this;
            t.owner = this;
            items.Add(new KeyValuePair<float, Tween>(atPosition, t));
            if (atPosition + t.FullDuration > duration) duration = atPosition + t.FullDuration;
            return this;
        }

        // An empty sequence waits until something is added.
        internal override bool Startup() => items.Count > 0;

        internal override void Apply(float easedFraction)
        {
            float time = easedFraction * duration;
            foreach (var item in items.ToArray())
                if (item.Value.active && time >= item.Key) item.Value.Goto(time - item.Key);
        }

        internal void KillChildren()
        {
            foreach (var item in items) item.Value.active = false;
        }
    }
}
