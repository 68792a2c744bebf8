using UnityEngine;
using System.Collections.Generic;
public abstract class Range<T>{

	protected Vector3 center;
	protected Vector3 expand;

	public abstract List<T> GetItemsInRange(List<T> lst);
}

/// <summary>
/// Matches by distance in 2D against radius r, which is stored in expand.x; the boundary counts as
/// inside.
/// </summary>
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
			// angle is a half-angle in degrees: with 30, items within 30 degrees on either side of
			// orient are kept.
			if(an > angle)
			{
				res.RemoveAt(i);
			}
		}
		return res;
	}
}
//矩形区域
public class RangeRectangle<T>:Range<T> where T: Component
{
	//起始点  和 朝向
	protected Vector3 _V1;// 矩形的底边的起始点（中点）
	protected Vector3 _V2;//朝向
	protected float x,y;//偏移
	protected float L;
	protected float sin,cos;//夹角值
	
	protected  float Length;// 矩形的长
	protected  float Wide;// 矩形的宽/2
	
	public RangeRectangle(Vector3 V1,Vector3 V2,float L,float W)
	{
		_V1 = V1;
		_V2 = V2;
		Length = L;
		Wide = W/2f;

		center = V1;
		expand = V2;
		x  = V2.x - V1.x;
		y  = V2.z - V1.z;
		// The length of the V1-to-V2 offset in the XZ plane. V1 and V2 at the same point give L=0
		// and a division by zero.
		L = Mathf.Sqrt(x*x+y*y);
		
		sin = x/L;cos = y/L;
	}

	public override List<T> GetItemsInRange (List<T> lst)
	{
		List<T> res = new List<T>();
		foreach(var item in lst)
		{
			if(null==item)
				continue;
			
			float TX = item.transform.position.x - _V1.x;
			float TY = item.transform.position.z - _V1.z;
			
			float _X = TX*cos - TY*sin;// 绕点 _V1 旋转 与原矩形 坐标系对齐计算
			float _Y = TX*sin + TY*cos;
			
			// Bounds are strict. The rectangle runs from V1 along the V1-to-V2 direction for
			// Length, with a half-width of Wide on each side.
			if(_X < Wide  && _X > -Wide && _Y > 0 && _Y < Length  )
				res.Add(item);
			
		}
		return res;
	}
}
