/*
 * Per-actor hub that ties together skills, visual effects and states. Its frame is copied from the
 * actor's existence frame. It builds an effect manager, an extended effect manager, a state
 * manager and a skill manager, each bound to this control. Activating a skill registers it with
 * the effect manager and the skill manager. Skills of type 2 go only to the effect manager.
 * OnAnimationEffect chooses target actors or positions and calls DoAnimationEffect once for each.
 * DoAnimationEffect adjusts the contexts by work type and target type, then creates the effect
 * object for the graphic type, or drives movement, the camera or the boss UI directly.
 */
using System.Collections.Generic;
using Debugger;
using Assets.Scripts.Framework.ResDataModule;
using UnityEngine;

public class FrameSkillEffectControl : UFrameInterface<EffectComment>
{
	public static bool work = true;

	private FRI_EffectMgr effectMg;

	private FRI_EffectExtMgr effectExtMgr;

	private FRI_Skill skillMg;

	private FRI_StateMgr _stateMgr;

	private Actor3D _actor;

	public Actor3D actor
	{
		get
		{
			return _actor;
		}
	}

	/// <summary>
	/// ToArray returns a snapshot on each call, so changes to the underlying list do not affect a
	/// loop already running over it.
	/// </summary>
	public SkillInfo[] validSkills
	{
		get
		{
			return skillMg.validSkills.ToArray();
		}
	}

	public SkillInfo[] invalidSkills
	{
		get
		{
			return skillMg.invalidSkills.ToArray();
		}
	}

	public List<SkillInfo> skills
	{
		get
		{
			return skillMg.skills;
		}
	}

	public FRI_StateMgr stateMgr
	{
		get
		{
			return _stateMgr;
		}
	}

	public FrameSkillEffectControl(Actor3D actor)
	{
		_actor = actor;
		effectMg = new FRI_EffectMgr(this, actor);
		effectExtMgr = new FRI_EffectExtMgr(this, actor);
		_stateMgr = new FRI_StateMgr(this, actor);
		skillMg = new FRI_Skill(this, actor);
		skillMg.Init(this);
	}

	public override void FrameStep()
	{
		// The frame mirrors how long the actor has existed instead of counting ticks itself.
		_frame = actor.m_actorExistFrame;
	}

	/// <summary>
	/// Sets the same level on every skill in all three collections.
	/// </summary>
	public void ChangeSkillLV(int lv)
	{
		foreach (SkillInfo skillInfo in validSkills)
		{
			skillInfo.skillData.iSkillLevel = lv;
		}
		foreach (SkillInfo skillInfo in invalidSkills)
		{
			skillInfo.skillData.iSkillLevel = lv;
		}
		foreach (SkillInfo skill in skills)
		{
			skill.skillData.iSkillLevel = lv;
		}
	}

	public void ActiveSkill(int index)
	{
		// The index goes straight into the skill list; an out-of-range index throws.
		SkillInfo info = skillMg.skills[index];
		ActiveSkill(info);
	}

	public bool HaveStateType(StateDataType type)
	{
		return stateMgr.HaveStateType(type);
	}

	public bool HaveStateType(int BuffID)
	{
		return stateMgr.HaveStateType(BuffID);
	}

	public void ClearAllState()
	{
		stateMgr.ClearAllState();
	}

	/// <summary>
	/// Skills with zero upgrade cost are activated, except type 2. Type 2 skills are only
	/// registered with the effect manager and never pass through the skill manager.
	/// </summary>
	public void ActiveDefaultSkills()
	{
		foreach (SkillInfo skill in skills)
		{
			if (skill.skillData.iUpgradeCost == 0 && skill.skillData.iSkillType != 2)
			{
				ActiveSkill(skill);
			}
			if (skill.skillData.iSkillType == 2)
			{
				effectMg.AddSkill(skill);
			}
		}
	}

