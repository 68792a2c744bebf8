using UnityEngine;

/// <summary>
/// Battle maths. Random draws come from one seeded generator, so two clients given the same seed
/// through ResetRandom roll the same numbers. Ratios in the tables are fixed-point over FixRatio, and
/// chances passed to IsReachRandom are per mille (1000 is certain).
/// </summary>
public static class VDMath
{
    public const int FixRatio = 10000;

    private static uint s_seed = (uint)System.Environment.TickCount;

    public static void ResetRandom(int seed)
    {
        s_seed = (uint)seed;
    }

    /// <summary>
    /// An integer from min up to but not including max; min when the range is empty.
    /// </summary>
    public static int Random(int min, int max)
    {
        return max <= min ? min : min + (int)(Next() % (uint)(max - min));
    }

    /// <summary>
    /// A float between range.x and range.y.
    /// </summary>
    public static float Random(Vector2 range)
    {
        return range.x + (range.y - range.x) * (Next() / 32768f);
    }

    public static Vector3 Random(Vector3 min, Vector3 max)
    {
        return new Vector3(Random(new Vector2(min.x, max.x)), Random(new Vector2(min.y, max.y)), Random(new Vector2(min.z, max.z)));
    }

    public static bool IsReachRandom(int perMille)
    {
        return Random(0, 1000) < perMille;
    }

    /// <summary>
    /// Distance on the ground plane (x and z), height ignored.
    /// </summary>
    public static float GetDistanceTo2D(Vector3 a, Vector3 b)
    {
        return GetDistanceTo2DFloat(a, b);
    }

    public static float GetDistanceTo2DFloat(Vector3 a, Vector3 b)
    {
        float dx = a.x - b.x;
        float dz = a.z - b.z;
        return Mathf.Sqrt(dx * dx + dz * dz);
    }

    public static float Sqrt(int value)
    {
        return Mathf.Sqrt(value);
    }

    /// <summary>
    /// Distance from point p to the segment from a to b.
    /// </summary>
    public static float GetNearestDistance(Vector3 a, Vector3 b, Vector3 p)
    {
        Vector3 ab = b - a;
        float lengthSq = ab.sqrMagnitude;
        float t = lengthSq > 0f ? Mathf.Clamp01(Vector3.Dot(p - a, ab) / lengthSq) : 0f;
        return Vector3.Distance(p, a + ab * t);
    }

    // The classic 15-bit linear congruential generator: the same seed gives the same sequence on
    // every client.
    private static uint Next()
    {
        s_seed = s_seed * 214013u + 2531011u;
        return (s_seed >> 16) & 0x7fff;
    }
}
