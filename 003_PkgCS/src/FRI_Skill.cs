/*
 * Holds an actor's skills and tracks which are active. Init fills skills from the actor's skill
 * ids, all inactive, and moves the first NkeyLevel skill to the front. ActiveSkill then marks a
 * skill active, adds castable skills to validSkills, removes the skill it replaces and applies
 * passive effects.
 */
using UnityEngine;
using System.Collections.Generic;

public class FRI_Skill:FrameRefreshItem<EffectComment>
{
    List<SkillInfo> _validSkills = new List<SkillInfo>();
    public List<SkillInfo> validSkills
    {
        get
        {
            return _validSkills;
        }
    }
    List<SkillInfo> _skills = new List<SkillInfo>();
    public List<SkillInfo> skills
    {
        get
        {
            return _skills; 
        }
    }
    /// <summary>
    /// Built fresh on each read: the inactive skills, leaving out NkeyLevel ones.
    /// </summary>
    public List<SkillInfo> invalidSkills
    {
        get
        { 
            List<SkillInfo> results = new List<SkillInfo>();
            foreach (SkillInfo info in skills)
            {
                if (!info.valid && info.skillData.iSkillType != (int)Assets.Scripts.Framework.ResDataModule.ESkillLevelType.KOK_NkeyLevel)
		        {
			        results.Add(info);
		        }
            }
            return results;
        }
    }
    Actor3D actor;
    public FRI_Skill(FrameSkillEffectControl ufi,Actor3D actor):base(ufi)
    {
        this.actor = actor;
    }
    public void Init(FrameSkillEffectControl ufi)
    {
        uint[] myskills = actor.actorInfo.GetSkills();
        for (int i = 0; i < myskills.Length; i++)
        {
            if (myskills[i] != 0)
            {
                List<uint> skillIds = new List<uint>();
                // Summon-camp actors use each id as is; other actors expand the id into its skill
                // group.
                if (actor.GetSelfCamp() == EActorCamp.ePlayerSummonCamp)
                {
                    skillIds.Clear();
                    skillIds.Add(myskills[i]);
                }
                else
                    skillIds = ResDataSingleton<SkillDataManager>.Instance().GetSkillGroupById(myskills[i]);

                foreach (uint it in skillIds)
                {
                    ResSkillCryptoInfo resSkill = ResDataSingleton<SkillDataManager>.Instance().GetSkillDataById(it);
                    SkillInfo skillinfo = new SkillInfo(resSkill);
                    // Skills are appended to the list and start inactive.
                    skills.Add(skillinfo);
                    skillinfo.valid = false;
                }
            }       
        }
        MakeFerverSkillFirst();
    }
    void MakeFerverSkillFirst()
    {
        int unFerverIndex = -1;
        for (int i = 0; i < skills.Count; i++)
        {
            if(skills[i].skillData.iSkillType == (int)Assets.Scripts.Framework.ResDataModule.ESkillLevelType.KOK_NkeyLevel)
            {
                unFerverIndex = i;
                break;
            }
        }
        // Swaps rather than shifts, so the former first skill takes the NkeyLevel skill's old
        // slot. With no NkeyLevel skill, or one already first, nothing moves.
        if (unFerverIndex > -1 && unFerverIndex != 0)
        {
            SkillInfo temp = skills[0];
            skills[0] = skills[unFerverIndex];
            skills[unFerverIndex] = temp;
        }
    }
    public void ActiveSkill(int index)
    {
        // Indices at or past the end are ignored.
        if (index < skills.Count)
        {
            SkillInfo info = skills[index];
            ActiveSkill(info);
        }
    }
    public void ActiveSkill(SkillInfo info)
    {
        // Only an inactive skill is handled, so activating the same skill twice does nothing.
        // Blew, born, passive and link skills stay out of validSkills and target the actor itself
        // instead.
        if (info != null && !info.valid)
        {
            info.valid = true;
            if (!info.IsBlewSkill() && !info.IsBornSkill() && !info.IsPassive() && !info.IsLinkSkill())
		        validSkills.Add(info);
            else 
	            info.Target = actor;
            DoReplaceSkill(info);
            DoPassive(info);
        }
    }
    void DoReplaceSkill(SkillInfo info)
    {
        // Removes the first active skill whose id equals iReplaceSkillId; a value of 0 means no
        // replacement.
        if (info.skillData.iReplaceSkillId == 0)
        {
            return;
        }
        for (int i = 0; i < validSkills.Count; i++)
        {
            if (info.skillData.iReplaceSkillId == validSkills[i].skillData.dwSkillId)
            {
                validSkills.RemoveAt(i);
                return;
            }
        }
    }
    void DoPassive(SkillInfo info)
    {
        if (!info.IsPassive())
        {
            return;
        }
        // Derived passives apply to each child actor, using this skill's effect data for the
        // actor's mesh. Otherwise, including when there are no children, the passive applies to
        // the actor itself.
        if (info.IsPassiveDerive() && null != actor.childs)
        {
            List<ResEffectCryptoInfo> effectsInfos =
            ResDataSingleton<SkillDataManager>.Instance().GetEffectDataBySkillIdAndMeshName(info.skillData.dwSkillId, actor.actorInfo.GetMeshName());
            foreach (var item in actor.childs)
	        {
                info.DoPassiveDerive(item,effectsInfos);
	        }
        }else
        info.DoPassiveSkill(actor);
    }
}
