using System;
using System.IO;
using Assets.Scripts.Common;
using LuaFramework;
using UnityEngine;
using Xunit;

/// <summary>The game's Lua side: LuaManager binds the game's wraps, and scripts read them.</summary>
[Collection("Engine")]
public class LuaTests
{
    [Fact]
    public void Script_reads_a_bound_enum_and_is_driven_by_the_game()
    {
        string dir = Path.Combine(Path.GetTempPath(), "lua-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "t.lua"),
            "TutorialMgr = { ticks = 0, Update = function(dt) TutorialMgr.ticks = TutorialMgr.ticks + 1 end }\n" +
            "function TutorialMgr.Ticks() return TutorialMgr.ticks end\n" +
            "return FormType.FORM_TYPE_MAIN, FormType.FORM_TYPE_MAIN == FormType.FORM_TYPE_MAIL");
        Environment.SetEnvironmentVariable("GAME_LUA_PATH", dir);
        LoginTests.NewScene();
        LuaManager lua = MonoSingleton<LuaManager>.Instance();
        lua.InitStart();

        object[] ret = lua.DoFile("t.lua");
        Assert.Equal(FormType.FORM_TYPE_MAIN, ret[0]);
        Assert.Equal(false, ret[1]);

        lua.UpdateTutorial();
        lua.UpdateTutorial();
        Assert.Equal(2L, Convert.ToInt64(lua.CallFunction("TutorialMgr.Ticks")[0]));
    }
}
