/*
 * Quadratic curve through three points: Init precomputes per-axis coefficients so that t=0 gives
 * _v0, t=0.5 gives _v1 and t=1 gives _v2.
 */
using UnityEngine;

public class PParabola
{
	private Vector3 _v0;
	private Vector3 _v1; // 控制点
	private Vector3 _v2;
	private float _Ax;
	private float _Ay;
	private float _Az;
	private float _Bx;
	private float _By;
	private float _Bz;
	private float _Cx;
	private float _Cy;
	private float _Cz;
	
	public PParabola()
	{
	}
	
	public void Init(Vector3 v0, Vector3 v1, Vector3 v2)
	{
		_v0 = v0;
		_v1 = v1;
		_v2 = v2;
		
		CountParm();
	}
	
	public Vector3 GetPointByTimeLerp(float t)
	{
		float tt = t * t;
		
		float x = _Ax * tt + _Bx * t + _Cx;
		float y = _Ay * tt + _By * t + _Cy;
		float z = _Az * tt + _Bz * t + _Cz;
		
		return new Vector3(x,y,z);
	}

	private void CountParm()
	{
		// x计算
		_Cx = _v0.x;
		// One-axis example: v0=0, v1=2, v2=0 gives A=-8, B=8, C=0, which peaks at 2 when t=0.5.
		_Ax = _v2.x * 2 + _Cx * 2 - _v1.x * 4;
		_Bx = _v2.x - _Ax - _Cx;
		
		_Cy = _v0.y;
		_Ay = _v2.y * 2 + _Cy * 2 - _v1.y * 4;
		_By = _v2.y - _Ay - _Cy;
		
		_Cz = _v0.z;
		_Az = _v2.z * 2 + _Cz * 2 - _v1.z * 4;
		_Bz = _v2.z - _Az - _Cz;	
	}
};
