// The game-server stand-in: PVP Dota (the ladder): each role's rank, combat and defence teams and maps, today's combats with their cooldown (ResDotaPvpInfo) and the paid resets (ResDotaPvpBuyNum, ResDotaPvpCDReset, ResDotaPvpVIPAddBuyNum), the opponents, the combat's start and end, and the saved replays with the fight log.
using System;
using System.Collections.Generic;
using System.Linq;
using PkgCS;
using RESINFO;

namespace GameServer
{
    public sealed partial class Role
    {
        public DotaLadder Dota;
    }

    /// <summary>A role's place on the ladder.</summary>
    public sealed class DotaLadder
    {
        public uint Rank, BestRank;
        public ushort CombatMap, DefendMap;
        public readonly List<HeroEasyData> Combat = new List<HeroEasyData>(), Defend = new List<HeroEasyData>();
        /// <summary>Today's combats, bought resets and cooldown clears, and the day (local date) they count for.</summary>
        public int Combats, Buys, Clears;
        public DateTime Day;
        /// <summary>The server time (s) before which no combat starts.</summary>
        public ulong Cooldown;
        /// <summary>The role being fought (its account's openid) between the combat's start and end.</summary>
        public string Opponent;
        /// <summary>The fight log, oldest first (GetCombatVedioRes).</summary>
        public readonly List<PvpFightLogBaseInfo> Log = new List<PvpFightLogBaseInfo>();
    }

    public sealed partial class World
    {
        ResDotaPvpInfo dotaInfo;
        ResDotaPvpBuyNum[] dotaBuys;
        ResDotaPvpCDReset[] dotaClears;
        ResDotaPvpVIPAddBuyNum[] dotaVipBuys;
        /// <summary>The saved combats, by the id the fight log finds them with.</summary>
        public readonly Dictionary<string, PvpFightLogInfo> Replays = new Dictionary<string, PvpFightLogInfo>();

        void LoadPvpDota(string dir)
        {
            dotaInfo = Rows<ResDotaPvpInfo>(dir, "ResDotaPvpInfo").FirstOrDefault() ?? new ResDotaPvpInfo();
            dotaBuys = Rows<ResDotaPvpBuyNum>(dir, "ResDotaPvpBuyNum");
            dotaClears = Rows<ResDotaPvpCDReset>(dir, "ResDotaPvpCDReset");
            dotaVipBuys = Rows<ResDotaPvpVIPAddBuyNum>(dir, "ResDotaPvpVIPAddBuyNum");
        }

        public ResDotaPvpInfo DotaInfo => dotaInfo;

        /// <summary>The role's ladder data as of today; a role new to the ladder goes in at the bottom.</summary>
        public DotaLadder Ladder(Role role)
        {
            if (role.Dota == null)
            {
                uint last = (uint)Roles(role.Area).Count(r => r.Dota != null);
                role.Dota = new DotaLadder { Rank = last + 1, BestRank = last + 1, Day = DateTime.Now.Date };
            }
            if (role.Dota.Day != DateTime.Now.Date)
            {
                role.Dota.Day = DateTime.Now.Date;
                role.Dota.Combats = role.Dota.Buys = role.Dota.Clears = 0;
            }
            return role.Dota;
        }

        // The price of the next reset or clear: the row of that count, else the highest row below it (as PvpDotaDataMgr shows it).
        public static uint Price(IEnumerable<(uint id, uint cost)> rows, int count) =>
            rows.Where(r => r.id <= count).OrderByDescending(r => r.id).Select(r => r.cost).FirstOrDefault();

        public uint BuyPrice(int count) => Price(dotaBuys.Select(r => (r.dwID, r.dwConsume)), count);
        public uint ClearPrice(int count) => Price(dotaClears.Select(r => (r.dwID, r.dwConsume)), count);

        /// <summary>The resets a VIP level may buy a day: its row, else the best row below it (PvpDotaDataMgr.GetICanBuyChallengeTimes).</summary>
        public int Buyable(int vip) => dotaVipBuys.Where(r => r.dwID <= vip).OrderByDescending(r => r.dwID).Select(r => (int)r.bAddNum).FirstOrDefault();
    }

    public static class PvpDota
    {
        const int LogSize = 30;
        const byte Done = 0, Refused = 1, Started = 1, Won = 1, Player = 1;

        static string Text(byte[] s) => Login.Text(s);

        static (Account Account, Role Role) Find(Connection c, byte[] openId)
        {
            Account account = c.Server.World.Find(Text(openId));
            return (account, account?.Roles.GetValueOrDefault(c.Role.Area));
        }

        static void Heroes(List<HeroEasyData> heroes, HeroEasyData[] to, ref byte count)
        {
            foreach (HeroEasyData h in heroes)
                to[count++] = new HeroEasyData { dwID = h.dwID, bPagodaIndex = h.bPagodaIndex };
        }

