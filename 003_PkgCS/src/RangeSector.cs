/*
 * Narrows the circle result to a sector. It walks the survivors backwards so that RemoveAt skips
 * nothing, and drops each item whose direction, compared with orient by Vector3.Angle, exceeds
 * angle degrees.
 */
using UnityEngine;
using System.Collections.Generic;

//扇形范围
public class RangeSector<T>:RangeCircle<T> where T : Component
{
	private int angle;//扇面的范围角度
		private Vector3 orient;//扇形方向
	public RangeSector(Vector3 c,float r,Vector3 o,int a)
		:base(c, r)
	{
		angle= a;
		orient = o;
	}
	
	public override  List<T> GetItemsInRange(List<T> lst)
	{
	
		List<T> res = base.GetItemsInRange(lst);
		
		// 先用距离偏差，再验证角度偏差
		for(int i = res.Count - 1;i>=0;i--)
		{
			T item = res[i];
			if(null==item)
				continue;
			//获得朝向
			Vector3 deta = (center - item.transform.position);
			Vector3 ori = deta.normalized;
			float an =Vector3.Angle(orient,ori);
			if(an > angle)
			{
				res.RemoveAt(i);
			}
		}
		return res;
	}
}
