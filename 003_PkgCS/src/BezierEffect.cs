using System.Collections;
using UnityEngine;

/// <summary>
/// Flies along a cubic Bezier curve that leaves the caster's bone along its forward direction
/// (upward when the bone gives none) and lands on the target, which it follows while it moves.
/// Takes fLastTime seconds; then the "_end" effect and the skill's work happen at the landing point.
/// </summary>
public class BezierEffect : BaseEffect
{
    protected BBezier bezier = new BBezier();

    public override void StartEffect(EffectInfo info, ResEffectCryptoInfo fxdata, int extype = 0)
    {
        StartCoroutine(DoBezier(info, fxdata, extype));
    }

    /// <summary>
    /// The two control points: one a third of the way out along the start direction, one above the
    /// end point.
    /// </summary>
    protected virtual void InitCurve(Vector3 start, Vector3 startDir, Vector3 end, int extype)
    {
        float dis = Vector3.Distance(start, end);
        Vector3 dir = startDir.sqrMagnitude > 0 ? startDir.normalized : Vector3.up;
        bezier.Init(start, start + dir * dis / 3f, end + Vector3.up * dis / 3f, end);
    }

    public IEnumerator DoBezier(EffectInfo info, ResEffectCryptoInfo fxdata, int extype)
    {
        float startTime = SingletonObj<LevelMgr>.Get().nowLevelTime - info.startTime;
        Vector3 endPos = GetEndPos(info);
        if (!float.IsNaN(endPos.x) && fxdata.fLastTime > 0)
        {
            InitCurve(info.startPos, info.startDir, endPos, extype);
            while (startTime < fxdata.fLastTime)
            {
                startTime += Time.deltaTime;
                Vector3 now = GetEndPos(info);
                // A moving target drags the end of the curve with it.
                if (!float.IsNaN(now.x) && now != endPos)
                {
                    endPos = now;
                    InitCurve(info.startPos, info.startDir, endPos, extype);
                }
                Vector3 prev = cashTransform.position;
                cashTransform.position = bezier.GetPointByTimeLerp(Mathf.Clamp01(startTime / fxdata.fLastTime));
                if ((cashTransform.position - prev).sqrMagnitude > 0)
                    cashTransform.rotation = Quaternion.LookRotation(cashTransform.position - prev);
                yield return 0;
            }
        }
        BulletEffect.FinishEffect(info, fxdata, cashTransform.position);
    }
}
