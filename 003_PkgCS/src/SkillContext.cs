/*
 * Per-cast state for running a skill: its source, target, position, skill data, run count, frames
 * elapsed and trigger flag.
 */
using UnityEngine;
using System.Collections.Generic;
#region SkillContext 技能执行上下文
public struct SkillContext
{
	public List<Actor3D> LtAct;
	public Actor3D srcActor;//来源单位
	public Actor3D targetActor;//目标单位
	public Vector3 location;//坐标
	public SkillInfo skillInfo;//对应的技能信息
	public uint workTimes;//执行的次数
	public ulong existFrame;//持续帧数
	public bool bTrigger;//触发器是否触发过
	
	
	public SkillContext(SkillInfo skillinfo)
	{
		
		srcActor = null;
		targetActor = null;
		// Util.InvalidVector3 marks the location as not set.
		location = Util.InvalidVector3;
		skillInfo = skillinfo;
		workTimes = 0;
		existFrame = 0;
		bTrigger = false;
		LtAct=new List<Actor3D>();
	}
	
	/// <summary>
	/// Each access builds a new context with its own empty list and no skill info.
	/// </summary>
	public static SkillContext EmptyContext
	{
		get{
			return new SkillContext(null);
		}
	}
}
#endregion
