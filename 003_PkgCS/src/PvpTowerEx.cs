/*
 * Makes a tower fire one skill repeatedly on a fixed cooldown. SetAutoCastSkill looks up the skill
 * by ID directly from the tower's skill list and starts callMonster. callMonster accumulates frame
 * time and, each time the cooldown elapses, resets the timer and dispatches an OnCaskSkillEvent
 * through the level's event manager while the actor is active. Unlike PvpDotaTowerEx, there is no
 * coin check and no skill-group lookup.
 */
using System.Collections;
using Assets.Scripts.Framework.ResDataModule;
using RESINFO;
using UnityEngine;

public class PvpTowerEx : UBehaviorEx
{
    Actor3D _actor;
    ResSkillCryptoInfo skilldata;
    float lastCallTime = 0f;
    
    public void SetAutoCastSkill(int index)
    {
        _actor = GetComponent<Actor3D>();
        TowerInfo info = _actor.actorInfo as TowerInfo;
        skilldata = ResDataSingleton<SkillDataManager>.Instance().GetSkillDataById(info.GetSkills()[index]);
        lastCallTime = SingletonObj<LevelMgr>.Get().nowLevelTime - (skilldata.iCooldown * 1.0f) / 1000;
        StartCoroutine(callMonster());
    }

    public override void DoStart()
    {
    }


    IEnumerator callMonster()
    {
        float skillSpace = 0;
        while(true)
        {
            skillSpace += Time.deltaTime;
            // iCooldown is in milliseconds, so 2000 fires every 2 seconds.
            if (skillSpace >= (skilldata.iCooldown * 1.0f) / 1000)
            {
                // The timer resets before the activity check, whether or not a cast follows.
                skillSpace = 0;
                if (_actor != null && _actor.IsActive())
                {
                    OnCaskSkillEvent eventCaskInfo = new OnCaskSkillEvent();
                    eventCaskInfo.actor = _actor;
                    eventCaskInfo.SkillInfo = skilldata;
                    _actor.gameLevel.GetEventMgr().Dispatch(eventCaskInfo);
                }
                else
                {
                    continue;
                }
            }
            yield return 0;
        }
    }
}
