using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using PkgCS;
using UnityEngine;
using WGTdpClientBase;
using Xunit;

/// <summary>Real-time PVP and PVP Dota: the logged-in game against a second account, on the game-server stand-in.</summary>
[Collection("Engine")]
public class PvpTests : IDisposable
{
    // Views are read where the launcher leaves them (ResManager's update path), as SocialTests does.
    public PvpTests() => GameRes.Common.ResCommon.EnableUpdateAsset = true;
    public void Dispose() => GameRes.Common.ResCommon.EnableUpdateAsset = false;

    /// <summary>The other player: its own connection (the TConnd stand-in) logged in as another account, sending as the game packs.</summary>
    sealed class Rival : IDisposable
    {
        readonly TConndServerHandler net = new TConndServerHandler();
        readonly List<CSPKG> got = new List<CSPKG>();
        readonly string openId;
        uint seq;

        public Rival(GameServer.Server server, string account)
        {
            openId = account;
            bool up = false;
            net.Connect("127.0.0.1", server.Port, () => up = true, e => { }, 5);
            Assert.True(EngineLoop.RunUntil(() => { net.Update(); return up; }, 300));
            Send(CSCMDID.CS_ACCOUNT_LOGIN_REQ);
            Wait(CSCMDID.CS_ACCOUNT_LOGIN_RES);
        }

        public void Send(CSCMDID cmd, Action<CSPKGBody> fill = null)
        {
            var pkg = new CSPKG();
            pkg.stHead.dwCmd = (uint)cmd;
            pkg.stHead.dwSequenceId = ++seq;
            pkg.stHead.dwSvrAreaId = 1;
            StringUtility.StringToUTF8Bytes(openId, ref pkg.stHead.szOpenid);
            pkg.construct();
            fill?.Invoke(pkg.stBody);
            byte[] buffer = new byte[1 << 16];
            int used = 0;
            pkg.pack(ref buffer, buffer.Length, ref used, 0);
            net.Send(buffer, used);
        }

        /// <summary>The next packet of that command (a reply or a push), while the game runs its frames.</summary>
        public CSPKGBody Wait(CSCMDID cmd)
        {
            TConndServerHandler.UnpackDelegate unpack = ssProtocolUtility.UnpackCSPKG;
            CSPKG pkg = null;
            Assert.True(EngineLoop.RunUntil(() =>
            {
                net.Update();
                for (object p; (p = net.ParseProtocolData(ref unpack)) != null;) got.Add((CSPKG)p);
                return (pkg = got.FirstOrDefault(p => p.stHead.dwCmd == (uint)cmd)) != null;
            }, 600), cmd + " did not come");
            got.Remove(pkg);
            return pkg.stBody;
        }

        public void Dispose() => net.Close();
    }

    static GameServer.Server Start() => LoginTests.NewServer();

    static void Click(GameObject button) => LoginTests.Click(button);

