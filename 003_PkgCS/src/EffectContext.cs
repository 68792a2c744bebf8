/*
 * Carries where a skill effect starts, what it aims at and which effect data it plays. Vectors
 * equal to Util.InvalidVector3 mean "not set", and InitStartDir fills in a missing start direction
 * from the actors.
 */
using UnityEngine;
using System.Collections.Generic;
#region EffectContext 特效执行上下文
public struct EffectContext
{
	public Actor3D srcActor;//来源单位
	public Actor3D targetActor;//目标单位
	public Vector3 startPos;//起点，InvalidVector3 表示取来源单位的挂点
	public Vector3 startDir;//起始方向，InvalidVector3 表示未设置
	public Vector3 targetPos;//目标坐标
	public ResEffectCryptoInfo fxData;//特效数据

	/// <summary>
	/// Marks every vector as not set, so an unset position or direction is not mistaken for the
	/// origin.
	/// </summary>
	public static EffectContext EmptyContext
	{
		get
		{
			EffectContext context = default(EffectContext);
			context.startPos = Util.InvalidVector3;
			context.startDir = Util.InvalidVector3;
			context.targetPos = Util.InvalidVector3;
			return context;
		}
	}

	/// <summary>
	/// 没有起始方向时取来源单位指向目标单位（或目标坐标）的水平方向；取不到返回 false。
	/// </summary>
	public bool InitStartDir()
	{
		if (Util.IsValidVector3(startDir))
			return true;
		if (null == srcActor)
			return false;
		Vector3 end = null != targetActor ? targetActor.cashTransform.position : targetPos;
		if (!Util.IsValidVector3(end))
			return false;
		Vector3 dir = end - srcActor.cashTransform.position;
		// Height is dropped so the direction stays level with the ground. A target straight above
		// or below then gives zero length and returns false.
		dir.y = 0;
		if (dir.sqrMagnitude <= 0)
			return false;
		// EffectContext is a struct, so this only changes the variable it is called on. Calling it
		// on a copy, such as a value returned from a property, leaves the original unset.
		startDir = dir.normalized;
		return true;
	}
}
#endregion
