// Stand-in for the Unity engine (UnityEngine): Time, real frame time with a time scale.
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static double lastFrame;

        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;

        internal static void BeginFrame()
        {
            double now = clock.Elapsed.TotalSeconds;
            // The cap is fixed at one third of a second here and cannot be changed through
            // Time.maximumDeltaTime.
            unscaledDeltaTime = EngineLoop.FrameCount <= 1 ? 0f : Mathf.Min((float)(now - lastFrame), 1f / 3f);
            lastFrame = now;
            unscaledTime += unscaledDeltaTime;
            deltaTime = unscaledDeltaTime * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            time = deltaTime = unscaledTime = unscaledDeltaTime = 0f;
            timeScale = 1f;
        }
    }
}
