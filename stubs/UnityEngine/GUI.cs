// Stand-in for the Unity engine (UnityEngine): GUI, immediate-mode labels and buttons printed to the console when they change.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        static readonly Dictionary<Rect, string> shown = new Dictionary<Rect, string>();

        internal static void Show(Rect place, string text)
        {
            if (shown.TryGetValue(place, out string old) && old == text) return;
            shown[place] = text;
            Console.WriteLine("[GUI] " + text);
        }

        public static void Label(Rect position, string text) => Show(position, text);
        public static bool Button(Rect position, string text) { Show(position, text); return false; }
    }
}
