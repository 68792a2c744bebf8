using System;
using System.IO;
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using PkgCS;
using UnityEngine;
using Xunit;

/// <summary>Guild, guild dungeon, expedition and King: GangInfo, AnabasisForm and VelneVia's requests against the game-server stand-in.</summary>
[Collection("Engine")]
public class GuildTests : System.IDisposable
{
    // Views are read where the launcher leaves them (ResManager's update path), as SocialTests does.
    public GuildTests() => GameRes.Common.ResCommon.EnableUpdateAsset = true;
    public void Dispose() => GameRes.Common.ResCommon.EnableUpdateAsset = false;

    static bool Run(Func<bool> done) => EngineLoop.RunUntil(done, 300);

    static CSPKGBody Send(CSCMDID cmd, Action<CSPKGBody> fill)
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(cmd);
        fill(msg.stBody);
        CSPKGBody res = null;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, (r, m) => res = m.stBody);
        Assert.True(Run(() => res != null));
        return res;
    }

    // The guild identity is kept by the client between logins; each login here stands for another client.
    static void LogIn(GameServer.Server server, string account)
    {
        GangInfo.GangId = GangInfo.GangTitle = 0;
        LoginTests.LogIn(server, account);
        LoginTests.Views("floatingtip");
    }

    [Fact]
    public void Guild_is_created_joined_by_application_donated_to_and_bought_from()
    {
        using var server = LoginTests.NewServer();
        LogIn(server, "Account1");
        uint diamonds = Singleton<PlayerGameInfo>.Instance().Diamond.Value;
        GangInfo.RequestCreateGang("Alpha", 1);
        Assert.True(Run(() => GangInfo.GangId != 0 && GangInfo.GangTitle == (uint)GANGTITLE.GANGTITLE_LEADER));
        Assert.Equal(diamonds - ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().CreateCostDiamond, Singleton<PlayerGameInfo>.Instance().Diamond.Value);
        uint gang = GangInfo.GangId;

        // A new guild waits for its leader: the search finds it, the join is an application.
        LogIn(server, "Account2");
        GangInfo.RequestGangList("Alp");
        Assert.True(Run(() => GangInfo.GangSearchedBriefInfos.Count == 1));
        uint applied = 0;
        GangInfo.ApplyGangDelegate = (id, ok) => applied = id;
        GangInfo.RequestApplyGang(GangInfo.GangSearchedBriefInfos[0].GangId);
        Assert.True(Run(() => applied == gang));
        Assert.Equal(0u, GangInfo.GangId);

        // The leader's login brings the application (its title asks for the list); accepting makes two members.
        LogIn(server, "Account1");
        Assert.True(Run(() => GangInfo.GangApplicants.Count == 1));
        GangInfo.RequestAccpetApply(GangInfo.GangApplicants[0].PlayerName);
        GangInfo.RequestGangMemberList(gang);
        Assert.True(Run(() => GangInfo.GangMembers.Count == 2));
        Assert.Same(server.World.FindGang(gang), server.World.Find("Account2").Roles[1].Gang);

        // A normal donation to the first technology: its wood for exploit; the exploit stocks the shop and buys from it.
        uint wood = Singleton<PlayerGameInfo>.Instance().Wood;
        GangInfo.RequestCheckPlayerDonate(1, (byte)GangDonateType.TYPE_BY_NORMAL);
        Assert.True(Run(() => GangInfo.GangPersonalExploit == 10 && Singleton<PlayerGameInfo>.Instance().Wood == wood - 100));
        GangInfo.RequestStockGangCommodity(2101, 1);
        Assert.True(Run(() => GangInfo.GangTotalExploit == 5));
        uint ore = SingleObj<ItemMgr>.Inst.GetItemCount(2101);
        GangInfo.RequestBuyGangCommodity(2101, 1);
        Assert.True(Run(() => SingleObj<ItemMgr>.Inst.GetItemCount(2101) == ore + 1));
        Assert.Equal(5u, GangInfo.GangPersonalExploit);
        Assert.Equal(0, server.World.FindGang(gang).Stock[2101]);
    }

    [Fact]
    public void Guild_dungeon_chapter_opens_and_ranks_the_damage_of_a_fight()
    {
        using var server = LoginTests.NewServer();
        server.World.Account("Account1").Roles[1] = server.World.NewRole(1);
        server.World.Find("Account1").Roles[1].Dungeon[101] = new COMDT_LEVEL_INFO { dwResID = 101, bStar = 3, dwFinishCnt = 1 };
        LogIn(server, "Account1");
        GangInfo.RequestCreateGang("Miners", 1);
        Assert.True(Run(() => GangInfo.GangTitle == (uint)GANGTITLE.GANGTITLE_LEADER));

        GangInfo.RequestGetGangDungeonList();
        Assert.True(Run(() => GangInfo.GangDungeonChapterList.Count == 1));
        GangInfo.RequestOpenGangChapter(7);
        Assert.True(Run(() => GangInfo.GetOpenedChapterCount() == 1));
        uint level = 0;
        GangInfo.CheckGangDungeonDetailDelegate = id => level = id;
        GangInfo.RequestGetGangChapterInfo(7);
        Assert.True(Run(() => level == 701));
        Assert.Equal(3u, GangInfo.CurrentDungeonMonsterInfo.RemainChance);
        // GangDungeonPrepareForm's wave and start: the tower choice opens with the role's cards set up.
        Assets.Scripts.Info.CurrentLevelInfo.SetCurrentLevel((ushort)level, null);
        LoginTests.Views("gangdungeontowerselect");
        var select = (GangDungeonTowerSelectForm)MonoSingleton<FormManager>.Instance().PushForm("GangDungeonTowerSelect", true);
        AvailableTowerItemSlot card = select.grid_availabletowers.GetComponentInChildren<AvailableTowerItemSlot>();
        Assert.Equal(card.GetTowerCardData().Level.ToString(), card.lbl_level.text);

        // BaseFightForm's end of a guild fight: the monsters' hp left counts as the damage done.
        Send(CSCMDID.CS_START_CHALLENGE_REQ, b => b.stCSStartChallengeReq.dwLevelResID = 701);
        CSFinishChallengeRes end = Send(CSCMDID.CS_FINISH_CHALLENGE_REQ, b =>
        {
            CSFinishChallengeReq r = b.stCSFinishChallengeReq;
            (r.dwLevelResID, r.dwDungeonId, r.bMonCnt) = (701, 7, 1);
            r.astMonInfo[0] = new GangDungeonMonsterInfo { wTag = 0, iHp = 120 };
        }).stCSFinishChallengeRes;
        Assert.Equal(0, end.bReserve);
        bool ranked = false;
        GangInfo.CheckGangDungeonDamageRanklistTypeOneDelegate = () => ranked = true;
        GangInfo.RequestGangDungeonDamageRanklist(7, 0, 0);
        Assert.True(Run(() => ranked));
        GangDungeonDamageRankPage rank = GangInfo.CurrentDungeonDamageInfo.GangDungeonRank;
        Assert.Equal(1, rank.Count);
        Assert.Equal(0, rank.MyRank);
        Assert.Equal(300ul - 120ul, rank.MyDamage);
    }
}
