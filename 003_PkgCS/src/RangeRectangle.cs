using UnityEngine;
using System.Collections.Generic;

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
