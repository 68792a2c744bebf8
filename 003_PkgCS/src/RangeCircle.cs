/*
 * Keeps the non-null components whose distance from center, measured by VDMath.GetDistanceTo2D, is
 * at most the radius; expand stores that radius in all three components.
 */
using UnityEngine;
using System.Collections.Generic;

public class RangeCircle<T>:Range<T> where T : Component
{


	public RangeCircle(Vector3 c,float r)
	{
		center = c;
		expand = new Vector3(r,r,r);
	}

	public override  List<T> GetItemsInRange(List<T> lst)
	{
		List<T> res = new List<T>();
		foreach(var item in lst)
		{
			if(null==item)
				continue;

			float d = VDMath.GetDistanceTo2D(item.transform.position,center);
			if(d <= expand.x)
			{
				res.Add(item);
			}
		}

		return res;
	}
	
}