	public void ActiveSkill(SkillInfo info)
	{
		// Does nothing for null, already valid, or type 2 skills.
		if (info != null && !info.valid && info.skillData.iSkillType != 2)
		{
			effectMg.AddSkill(info);
			skillMg.ActiveSkill(info);
		}
	}

	public void ActiveAllSkill()
	{
		foreach (SkillInfo info in invalidSkills)
		{
			ActiveSkill(info);
		}
	}

	public void PushEffectExt(EAnimationType type)
	{
		List<SkillAndEffect> effectQueue = effectMg.GetEffectQueue(type);
		// Takes the effect queue for an animation type and hands it to the extended effect
		// manager.
		effectExtMgr.PushEffects(effectQueue);
	}

	public void CreateStateInfo(StateContext statecontext)
	{
		// The group returned by the state manager is discarded here.
		stateMgr.CreateStateInfo(statecontext);
	}

	public void OnAnimationEffect(ResEffectCryptoInfo fxdata, SkillInfo skill)
	{
		if (skill == null || null == fxdata)
		{
			return;
		}
		// With neither a target nor a valid position, a target is picked and stored back on the
		// skill, so later calls reuse it.
		if (null == skill.Target && !Util.IsValidVector3(skill.position))
		{
			skill.Target = SkillPointChose.GetPointActor(actor, skill);
		}
		OnAnimationEffect(fxdata, skill.Target, skill.position, skill);
	}

	public void OnAnimationEffect(ResEffectCryptoInfo fxdata, Actor3D tar, Vector3 pos, SkillInfo skill)
	{
		SkillContext skillcontext = default(SkillContext);
		skillcontext.skillInfo = skill;
		skillcontext.srcActor = actor;
		skillcontext.location = pos;
		skillcontext.targetActor = tar;
		skillcontext.existFrame = fxdata.uLastFrame;
		EffectContext effectcontext = default(EffectContext);
		effectcontext.srcActor = actor;
		effectcontext.startDir = Util.InvalidVector3;
		effectcontext.startPos = Util.InvalidVector3;
		effectcontext.fxData = fxdata;
		effectcontext.targetPos = pos;
		// The fever effect always lands on the caster itself, with no position, and skips target
		// selection entirely.
		if (fxdata.szAnimationName == Const.Fever_effect)
		{
			skillcontext.targetActor = actor;
			skillcontext.location = Util.InvalidVector3;
			effectcontext.targetActor = actor;
			effectcontext.targetPos = Util.InvalidVector3;
			DoAnimationEffect(skillcontext, effectcontext);
			return;
		}
		List<Actor3D> targetActors = new List<Actor3D>();
		List<Vector3> targetPositions = new List<Vector3>();
		// With a valid position: targeted effects pick actors near it and fall back to the
		// position itself when none is found, and other effects pick positions. Without a valid
		// position, actors are chosen around tar.
		if (Util.IsValidVector3(pos))
		{
			if (fxdata.targetType == EEffectTarget.eTarget)
			{
				targetActors = SkillPointChose.GetRandomTargetByPos(skill, actor, pos, skill.skillData.iMaxValidPoint);
				if (targetActors.Count == 0)
				{
					targetPositions.Add(pos);
				}
			}
			else
			{
				targetPositions = SkillPointChose.GetRandomPostion(skill, actor, pos, skill.skillData.iMaxValidPoint);
			}
		}
		else
		{
			targetActors = SkillPointChose.GetRandomTarget(skill, actor, tar, skill.skillData.iMaxValidPoint);
		}
		// The contexts are structs, so each DoAnimationEffect call gets its own copy with this
		// iteration's target, and the revisions it makes do not leak back here.
		foreach (Vector3 targetPos in targetPositions)
		{
			skillcontext.location = targetPos;
			effectcontext.targetPos = targetPos;
			DoAnimationEffect(skillcontext, effectcontext);
		}
		foreach (Actor3D targetActor in targetActors)
		{
			skillcontext.targetActor = targetActor;
			effectcontext.targetActor = targetActor;
			DoAnimationEffect(skillcontext, effectcontext);
		}
	}