        static DotaPVPRankingNode Node(World world, Account account, Role role)
        {
            DotaLadder ladder = world.Ladder(role);
            var node = new DotaPVPRankingNode();
            node.construct();
            StringUtility.StringToUTF8Bytes(account.OpenId, ref node.szOpenid);
            StringUtility.StringToUTF8Bytes(role.Nickname, ref node.szRankerName);
            node.bRankType = Player;
            node.bLevel = (byte)role.Level;
            node.bVIPLevel = (byte)role.VipLevel;
            node.wUsedMapIDDefine = ladder.DefendMap;
            node.wUsedMapIDCombat = ladder.CombatMap;
            node.dwRanking = ladder.Rank;
            // The strength shown: the levels of the defending towers.
            node.dwCombatBum = (uint)ladder.Defend.Sum(h => role.Towers.FirstOrDefault(t => t.stBaseInfo.wID == h.dwID)?.stBaseInfo.bLevel ?? 0);
            return node;
        }

        static DotaPVPHero Team(World world, Role role)
        {
            DotaLadder ladder = world.Ladder(role);
            var hero = new DotaPVPHero { bRankerType = Player };
            Heroes(ladder.Combat, hero.astHeroDataCombat, ref hero.bHeroNumCombat);
            Heroes(ladder.Defend, hero.astHeroDataDefine, ref hero.bHeroNumDefine);
            return hero;
        }

        static PlayerData Data(World world, Account account, Role role)
        {
            DotaLadder ladder = world.Ladder(role);
            var data = new PlayerData { stBaseData = Node(world, account, role), stHeroData = Team(world, role) };
            PlayerOtherData other = data.stAppendData;
            other.dwCD = (uint)ladder.Cooldown;
            other.bCombatCnt = (byte)ladder.Combats;
            other.bBuyCnt = (byte)ladder.Buys;
            other.bClearCnt = (byte)ladder.Clears;
            other.dwHistoryRanking = ladder.BestRank;
            other.dwDailyRanking = ladder.Rank;
            return data;
        }

        // The area's roles on the ladder, best rank first.
        static List<(Account Account, Role Role)> Ladder(World world, uint area) =>
            world.Accounts(area).Where(a => a.Role.Dota != null).OrderBy(a => a.Role.Dota.Rank).ToList();

        [Handles(CSCMDID.CSDotaPVPIDGetMyselfDataReq)]
        static void Myself(Connection c, CSPKG req)
        {
            CSPKG res = Connection.Packet(CSCMDID.CSDotaPVPIDGetMyselfDataRes);
            res.stBody.stDotaPVPGetMyselfDataRes.stPlayerData = Data(c.Server.World, c.Account, c.Role);
            c.Reply(req, res);
        }

        // A team of the role (bMapType: PvpDotaMapType combat 1, defend 2) on a map, each hero at its tower (bPagodaIndex).
        [Handles(CSCMDID.CSDotaPVPIDUpdateMapDataReq)]
        static void UpdateMap(Connection c, CSPKG req)
        {
            UpdateMap map = req.stBody.stDotaPVPUpdateMapReq.stData;
            DotaLadder ladder = c.Server.World.Ladder(c.Role);
            CSPKG res = Connection.Packet(CSCMDID.CSDotaPVPIDUpdateMapDataRes);
            HeroEasyData[] heroes = map.astHeroDataDefine.Take(map.bHeroNumDefine).ToArray();
            if ((map.bMapType != 1 && map.bMapType != 2) || heroes.Any(h => c.Role.Towers.All(t => t.stBaseInfo.wID != h.dwID)))
            {
                res.stBody.stDotaPVPUpdateMapRes.bResult = Refused;
                c.Reply(req, res);
                return;
            }
            List<HeroEasyData> team = map.bMapType == 1 ? ladder.Combat : ladder.Defend;
            team.Clear();
            team.AddRange(heroes.Select(h => new HeroEasyData { dwID = h.dwID, bPagodaIndex = h.bPagodaIndex }));
            if (map.bMapType == 1)
                ladder.CombatMap = map.wMapID;
            else
                ladder.DefendMap = map.wMapID;
            c.Reply(req, res);
        }

