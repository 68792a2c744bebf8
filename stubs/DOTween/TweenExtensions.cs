// Stand-in for DOTween: control of a running tween (play, pause, kill, is it alive).
using DG.Tweening.Core;

namespace DG.Tweening
{
    public static class TweenExtensions
    {
        public static T Play<T>(this T t) where T : Tween { t.isPlaying = true; return t; }

        public static T Pause<T>(this T t) where T : Tween { t.isPlaying = false; return t; }

        // complete: jump to the end (callbacks fire) before the tween is removed.
        public static void Kill(this Tween t, bool complete = false) => TweenManager.Kill(t, complete);

        // False once the tween has been killed.
        public static bool IsActive(this Tween t) => t.active;
    }
}
