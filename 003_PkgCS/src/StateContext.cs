using UnityEngine;
using System.Collections.Generic;
#region StateContext 状态（Buff）创建上下文
/// <summary>
/// StateContext is a struct, so each copy is independent and changes to a copy never reach the
/// caller's context.
/// </summary>
public struct StateContext
{
	public Actor3D attacker;//施加者，地图/关卡直接加的状态为空
	public Actor3D target;//承受者
	public SingleStatusDataCrypto data;//状态数据
	public SkillInfo info;//来源技能
	public int skillLevel;//技能等级
	public BuffType ty;//是否有施加者
	public bool showFlyLabel;//是否飘字
}
#endregion