	public void DoEffect(EffectContext effectcontext)
	{
		// Plays an effect with an empty skill context, so no skill is attached.
		new FRI_BaseEffect(this, SkillContext.EmptyContext, effectcontext);
	}

	/// <summary>
	/// A show-only effect drops the skill info. Damage and trigger effects set bTrigger only when
	/// there is skill info.
	/// </summary>
	private void ReviseWorkType(ref SkillContext skillcontext, EEffectWorkType worktype)
	{
		switch (worktype)
		{
		case EEffectWorkType.eShowEffect:
			skillcontext.skillInfo = null;
			break;
		case EEffectWorkType.eDamage:
			if (!(null == skillcontext.skillInfo))
			{
				skillcontext.bTrigger = false;
			}
			break;
		case EEffectWorkType.eTrigger:
			if (!(null == skillcontext.skillInfo))
			{
				skillcontext.bTrigger = true;
			}
			break;
		}
	}

	/// <summary>
	/// Self redirects both contexts to the caster. SelfPos uses the caster's position. Target, when
	/// an actor exists, clears the effect position so the effect follows that actor. TargetPos
	/// prefers the skill location and otherwise uses the target's position.
	/// </summary>
	private void ReviseSkillTarget(ref SkillContext skillcontext, ref EffectContext effectcontext, EEffectTarget target)
	{
		switch (target)
		{
		case EEffectTarget.eSelf:
			skillcontext.targetActor = skillcontext.srcActor;
			effectcontext.targetActor = skillcontext.srcActor;
			break;
		case EEffectTarget.eSelfPos:
			skillcontext.location = skillcontext.srcActor.cashTransform.position;
			effectcontext.targetPos = skillcontext.srcActor.cashTransform.position;
			break;
		case EEffectTarget.eTarget:
			if (null != skillcontext.targetActor)
			{
				effectcontext.targetActor = skillcontext.targetActor;
				effectcontext.targetPos = Util.InvalidVector3;
			}
			break;
		case EEffectTarget.eTargetPos:
			if (Util.IsValidVector3(skillcontext.location))
			{
				effectcontext.targetPos = skillcontext.location;
			}
			else if (null != skillcontext.targetActor)
			{
				skillcontext.location = skillcontext.targetActor.cashTransform.position;
				effectcontext.targetPos = skillcontext.targetActor.cashTransform.position;
			}
			break;
		}
	}

