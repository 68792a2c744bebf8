// The game-server stand-in: real-time PVP: sign-up in the RTPVPActivityTimeConfig windows, two signed-up players matched with each other, their tower picks, and the fight: each action echoed to both, a synchronization push a second, the report at the end.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using PkgCS;
using RESINFO;

namespace GameServer
{
    public sealed partial class Role
    {
        /// <summary>The real-time PVP score; RTPVPGlobalConfig.iFirstPvpScore until the first match ends.</summary>
        public int? PvpScore;
    }

    public sealed partial class World
    {
        RTPVPGlobalConfig pvpGlobal;
        RTPVPActivityTimeConfig[] pvpWindows;
        /// <summary>The players signed up and not matched yet, first come first.</summary>
        public readonly List<Connection> PvpQueue = new List<Connection>();
        /// <summary>The matches under way, each under both players' connections.</summary>
        public readonly Dictionary<Connection, PvpMatch> PvpMatches = new Dictionary<Connection, PvpMatch>();

        void LoadPvp(string dir)
        {
            pvpGlobal = Rows<RTPVPGlobalConfig>(dir, "RTPVPGlobalConfig").LastOrDefault() ?? new RTPVPGlobalConfig();
            pvpWindows = Rows<RTPVPActivityTimeConfig>(dir, "RTPVPActivityTimeConfig");
        }

        public RTPVPGlobalConfig PvpGlobal => pvpGlobal;

        /// <summary>The accounts that have a role in the area, with that role.</summary>
        public IEnumerable<(Account Account, Role Role)> Accounts(uint area) =>
            accounts.Values.Where(a => a.Roles.ContainsKey(area)).Select(a => (a, a.Roles[area]));

        public int PvpScore(Role role) => role.PvpScore ?? pvpGlobal.iFirstPvpScore;

        /// <summary>Whether now is inside one of the sign-up windows ("H,m,s" of today, as PvpManager reads them).</summary>
        public bool PvpOpen(DateTime now) => pvpWindows.Any(w => Today(w.szSignupBeginTime, now) <= now && now < Today(w.szSignupEndTime, now));

        static DateTime Today(byte[] time, DateTime now)
        {
            int[] hms = Login.Text(time).Split(',').Select(int.Parse).ToArray();
            return now.Date + new TimeSpan(hms[0], hms[1], hms[2]);
        }
    }

    /// <summary>One match: the two sides, whose turn it is to pick, the picks, who is ready, and the clock of the fight.</summary>
    public sealed class PvpMatch
    {
        public readonly Connection[] Sides;
        public readonly List<uint>[] Picks = { new List<uint>(), new List<uint>() };
        public readonly bool[] Ready = new bool[2];
        public int Turn;
        /// <summary>Synchronization pushes sent since the fight began; each lets the clients run one second (30 frames).</summary>
        public int Syncs;
        public Timer Clock;

        public PvpMatch(Connection first, Connection second) { Sides = new[] { first, second }; }

        public int Side(Connection c) => Array.IndexOf(Sides, c);
    }

    public static class Pvp
    {
        // What a match moves the score by: no shipped row gives it.
        const int ScoreStep = 20;
        // The level that CS_RTPVP_BEGIN_NTF names (PvpTowerSelectForm enters LevelType.LevelType_PVP), whose dwMaxTime ends a fight as a draw.
        const ushort PvpLevel = 3;
        const sbyte Failed = -1;

        static string OpenId(Connection c) => c.Account.OpenId;

        static void Bytes(string s, ref byte[] field) => StringUtility.StringToUTF8Bytes(s, ref field);

        // The score and rank of the role, and the area's roles by score (PvpRankForm's list).
        [Handles(CSCMDID.CS_RTPVP_PVPINFO_REQ)]
        static void Info(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            CSPKG res = Connection.Packet(CSCMDID.CS_RTPVP_PVPINFO_RES);
            CSRTPvpInfoRes info = res.stBody.stCSRTPvpInfoRes;
            var ranked = world.Accounts(c.Role.Area).OrderByDescending(a => world.PvpScore(a.Role)).ToList();
            info.iScore = world.PvpScore(c.Role);
            info.dwRank = (uint)(ranked.FindIndex(a => a.Role == c.Role) + 1);
            foreach (var (account, role) in ranked.Take(info.astPlayer.Length))
            {
                CSRTPvpPlayerRankContext row = info.astPlayer[info.dwCount++];
                Bytes(account.OpenId, ref row.szOpenids);
                Bytes(role.Nickname, ref row.szServerName);
                row.dwLevel = (uint)role.Level;
                row.dwScore = (uint)world.PvpScore(role);
            }
            c.Reply(req, res);
        }

