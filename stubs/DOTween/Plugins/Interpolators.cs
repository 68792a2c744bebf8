// Stand-in for DOTween: how each tweened value type moves between its start and end values.
using System;
using UnityEngine;

namespace DG.Tweening.Plugins.Core
{
    internal static class Interpolators
    {
        internal static Func<T, T, float, T> For<T>()
        {
            object f;
            if (typeof(T) == typeof(float)) f = (Func<float, float, float, float>)((a, b, t) => a + (b - a) * t);
            else if (typeof(T) == typeof(uint)) f = (Func<uint, uint, float, uint>)((a, b, t) => (uint)Math.Round(a + ((double)b - a) * t));
            else if (typeof(T) == typeof(Vector3)) f = (Func<Vector3, Vector3, float, Vector3>)((a, b, t) => a + (b - a) * t);
            else if (typeof(T) == typeof(string)) f = (Func<string, string, float, string>)Text;
            else throw new NotSupportedException("No tween for " + typeof(T));
            return (Func<T, T, float, T>)f;
        }

        // The end text is revealed from the left over the start text.
        static string Text(string a, string b, float t)
        {
            a = a ?? ""; b = b ?? "";
            int shown = (int)Math.Round(b.Length * t);
            return t >= 1f ? b : b.Substring(0, shown) + (a.Length > shown ? a.Substring(shown) : "");
        }

        internal static Vector3 Snap(Vector3 v) => new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z));
    }
}
