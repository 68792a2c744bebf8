/*
 * Turns Target about its local y axis, subtracting each horizontal drag delta in degrees.
 */
using UnityEngine;

public class PanWithMouse : MonoBehaviour {
	
	public Transform Target;
	
	/// <summary>
    /// 左右拖动模型旋转
    /// </summary>
	void OnDrag (Vector2 delta)
	{
		if (Target) {
			Vector3 v = Target.transform.localEulerAngles;
			v.y = v.y - delta.x;
			Target.transform.localEulerAngles = v;
		}
	}
}
