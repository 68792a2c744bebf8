// The game-server stand-in: the guild dungeon: chapters (GangDungeonConfig) an officer opens once the chapter's level is passed, at most two at a time, their waves (ResGangDungeonDropConfig: the monsters' hp, the next wave) fought by the members within the level's daily tries, the damage each member did, the chapter's trophies that members apply for, and closing a chapter after its cool-down.
using System;
using System.Collections.Generic;
using System.Linq;
using PkgCS;
using RESINFO;

namespace GameServer
{
    public sealed partial class World
    {
        ResGangDungeonDropConfig[] waveRows;

        void LoadGangDungeon(string dir) => waveRows = Rows<ResGangDungeonDropConfig>(dir, "ResGangDungeonDropConfig");

        public ResGangDungeonDropConfig Wave(uint id) => waveRows.FirstOrDefault(w => w.dwDungeonId == id);
    }

    public static class GuildDungeon
    {
        // GangDungeonListForm keeps two chapters open at most (GangInfo.MaxOpenDungeonCount).
        const int MaxOpen = 2;

        static sbyte Result(GANG_RESULT r) => (sbyte)r;

        [Handles(CSCMDID.CS_GANG_DUNGEON_LIST_REQ)]
        static void List(Connection c, CSPKG req)
        {
            Gang gang = c.Role.Gang;
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_DUNGEON_LIST_RES);
            CSGangDungeonListRes lr = res.stBody.stCSGangDungeonListRes;
            if (gang == null)
                lr.chResult = Result(GANG_RESULT.GANG_RESULT_OUTGANG);
            else
            {
                lr.dwLatestId = gang.LatestChapter;
                foreach (GangChapter chapter in gang.Chapters.Values.Take(lr.astDungeons.Length))
                {
                    CSGangDungeonBrief b = lr.astDungeons[lr.bCount++];
                    (b.dwDungeonId, b.dwLevelId, b.dwBeginTime) = (chapter.Id, chapter.Level, chapter.BeginTime);
                }
            }
            c.Reply(req, res);
        }

