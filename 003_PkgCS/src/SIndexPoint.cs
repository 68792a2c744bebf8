using UnityEngine;

/// <summary>
/// 路点信息
/// </summary>
public class SIndexPoint
{
    /// <summary>
    /// Position of this waypoint in its path order.
    /// </summary>
    public int index;
    public Vector3 point;
}