        [Handles(CSCMDID.CS_RTPVP_SIGNUP_REQ)]
        static void SignUp(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            CSPKG res = Connection.Packet(CSCMDID.CS_RTPVP_SIGNUP_RES);
            CSRTPvpSignupRes sr = res.stBody.stCSRTPvpSignupRes;
            PVP_SignUp_Ret ret = PVP_SignUp_Ret.GDIP_SIGNUP_RET_SUCCESS;
            if (!world.PvpOpen(DateTime.Now))
                ret = PVP_SignUp_Ret.GDIP_SIGNUP_RET_ISCLOSE;
            else if (world.PvpMatches.ContainsKey(c))
                ret = PVP_SignUp_Ret.GDIP_SIGNUP_RET_FIGHT;
            else if (world.PvpQueue.Contains(c))
                ret = PVP_SignUp_Ret.GDIP_SIGNUP_RET_LIMITED;
            else if (c.Role.Towers.Count < world.PvpGlobal.iTowerCntLimit)
                ret = PVP_SignUp_Ret.GDIP_SIGNUP_RET_NUMLIMIT;
            else if (c.Role.Level < world.PvpGlobal.iLevelLimit)
                ret = PVP_SignUp_Ret.GDIP_SIGNUP_RET_LEVELLIMIT;
            sr.chResult = (sbyte)ret;
            c.Reply(req, res);
            if (ret != PVP_SignUp_Ret.GDIP_SIGNUP_RET_SUCCESS)
                return;

            // The first one waiting of another account (still connected) is the opponent.
            world.PvpQueue.RemoveAll(q => !c.Server.Connections.Contains(q));
            Connection other = world.PvpQueue.FirstOrDefault(q => q.Account != c.Account);
            if (other == null)
            {
                world.PvpQueue.Add(c);
                return;
            }
            world.PvpQueue.Remove(other);
            var match = new PvpMatch(other, c);
            world.PvpMatches[other] = world.PvpMatches[c] = match;
            // Each side is told with itself first (PvpMatchForm shows astPlayer[0] as the player); the one who waited picks first.
            foreach (Connection side in match.Sides)
            {
                CSPKG ntf = Connection.Packet(CSCMDID.CS_RTPVP_MATCH_NTF);
                CSRTPvpMatchNtf m = ntf.stBody.stCSRTPvpMatchNtf;
                m.nResult = (short)Match_Ntf_Result.NTF_RESULT_OK;
                Bytes(OpenId(other), ref m.szPriorityid);
                foreach (Connection player in match.Sides.OrderBy(s => s != side))
                {
                    CSRTPvpPlayerInfo p = m.astPlayer[m.iCount++];
                    Bytes(OpenId(player), ref p.szOpenid);
                    Bytes(player.Role.Nickname, ref p.szNickname);
                    p.dwSvrAreaId = player.Role.Area;
                }
                side.Push(ntf);
            }
        }

        [Handles(CSCMDID.CS_RTPVP_CANCEL_SIGNUP_REQ)]
        static void Cancel(Connection c, CSPKG req)
        {
            CSPKG res = Connection.Packet(CSCMDID.CS_RTPVP_CANCEL_SIGNUP_RES);
            res.stBody.stCSRTPvpCancelSignupRes.chResult = c.Server.World.PvpQueue.Remove(c)
                ? (sbyte)PVP_Cancel_SignUp_Ret.GDIP_CANCELSIGNUP_RET_SUCCESS : Failed;
            c.Reply(req, res);
        }

