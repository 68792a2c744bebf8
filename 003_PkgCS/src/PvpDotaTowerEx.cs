/*
 * Runs a tower's automatic skill casting, gated by the level's coin total. SetAutoCastSkill
 * resolves a skill group from the tower's skill list, takes its main skill and starts DoSkill.
 * DoSkill accumulates frame time and, once the cooldown has passed, tries every frame until
 * NormalLevel's coin check and ProcSpellSkill both succeed. A successful cast dispatches an
 * OnCaskSkillEvent and restarts the cooldown. A missing or inactive actor ends the coroutine.
 */
using System.Collections;
using Assets.Scripts.Framework.ResDataModule;
using RESINFO;
using UnityEngine;

public class PvpDotaTowerEx : UBehaviorEx
{
    private Actor3D _actor;
    private ResSkillCryptoInfo skilldata;

    public void SetAutoCastSkill(int index)
    {
        // Requires an Actor3D whose actorInfo is a TowerInfo; index selects an entry in that
        // tower's skill list.
        _actor = GetComponent<Actor3D>();
        TowerInfo info = _actor.actorInfo as TowerInfo;
        RESINFO.ResSkillGroupConfig groupData = ResDataSingleton<SkillDataManager>.Instance().GetResSkillGroupConfigById(info.GetSkills()[index]);
        if (groupData != null)
        {
            skilldata = ResDataSingleton<SkillDataManager>.Instance().GetSkillDataById(groupData.dwMainSkillId);
            if (skilldata != null) StartCoroutine(DoSkill());
        }
    }

    IEnumerator DoSkill()
    {
        float skillSpace = 0f;
        while (true)
        {
            skillSpace += Time.deltaTime;
            // iCooldown is in milliseconds, e.g. 1500 means 1.5 seconds of accumulated deltaTime.
            if (skillSpace >= (skilldata.iCooldown * 1.0f) / 1000)
            {
                if (_actor != null && _actor.IsActive())
                {
                    // Set before the coin check and ProcSpellSkill run, so it holds this tower's
                    // ID even when no cast happens.
                    SingletonObj<LevelMgr>.Get().SpellingTowerId = (int)_actor.actorInfo.GetID();
                    NormalLevel level = _actor.gameLevel as NormalLevel;
                    if (level != null && skilldata.iUpgradeCost <= level.NowCoinNum && level.ProcSpellSkill(Vector2.zero))
                    {
                        OnCaskSkillEvent eventCaskInfo = new OnCaskSkillEvent();
                        eventCaskInfo.actor = _actor;
                        eventCaskInfo.SkillInfo = skilldata;
                        _actor.gameLevel.GetEventMgr().Dispatch(eventCaskInfo);
                        skillSpace = 0.0f;
                        
                    }
                }
                else
                {
                    yield break;
                }
            }
            yield return 0;
        }
    }
}
