using System.IO;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using Assets.Scripts.Info;
using Assets.Scripts.Scripts3D.GUI.Boss;
using PkgCS;
using UnityEngine;
using Xunit;

/// <summary>The PVE battle's jobs: the level run by GameEventMgr on an empty scene, its settlement, a sweep, a boss level,
/// and a story conversation, against the game-server stand-in.</summary>
[Collection("Engine")]
public class BattleTests
{
    static GameServer.Server LogIn(out GameServer.Role role)
    {
        GameServer.Server server = LoginTests.LoggedIn("bornpoint", "healthbarprefab", "fightform", "buildtowerform", "beattackcut", "conversationform");
        // Bundles are read from the folder as the Player reads them (ViewTests).
        GameRes.Common.ResCommon.EnableUpdateAsset = true;
        role = server.World.Find("Account1").Roles[1];
        // VD's event processor without its start (which loads the city).
        MonoSingleton<VD>.Instance().enabled = false;
        return server;
    }

    static CSPKGBody Send(CSCMDID cmd, System.Action<CSPKGBody> fill) => LoginTests.Send(cmd, fill);

    [Fact]
    public void Level_runs_out_of_time_once_and_its_finish_counts_no_stars()
    {
        using GameServer.Server server = LogIn(out GameServer.Role role);
        int heart = role.Heart;
        // TowerSelectForm.StarLevelConfirm's request: the drops of the level's row come back, its stamina is taken.
        CurrentLevelInfo.SetCurrentLevel(101);
        CSDTDungeonDropInfo drops = Send(CSCMDID.CS_START_CHALLENGE_REQ, b => b.stCSStartChallengeReq.dwLevelResID = 101).stCSStartChallengeRes.stDropInfo;
        Assert.Equal(2101u, drops.astDropItems[drops.bCnt - 1].dwItemID);
        Assert.Equal(heart - 1, role.Heart);

        // LevelInfoCenter's PVE branch on the empty scene: the level's state machine starts when it is handed over, and a
        // listener registered after that (as FightForm's) hears its end; the start button sets Start.
        var level = new NormalLevel(0);
        SingletonObj<GameEventMgr>.Get().AddGameEvent(level);
        int ends = 0;
        NormalLevelEndEvent end = null;
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.NormalLevelEnd, e => { ends++; end = (NormalLevelEndEvent)e; });
        SingletonObj<GameEventMgr>.Get().Start = true;
        Assert.True(EngineLoop.RunUntil(() => { SingletonObj<LevelMgr>.Get().DoFixedUpdate(); return end != null; }, 2000));
        EngineLoop.RunUntil(() => { SingletonObj<LevelMgr>.Get().DoFixedUpdate(); return false; }, 30);
        Assert.Equal(FightResult.Result_Failure, end.Result);
        Assert.Equal(1, ends);
        Assert.Equal(1, end.maxBatchCount);

