/*
 * Frame-driven movement control for a Transform, made of one position item and one rotation item
 * bound to this clock.
 */
using UnityEngine;

public class FrameMoveControler : UFrameInterface<Transform>
{
	private FRI_Postion postionItem;

	private FRI_Rotation rotationItem;

	public FrameMoveControler(Vector3 position, Vector3 rotation)
	{
		postionItem = new FRI_Postion(this);
		rotationItem = new FRI_Rotation(this);
	}
}
