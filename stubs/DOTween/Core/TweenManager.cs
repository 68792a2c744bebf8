// Stand-in for DOTween: the list of running tweens, advanced once a frame by a hidden driver object.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Core
{
    internal static class TweenManager
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static DOTweenComponent driver;

        internal static void Add(Tween t)
        {
            if (driver == null)
            {
                // No driver yet, or the engine was reset: tweens left from before have nothing to run on.
                tweens.Clear();
                var go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                driver = go.AddComponent<DOTweenComponent>();
            }
            tweens.Add(t);
        }

        internal static void Kill(Tween t, bool complete)
        {
            if (!t.active) return;
            if (complete && t.owner == null) t.Goto(t.FullDuration);
            t.active = false;
            (t as Sequence)?.KillChildren();
        }

        internal static void Update(float deltaTime, float unscaledDeltaTime)
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (t.owner != null || !t.active || !t.isPlaying) continue;
                try
                {
                    t.Goto(t.elapsed + (t.isIndependentUpdate ? unscaledDeltaTime : deltaTime));
                }
                catch (Exception e)
                {
                    Debug.LogWarning("DOTween: a tween was killed after an error in its getter, setter or callback: " + e);
                    t.active = false;
                }
                if (t.isComplete) Kill(t, false);
            }
            tweens.RemoveAll(t => !t.active || t.owner != null);
        }
    }

    public sealed class DOTweenComponent : MonoBehaviour
    {
        float lastRealTime = -1f;

        /// <summary>
        /// In this stub every tween advances here in Update, unlike DOTween, which runs tweens set
        /// to late or fixed update in LateUpdate and FixedUpdate.
        /// </summary>
        void Update()
        {
            float now = Time.realtimeSinceStartup;
            float unscaled = lastRealTime < 0f ? Time.deltaTime : now - lastRealTime;
            lastRealTime = now;
            TweenManager.Update(Time.deltaTime, unscaled);
        }
    }
}