        // A pick (nState 1) or an unpick (0) in the player's turn, told to both sides.
        [Handles(CSCMDID.CS_RTPVP_TOWERSELECT_REQ)]
        static void Select(Connection c, CSPKG req)
        {
            CSRTPvpTowerSelectReq r = req.stBody.stCSRTPvpTowerSelectReq;
            CSPKG res = Connection.Packet(CSCMDID.CS_RTPVP_TOWERSELECT_RES);
            c.Server.World.PvpMatches.TryGetValue(c, out PvpMatch match);
            int side = match?.Side(c) ?? -1;
            bool owned = c.Role.Towers.Any(t => t.stBaseInfo.wID == r.dwTowerId);
            if (match == null || match.Turn != side || !owned || (r.nState == 1) == match.Picks[side].Contains(r.dwTowerId))
            {
                c.Reply(req, res);
                return;
            }
            if (r.nState == 1)
                match.Picks[side].Add(r.dwTowerId);
            else
                match.Picks[side].Remove(r.dwTowerId);
            c.Reply(req, res);
            CSPKG ntf = Connection.Packet(CSCMDID.CS_RTPVP_TOWERSELET_NTF);
            CSRTPvpTowerSelectNtf n = ntf.stBody.stCSRTPvpTowerSelectNtf;
            Bytes(OpenId(c), ref n.szOpenid);
            n.nState = r.nState;
            n.dwTowerId = r.dwTowerId;
            n.dwStartLevel = r.dwStartLevel;
            foreach (Connection s in match.Sides)
                s.Push(ntf);
        }

        // The end of a turn: the other side picks next; once both teams are full (iTowerCntLimit towers, or all the side owns) the fight's level begins.
        [Handles(CSCMDID.CS_RTPVP_TOWERSELECT_CONFIRM_REQ)]
        static void Confirm(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            CSPKG res = Connection.Packet(CSCMDID.CS_RTPVP_TOWERSELECT_CONFIRM_RES);
            world.PvpMatches.TryGetValue(c, out PvpMatch match);
            if (match == null || match.Turn != match.Side(c))
            {
                res.stBody.stCSRTPvpTowerSelectConfirmRes.chResult = Failed;
                c.Reply(req, res);
                return;
            }
            res.stBody.stCSRTPvpTowerSelectConfirmRes.chResult = 1;
            c.Reply(req, res);
            bool full = match.Sides.All(s => match.Picks[match.Side(s)].Count >= Math.Min(world.PvpGlobal.iTowerCntLimit, s.Role.Towers.Count));
            if (full)
            {
                CSPKG begin = Connection.Packet(CSCMDID.CS_RTPVP_BEGIN_NTF);
                begin.stBody.stCSRTPvpBeginNtf.dwMapid = PvpLevel;
                foreach (Connection s in match.Sides)
                    s.Push(begin);
                return;
            }
            match.Turn = 1 - match.Turn;
            CSPKG change = Connection.Packet(CSCMDID.CS_RTPVP_TOWERSELET_CHANGE_NTF);
            Bytes(OpenId(match.Sides[match.Turn]), ref change.stBody.stCSRTPvpTowerSelectChangeNtf.szOpenid);
            foreach (Connection s in match.Sides)
                s.Push(change);
        }

        // The team as indexes into the player's owned cards (TowerSelectForm's PVP start).
        [Handles(CSCMDID.CS_RTPVP_USETOWER_REQ)]
        static void UseTowers(Connection c, CSPKG req)
        {
            CSRTPvpUseTowerReq r = req.stBody.stCSRTPvpUseTowerReq;
            CSPKG res = Connection.Packet(CSCMDID.CS_RTPVP_USETOWER_RES);
            c.Server.World.PvpMatches.TryGetValue(c, out PvpMatch match);
            int[] indexes = r.cardindexarray.Take(r.iCardcount).ToArray();
            if (match == null || indexes.Any(i => i < 0 || i >= c.Role.Towers.Count))
                res.stBody.stCSRTPvpUseTowerRes.nResult = Failed;
            else
            {
                List<uint> picks = match.Picks[match.Side(c)];
                picks.Clear();
                picks.AddRange(indexes.Select(i => (uint)c.Role.Towers[i].stBaseInfo.wID));
            }
            c.Reply(req, res);
        }

