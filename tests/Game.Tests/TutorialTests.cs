using System;
using System.IO;
using Assets.Scripts.Common;
using Assets.Scripts.Info;
using LuaFramework;
using UnityEngine;
using Xunit;

/// <summary>The tutorial scripts that the Player ships, run by the game's LuaManager for a new role in level 1.</summary>
[Collection("Engine")]
public class TutorialTests
{
    // The game's start: the Lua modules loaded, the guide views where ResManager reads them once the launcher has run.
    static LuaManager StartLua()
    {
        Environment.SetEnvironmentVariable("GAME_LUA_PATH", Path.Combine(LoginTests.Player, "StreamingAssets/Lua"));
        LoginTests.Views("guidebottom", "guidetop");
        SingletonObj<ResManager>.Get().OnResourceInited();
        return MonoSingleton<LuaManager>.Instance();
    }

    // Frames with VD.FixedUpdate's call to the tutorial, until done.
    static bool Run(LuaManager lua, Func<bool> done, int frames = 300) => EngineLoop.RunUntil(() => { lua.UpdateTutorial(); return done(); }, frames);

    [Fact]
    public void First_level_tutorial_moves_on_with_each_touch_and_its_flag_reaches_the_server()
    {
        using var server = LoginTests.NewServer();
        PlayerGameInfo player = Singleton<PlayerGameInfo>.Instance();
        PlayerPrefs.SetInt("enabletutorial", 1);
        GameRes.Common.ResCommon.EnableUpdateAsset = true;
        try { Play(server, player); }
        finally { PlayerPrefs.DeleteKey("enabletutorial"); GameRes.Common.ResCommon.EnableUpdateAsset = false; }
    }

    static void Play(GameServer.Server server, PlayerGameInfo player)
    {
        // A new start of the game: the login adds the role's flags onto the client's.
        player.CurrentTutorialFlag = 0;
        LoginTests.LogIn(server);
        LuaManager lua = StartLua();
        FormManager forms = MonoSingleton<FormManager>.Instance();

        // BaseLevel.CreateLuobo in level 1; the touches that end the steps are TowerGrid's and BuildTowerForm's.
        CurrentLevelInfo.CurrentLevel = 1;
        lua.TriggerTutorial(1, 1);
        Assert.True(Run(lua, () => forms.IsTopmostFormByName("GuideBottom")));
        Assert.Equal("TowerGrid_1", TutorialUtil.GetTutorialOperateTarget(player.CurrentTutorialId));
        lua.EndTutorial();
        Assert.True(Run(lua, () => forms.IsTopmostFormByName("GuideTop")));
        Assert.Equal("103", TutorialUtil.GetTutorialOperateTarget(player.CurrentTutorialId));
        lua.EndTutorial();
        GameServer.Role role = server.World.Find("Account1").Roles[1];
        Assert.True(Run(lua, () => role.Tutorial[0] == 1u));
        Assert.Equal(0u, player.CurrentTutorialId);

        // The role comes back to a new start of the game: its flag keeps the tutorial from starting again.
        player.CurrentTutorialFlag = 0;
        LoginTests.LogIn(server);
        lua = StartLua();
        Assert.Equal(2u, player.CurrentTutorialFlag);
        lua.TriggerTutorial(1, 1);
        Run(lua, () => false, 90);
        Assert.Equal(0u, player.CurrentTutorialId);
    }
}