    // Sent as the game sends it (PVPLevelSelf and the PVP Dota forms).
    static void Send(CSCMDID cmd, Action<CSPKGBody> fill = null, CSMsgDelegate reply = null)
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(cmd);
        fill?.Invoke(msg.stBody);
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, reply ?? ((r, m) => { }));
    }

    [Fact]
    public void Two_signed_up_players_are_matched_fight_with_echoed_actions_and_get_the_report()
    {
        using GameServer.Server server = Start();
        LoginTests.LogIn(server);
        LoginTests.Views("pvpprepareform", "pvpmatchform", "pvpsettleform", "menupopupwatting", "floatingtip");
        using var rival = new Rival(server, "Account2");
        PvpManager pvp = ResDataSingleton<PvpManager>.Instance();
        var prepare = (PvpPrepareForm)MonoSingleton<FormManager>.Instance().PushForm("PvpPrepareForm");

        // The sign-up button signs up, then cancels, then signs up again.
        Click(prepare.btn_startlevel);
        Assert.True(EngineLoop.RunUntil(() => pvp.isPvpSighUp, 300));
        Click(prepare.btn_startlevel);
        Assert.True(EngineLoop.RunUntil(() => !pvp.isPvpSighUp, 300));
        Assert.Empty(server.World.PvpQueue);
        Click(prepare.btn_startlevel);
        Assert.True(EngineLoop.RunUntil(() => pvp.isPvpSighUp, 300));

        rival.Send(CSCMDID.CS_RTPVP_SIGNUP_REQ);
        CSRTPvpMatchNtf match = rival.Wait(CSCMDID.CS_RTPVP_MATCH_NTF).stCSRTPvpMatchNtf;
        Assert.Equal("Account1", StringUtility.UTF8BytesToString(match.astPlayer[1].szOpenid));
        Assert.True(EngineLoop.RunUntil(() => PvpMatchForm.Instance != null, 300));
        Assert.Equal("Account2", PvpMatchForm.Instance.otherInfo.lbl_name.text);
        Assert.False(pvp.isPvpSighUp);
        // PVPLevel.PVPBeginNtf clears the forms when the fight begins.
        MonoSingleton<FormManager>.Instance().ClearAllForms();

        // The fight's level (PVPLevelSelf/Enemy on the battle scene) is not loaded here: its begin and action handlers are
        // stood in for by recorders, the clock (LevelMgr) and the report (PVPLevel.PVPEndNtf) are the game's own.
        var pushed = new List<CSPKG>();
        foreach (CSCMDID cmd in new[] { CSCMDID.CS_RTPVP_FIGHT_NTF, CSCMDID.CS_RTPVP_ACTION_NTF })
            MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(cmd, (r, m) => pushed.Add(m));
        LevelMgr level = SingletonObj<LevelMgr>.Get();
        level.serverLevelFrame = 0;
        level.userServerTime = true;
        Send(CSCMDID.CS_RTPVP_READY_REQ);
        rival.Send(CSCMDID.CS_RTPVP_READY_REQ);
        rival.Wait(CSCMDID.CS_RTPVP_FIGHT_NTF);
        Assert.True(EngineLoop.RunUntil(() => level.serverLevelFrame >= 60, 300));
        Assert.Contains(pushed, p => p.stHead.dwCmd == (uint)CSCMDID.CS_RTPVP_FIGHT_NTF);

        // PVPLevelSelf.OnTowerBuild's request: both sides get it, to apply at the same frame, past what the clients may already run.
        ulong granted = level.serverLevelFrame;
        Send(CSCMDID.CS_RTPVP_ACTION_REQ, b =>
        {
            b.stCSRTPvpActionReq.iActiontype = CSRTPvpActionType.CS_RTPVP_ACTION_PUT_TOWER;
            b.stCSRTPvpActionReq.stActiondata.construct(CSRTPvpActionType.CS_RTPVP_ACTION_PUT_TOWER);
            b.stCSRTPvpActionReq.stActiondata.stCSRTPvpPutTowerReq.dwTowerid = 101;
            b.stCSRTPvpActionReq.stActiondata.stCSRTPvpPutTowerReq.bPosition = 1;
        });
        CSRTPvpActionNtf theirs = rival.Wait(CSCMDID.CS_RTPVP_ACTION_NTF).stCSRTPvpActionNtf;
        Assert.True(EngineLoop.RunUntil(() => pushed.Any(p => p.stHead.dwCmd == (uint)CSCMDID.CS_RTPVP_ACTION_NTF), 300));
        CSRTPvpActionNtf mine = pushed.Last().stBody.stCSRTPvpActionNtf;
        Assert.Equal("Account1", StringUtility.UTF8BytesToString(theirs.szOpenid));
        Assert.Equal(101u, theirs.stActiondata.stCSRTPvpPutTowerReq.dwTowerid);
        Assert.Equal(theirs.ullEffecttime, mine.ullEffecttime);
        Assert.True(Const.secondToFrame(mine.ullEffecttime / 1000f) > granted);

        // PVPLevelSelf.OnFightSuccess: the reporter wins and both get the new scores.
        Send(CSCMDID.CS_RTPVP_REPORT_REQ);
        CSRTPvpBtlReportNtf report = rival.Wait(CSCMDID.CS_RTPVP_REPORT_NTF).stCSRTPvpBtlReportNtf;
        Assert.Equal("Account1", StringUtility.UTF8BytesToString(report.szWinneropenid));
        Assert.True(EngineLoop.RunUntil(() => PvpSettleForm.Instance != null, 300));
        Assert.Equal("1020", PvpSettleForm.Instance.lbl_score.text);
        Assert.Equal(1020, pvp.pvpScore);
        level.userServerTime = false;
    }

    [Fact]
    public void Dota_ladder_is_opened_team_set_combat_fought_and_logged()
    {
        using GameServer.Server server = Start();
        using var rival = new Rival(server, "Account2");
        // The other account's defence on map 1: PvpDotaDataMgr.RequsesSetTeamDatas's request.
        rival.Send(CSCMDID.CSDotaPVPIDUpdateMapDataReq, b =>
        {
            UpdateMap map = b.stDotaPVPUpdateMapReq.stData;
            (map.bMapType, map.wMapID, map.bHeroNumDefine) = ((byte)PvpDotaMapType.map_defend, 1, 1);
            map.astHeroDataDefine[0] = new HeroEasyData { dwID = 101, bPagodaIndex = 1 };
        });
        rival.Wait(CSCMDID.CSDotaPVPIDUpdateMapDataRes);
        LoginTests.LogIn(server);
        LoginTests.Views("pvpdotaform", "pvpchooseform", "pvphero", "pvpdotarankform", "pvpdotafightlogform", "shortcut", "menupopupwatting");
        PvpDotaDataMgr dota = ResDataSingleton<PvpDotaDataMgr>.Instance();
        GameServer.Role me = server.World.Find("Account1").Roles[1], them = server.World.Find("Account2").Roles[1];

        // Opened: the own defence set up as the first opening does, the other account listed to fight.
        PvpDotaForm.PopPvpDotaForm();
        Assert.True(EngineLoop.RunUntil(() => PvpDotaForm.Instance?.matchPlayers[0].lbl_name.text.Length > 0, 300));
        PvpDotaPlayerEx opponent = PvpDotaForm.Instance.matchPlayers[0];
        Assert.False(PvpDotaForm.Instance.matchPlayers[1].gameObject.activeSelf);
        Assert.Equal(them.Nickname, opponent.lbl_name.text);
        Assert.Equal(2u, dota.PvpDotaRank);
        Assert.Equal(new uint[] { 101 }, me.Dota.Defend.Select(h => h.dwID));

        // The combat team, then the fight against the listed player (PvpChooseForm, PvpHero: map, start).
        bool set = false;
        dota.RequsesSetTeamDatas(PvpDotaMapType.map_combat, 1, new List<UIItemData> { CardPack.GetOwnedTowerCard(101) }, () => set = true);
        Assert.True(EngineLoop.RunUntil(() => set, 300));
        Assert.Equal(new uint[] { 101 }, me.Dota.Combat.Select(h => h.dwID));
        Click(opponent.btn_fight);
        Assert.True(EngineLoop.RunUntil(() => PvpChooseForm.Instance != null, 300));
        Click(PvpChooseForm.Instance.btn_next);
        Assert.True(EngineLoop.RunUntil(() => PvpHero.Instance?.lbl_fightingEx.text.Length > 0, 300));
        byte started = 0;
        Send(CSCMDID.CSDotaPVPIDStartCombatReq, b => b.stDotaPVPStartCombatReq.szOpenid = dota.PvpDotaTeamInfoDefend.openId,
            (r, m) => started = m.stBody.stDotaPVPStartCombatRes.bResult);
        Assert.True(EngineLoop.RunUntil(() => started == 1, 300));
        dota.GeneralFightInfo();

        // BaseFightForm.FightEnd of a won fight (the fought level stands in as a plain level): rank taken, replay saved.
        LevelInfoCenter.Instance().levelHandle = new NormalLevel();
        bool ended = false;
        dota.CombatEnd(FightResult.Result_Success, () => ended = true);
        Assert.True(EngineLoop.RunUntil(() => ended, 300));
        Assert.Equal(1u, dota.EndRes.dwNowRanking);
        Assert.Equal((1u, 2u), (me.Dota.Rank, them.Dota.Rank));
        LevelInfoCenter.Instance().levelHandle = null;

        var rank = (PvpDotaRankForm)MonoSingleton<FormManager>.Instance().PushForm("PvpDotaRankForm");
        Assert.True(EngineLoop.RunUntil(() => rank.mGrid.DataProvider?.Count == 2, 300));
        Assert.Equal(me.Nickname, StringUtility.UTF8BytesToString(((PvpDotaRankerData)rank.mGrid.DataProvider[0]).playerData.stBaseData.szRankerName));
        var log = (PvpDotaFightLogForm)MonoSingleton<FormManager>.Instance().PushForm("PvpDotaFightLogForm");
        Assert.True(EngineLoop.RunUntil(() => log.mGrid.DataProvider?.Count == 1, 300));
        PvpFightLogBaseInfo line = ((FightLogData)log.mGrid.DataProvider[0]).info;
        Assert.Equal(((byte)1, 1), (line.bCombatType, line.iRanking));
        Assert.Equal(them.Nickname, StringUtility.UTF8BytesToString(line.szRankerName));
    }
}
