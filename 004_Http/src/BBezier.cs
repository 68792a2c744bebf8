/*
 * Evaluates a cubic Bezier curve: Init stores the four points, and GetPointByTimeLerp blends them
 * with the cubic Bernstein weights for a parameter t.
 */
using UnityEngine;

public class BBezier
{
	private Vector3 _v0;
	private Vector3 _v1; // 控制点1
    private Vector3 _v2; // 控制点2
	private Vector3 _v3;
	
	public BBezier()
	{
	}
	
	public void Init(Vector3 v0, Vector3 v1, Vector3 v2, Vector3 v3)
	{
        _v0 = v0;
        _v1 = v1;
		_v2 = v2;
        _v3 = v3;
	}
	
	/// <summary>
	/// At t=0 the weights are 1,0,0,0, which gives _v0, and at t=1 they give _v3; at t=0.5 they are
	/// 0.125, 0.375, 0.375, 0.125.
	/// </summary>
	public Vector3 GetPointByTimeLerp(float t)
	{
        float b0 = t * t;
        float b1 = t * t * t;

        float c0 = 1.0f - t;
        float c1 = c0 * c0;
        float c2 = c1 * c0;

        Vector3 a0 = _v0 * c2;
        Vector3 a1 = 3 * _v1 * t * c1;
        Vector3 a2 = 3 * _v2 * b0 * c0;
        Vector3 a3 = _v3 * b1;

        return (a0 + a1 + a2 + a3);
    }
}
