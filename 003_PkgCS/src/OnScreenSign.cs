/*
 * Keeps an edge-of-screen marker pointing at a world position. Each Tick projects the position
 * through the main camera to the screen, then into UI camera world space with z zeroed, and
 * compares it with half the screen size taken from FormManager's corner positions, so the UI
 * screen centre is taken to be the origin. Inside the screen both objects are hidden; outside, a
 * ray from the origin toward the point is tested against the top, bottom, right and left edges in
 * that order, and the first accepted hit moves GUIObjTran and turns GUIObjRot toward it. The owner
 * must call Tick each frame; nothing happens while a camera is missing or position is invalid.
 */
using Assets.Scripts.Common;
using UnityEngine;

public class OnScreenSign
{
	public GameObject GUIObjTran = null;
	public GameObject GUIObjRot = null;
	//UI尺寸
	public float guiSize = 2f;
	//物体在世界中的坐标
	public Vector3 position = Util.InvalidVector3;
	/// <summary>
	/// Per-edge additions to the 0.8 pull-in factor, indexed top, bottom, right, left like the
	/// planes in Tick.
	/// </summary>
	public float[] offsetScale = new float[4];
	private float _scWidth = 0.0f;
	private float _scHeight = 0.0f;

	public void Tick()
	{
		if (null != Camera.main && null != UICamera.mainCamera && Util.IsValidVector3(position))
		{
			Vector3 src = Camera.main.WorldToScreenPoint(this.position);
			src.z = 0f;
			src = UICamera.mainCamera.ScreenToWorldPoint(src);
			src.z = 0f;

			Vector3 bottomLeft = UICamera.mainCamera.ScreenToWorldPoint(FormManager.Instance().ScreenBottomLeftPos);
			Vector3 topRight = UICamera.mainCamera.ScreenToWorldPoint(FormManager.Instance().ScreenTopRightPos);

			// Half extents, because the test below compares absolute coordinates around the
			// origin.
			_scWidth = (topRight.x - bottomLeft.x) / 2;
			_scHeight = (topRight.y - bottomLeft.y) / 2;

			if (Mathf.Abs(src.x) > _scWidth || Mathf.Abs(src.y) > _scHeight)
			{
				GUIObjTran.SetActive(true);
				GUIObjRot.SetActive(true);
				Plane[] planes = new Plane[4];
				float[] max = new float[4];
				planes[0] = new Plane(Vector3.down, topRight);
				planes[1] = new Plane(Vector3.up, bottomLeft);
				planes[2] = new Plane(Vector3.left, topRight);
				planes[3] = new Plane(Vector3.right, bottomLeft);
				// Corner distances cap each hit: with half extents 4 by 3 a hit farther than 5
				// from the origin is rejected.
				max[0] = topRight.magnitude;
				max[1] = bottomLeft.magnitude;
				max[2] = topRight.magnitude;
				max[3] = bottomLeft.magnitude;
				Vector3 p = Vector3.zero;
				int i = 0;
				// Stops at the first edge that accepts; if none does, both objects stay active at
				// their previous transform.
				while (i < 4 && !GetPointOnPlane(Vector3.zero, src, planes[i], max[i], offsetScale[i], out p))
				{
					i++;
				}
				if (i < 4)
				{
					DoTranslation(p);
					DoRotation(p);
				}
			}
			else
			{
				GUIObjTran.SetActive(false);
				GUIObjRot.SetActive(false);
			}
		}
	}

	private void DoTranslation(Vector3 newpos)
	{
		if (null != GUIObjTran)
		{
			GUIObjTran.SetActive(true);
			GUIObjTran.transform.position = newpos;
		}
	}

	private void DoRotation(Vector3 pos)
	{
		if (null != GUIObjRot)
		{
			GUIObjRot.SetActive(true);
			// Vector3.Angle is unsigned (0 to 180), so the sign comes from y: a point straight up
			// gives 90 negated to -90, straight down gives +90.
			float rot = Vector3.Angle(Vector3.left, pos);
			float scaleRot = 0f;
			if (pos.y > 0) rot *= -1f;

			// On the right half the parent turns past 90 degrees, so labels get an extra 180 to
			// avoid showing upside down: a point straight right gives 180 plus 180.
			if (pos.x > 0) scaleRot = 180f;
			GUIObjRot.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, rot));
			UILabel[] content = GUIObjRot.GetComponentsInChildren<UILabel>();
			foreach (UILabel text in content)
			{
				text.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, scaleRot));
			}
		}
	}
    
	private bool GetPointOnPlane(Vector3 src, Vector3 dst, Plane plane, float max, float scaleOffset, out Vector3 point)
	{
		// Ray normalizes the direction, so hitDistance is in world units and comparable with
		// direction.magnitude.
		Vector3 direction = dst - src;
		Ray ray = new Ray(src, direction);
		float hitDistance = 0f;
		bool result = false;
		point = Vector3.zero;
		if (plane.Raycast(ray, out hitDistance))
		{
			// Rejects hits beyond the target or beyond the corner distance. With hitDistance = 5 and
			// scaleOffset = 0 the arrow sits at distance 4, inside the edge.
			if (hitDistance < direction.magnitude && hitDistance < max)
			{
				point = ray.GetPoint(hitDistance * (0.8f + scaleOffset));
				result = true;
			}
		}
		return result;
	}
}