        // The opponents: the other roles on the ladder that defend with a team, those ranked above first, nearest first.
        [Handles(CSCMDID.CSDotaPVPIDFindRankMatchReq)]
        static void Opponents(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            uint mine = world.Ladder(c.Role).Rank;
            CSPKG res = Connection.Packet(CSCMDID.CSDotaPVPIDFindRankMatchRes);
            FindRankMatchRes list = res.stBody.stDotaPVPFindRankMatchRes;
            var others = Ladder(world, c.Role.Area).Where(a => a.Role != c.Role && a.Role.Dota.Defend.Count > 0)
                .OrderBy(a => a.Role.Dota.Rank < mine ? 0 : 1).ThenBy(a => Math.Abs((long)a.Role.Dota.Rank - mine));
            foreach (var (account, role) in others.Take(list.astPlayerData.Length))
            {
                list.astPlayerData[list.bRankerNum] = Node(world, account, role);
                list.astHeroData[list.bRankerNum++] = Team(world, role);
            }
            c.Reply(req, res);
        }

        // The cards of an opponent's heroes, as it owns them.
        [Handles(CSCMDID.CSDotaPVPIDGetFullDataReq)]
        static void FullData(Connection c, CSPKG req)
        {
            GetPlayerDataReq r = req.stBody.stDotaPVPGetPlayerDataReq;
            CSPKG res = Connection.Packet(CSCMDID.CSDotaPVPIDGetFullDataRes);
            GetPlayerDataRes pr = res.stBody.stDotaPVPGetPlayerDataRes;
            pr.szOpenid = r.szOpenid;
            Role target = Find(c, r.szOpenid).Role;
            foreach (uint id in r.HeroID.Take(r.bHeroCnt))
            {
                CardItem card = target?.Towers.FirstOrDefault(t => t.stBaseInfo.wID == id);
                if (card != null && pr.bHeroNum < pr.astCardBaseInfo.Length)
                    pr.astCardBaseInfo[pr.bHeroNum++] = card.stBaseInfo;
            }
            c.Reply(req, res);
        }

        // A combat against a role on the ladder: one of today's combats, outside the cooldown; the cooldown starts (dwBtlInterval s).
        [Handles(CSCMDID.CSDotaPVPIDStartCombatReq)]
        static void Start(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            DotaLadder ladder = world.Ladder(c.Role);
            var (account, target) = Find(c, req.stBody.stDotaPVPStartCombatReq.szOpenid);
            CSPKG res = Connection.Packet(CSCMDID.CSDotaPVPIDStartCombatRes);
            int allowed = (ladder.Buys + 1) * world.DotaInfo.bDailyBtlMaxNum;
            if (target?.Dota != null && target != c.Role && ladder.Combats < allowed && ladder.Cooldown <= Login.Now)
            {
                ladder.Combats++;
                ladder.Cooldown = Login.Now + world.DotaInfo.dwBtlInterval;
                ladder.Opponent = account.OpenId;
                res.stBody.stDotaPVPStartCombatRes.bResult = Started;
            }
            c.Reply(req, res);
        }

        // The end of the combat started: a win over a role ranked above takes its place (the two swap).
        [Handles(CSCMDID.CSDotaPVPIDEndCombatReq)]
        static void End(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            EndCombatReq r = req.stBody.stDotaPVPEndCombatReq;
            DotaLadder ladder = world.Ladder(c.Role);
            CSPKG res = Connection.Packet(CSCMDID.CSDotaPVPIDEndCombatRes);
            EndCombatRes er = res.stBody.stDotaPVPEndCombatRes;
            // The best rank before this combat: the client shows a new best when the rank now beats it.
            er.dwHighestRanking = ladder.BestRank;
            Role target = Find(c, r.szOpenid).Role;
            if (ladder.Opponent == Text(r.szOpenid) && target?.Dota != null && r.bCombatType == Won && target.Dota.Rank < ladder.Rank)
                (ladder.Rank, target.Dota.Rank) = (target.Dota.Rank, ladder.Rank);
            ladder.Opponent = null;
            ladder.BestRank = Math.Min(ladder.BestRank, ladder.Rank);
            er.dwNowRanking = ladder.Rank;
            c.Reply(req, res);
        }

        // The replay of the combat, and a line of the fight log for each side: astVedioBase[1] tells the attacker of the
        // defender, [0] the defender of the attacker (PvpDotaDataMgr.SaveGameData).
        [Handles(CSCMDID.CSDotaPVPIDSaveCombatVedioReq)]
        static void Save(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            SaveCombatVedioReq r = req.stBody.stDotaPVPSaveCombatVedioReq;
            CSPKG res = Connection.Packet(CSCMDID.CSDotaPVPIDSaveCombatVedioRes);
            SaveCombatVedioRes sr = res.stBody.stDotaPVPSaveCombatVedioRes;
            sr.szOpenid = r.szOpenid;
            Role defender = Find(c, r.szOpenid).Role;
            if (defender?.Dota == null)
            {
                sr.bResult = Refused;
                c.Reply(req, res);
                return;
            }
            string id = "R" + (world.Replays.Count + 1);
            world.Replays[id] = r.stVedioOther;
            foreach (var (role, line) in new[] { (c.Role, r.astVedioBase[1]), (defender, r.astVedioBase[0]) })
            {
                StringUtility.StringToUTF8Bytes(id, ref line.szFindUID);
                line.iNowRanking = (int)world.Ladder(role).Rank;
                List<PvpFightLogBaseInfo> log = world.Ladder(role).Log;
                log.Add(line);
                if (log.Count > LogSize)
                    log.RemoveAt(0);
            }
            c.Reply(req, res);
        }

