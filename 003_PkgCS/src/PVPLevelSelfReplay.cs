/*
 * Replay variant of the self level. It takes the event manager from VD's processor and resets it,
 * then registers only the PVP events and the monster-button refresh listener. The base
 * registration, the mouse input listener and the CallMonsters hook are skipped.
 */
using Assets.Scripts.Common;
using UnityEngine;

public class PVPLevelSelfReplay : PVPLevelSelf
{
	protected override void RegisterEvent ()
	{
        gameEventManager = MonoSingleton<VD>.Instance().Processor.gameEventManager;
		gameEventManager.Reset();
        RegPvpEvent();
		if(null == gameEventManager)
			return;
        gameEventManager.RegisterEventListener(GameEventType.NormalRefreshMonsterBtnUiEvent, OnRefreshMonsterBtnlUI);
	}

    protected override void UnRegisterEvent()
    {
        UnRegPvpEvent();
		if(null == gameEventManager)
			return;
        gameEventManager.UnregisterEventListener(GameEventType.NormalRefreshMonsterBtnUiEvent, OnRefreshMonsterBtnlUI);
    }
}