        // BaseFightForm.FightEnd's request: no star, so the record holds none and no run is counted.
        Assert.Equal(0, Send(CSCMDID.CS_FINISH_CHALLENGE_REQ, b => b.stCSFinishChallengeReq.dwLevelResID = 101).stCSFinishChallengeRes.bReserve);
        Assert.Equal(0, role.Dungeon[101].bStar);
        SingletonObj<GameEventMgr>.Get().ClearEvent();
        SingletonObj<GameEventMgr>.Get().Start = false;
    }

    [Fact]
    public void Level_preload_keeps_the_tower_mesh_under_its_root_when_the_mesh_is_already_loaded()
    {
        using GameServer.Server server = LogIn(out _);
        // The bundles that the preload for a level outside the city reads: its texture, prefab, guide models and the tower's mesh.
        LoginTests.Views("buildingbar", "texture/light_01_1", "mesh/tower_a");
        LoginTests.Views("heigong bingshuangtianshi sishen leifa daboluo jiabaili gandaofu mushi shuren cike".Split(' ').Select(m => "mesh/" + m).ToArray());
        CurrentLevelInfo.GameMode = (int)MapGameMode.PVP;
        CurrentLevelInfo.TowersForBattle = new System.Collections.Generic.List<uint> { CardPack.GetAllOwnedCards()[0].ResID };
        // The picked tower's model is on show (as in TowerSelectForm), so LevelMgr's preload finds its mesh bundle loaded.
        ResMeshObj shown = null;
        Util.LoadMesh("tower_a", m => shown = m);
        Assert.True(EngineLoop.RunUntil(() => shown != null, 100));
        SingleObj<PreLoadMgr>.Inst.PreLoad();
        Assert.NotNull(GameObject.Find("PreLoadRoot/e_preLimitTowerCard/tower_a(Clone)"));
        SingleObj<PreLoadMgr>.Inst.ClearAllPreLoadObj();
    }

    [Fact]
    public void Three_star_level_is_swept_within_its_runs()
    {
        using GameServer.Server server = LogIn(out GameServer.Role role);
        role.Dungeon[101] = new COMDT_LEVEL_INFO { dwResID = 101, bStar = 3, dwFinishCnt = 4 };
        role.Heart = 10;
        // LevelPrepareForm.Wipe's request: one run is left of the row's five.
        CSDungeonRaidsRes two = Send(CSCMDID.CS_DUNGEON_RAIDS_REQ, b => { b.stCSDungeonRaidsReq.dwResID = 101; b.stCSDungeonRaidsReq.bTimes = 2; }).stCSDungeonRaidsRes;
        Assert.NotEqual(0, two.iRet);
        CSDungeonRaidsRes one = Send(CSCMDID.CS_DUNGEON_RAIDS_REQ, b => { b.stCSDungeonRaidsReq.dwResID = 101; b.stCSDungeonRaidsReq.bTimes = 1; }).stCSDungeonRaidsRes;
        Assert.Equal(0, one.iRet);
        Assert.Equal(2101u, one.astDropInfo[0].astDropItems[0].dwItemID);
        Assert.Equal(9, role.Heart);
        Assert.True(EngineLoop.RunUntil(() => SingleObj<ItemMgr>.Inst.GetItemCount(2101) == GameServer.Bag.Count(role, 2101), 100));
    }

    [Fact]
    public void Boss_row_makes_a_boss_level_with_its_fight_form_hidden()
    {
        using GameServer.Server server = LogIn(out _);
        CurrentLevelInfo.SetCurrentLevel(102);
        LevelInfoCenter.Instance().LoadInfoEnd();
        Assert.IsType<BossLevel>(LevelInfoCenter.Instance().levelHandle);
        Assert.False(LevelInfoCenter.Instance().levelHandle.fightForm.gameObject.activeSelf);
        LevelInfoCenter.Instance().ClearLevel();
    }

    [Fact]
    public void Story_conversation_opens_and_each_tap_moves_it_on_until_it_closes()
    {
        using GameServer.Server server = LogIn(out _);
        string bundle = Path.Combine(LoginTests.Streaming, "assetres/android/playmakers/talk101.assetbundle");
        Directory.CreateDirectory(Path.GetDirectoryName(bundle));
        using (var gzip = new System.IO.Compression.GZipStream(File.Create(bundle), System.IO.Compression.CompressionLevel.Fastest))
            gzip.Write(File.ReadAllBytes(Path.Combine(LoginTests.Player, "Assets/playmakers/talk101.json")));
        bool over = false;
        SingleObj<ConversationManager>.Inst.CreatePlaymakerObj("talk101", () => over = true);
        Assert.True(EngineLoop.RunUntil(() => ConversationForm.Instance != null && ConversationForm.Instance.lbl_name.text == "Scout", 100));
        UICamera.Notify(ConversationForm.Instance.bg, "OnClick", null);
        Assert.True(EngineLoop.RunUntil(() => ConversationForm.Instance.lbl_content.text.StartsWith("Back"), 100));
        UICamera.Notify(ConversationForm.Instance.bg, "OnClick", null);
        Assert.True(EngineLoop.RunUntil(() => over, 100));
        Assert.False(MonoSingleton<FormManager>.Instance().IsTopmostFormByName("ConversationForm"));
    }
}