        [Handles(CSCMDID.CSDotaPVPIDGetCombatVedioReq)]
        static void Log(Connection c, CSPKG req)
        {
            GetCombatVedioReq r = req.stBody.stDotaPVPGetCombatVedioReq;
            List<PvpFightLogBaseInfo> log = c.Server.World.Ladder(c.Role).Log;
            CSPKG res = Connection.Packet(CSCMDID.CSDotaPVPIDGetCombatVedioRes);
            GetCombatVedioRes lr = res.stBody.stDotaPVPGetCombatVedioRes;
            foreach (byte index in r.szCombatidx.Take(r.bCombatcnt).Where(i => i < log.Count))
            {
                lr.szCombatidx[lr.bCombatcnt] = index;
                lr.astCombatBaseData[lr.bCombatcnt++] = log[index];
            }
            c.Reply(req, res);
        }

        // A saved combat by its id; an unknown id comes back empty (the client says it has expired).
        [Handles(CSCMDID.CSDotaPVPIDGetCombatVedioFullReq)]
        static void Replay(Connection c, CSPKG req)
        {
            string id = Text(req.stBody.stDotaPVPGetCombatVedioFullReq.szFindUID);
            CSPKG res = Connection.Packet(CSCMDID.CSDotaPVPIDGetCombatVedioFullRes);
            if (c.Server.World.Replays.TryGetValue(id, out PvpFightLogInfo replay))
            {
                StringUtility.StringToUTF8Bytes(id, ref res.stBody.stDotaPVPGetCombatVedioFullRes.szFindUID);
                res.stBody.stDotaPVPGetCombatVedioFullRes.stCombatBaseData = replay;
            }
            c.Reply(req, res);
        }

        // A page of the ladder; the daily list and the real-time one are the same ranks here.
        [Handles(CSCMDID.CSDotaPVPIDGetRankListReq)]
        static void RankList(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            GetRankingListReq r = req.stBody.stDotaPVPGetRankListReq;
            world.Ladder(c.Role);
            CSPKG res = Connection.Packet(CSCMDID.CSDotaPVPIDGetRankListRes);
            GetRankingListRes list = res.stBody.stDotaPVPGetRankListRes;
            list.bListType = r.bListType;
            int count = (int)Math.Min(r.dwGetNum, (uint)list.astPlayerData.Length);
            foreach (var (account, role) in Ladder(world, c.Role.Area).Skip((int)r.dwGetStartIndex).Take(count))
                list.astPlayerData[list.dwPlayerCnt++] = Data(world, account, role);
            c.Reply(req, res);
        }

        // Today's combats again, for diamonds, as often as the VIP level allows.
        [Handles(CSCMDID.CSDotaPVPIDBuyCntReq)]
        static void Buy(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            DotaLadder ladder = world.Ladder(c.Role);
            uint price = world.BuyPrice(ladder.Buys);
            CSPKG res = Connection.Packet(CSCMDID.CSDotaPVPIDBuyCntRes);
            bool ok = ladder.Buys < world.Buyable(c.Role.VipLevel) && c.Role.Diamond >= price;
            if (ok)
            {
                c.Role.Diamond -= (int)price;
                ladder.Buys++;
                ladder.Cooldown = 0;
            }
            res.stBody.stDotaPVPBuyCntRes.bResult = ok ? Done : Refused;
            c.Reply(req, res);
            if (ok)
                c.Push(Login.Attributes(c.Role));
        }

        [Handles(CSCMDID.CSDotaPVPIDClearCDReq)]
        static void ClearCooldown(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            DotaLadder ladder = world.Ladder(c.Role);
            uint price = world.ClearPrice(ladder.Clears);
            CSPKG res = Connection.Packet(CSCMDID.CSDotaPVPIDClearCDRes);
            bool ok = ladder.Cooldown > Login.Now && c.Role.Diamond >= price;
            if (ok)
            {
                c.Role.Diamond -= (int)price;
                ladder.Clears++;
                ladder.Cooldown = 0;
            }
            res.stBody.stDotaPVPClearCDRes.bResult = ok ? Done : Refused;
            c.Reply(req, res);
            if (ok)
                c.Push(Login.Attributes(c.Role));
        }
    }
}
