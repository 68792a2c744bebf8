//飞行文字
using UnityEngine;

/// <summary>
/// A FlyObj carrying width, height and depth values, with no movement logic of its own.
/// </summary>
public class FlyLabel : FlyObj 
{
	public int width = 0;
	public int height = 0;
	public int depth = 0;
}
