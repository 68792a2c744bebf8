/*
 * Fires an actor's skill effects at set frames of its animation. AddSkill loads a skill's effect
 * records for the actor's mesh into the list for that skill's animation type and sorts the list.
 * Each Tick resets the read pointer when the animation state changes, then dispatches every effect
 * whose start frame has been reached. The static work flag decides whether effects go to the skill
 * effect controller or straight to the actor.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.Scripts3D.Actor.FRI_Actor;
using Assets.Scripts.Framework.ResDataModule;

public class FRI_EffectMgr:FrameRefreshItem<EffectComment>
{
    /// <summary>
    /// Holds one effect list per animation type, indexed by the EAnimationType value, so every
    /// value used must stay below 26.
    /// </summary>
    List<SkillAndEffect>[] effectInfos = new List<SkillAndEffect>[26];
    Actor3D actor = null;
    EAnimationType nowtype;
    /// <summary>
    /// Index of the next unfired effect in the current animation's list; it only moves forward
    /// until the state changes.
    /// </summary>
    int nowPtr = 0;

    public FRI_EffectMgr(FrameSkillEffectControl ufi,Actor3D actor)
        : base(ufi)
    {
        this.actor = actor;
        for (int i = 0; i < effectInfos.Length;i++)
        {
            effectInfos[i] = new List<SkillAndEffect>();
        }
    }
    public override void Tick()
    {
        if (null == actor || null == actor.animationControl)
            return;
        if (nowtype != actor.animationControl.nowState)
        {
            ChangeState(actor.animationControl.nowState);
        }
        NormalTick();
    }
    public override void Refresh()
    {
        if (null == item)
            return;
        dirty = false;
    }

	/// <summary>
	/// 切换的时候清理标志，让下次tick触发该触发的流程
	/// </summary>
	/// <param name="type"></param>
    void ChangeState(EAnimationType type)
    {
        nowtype = type;
        nowPtr = 0;
    }
    /// <summary>
    /// 此处增加raise事件，负责通知外部调用者
    /// </summary>
    void NormalTick()
    { 
        FrameSkillEffectControl ufi = frameInterface as FrameSkillEffectControl;
        List<SkillAndEffect> queue = effectInfos[(int)nowtype];
        // Fires due effects in list order, advancing nowPtr so each fires once per entry into the
        // state. It stops at the first effect not yet due, so later entries wait even if their
        // frame has passed.
        for (int i = nowPtr; i < queue.Count; i++)
        {
            SkillAndEffect effectinfo = queue[i];
            if(effectinfo.effect.uBFrame <= actor.animationControl.frame)
	        {
                nowPtr = i + 1;
                if (FrameSkillEffectControl.work)
                    ufi.OnAnimationEffect(effectinfo.effect, effectinfo.skill);
                else
					actor.OnAnimationEffect(effectinfo.effect, effectinfo.skill);
	        }
            else
	        {
		        return;
	        }        
        }
    }
    /// <summary>
    /// Returns the first effect in that animation's list with the given effect id, or null.
    /// </summary>
    SkillAndEffect FindEffectById(EAnimationType type,uint id)
    {
        SkillAndEffect result = null;
        List<SkillAndEffect> effects = effectInfos[(int)type];
        if (null != effects)
        {
            foreach (var effect in effects)
	        {
                if (effect.effect.dwEfId == id)
	            {
                    result = effect;
                    break;
	            }
	        }
        }
        return result;
    }
    public void AddSkill(SkillInfo skill)
    {
        List<ResEffectCryptoInfo> effects =
            ResDataSingleton<SkillDataManager>.Instance().GetEffectDataBySkillIdAndMeshName(skill.skillData.dwSkillId, actor.actorInfo.GetMeshName());
        EAnimationType type = FrameAnimationControl.AnimationReflex(skill.skillData.szAction);
        foreach (var effect in effects)
	    {
            effectInfos[(int)type].Add(new SkillAndEffect(skill, effect));
	    }
        // Sorting after every add keeps each list in the order NormalTick walks.
        effectInfos[(int)type].Sort();
    }
    public List<SkillAndEffect> GetEffectQueue(EAnimationType type)
    {
        return effectInfos[(int)type];
    }
}
