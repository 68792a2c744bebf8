// Stand-in for the Unity engine (UnityEngine): Random, a seeded pseudo-random source.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random s_Rng = new System.Random();

        public static float value => (float)s_Rng.NextDouble();
        // float: min..max inclusive; int: min..max-1 (min when the range is empty), as in the engine.
        public static float Range(float min, float max) => min + (max - min) * value;
        public static int Range(int min, int max) => max > min ? s_Rng.Next(min, max) : min;
    }
}
