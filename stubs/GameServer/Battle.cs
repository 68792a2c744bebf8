// The game-server stand-in: the PVE battle set: challenge start and finish (stars, drops and rewards from the level rows), sweeps of cleared levels, and the role's dungeon progress that the player info carries.
using System;
using System.Collections.Generic;
using System.Linq;
using PkgCS;
using RESINFO;

namespace GameServer
{
    public sealed partial class Role
    {
        /// <summary>The levels played, by level id: best stars and finished runs (COMDT_LEVEL_INFO, as the client keeps them).</summary>
        public readonly SortedDictionary<uint, COMDT_LEVEL_INFO> Dungeon = new SortedDictionary<uint, COMDT_LEVEL_INFO>();
        /// <summary>The level of the challenge started last (0: none) and the drops its start reply promised.</summary>
        public uint Challenge;
        public CSDropItem[] ChallengeDrops = new CSDropItem[0];
    }

    public sealed partial class World
    {
        ResLevelConfig[] levels;

        void LoadBattle(string dir) => levels = Rows<ResLevelConfig>(dir, "ResLevelConfig");

        public ResLevelConfig Level(uint id) => levels.FirstOrDefault(l => l.wLevel == id);
    }

    public static class Battle
    {
        // The most runs one sweep asks for (CSDungeonRaidsRes.astDropInfo).
        const int MaxSweep = 10;
        // A finish or sweep the role may not make (the client only reads zero as success).
        const int Refused = 1;

        /// <summary>The progress as the player info carries it: one dungeon per difficulty of the levels played.</summary>
        public static void Dungeon(World world, Role role, COMDT_DUNGEON dungeon)
        {
            foreach (var group in role.Dungeon.Values.GroupBy(l => world.Level(l.dwResID)?.iDifficultyLevel ?? 1))
            {
                COMDT_DUNGEON_INFO info = dungeon.astDungeonInfo[dungeon.bCnt++];
                info.bGameMode = (byte)GAME_MODE.GAME_MODE_PVE;
                info.bDungeonType = (byte)group.Key;
                foreach (COMDT_LEVEL_INFO level in group)
                    info.astLevelInfo[info.wCnt++] = level;
            }
        }

        // The drops of one run: the entries of the level's first difficulty row, one of each.
        static IEnumerable<CSDropItem> Drops(ResLevelConfig level) =>
            level.astDifficultyCfg[0].astDrop.Where(d => d.dwItemType != (uint)ITEM_TYPE.ITEM_TYPE_NONE).Select(d => new CSDropItem
            {
                bItemType = (byte)d.dwItemType, dwItemID = d.dwID, iItemCnt = 1, bStar = (byte)d.dwStarLevel,
            });

        static void Fill(CSDTDungeonDropInfo info, IEnumerable<CSDropItem> drops)
        {
            foreach (CSDropItem drop in drops)
                info.astDropItems[info.bCnt++] = drop;
        }

        // A run's rewards: the level's gold and the drops into the bag; pushes the changed attributes and stacks.
        static void Reward(Connection c, ResLevelConfig level, IEnumerable<CSDropItem> drops, int runs)
        {
            Role role = c.Role;
            role.Money += level.iClearGold * runs;
            BagItem[] stacks = drops.Select(d => Bag.Add(c.Server.World, role, d.dwItemID, d.iItemCnt)).ToArray();
            c.Push(Login.Attributes(role));
            if (stacks.Length > 0)
                c.Push(Bag.Changed(stacks));
        }

        // TowerSelectForm.StarLevelConfirm: the level's stamina is taken and its drops are named for the run.
        [Handles(CSCMDID.CS_START_CHALLENGE_REQ)]
        static void Start(Connection c, CSPKG req)
        {
            Role role = c.Role;
            ResLevelConfig level = c.Server.World.Level(req.stBody.stCSStartChallengeReq.dwLevelResID);
            CSPKG res = Connection.Packet(CSCMDID.CS_START_CHALLENGE_RES);
            role.Challenge = 0;
            role.ChallengeDrops = new CSDropItem[0];
            if (level != null && role.Heart >= level.wEnergyConsumption)
            {
                role.Heart -= level.wEnergyConsumption;
                role.Challenge = level.wLevel;
                role.ChallengeDrops = Drops(level).ToArray();
                Fill(res.stBody.stCSStartChallengeRes.stDropInfo, role.ChallengeDrops);
            }
            c.Reply(req, res);
            c.Push(Login.Attributes(role));
        }

        // BaseFightForm.FightEnd: the stars of the challenge started; a won run (a star or more) counts as finished and pays out.
        [Handles(CSCMDID.CS_FINISH_CHALLENGE_REQ)]
        static void Finish(Connection c, CSPKG req)
        {
            if (GuildDungeon.Finish(c, req) || Expedition.Finish(c, req))
                return;
            Role role = c.Role;
            CSFinishChallengeReq r = req.stBody.stCSFinishChallengeReq;
            CSPKG res = Connection.Packet(CSCMDID.CS_FINISH_CHALLENGE_RES);
            CSFinishChallengeRes fr = res.stBody.stCSFinishChallengeRes;
            ResLevelConfig level = c.Server.World.Level(r.dwLevelResID);
            if (level == null || role.Challenge != r.dwLevelResID)
            {
                fr.bReserve = Refused;
                c.Reply(req, res);
                return;
            }
            role.Challenge = 0;
            byte stars = Math.Min(r.bStar, (byte)3);
            if (!role.Dungeon.TryGetValue(level.wLevel, out COMDT_LEVEL_INFO info))
                role.Dungeon[level.wLevel] = info = new COMDT_LEVEL_INFO { dwResID = level.wLevel };
            info.bStar = Math.Max(info.bStar, stars);
            if (stars > 0)
            {
                info.dwFinishCnt++;
                Fill(fr.stDropInfo, role.ChallengeDrops);
            }
            c.Reply(req, res);
            if (stars > 0)
                Reward(c, level, role.ChallengeDrops, 1);
        }

        // LevelPrepareForm.Wipe: a three-star level run bTimes over at once, within its daily runs and the role's stamina.
        [Handles(CSCMDID.CS_DUNGEON_RAIDS_REQ)]
        static void Sweep(Connection c, CSPKG req)
        {
            Role role = c.Role;
            CSDungeonRaidsReq r = req.stBody.stCSDungeonRaidsReq;
            CSPKG res = Connection.Packet(CSCMDID.CS_DUNGEON_RAIDS_RES);
            CSDungeonRaidsRes rr = res.stBody.stCSDungeonRaidsRes;
            ResLevelConfig level = c.Server.World.Level(r.dwResID);
            role.Dungeon.TryGetValue(r.dwResID, out COMDT_LEVEL_INFO info);
            int runs = r.bTimes;
            if (level == null || info == null || info.bStar < 3 || runs < 1 || runs > MaxSweep
                || info.dwFinishCnt + runs > level.iChallengesNumber || role.Heart < level.wEnergyConsumption * runs)
            {
                rr.iRet = Refused;
                c.Reply(req, res);
                return;
            }
            role.Heart -= level.wEnergyConsumption * runs;
            info.dwFinishCnt += (uint)runs;
            CSDropItem[] drops = Drops(level).ToArray();
            for (rr.bCnt = 0; rr.bCnt < runs; rr.bCnt++)
                Fill(rr.astDropInfo[rr.bCnt], drops);
            c.Reply(req, res);
            Reward(c, level, Enumerable.Repeat(drops, runs).SelectMany(d => d), runs);
        }
    }
}
