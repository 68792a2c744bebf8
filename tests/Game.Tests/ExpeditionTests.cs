using System.Collections.Generic;
using System.IO;
using System.Linq;
using Assets.Scripts.Common;
using UnityEngine;
using Xunit;

/// <summary>The expedition's board (AnabasisForm), the King copies (VelneVia, KingData) and the activities' tabs (CampaignForm) against the game-server stand-in.</summary>
[Collection("Engine")]
public class ExpeditionTests : System.IDisposable
{
    // Views are read where the launcher leaves them (ResManager's update path), as SocialTests does.
    public ExpeditionTests() => GameRes.Common.ResCommon.EnableUpdateAsset = true;
    /// <summary>
    /// Turned back off so later tests in the shared collection read views from the default path.
    /// </summary>
    public void Dispose() => GameRes.Common.ResCommon.EnableUpdateAsset = false;

    /// <summary>
    /// LoginTests builds the server, logs Account1 in and makes the named views' bundles.
    /// </summary>
    static GameServer.Server LogIn(params string[] views) => LoginTests.LoggedIn(views);

    static void Click(GameObject go) => LoginTests.Click(go);

    [Fact]
    public void Expedition_die_moves_the_role_and_the_step_reached_takes_its_buff()
    {
        using GameServer.Server server = LogIn("anabasisform", "messagebox");
        MonoSingleton<FormManager>.Instance().PushForm("AnabasisForm", true);
        AnabasisForm.Instance.ShowAnabasis();
        Transform form = AnabasisForm.Instance.transform;
        UILabel step = form.FindChild("Top/StepNum").GetComponent<UILabel>();
        Assert.True(EngineLoop.RunUntil(() => form.FindChild("Map/1/Icon").gameObject.activeSelf, 300));
        Assert.Equal("0", step.text);

        // The die's throw is the client's (VDMath); the server takes the step and the form walks there.
        VDMath.ResetRandom(3);
        int die = VDMath.Random(1, 7);
        VDMath.ResetRandom(3);
        Click(form.FindChild("Bottom/GoStep").gameObject);
        // The server's own record of role 1's expedition, read directly so it can be compared with
        // the label.
        GameServer.ExpeditionRun run = server.World.Find("Account1").Roles[1].Expedition;
        Assert.True(EngineLoop.RunUntil(() => step.text == die.ToString(), 600));
        Assert.Equal(die, run.Step);
        // The step reached has a nonzero buff id on the server's board.
        Assert.NotEqual(0u, server.World.BoardStep(run, run.Step).dwBuffId);
        // The reached slot's status must end up as trigger.
        Assert.True(EngineLoop.RunUntil(() => run.Steps.GetValueOrDefault(run.Step) == (byte)PkgCS.EXPEDITION_SLOT_STATUS.EXPEDITION_STATUS_TRIGGER, 300));
    }

    [Fact]
    public void King_copies_open_today_have_their_runs_and_a_run_takes_one()
    {
        using GameServer.Server server = LogIn("kingform", "activelyform");
        // ActivelyForm's King challenge entry (VelneVia's open request, activity 1).
        Click(MonoSingleton<FormManager>.Instance().PushForm("ActivelyForm", true).transform.FindChild("List/3").gameObject);
        Assert.True(EngineLoop.RunUntil(() => KingForm.Instance != null, 300));
        CopyData stone = KingData.Instance.CopydataArr.Single(c => c.CopyID == 1), frost = KingData.Instance.CopydataArr.Single(c => c.CopyID == 2);
        Assert.True(stone.m_Flag);
        Assert.Equal(3, stone.m_CopyNum);
        Assert.False(frost.m_Flag);

        // A finished level of the copy is a run of today.
        server.World.Find("Account1").Roles[1].Dungeon[901] = new PkgCS.COMDT_LEVEL_INFO { dwResID = 901, bStar = 1, dwFinishCnt = 1 };
        // Clearing the list first means the count of 2 below can only come from a fresh reply, not
        // from the old list.
        KingData.Instance.CopydataArr.Clear();
        Click(MonoSingleton<FormManager>.Instance().Find("ActivelyForm").transform.FindChild("List/3").gameObject);
        Assert.True(EngineLoop.RunUntil(() => KingData.Instance.CopydataArr.Count == 2, 300));
        // With one finished level today, copy 1's runs go from 3 to 2.
        Assert.Equal(2, KingData.Instance.CopydataArr.Single(c => c.CopyID == 1).m_CopyNum);
    }

    [Fact]
    public void Campaign_lists_the_displayed_activity_and_its_tab_shows_the_steps()
    {
        using GameServer.Server server = LogIn("campaignform", "uiequipmentslot");
        MonoSingleton<FormManager>.Instance().PushForm("CampaignForm", true);
        Transform tabs = CampaignForm.Instance.transform.FindChild("bgleft/out_gridTitleTable");
        // Waits until tab 1000's name label reads the displayed activity's name.
        Assert.True(EngineLoop.RunUntil(() => tabs.FindChild("1000/out_lblName").GetComponent<UILabel>().text == "Big spender", 300));
        Click(tabs.FindChild("1000").gameObject);
        Transform steps = CampaignForm.Instance.transform.FindChild("out_activelyContent/out_n_ActivelyType_Grid");
        // After the tab click, the step grid must be shown and must hold a row named 1001.
        Assert.True(EngineLoop.RunUntil(() => steps.gameObject.activeSelf && steps.FindChild("out_scroll/out_grid/1001") != null, 300));
    }
}