        // The chapter's level (PreChapterId) passed by the officer and the chapter before it cleared by the guild (the first chapter needs none).
        [Handles(CSCMDID.CS_GANG_DUNGEON_OPEN_REQ)]
        static void Open(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            Role role = c.Role;
            Gang gang = role.Gang;
            uint id = req.stBody.stCSGangDungeonOpenReq.dwDungeonId;
            ResGangDungeonConfig row = world.ChapterRow(id);
            bool first = row != null && row.dwChapterId == world.GangChapters().Min();
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_DUNGEON_OPEN_RES);
            res.stBody.stCSGangDungeonOpenRes.dwDungeonId = id;
            GANG_RESULT result = gang == null ? GANG_RESULT.GANG_RESULT_OUTGANG :
                role.GangTitle < (byte)GANGTITLE.GANGTITLE_ASSISTANT ? GANG_RESULT.GANG_RESULT_PRIVILEGE :
                row == null ? GANG_RESULT.GANG_RESULT_UNKNOWN :
                gang.Chapters.ContainsKey(id) ? GANG_RESULT.GANG_RESULT_DUNGEONREOPEN :
                !role.Dungeon.ContainsKey(row.dwPreChapterId) || !first && gang.LatestChapter < id - 1 ? GANG_RESULT.GANG_RESULT_PREDUNGEONLIMIT :
                gang.Chapters.Count >= MaxOpen ? GANG_RESULT.GANG_RESULT_DUNGEONCNTLIMIT : GANG_RESULT.GANG_RESULT_NONE;
            res.stBody.stCSGangDungeonOpenRes.chResult = Result(result);
            if (result == GANG_RESULT.GANG_RESULT_NONE)
            {
                var chapter = new GangChapter { Id = id, Level = row.dwChapterFirstDungeonId, BeginTime = (uint)Login.Now };
                foreach (uint item in Drops(row).Where(i => i != 0))
                    chapter.Trophies[item] = new List<Role>();
                gang.Chapters[id] = chapter;
            }
            c.Reply(req, res);
        }

        static uint[] Drops(ResGangDungeonConfig row) => new[]
        {
            row.dwChapterDropItemId1, row.dwChapterDropItemId2, row.dwChapterDropItemId3, row.dwChapterDropItemId4, row.dwChapterDropItemId5,
            row.dwChapterDropItemId6, row.dwChapterDropItemId7, row.dwChapterDropItemId8, row.dwChapterDropItemId9, row.dwChapterDropItemId10,
        };

        [Handles(CSCMDID.CS_GANG_DUNGEON_CLOSE_REQ)]
        static void Close(Connection c, CSPKG req)
        {
            Gang gang = c.Role.Gang;
            uint id = req.stBody.stCSGangDungeonCloseReq.dwDungeonId;
            GangChapter chapter = gang?.Chapters.GetValueOrDefault(id);
            ResGangDungeonConfig row = c.Server.World.ChapterRow(id);
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_DUNGEON_CLOSE_RES);
            res.stBody.stCSGangDungeonCloseRes.dwDungeonId = id;
            GANG_RESULT result = gang == null ? GANG_RESULT.GANG_RESULT_OUTGANG :
                c.Role.GangTitle < (byte)GANGTITLE.GANGTITLE_ASSISTANT ? GANG_RESULT.GANG_RESULT_PRIVILEGE :
                chapter == null ? GANG_RESULT.GANG_RESULT_DUNGEONCLOSE :
                chapter.BeginTime + row.dwChapterShutdownCooldown > Login.Now ? GANG_RESULT.GANG_RESULT_DUNGEONCLOSETIME : GANG_RESULT.GANG_RESULT_NONE;
            res.stBody.stCSGangDungeonCloseRes.chResult = Result(result);
            if (result == GANG_RESULT.GANG_RESULT_NONE)
                gang.Chapters.Remove(id);
            c.Reply(req, res);
        }

        // The wave being fought, the role's tries today of the level's iChallengesNumber, and the monsters' hp left when a fight hurt them.
        [Handles(CSCMDID.CS_GANG_DUNGEON_INFO_REQ)]
        static void Info(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            uint id = req.stBody.stCSGangDungeonInfoReq.dwDungeonId;
            GangChapter chapter = c.Role.Gang?.Chapters.GetValueOrDefault(id);
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_DUNGEON_INFO_RES);
            CSGangDungeonInfoRes ir = res.stBody.stCSGangDungeonInfoRes;
            ir.dwDungeonId = id;
            if (chapter == null)
                ir.chResult = Result(c.Role.Gang == null ? GANG_RESULT.GANG_RESULT_OUTGANG : GANG_RESULT.GANG_RESULT_DUNGEONCLOSE);
            else
            {
                ir.dwLevelId = chapter.Level;
                ir.bCurTimes = chapter.Tries.GetValueOrDefault(c.Role);
                ir.bTotalTimes = (byte)(world.Level(chapter.Level)?.iChallengesNumber ?? 0);
                for (int i = 0; i < chapter.MonsterHp.Length && i < ir.astMonInfo.Length; i++)
                    ir.astMonInfo[ir.bMonCnt++] = new GangDungeonMonsterInfo { wTag = (ushort)i, iHp = chapter.MonsterHp[i] };
            }
            c.Reply(req, res);
        }

        // Type 0: the members of the guild by the damage they did in the chapter; type 1: every guild's members; type 2: the guild
        // that cleared the chapter first.
        [Handles(CSCMDID.CS_GANG_DUNGEON_HURT_RANK_REQ)]
        static void HurtRank(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            CSGangDungeonHurtRankReq r = req.stBody.stCSGangDungeonHurtRankReq;
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_DUNGEON_HURT_RANK_RES);
            CSGangDungeonHurtRankRes hr = res.stBody.stCSGangDungeonHurtRankRes;
            hr.bRankType = r.bRankType;
            hr.stInfo.construct(r.bRankType);
            Gang gang = c.Role.Gang;
            if (gang == null)
            {
                hr.chResult = Result(GANG_RESULT.GANG_RESULT_OUTGANG);
                c.Reply(req, res);
                return;
            }
            var hurt = (r.bRankType == (byte)GANGDUNGEONRANKTYPE.GDRT_GangHurt ? new[] { gang } : world.Gangs.Where(g => g.Area == gang.Area))
                .SelectMany(g => g.Chapters.Values.Where(ch => ch.Id == r.dwDungeonId).SelectMany(ch => ch.Hurt).Select(h => (Gang: g, Role: h.Key, Hurt: h.Value)))
                .OrderByDescending(h => h.Hurt).ToList();
            if (r.bRankType == (byte)GANGDUNGEONRANKTYPE.GDRT_GangHurt)
            {
                CSGangDungeonHurtRankPage page = hr.stInfo.stGangDungeonRank;
                foreach (var h in hurt.Skip(r.bPageId * page.astRankList.Length).Take(page.astRankList.Length))
                    Player(page.astRankList[page.bCount++], h.Role, h.Hurt);
                int mine = hurt.FindIndex(h => h.Role == c.Role);
                page.bRank = (byte)(mine < 0 ? 255 : mine);
                page.ullHurt = mine < 0 ? 0 : hurt[mine].Hurt;
            }
            else if (r.bRankType == (byte)GANGDUNGEONRANKTYPE.GDRT_GlobalGangHurt)
            {
                CSGlobalGangDungeonHurtRankPage page = hr.stInfo.stGlobalGangDungeonRank;
                foreach (var h in hurt.Skip(r.bPageId * page.astRankList.Length).Take(page.astRankList.Length))
                {
                    GlobalGangHurtPlayer p = page.astRankList[page.bCount++];
                    StringUtility.StringToUTF8Bytes(h.Role.Nickname, ref p.szNickName);
                    StringUtility.StringToUTF8Bytes(h.Gang.Name, ref p.szGangName);
                    (p.ullHurt, p.wLevel) = (h.Hurt, (ushort)h.Role.Level);
                }
            }
            c.Reply(req, res);
        }

        static void Player(GangHurtPlayer p, Role role, ulong hurt)
        {
            StringUtility.StringToUTF8Bytes(role.Nickname, ref p.szNickName);
            (p.ullHurt, p.wLevel) = (hurt, (ushort)role.Level);
        }

        [Handles(CSCMDID.CS_GANG_DUNGEON_DROP_APPLY_LIST_REQ)]
        static void TrophyList(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            GangChapter chapter = c.Role.Gang?.Chapters.GetValueOrDefault(req.stBody.stCSGangDungeonDropApplyListReq.dwDungeonId);
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_DUNGEON_DROP_APPLY_LIST_RES);
            CSGangDungeonDropApplyListRes lr = res.stBody.stCSGangDungeonDropApplyListRes;
            if (chapter == null)
                lr.chResult = Result(GANG_RESULT.GANG_RESULT_DUNGEONCLOSE);
            else
                foreach (var (item, applicants) in chapter.Trophies.Take(lr.astLists.Length))
                {
                    CSGangDungeonDropApplyList l = lr.astLists[lr.bCount++];
                    (l.dwItemId, l.dwItemCount) = (item, 1);
                    foreach (Role a in applicants.Take(l.astApplicants.Length))
                    {
                        GangDropApplicant p = l.astApplicants[l.bCount++];
                        StringUtility.StringToUTF8Bytes(world.OpenIdOf(a), ref p.szOpenId);
                        StringUtility.StringToUTF8Bytes(a.Nickname, ref p.szNickName);
                        p.wLevel = (ushort)a.Level;
                    }
                }
            c.Reply(req, res);
        }

        // One application a role: applying for a trophy withdraws the one it held.
        [Handles(CSCMDID.CS_GANG_DUNGEON_DROP_APPLY_REQ)]
        static void TrophyApply(Connection c, CSPKG req)
        {
            uint item = req.stBody.stCSGangDungeonDropApplyReq.dwItemId;
            GangChapter chapter = c.Role.Gang?.Chapters.Values.FirstOrDefault(ch => ch.Trophies.ContainsKey(item));
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_DUNGEON_DROP_APPLY_RES);
            if (chapter == null)
                res.stBody.stCSGangDungeonDropApplyRes.chResult = Result(GANG_RESULT.GANG_RESULT_UNKNOWN);
            else
            {
                foreach (GangChapter ch in c.Role.Gang.Chapters.Values)
                    foreach (List<Role> applicants in ch.Trophies.Values)
                        applicants.Remove(c.Role);
                chapter.Trophies[item].Add(c.Role);
            }
            c.Reply(req, res);
        }

        /// <summary>
        /// BaseFightForm's end of a guild dungeon fight (CS_FINISH_CHALLENGE_REQ with the chapter in dwDungeonId): the monsters' hp
        /// left, or none when the wave was cleared; the damage counts for the role, a cleared wave moves the chapter to the next
        /// (ResGangDungeonDropConfig) and pays the last hit's money. True when the request was one.
        /// </summary>
        public static bool Finish(Connection c, CSPKG req)
        {
            CSFinishChallengeReq r = req.stBody.stCSFinishChallengeReq;
            Role role = c.Role;
            GangChapter chapter = role.Gang?.Chapters.GetValueOrDefault(r.dwDungeonId);
            if (r.dwDungeonId == 0)
                return false;
            CSPKG res = Connection.Packet(CSCMDID.CS_FINISH_CHALLENGE_RES);
            ResGangDungeonDropConfig wave = c.Server.World.Wave(r.dwLevelResID);
            if (chapter == null || wave == null || chapter.Level != r.dwLevelResID || role.Challenge != r.dwLevelResID)
            {
                res.stBody.stCSFinishChallengeRes.bReserve = 1;
                c.Reply(req, res);
                return true;
            }
            role.Challenge = 0;
            int before = chapter.MonsterHp.Length == 0 ? (int)wave.dwMonsterTotalHp : chapter.MonsterHp.Sum();
            int[] left = r.astMonInfo.Take(r.bMonCnt).Select(m => Math.Max(m.iHp, 0)).ToArray();
            chapter.Hurt[role] = chapter.Hurt.GetValueOrDefault(role) + (ulong)Math.Max(0, before - left.Sum());
            chapter.Tries[role] = (byte)(chapter.Tries.GetValueOrDefault(role) + 1);
            bool cleared = left.Sum() == 0;
            chapter.MonsterHp = cleared ? new int[0] : left;
            if (cleared)
            {
                role.Money += (int)wave.dwLastHitGetMoney;
                if (wave.dwNextDungeonId != 0)
                    chapter.Level = wave.dwNextDungeonId;
                else
                    role.Gang.LatestChapter = Math.Max(role.Gang.LatestChapter, chapter.Id);
            }
            c.Reply(req, res);
            c.Push(Login.Attributes(role));
            return true;
        }
    }
}
