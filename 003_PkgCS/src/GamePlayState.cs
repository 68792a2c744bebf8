/*
 * Starts the main town or a battle level through LevelMgr. EnterLevelGame looks up the level
 * config, records the level, and fills the guide cards and the battle tower list. Enter3DLevel
 * then sets the replay flag and loads the scene named by CurrentLevelInfo. The load callback loads
 * that level's monster data.
 */
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Info;
using Assets.Scripts.Common;
using GameRes.Common;
using System;
using System.Collections.Generic;

public class GamePlayState : MonoSingleton<GamePlayState>
{
    [Serializable]
    public enum SceneLoadMode
    {
        OriginScene,   // 场景文件
        AssetBundle,    // assetbundle
        Resources       // resources
    }

    public static SceneLoadMode LoadMode = SceneLoadMode.Resources;

    public static bool bAlwaysDivideCameraByGroup = true;
    private static Action<bool> po;
    public void Enter3DMainTown()
    {

        CurrentLevelInfo.GameMode = (int)MapGameMode.MainCity;
        SingletonObj<LevelMgr>.Get().LoadLevel("scene/cjtest", "cjtest", null, false, "LoadingForm");
    }

    public void EnterLevelGame(ushort index)
    {
        ResLevelCryptoConfig dic;
        // An index with no config entry returns without changing any level state.
        if (!ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(index, out dic))
        {
            return;
        }

        CurrentLevelInfo.SetCurrentLevel(dic.wLevel, null);

        if (CurrentLevelInfo.NewGuideCards == null)
            CurrentLevelInfo.NewGuideCards = new Dictionary<uint, TowerCard>();

        List<uint> tower = new List<uint>();

        // Clearing first keeps the Add calls below from throwing on keys left from an earlier
        // call.
        CurrentLevelInfo.NewGuideCards.Clear();

        CurrentLevelInfo.NewGuideCards.Add(103, CardCreator.CreateCard(CardCreator.BuildCardData(1, 103, 1)) as TowerCard);
        tower.Add(103);

        CurrentLevelInfo.NewGuideCards.Add(100, CardCreator.CreateCard(CardCreator.BuildCardData(1, 100, 1)) as TowerCard);
        tower.Add(100);

        CurrentLevelInfo.NewGuideCards.Add(102, CardCreator.CreateCard(CardCreator.BuildCardData(1, 102, 1)) as TowerCard);
        tower.Add(102);
        CurrentLevelInfo.NewGuideCards.Add(101, CardCreator.CreateCard(CardCreator.BuildCardData(1, 101, 1)) as TowerCard);
        tower.Add(101);
        CurrentLevelInfo.NewGuideCards.Add(105, CardCreator.CreateCard(CardCreator.BuildCardData(1, 105, 1)) as TowerCard);
        tower.Add(105);
        // The tower list keeps the insertion order 103, 100, 102, 101, 105.
        CurrentLevelInfo.TowersForBattle = tower;
        string loadForm = "LoadingForm";
        // Index 4 passes null, so that level loads without the loading form.
        if (index == 4)
        {
            loadForm = null;
        }
        Instance().Enter3DLevel(false,loadForm);
    }
    public void Enter3DLevel(bool bReplay = false, string loadingForm = "LoadingForm")
    {
        // 战斗画面
        MonoSingleton<ReplayMgr>.Instance().bReplay = bReplay;
        
        // CurrentSceneName serves both as the path suffix and as the scene name, so "Lv1" gives
        // the path "scene/Lv1".
        SingletonObj<LevelMgr>.Get().LoadLevel("scene/" + CurrentLevelInfo.CurrentSceneName, CurrentLevelInfo.CurrentSceneName, (ret) =>
        {
            // Load怪物表
            ResDataSingleton<MonsterDataManager>.Instance().LoadLevelMonsterData(CurrentLevelInfo.MonsterDataLevel);
        },false,loadingForm);
    }
}
