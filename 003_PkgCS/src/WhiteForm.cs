/*
 * On open, stops game events, pauses the current level's actors, triggers tutorial 8 for the
 * current level, and after three seconds stops the music and starts Drama01, whose callback Finish
 * enters the 3D main town.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Info;
using LuaFramework;


public class WhiteForm : Form
{
    protected override void OnOpen()
    {
        base.OnOpen();

        SingletonObj<GameEventMgr>.Get().Start = false;
        BaseLevel level = LevelInfoCenter.Instance().levelHandle;
        if (level != null)
        {
            level.GetActorMgr().pauseAll = true;//测试代码为了不要创建怪物
        }

        MonoSingleton<LuaManager>.Instance().TriggerTutorial(8, CurrentLevelInfo.CurrentLevel, 0);
        StartCoroutine(WaitToClose());
    }

    IEnumerator WaitToClose()
    {
        yield return new WaitForSeconds(3);
        MonoSingleton<SoundManager>.Instance().StopBGM();
        SingleObj<ConversationManager>.Inst.CreatePlaymakerObj("Drama01", Finish);
    }

    public void Finish()
    {
        MonoSingleton<GamePlayState>.Instance().Enter3DMainTown();
    }
}