        // The level is loaded on this side; with both ready the fight begins and the clock starts.
        [Handles(CSCMDID.CS_RTPVP_READY_REQ)]
        static void Ready(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            c.Reply(req, Connection.Packet(CSCMDID.CS_RTPVP_READY_RES));
            if (!world.PvpMatches.TryGetValue(c, out PvpMatch match) || match.Clock != null)
                return;
            match.Ready[match.Side(c)] = true;
            if (!match.Ready.All(r => r))
                return;
            CSPKG fight = Connection.Packet(CSCMDID.CS_RTPVP_FIGHT_NTF);
            foreach (Connection s in match.Sides)
                s.Push(fight);
            uint maxTime = world.Level(PvpLevel)?.dwMaxTime ?? 0;
            match.Clock = new Timer(_ => Tick(world, match, maxTime), null, 1000, 1000);
        }

        // A second of the fight: both sides may run 30 more frames; past the level's time the fight ends even.
        static void Tick(World world, PvpMatch match, uint maxTime)
        {
            lock (world)
            {
                if (match.Clock == null)
                    return;
                if (maxTime > 0 && match.Syncs >= maxTime)
                {
                    End(world, match, null);
                    return;
                }
                match.Syncs++;
                CSPKG ntf = Connection.Packet(CSCMDID.CS_RTPVP_SYNCHRONIZATION_NTF);
                ntf.stBody.stCSRTPvpSynchronizationNtf.ullSvrcurtime = (ulong)match.Syncs * 1000;
                if (!PushAll(match, ntf))
                    End(world, match, match.Sides.FirstOrDefault(s => s.Server.Connections.Contains(s)));
            }
        }

        static bool PushAll(PvpMatch match, CSPKG ntf)
        {
            bool all = true;
            foreach (Connection s in match.Sides)
            {
                try { s.Push(ntf); }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException) { all = false; }
            }
            return all;
        }

        // An action of one side, echoed to both with the time (ms of fight) at which both apply it: the end of the second already granted.
        [Handles(CSCMDID.CS_RTPVP_ACTION_REQ)]
        static void Action(Connection c, CSPKG req)
        {
            CSRTPvpActionReq r = req.stBody.stCSRTPvpActionReq;
            c.Reply(req, Connection.Packet(CSCMDID.CS_RTPVP_ACTION_RES));
            if (!c.Server.World.PvpMatches.TryGetValue(c, out PvpMatch match) || match.Clock == null)
                return;
            CSPKG ntf = Connection.Packet(CSCMDID.CS_RTPVP_ACTION_NTF);
            CSRTPvpActionNtf n = ntf.stBody.stCSRTPvpActionNtf;
            Bytes(OpenId(c), ref n.szOpenid);
            n.ullEffecttime = (ulong)(match.Syncs + 1) * 1000;
            n.iActiontype = r.iActiontype;
            n.stActiondata = r.stActiondata;
            PushAll(match, ntf);
        }

        // PVPLevelSelf.OnFightSuccess: the side that reports has won.
        [Handles(CSCMDID.CS_RTPVP_REPORT_REQ)]
        static void Report(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            c.Reply(req, Connection.Packet(CSCMDID.CS_RTPVP_REPORT_RES));
            if (world.PvpMatches.TryGetValue(c, out PvpMatch match) && match.Clock != null)
                End(world, match, c);
        }

        // The report to both: the winner (none for a draw), both openids and their new scores.
        static void End(World world, PvpMatch match, Connection winner)
        {
            match.Clock.Dispose();
            match.Clock = null;
            CSPKG ntf = Connection.Packet(CSCMDID.CS_RTPVP_REPORT_NTF);
            CSRTPvpBtlReportNtf n = ntf.stBody.stCSRTPvpBtlReportNtf;
            if (winner != null)
                Bytes(OpenId(winner), ref n.szWinneropenid);
            n.ullEffecttime = (ulong)match.Syncs * 1000;
            for (int i = 0; i < 2; i++)
            {
                Connection s = match.Sides[i];
                int score = world.PvpScore(s.Role) + (winner == null ? 0 : s == winner ? ScoreStep : -ScoreStep);
                s.Role.PvpScore = score;
                Bytes(OpenId(s), ref n.aszOpenid[i]);
                n.score[i] = score;
                world.PvpMatches.Remove(s);
            }
            PushAll(match, ntf);
        }
    }
}
