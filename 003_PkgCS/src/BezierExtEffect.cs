using UnityEngine;

/// <summary>
/// A Bezier flight whose curve also swings out sideways by a random amount, so several shots at one
/// target fan out.
/// </summary>
public class BezierExtEffect : BezierEffect
{
    private Vector3 side = Vector3.zero;

    protected override void InitCurve(Vector3 start, Vector3 startDir, Vector3 end, int extype)
    {
        float dis = Vector3.Distance(start, end);
        Vector3 forward = (end - start).sqrMagnitude > 0 ? (end - start).normalized : Vector3.forward;
        // The side is drawn once per flight; later calls only move the ends.
        if (side == Vector3.zero)
            side = Vector3.Cross(Vector3.up, forward).normalized * VDMath.Random(new Vector2(-1f, 1f));
        Vector3 dir = startDir.sqrMagnitude > 0 ? startDir.normalized : Vector3.up;
        bezier.Init(start, start + (dir + side) * dis / 3f, end + (Vector3.up + side) * dis / 3f, end);
    }
}
