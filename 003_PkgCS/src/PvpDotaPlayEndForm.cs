/*
 * Shows the result screen after a PvP tower match. SetGameResult fills the attacking panel from
 * the levelHandle's cards with the given result. It fills the defending panel from the
 * extlevelHandle's cards with the opposite result. Quit resets time scale and game events and
 * reopens the lobby. Statistics pushes a damage comparison, and Again re-enters the game through
 * the data manager.
 */
using UnityEngine;
using GameRes;
using System.Collections.Generic;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Common;
using Assets.Scripts.Info;

public class PvpDotaPlayEndForm : Form
{
    public GameObject btn_quit = null;
    public GameObject btn_statistic = null;
    public GameObject btn_again = null;
    public PvpDotaPlayerTeamEx atkTeam = null;
    public PvpDotaPlayerTeamEx defendTeam = null;

    private static PvpDotaPlayEndForm mInstance = null;

    public static PvpDotaPlayEndForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    void Awake()
    {
        UIEventListener.Get(btn_quit).onClick = OnClickQuit;
        UIEventListener.Get(btn_statistic).onClick = OnClickStatistic;
        UIEventListener.Get(btn_again).onClick = OnClickAgain;
    }

    protected override void OnOpen()
    {
        mInstance = this;
        base.OnOpen();
    }

    public void SetGameResult(FightResult result)
    {
        PVPDotaLevel myselfLevel = LevelInfoCenter.Instance().levelHandle as PVPDotaLevel;
        PVPDotaLevel otherLevel = LevelInfoCenter.Instance().extlevelHandle as PVPDotaLevel;
        FightResult tempResult;
        if (myselfLevel != null)
        {
            List<UIItemData> team = new List<UIItemData>();
            Dictionary<ushort, TowerCard> cards = myselfLevel.GetMySelfCards();
            // The card dictionary's values are copied into a list in the dictionary's enumeration
            // order.
            foreach (var item in cards.Values)
            {
                team.Add(item);
            }

            atkTeam.SetPlayerInfo(result, ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoAttake, team);
        }

        if (otherLevel != null)
        {
            // The defender's result mirrors the given one: success becomes failure, and any other
            // value becomes success.
            if (result == FightResult.Result_Success)
                tempResult = FightResult.Result_Failure;
            else
                tempResult = FightResult.Result_Success;

            List<UIItemData> team = new List<UIItemData>();
            Dictionary<ushort, TowerCard> cards = otherLevel.GetMySelfCards();
            foreach (var item in cards.Values)
            {
                team.Add(item);
            }

            defendTeam.SetPlayerInfo(tempResult, ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend, team);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        mInstance = null;
    }

    void OnClickQuit(GameObject btn)
    {
        // The time scale is restored to 1, so later scenes run at normal speed whatever speed the
        // match ended at.
        Time.timeScale = 1.0f;
        SingletonObj<GameEventMgr>.Get().ClearEvent();
        SingletonObj<GameEventMgr>.Get().Start = false;
        // In the scene named "cjtest", quitting only resets time and events and opens nothing.
        if (Application.loadedLevelName != "cjtest")
        {
            CurrentLevelInfo.GameMode = (int)MapGameMode.MainCity;
            ResLevelCryptoConfig tempLevelData = null;
            ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(CurrentLevelInfo.CurrentLevel, out tempLevelData);
            // If no level config exists for CurrentLevel, this returns with GameMode already set
            // to MainCity, without opening the lobby.
            if (tempLevelData == null) return;

            PvpDotaForm.PopPvpDotaForm();
        }
    }

    private void OnClickStatistic(GameObject button)
    {
        PVPDotaLevel myselfLevel = LevelInfoCenter.Instance().levelHandle as PVPDotaLevel;
        PVPDotaLevel otherLevel = LevelInfoCenter.Instance().extlevelHandle as PVPDotaLevel;
        // Both level handlers are needed because the statistics compare the two sides; SetDatas
        // runs on the instance right after PushForm.
        if (myselfLevel != null && otherLevel != null)
        {
            MonoSingleton<FormManager>.Instance().PushForm("PvpDotaStatisticsForm");
            PvpDotaStatisticsForm.Instance.SetDatas(myselfLevel.GetHeroDamageDatas(), otherLevel.GetHeroDamageDatas());
        }
    }

    void OnClickAgain(GameObject button)
    {
        ResDataSingleton<PvpDotaDataMgr>.Instance().EnterGame();
    }
}