	public void DoAnimationEffect(SkillContext skillcontext, EffectContext effectcontext)
	{
		ResEffectCryptoInfo fxData = effectcontext.fxData;
		ReviseWorkType(ref skillcontext, fxData.workType);
		ReviseSkillTarget(ref skillcontext, ref effectcontext, fxData.targetType);
		FrameSkillEffectControl frameSkillEffectControl = this;
		// A targeted effect without a trajectory is created under the target's own control, so it
		// runs on the target's clock.
		if (fxData.targetType == EEffectTarget.eTarget && null != skillcontext.targetActor && string.IsNullOrEmpty(fxData.trajName))
		{
			frameSkillEffectControl = skillcontext.targetActor.skillEffectContorl;
		}
		FRI_BaseEffect fRI_BaseEffect = null;
		// Read after revision, so movement effects see the adjusted target and location.
		Actor3D targetActor = skillcontext.targetActor;
		SkillInfo skillInfo = skillcontext.skillInfo;
		Vector3 location = skillcontext.location;
		switch (fxData.graphicType)
		{
		case EEffectGraphicType.eNormal:
			// Without a trajectory, the effect is bound and lives 0 frames unless it triggers, in
			// which case it lives uLastFrame. With a trajectory, it always lives uLastFrame and is
			// unbound.
			if (string.IsNullOrEmpty(fxData.trajName))
			{
				skillcontext.existFrame = 0uL;
				if (skillcontext.bTrigger)
				{
					skillcontext.existFrame = fxData.uLastFrame;
				}
				fRI_BaseEffect = new FRI_BaseEffect(frameSkillEffectControl, skillcontext, effectcontext);
				fRI_BaseEffect.bind = true;
			}
			else
			{
				skillcontext.existFrame = fxData.uLastFrame;
				fRI_BaseEffect = new FRI_TrajEffect(frameSkillEffectControl, skillcontext, effectcontext);
				fRI_BaseEffect.bind = false;
			}
			break;
		case EEffectGraphicType.eAudio:
			fRI_BaseEffect = new FRI_AudioEffect(frameSkillEffectControl, SkillContext.EmptyContext, effectcontext);
			break;
		case EEffectGraphicType.eLink:
			skillcontext.existFrame = 0uL;
			// Link, chain, direction, launch and move-trigger effects are always created under
			// this control, never the target's.
			fRI_BaseEffect = new FRI_LinkEffect(this, skillcontext, effectcontext);
			break;
		case EEffectGraphicType.eChainLink:
			fRI_BaseEffect = new FRI_ChainLinkEffect(this, skillcontext, effectcontext);
			break;
		case EEffectGraphicType.eDirEffect:
			// The direction effect is created only when a start direction can be set up; otherwise
			// nothing happens.
			if (effectcontext.InitStartDir())
			{
				fRI_BaseEffect = new FRI_BaseEffect(this, skillcontext, effectcontext);
				fRI_BaseEffect.bind = true;
			}
			break;
		case EEffectGraphicType.eLaunch:
			fRI_BaseEffect = new FRI_LaunchEffect(this, skillcontext, effectcontext);
			fRI_BaseEffect.bind = false;
			break;
		case EEffectGraphicType.eMoveToTarget:
			actor.DoMoveToTarget(fxData, skillInfo, targetActor, location, 0);
			break;
		case EEffectGraphicType.eMoveBackOriGin:
			actor.DoMoveBackToAttack(fxData, skillInfo, targetActor, location, 0);
			break;
		case EEffectGraphicType.eCamera:
			// Camera effects run only when the level allows screen effects.
			if (actor.gameLevel.IsScreenEffectEnabel())
			{
				actor.DoCamera(fxData, location, -1f, 1f);
			}
			break;
		case EEffectGraphicType.eShakeCamera:
			// The duration comes from fLastTime; the other two arguments are fixed.
			SingletonObj<GameEventMgr>.Get().ShakeCamera(fxData.fLastTime, 0.06f, 100f);
			break;
		case EEffectGraphicType.eMoveTrigger:
			skillcontext.existFrame = fxData.uLastFrame;
			skillcontext.bTrigger = true;
			fRI_BaseEffect = new FRI_MoveTriggerEffect(this, skillcontext, effectcontext);
			fRI_BaseEffect.bind = false;
			break;
        case EEffectGraphicType.eBossGuide:
            // Shows the boss guide with the caster's current action length and the skill name
            // decoded from its UTF-8 bytes.
            if (skillcontext.srcActor != null)
            {
                Assets.Scripts.Scripts3D.GUI.Boss.BossForm.Instance.InitBossGuide(skillcontext.srcActor.animationControl.StateFarmTime, StringUtility.UTF8BytesToString(skillcontext.skillInfo.skillData.szSkillName), skillcontext.srcActor);
            }
			break;
		}
	}

	/// <summary>
	/// Forwards the work to the skill info. When there is none, it logs the actor name and effect
	/// ID instead.
	/// </summary>
	private void DoSkillWork(SkillContext context, ResEffectCryptoInfo fxdata)
	{
		if (!(null == context.skillInfo))
		{
			context.skillInfo.DoWork(context, fxdata, false);
		}
		else
		{
			ssLogger.LogError("Error context.skillInfo  is NULL -- " + context.srcActor.gameObject.name + "  eftId=" + fxdata.dwEfId);
		}
	}
}
