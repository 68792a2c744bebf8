// The game-server stand-in: guilds of a server area: created for diamonds (GangConfig, GangIconConfig), searched, joined freely or by an application the leader or an assistant accepts, members' titles, leaving and dismissing; donations to the guild's technologies (GangDonateConfig, GangDonateEntryConfig) that earn exploit, the guild shop that the guild's exploit stocks and members' exploit buys from (GangCommodityConfig), flowers, and the guild dungeon's chapters (GangDungeonConfig, ResGangDungeonDropConfig) with their damage rank and trophies.
using System;
using System.Collections.Generic;
using System.Linq;
using PkgCS;
using RESINFO;

namespace GameServer
{
    public sealed class Gang
    {
        public uint Id, Area, Privilege = (uint)GANGPRIVILEGE.GANGPRIVILEGE_WAIT, Exploit, LatestChapter;
        public string Name, ShortName, Notice = "";
        public ushort Icon, LevelLimit = 1, ShortNameChanges;
        /// <summary>The leader and the members, in the order they joined.</summary>
        public readonly List<Role> Members = new List<Role>();
        public readonly List<Role> Applicants = new List<Role>();
        /// <summary>Shop stock: item id to the groups the guild has stocked.</summary>
        public readonly Dictionary<uint, ushort> Stock = new Dictionary<uint, ushort>();
        public readonly SortedDictionary<ushort, GangSciTechPiece> Techs = new SortedDictionary<ushort, GangSciTechPiece>();
        public readonly SortedDictionary<uint, GangChapter> Chapters = new SortedDictionary<uint, GangChapter>();
        public Role Leader => Members.FirstOrDefault(m => m.GangTitle == (byte)GANGTITLE.GANGTITLE_LEADER);
    }

    /// <summary>An open chapter of the guild dungeon: the wave being fought, when it opened, each member's damage and tries today.</summary>
    public sealed class GangChapter
    {
        public uint Id, Level, BeginTime;
        /// <summary>The hp left of the wave's monsters after the last fight (none while no fight hurt them).</summary>
        public int[] MonsterHp = new int[0];
        public readonly Dictionary<Role, ulong> Hurt = new Dictionary<Role, ulong>();
        public readonly Dictionary<Role, byte> Tries = new Dictionary<Role, byte>();
        /// <summary>Trophy item id to the roles that applied for it.</summary>
        public readonly Dictionary<uint, List<Role>> Trophies = new Dictionary<uint, List<Role>>();
    }

    public sealed partial class World
    {
        ResGangConfig gangConfig;
        ResGangIconConfig[] gangIcons;
        ResGangDonateConfig[] donateRows;
        ResGangDonateEntryConfig[] techRows;
        ResGangCommodityConfig[] commodities;
        ResGangDungeonConfig[] chapterRows;
        public readonly List<Gang> Gangs = new List<Gang>();
        uint gangsMade;

        void LoadGang(string dir)
        {
            gangConfig = Rows<ResGangConfig>(dir, "GangConfig").FirstOrDefault() ?? new ResGangConfig();
            gangIcons = Rows<ResGangIconConfig>(dir, "GangIconConfig");
            donateRows = Rows<ResGangDonateConfig>(dir, "GangDonateConfig");
            techRows = Rows<ResGangDonateEntryConfig>(dir, "GangDonateEntryConfig");
            commodities = Rows<ResGangCommodityConfig>(dir, "GangCommodityConfig");
            chapterRows = Rows<ResGangDungeonConfig>(dir, "GangDungeonConfig");
        }

        public ResGangConfig GangConfig => gangConfig;
        public ResGangIconConfig GangIcon(uint id) => gangIcons.FirstOrDefault(i => i.dwId == id);
        public ResGangDonateConfig DonateRow(uint mainLevel) => donateRows.FirstOrDefault(d => d.dwTechnologyClass == mainLevel);
        public ResGangDonateEntryConfig TechRow(uint id, uint level) => techRows.FirstOrDefault(t => t.dwId == id && t.dwEntryLevel == level);
        public ResGangCommodityConfig Commodity(uint id) => commodities.FirstOrDefault(c => c.dwId == id);
        public ResGangDungeonConfig ChapterRow(uint id) => chapterRows.FirstOrDefault(c => c.dwChapterId == id);
        public IEnumerable<uint> GangChapters() => chapterRows.Select(c => c.dwChapterId);

        public Gang NewGang(Role leader, string name, ushort icon)
        {
            var gang = new Gang { Id = ++gangsMade, Area = leader.Area, Name = name, Icon = icon, ShortName = Login.Text(gangConfig.szInitialGangAbbrea) };
            Gangs.Add(gang);
            Join(gang, leader, GANGTITLE.GANGTITLE_LEADER);
            return gang;
        }

        public void Join(Gang gang, Role role, GANGTITLE title)
        {
            foreach (Gang g in Gangs)
                g.Applicants.Remove(role);
            gang.Members.Add(role);
            role.Gang = gang;
            role.GangTitle = (byte)title;
        }

        public Gang FindGang(uint id) => Gangs.FirstOrDefault(g => g.Id == id);

        /// <summary>The OpenID of the account that holds the role.</summary>
        public string OpenIdOf(Role role) => accounts.Values.FirstOrDefault(a => a.Roles.ContainsValue(role))?.OpenId ?? "";

        /// <summary>Star exp of a technology entry (the five star columns).</summary>
        public static uint[] StarExp(ResGangDonateEntryConfig t) =>
            t == null ? new uint[5] : new[] { t.dwOneStarExp, t.dwTwoStarExp, t.dwThreeStarExp, t.dwFourStarExp, t.dwFiveStarExp };

        public static uint[] StarCost(ResGangDonateEntryConfig t) =>
            new[] { t.dwOneStarCostType, t.dwTwoStarCostType, t.dwThreeStarCostType, t.dwFourStarCostType, t.dwFiveStarCostType };
    }

    public sealed partial class Role
    {
        public Gang Gang;
        public byte GangTitle;
        /// <summary>Exploit earned by donating and not yet spent in the guild shop.</summary>
        public uint GangExploit;
        /// <summary>Until when the donations made count down (GangConfig.dwDonateCostTime each), and until when no guild can be joined after leaving.</summary>
        public ulong DonateUntil, PunishedUntil;
        /// <summary>The donation kinds beyond the normal one that each technology offers the role next (GangTechDonateTypeStatus bits).</summary>
        public readonly Dictionary<ushort, byte> DonateOffers = new Dictionary<ushort, byte>();
        public uint Flowers, Worshipped, WorshipsToday;
        public ulong[] ShownTowers = new ulong[0];
    }

    public static class Guild
    {
        static readonly Random dice = new Random();

        static sbyte Result(GANG_RESULT r) => (sbyte)r;

        static uint Worships(World world, Role role) => (uint)Math.Max(0, 1 - (int)role.WorshipsToday);

        /// <summary>The role's guild identity (CS_GANG_PLAYERINFO_NTF), gang 0 when it has none.</summary>
        public static CSPKG PlayerInfo(World world, Role role)
        {
            CSPKG ntf = Connection.Packet(CSCMDID.CS_GANG_PLAYERINFO_NTF);
            CSPlayerGangInfoNtf info = ntf.stBody.stCSPlayerGangInfoNtf;
            if (role.Gang != null)
            {
                info.dwGangId = role.Gang.Id;
                info.bTitle = role.GangTitle;
                info.dwExploit = role.GangExploit;
                info.dwGangExploit = role.Gang.Exploit;
                info.wGangMemberCount = (ushort)role.Gang.Members.Count;
                info.dwWorshipCount = Worships(world, role);
            }
            return ntf;
        }

        /// <summary>The guild's technologies as the role sees them (CS_GANG_SCITECH_NTF): its donation countdown and the kinds offered.</summary>
        public static CSPKG SciTech(World world, Role role)
        {
            CSPKG ntf = Connection.Packet(CSCMDID.CS_GANG_SCITECH_NTF);
            CSGangSciTechNtf s = ntf.stBody.stCSGangSciTechNtf;
            Gang gang = role.Gang;
            s.dwExploit = gang.Exploit;
            s.dwTime = (uint)role.DonateUntil;
            s.bState = (byte)(role.DonateUntil > Login.Now + world.GangConfig.dwDonateTimeLimit ? 1 : 0);
            foreach (var (index, piece) in gang.Techs)
            {
                Settle(piece);
                CSGangSciTechSet set = s.astSciTech[s.wCount++];
                set.wIndex = index;
                set.stInfo.wLevel = piece.wLevel;
                set.stInfo.dwExp = piece.dwExp;
                set.stInfo.dwUpgradeTime = piece.dwUpgradeTime;
                set.stInfo.bState = role.DonateOffers.GetValueOrDefault(index);
            }
            return ntf;
        }

        // An upgrade whose time has come is a level up with the exp spent.
        static void Settle(GangSciTechPiece piece)
        {
            if (piece.dwUpgradeTime != 0 && piece.dwUpgradeTime <= Login.Now)
            {
                piece.wLevel++;
                piece.dwExp = 0;
                piece.dwUpgradeTime = 0;
            }
        }

        /// <summary>What the login pushes for a role in a guild.</summary>
        public static void LoggedIn(Connection c)
        {
            if (c.Role.Gang == null)
                return;
            c.Push(PlayerInfo(c.Server.World, c.Role));
            c.Push(SciTech(c.Server.World, c.Role));
        }

        // The role's guild identity and technologies, to each of its connections.
        static void Refresh(Server server, Role role)
        {
            server.PushTo(role, PlayerInfo(server.World, role));
            if (role.Gang != null)
                server.PushTo(role, SciTech(server.World, role));
        }

        static void Brief(World world, Gang gang, GangBriefInfoContext b, Role viewer)
        {
            b.dwUniqueId = gang.Id;
            b.dwAreaId = gang.Area;
            b.dwPrivilege = gang.Privilege;
            b.dwFighting = (uint)gang.Members.Sum(m => m.Level * 100);
            b.wLevelLimit = gang.LevelLimit;
            b.wMemberCount = (ushort)gang.Members.Count;
            b.wMaxMemberCount = (ushort)world.GangConfig.dwInitialMemberCountLimit;
            b.wIconIndex = gang.Icon;
            b.wAlterShortName = gang.ShortNameChanges;
            Role leader = gang.Leader;
            StringUtility.StringToUTF8Bytes(leader?.Nickname ?? "", ref b.szLeaderName);
            StringUtility.StringToUTF8Bytes(leader == null ? "" : world.OpenIdOf(leader), ref b.szLeaderOpenId);
            b.bLeaderLevel = (byte)(leader?.Level ?? 0);
            StringUtility.StringToUTF8Bytes(gang.ShortName, ref b.szShortName);
            StringUtility.StringToUTF8Bytes(gang.Name, ref b.szName);
            StringUtility.StringToUTF8Bytes(gang.Notice, ref b.szNotice);
            b.bState = (byte)(gang.Applicants.Contains(viewer) ? 1 : 0);
        }

        // Every guild of the area (an empty string) or those whose name holds the text, pushed in CS_GANG_SEARCH_NTF before the reply.
        [Handles(CSCMDID.CS_GANG_SEARCH_REQ)]
        static void Search(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            string text = Login.Text(req.stBody.stCSGangSearchReq.szSearchString);
            CSPKG ntf = Connection.Packet(CSCMDID.CS_GANG_SEARCH_NTF);
            CSGangSearchNtf list = ntf.stBody.stCSGangSearchNtf;
            foreach (Gang gang in world.Gangs.Where(g => g.Area == c.Role.Area && (text.Length == 0 || g.Name.Contains(text, StringComparison.OrdinalIgnoreCase)))
                .Take(list.astGangs.Length))
                Brief(world, gang, list.astGangs[list.wCount++], c.Role);
            c.Push(ntf);
            c.Reply(req, Connection.Packet(CSCMDID.CS_GANG_SEARCH_RES));
        }

        [Handles(CSCMDID.CS_GANG_BRIEF_INFO_REQ)]
        static void BriefInfo(Connection c, CSPKG req)
        {
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_BRIEF_INFO_RES);
            Gang gang = c.Server.World.FindGang(req.stBody.stCSGangBriefInfoReq.dwUniqueId);
            if (gang == null)
                res.stBody.stCSGangBriefInfoRes.chResult = Result(GANG_RESULT.GANG_RESULT_UNKNOWN);
            else
                Brief(c.Server.World, gang, res.stBody.stCSGangBriefInfoRes.stGangBriefInfoContext, c.Role);
            c.Reply(req, res);
        }

        // The name is taken, the diamonds are the base cost plus the icon's.
        [Handles(CSCMDID.CS_GANG_CREATE_REQ)]
        static void Create(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            Role role = c.Role;
            CSGangCreateReq r = req.stBody.stCSGangCreateReq;
            string name = Login.Text(r.szName).Trim();
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_CREATE_RES);
            CSGangCreateRes cr = res.stBody.stCSGangCreateRes;
            ResGangIconConfig icon = world.GangIcon(r.wIconIndex);
            int cost = (int)(world.GangConfig.dwCreateCostDiamond + (icon?.dwDiamondCost ?? 0));
            if (role.Gang != null)
                cr.chResult = Result(GANG_RESULT.GANG_RESULT_INGANG);
            else if (name.Length == 0 || icon == null)
                cr.chResult = Result(GANG_RESULT.GANG_RESULT_NAME);
            else if (world.Gangs.Any(g => g.Area == role.Area && g.Name == name))
                cr.chResult = Result(GANG_RESULT.GANG_RESULT_NAMEDUP);
            else if (!world.Pay(role, (int)ITEM_TYPE.ITEM_TYPE_DIAMOND, cost))
                cr.chResult = Result(GANG_RESULT.GANG_RESULT_DIAMOND);
            else
            {
                cr.dwUniqueId = world.NewGang(role, name, r.wIconIndex).Id;
            }
            c.Reply(req, res);
            if (cr.chResult == 0)
            {
                c.Push(Login.Attributes(role));
                Refresh(c.Server, role);
            }
        }

        // A free guild takes the role at once (JOINED); one that waits keeps the application and tells its officers.
        [Handles(CSCMDID.CS_GANG_JOIN_REQ)]
        static void JoinGang(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            Role role = c.Role;
            Gang gang = world.FindGang(req.stBody.stCSGangJoinReq.dwUniqueId);
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_JOIN_RES);
            CSGangJoinRes jr = res.stBody.stCSGangJoinRes;
            jr.dwUniqueId = gang?.Id ?? 0;
            GANG_RESULT result =
                gang == null ? GANG_RESULT.GANG_RESULT_UNKNOWN :
                role.Gang != null ? GANG_RESULT.GANG_RESULT_INGANG :
                role.PunishedUntil > Login.Now ? GANG_RESULT.GANG_RESULT_PUNISH :
                gang.Privilege == (uint)GANGPRIVILEGE.GANGPRIVILEGE_CLOSE ? GANG_RESULT.GANG_RESULT_CLOSE :
                role.Level < gang.LevelLimit ? GANG_RESULT.GANG_RESULT_LEVEL :
                gang.Members.Count >= world.GangConfig.dwInitialMemberCountLimit ? GANG_RESULT.GANG_RESULT_FULL :
                gang.Privilege == (uint)GANGPRIVILEGE.GANGPRIVILEGE_FREE ? GANG_RESULT.GANG_RESULT_JOINED : GANG_RESULT.GANG_RESULT_APPLIED;
            jr.chResult = Result(result);
            if (result == GANG_RESULT.GANG_RESULT_JOINED)
                world.Join(gang, role, GANGTITLE.GANGTITLE_MEMBER);
            else if (result == GANG_RESULT.GANG_RESULT_APPLIED && !gang.Applicants.Contains(role))
                gang.Applicants.Add(role);
            c.Reply(req, res);
            if (result == GANG_RESULT.GANG_RESULT_JOINED)
                Refresh(c.Server, role);
            else if (result == GANG_RESULT.GANG_RESULT_APPLIED)
                foreach (Role officer in gang.Members.Where(m => m.GangTitle >= (byte)GANGTITLE.GANGTITLE_ASSISTANT))
                    c.Server.PushTo(officer, Connection.Packet(CSCMDID.CS_GANG_APPLY_NTF));
        }

        [Handles(CSCMDID.CS_GANG_APPLYLIST_REQ)]
        static void ApplyList(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            CSPKG ntf = Connection.Packet(CSCMDID.CS_GANG_APPLYLIST_NTF);
            CSGangApplyListNtf list = ntf.stBody.stCSGangApplyListNtf;
            foreach (Role a in (c.Role.Gang?.Applicants ?? new List<Role>()).Take(list.astMembers.Length))
            {
                GangApplyContext item = list.astMembers[list.wCount++];
                StringUtility.StringToUTF8Bytes(world.OpenIdOf(a), ref item.szOpenId);
                StringUtility.StringToUTF8Bytes(a.Nickname, ref item.szNickName);
                item.wLevel = (ushort)a.Level;
                item.dwFighting = (uint)a.Level * 100;
            }
            list.wTotalCount = list.wCount;
            c.Push(ntf);
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_APPLYLIST_RES);
            res.stBody.stCSGangApplyListRes.chResult = Result(c.Role.Gang == null ? GANG_RESULT.GANG_RESULT_OUTGANG : GANG_RESULT.GANG_RESULT_NONE);
            c.Reply(req, res);
        }

        public static CSPKG MemberList(World world, Gang gang)
        {
            CSPKG ntf = Connection.Packet(CSCMDID.CS_GANG_MEMBERLIST_NTF);
            CSGangMemberListNtf list = ntf.stBody.stCSGangMemberListNtf;
            list.dwGangID = gang.Id;
            foreach (Role m in gang.Members.Take(list.astMembers.Length))
            {
                GangMemberContext item = list.astMembers[list.wCount++];
                StringUtility.StringToUTF8Bytes(world.OpenIdOf(m), ref item.szOpenId);
                StringUtility.StringToUTF8Bytes(m.Nickname, ref item.szNickName);
                item.wLevel = (ushort)m.Level;
                item.bTitle = m.GangTitle;
                item.dwFighting = (uint)m.Level * 100;
                item.dwProsper = world.Prosper(m);
                item.RankExploit[1] = m.GangExploit;
            }
            list.wTotalCount = list.wCount;
            return ntf;
        }

        // Members of any guild (the client sorts own and other guilds by the id).
        [Handles(CSCMDID.CS_GANG_MEMBERLIST_REQ)]
        static void Members(Connection c, CSPKG req)
        {
            Gang gang = c.Server.World.FindGang(req.stBody.stCSGangMemberListReq.dwUniqueId);
            if (gang != null)
                c.Push(MemberList(c.Server.World, gang));
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_MEMBERLIST_RES);
            res.stBody.stCSGangMemberListRes.chResult = Result(gang == null ? GANG_RESULT.GANG_RESULT_UNKNOWN : GANG_RESULT.GANG_RESULT_NONE);
            c.Reply(req, res);
        }

        static void Leave(World world, Role role)
        {
            role.Gang.Members.Remove(role);
            role.Gang = null;
            role.GangTitle = 0;
            role.PunishedUntil = Login.Now + world.GangConfig.dwQuitPunishPeriod;
        }

        [Handles(CSCMDID.CS_GANG_LEAVE_REQ)]
        static void LeaveGang(Connection c, CSPKG req)
        {
            Role role = c.Role;
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_LEAVE_RES);
            GANG_RESULT result = role.Gang == null ? GANG_RESULT.GANG_RESULT_OUTGANG :
                role.GangTitle == (byte)GANGTITLE.GANGTITLE_LEADER ? GANG_RESULT.GANG_RESULT_LEADERQUIT : GANG_RESULT.GANG_RESULT_NONE;
            res.stBody.stCSGangLeaveRes.chResult = Result(result);
            if (result == GANG_RESULT.GANG_RESULT_NONE)
                Leave(c.Server.World, role);
            c.Reply(req, res);
            if (result == GANG_RESULT.GANG_RESULT_NONE)
                c.Push(PlayerInfo(c.Server.World, role));
        }

        // Accept, refuse, kick, dismiss, hand over, replace the leader, promote and demote (Gang_Operation_Type), by the officer's title.
        [Handles(CSCMDID.CS_GANG_OPERATION_REQ)]
        static void Operation(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            Role role = c.Role;
            Gang gang = role.Gang;
            CSGangOperationContext op = req.stBody.stCSGangOperationReq.stCSGangOperationContext;
            Role target = world.FindRole(role.Area, Login.Text(op.szOpenId));
            var changed = new List<Role>();
            GANG_RESULT result = GANG_RESULT.GANG_RESULT_NONE;
            byte leader = (byte)GANGTITLE.GANGTITLE_LEADER, assistant = (byte)GANGTITLE.GANGTITLE_ASSISTANT;
            if (gang == null)
                result = GANG_RESULT.GANG_RESULT_OUTGANG;
            else switch ((Gang_Operation_Type)op.dwOpType)
            {
                case Gang_Operation_Type.GOT_AGREE:
                case Gang_Operation_Type.GOT_REJECT:
                    if (role.GangTitle < assistant)
                        result = GANG_RESULT.GANG_RESULT_PRIVILEGE;
                    else if (target == null || !gang.Applicants.Contains(target))
                        result = GANG_RESULT.GANG_RESULT_UNKNOWN;
                    else if (op.dwOpType == (uint)Gang_Operation_Type.GOT_REJECT)
                        gang.Applicants.Remove(target);
                    else if (target.Gang != null)
                    {
                        gang.Applicants.Remove(target);
                        result = GANG_RESULT.GANG_RESULT_INGANG;
                    }
                    else if (gang.Members.Count >= world.GangConfig.dwInitialMemberCountLimit)
                        result = GANG_RESULT.GANG_RESULT_FULL;
                    else
                    {
                        world.Join(gang, target, GANGTITLE.GANGTITLE_MEMBER);
                        changed.Add(target);
                    }
                    break;
                case Gang_Operation_Type.GOT_KICK:
                    if (target?.Gang != gang || target == role || role.GangTitle <= target.GangTitle)
                        result = GANG_RESULT.GANG_RESULT_PRIVILEGE;
                    else
                    {
                        Leave(world, target);
                        changed.Add(target);
                    }
                    break;
                case Gang_Operation_Type.GOT_DISMISS:
                    if (role.GangTitle != leader)
                        result = GANG_RESULT.GANG_RESULT_PRIVILEGE;
                    else if (gang.Members.Count > 1)
                        result = GANG_RESULT.GANG_RESULT_NOTEMPTY;
                    else
                    {
                        Leave(world, role);
                        world.Gangs.Remove(gang);
                        changed.Add(role);
                    }
                    break;
                case Gang_Operation_Type.GOT_DEMISE:
                    if (role.GangTitle != leader || target?.Gang != gang || target == role)
                        result = GANG_RESULT.GANG_RESULT_PRIVILEGE;
                    else
                    {
                        (role.GangTitle, target.GangTitle) = (target.GangTitle, leader);
                        changed.AddRange(new[] { role, target });
                    }
                    break;
                case Gang_Operation_Type.GOT_IMPEACH:
                    Role old = gang.Leader;
                    if (old == null || old == role)
                        result = GANG_RESULT.GANG_RESULT_PRIVILEGE;
                    else if (!world.Pay(role, (int)ITEM_TYPE.ITEM_TYPE_DIAMOND, (int)world.GangConfig.dwReplaceGangLeaderCostDiamond))
                        result = GANG_RESULT.GANG_RESULT_DIAMOND;
                    else
                    {
                        (old.GangTitle, role.GangTitle) = ((byte)GANGTITLE.GANGTITLE_MEMBER, leader);
                        changed.AddRange(new[] { role, old });
                        c.Push(Login.Attributes(role));
                    }
                    break;
                case Gang_Operation_Type.GOT_PROMOTION:
                case Gang_Operation_Type.GOT_DEMOTION:
                    bool up = op.dwOpType == (uint)Gang_Operation_Type.GOT_PROMOTION;
                    if (role.GangTitle != leader || target?.Gang != gang || target.GangTitle != (up ? (byte)GANGTITLE.GANGTITLE_MEMBER : assistant))
                        result = GANG_RESULT.GANG_RESULT_PRIVILEGE;
                    else if (up && gang.Members.Count(m => m.GangTitle == assistant) >= world.GangConfig.dwInitialSeniorMemberCountLimit)
                        result = GANG_RESULT.GANG_RESULT_ASSISTANTFULL;
                    else
                    {
                        target.GangTitle = up ? assistant : (byte)GANGTITLE.GANGTITLE_MEMBER;
                        changed.Add(target);
                    }
                    break;
                default:
                    result = GANG_RESULT.GANG_RESULT_UNKNOWN;
                    break;
            }
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_OPERATION_RES);
            res.stBody.stCSGangOperationRes.chResult = Result(result);
            res.stBody.stCSGangOperationRes.stCSGangOperationContext = op;
            c.Reply(req, res);
            foreach (Role r in changed)
                Refresh(c.Server, r);
        }

        // 0 name (diamonds), 1 who may join, 2 short name (free changes, then diamonds), 3 level limit, 4 icon.
        [Handles(CSCMDID.CS_GANG_SETTING_REQ)]
        static void Setting(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            Role role = c.Role;
            Gang gang = role.Gang;
            CSGangSettingContext s = req.stBody.stCSGangSettingReq.stCSGangSettingContext;
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_SETTING_RES);
            CSGangSettingRes sr = res.stBody.stCSGangSettingRes;
            sr.stCSGangSettingContext = s;
            int cost = s.wSettingContent == 0 ? (int)world.GangConfig.dwRenameCostDiamond
                : s.wSettingContent == 2 && gang?.ShortNameChanges >= world.GangConfig.dwFreeChangeAbbreviationChance ? (int)world.GangConfig.dwChangeAbbreviationCostDiamond : 0;
            string name = Login.Text(s.szName), shortName = Login.Text(s.szShortName);
            if (gang == null || role.GangTitle != (byte)GANGTITLE.GANGTITLE_LEADER)
                sr.chResult = Result(GANG_RESULT.GANG_RESULT_PRIVILEGE);
            else if (s.wSettingContent == 0 && world.Gangs.Any(g => g != gang && g.Area == gang.Area && g.Name == name))
                sr.chResult = Result(GANG_RESULT.GANG_RESULT_NAMEDUP);
            else if (!world.Pay(role, (int)ITEM_TYPE.ITEM_TYPE_DIAMOND, cost))
                sr.chResult = Result(GANG_RESULT.GANG_RESULT_DIAMOND);
            else
            {
                switch (s.wSettingContent)
                {
                    case 0: gang.Name = name; break;
                    case 1: gang.Privilege = s.dwPrivilege; break;
                    case 2: gang.ShortName = shortName; gang.ShortNameChanges++; break;
                    case 3: gang.LevelLimit = s.wLevelLimit; break;
                    case 4: gang.Icon = s.wIconIndex; break;
                }
            }
            c.Reply(req, res);
            if (cost > 0 && sr.chResult == 0)
                c.Push(Login.Attributes(role));
        }

        [Handles(CSCMDID.CS_GANG_SETNOTICE_REQ)]
        static void SetNotice(Connection c, CSPKG req)
        {
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_SETNOTICE_RES);
            if (c.Role.Gang == null || c.Role.GangTitle < (byte)GANGTITLE.GANGTITLE_ASSISTANT)
                res.stBody.stCSGangSetNoticeRes.chResult = Result(GANG_RESULT.GANG_RESULT_PRIVILEGE);
            else
                c.Role.Gang.Notice = Login.Text(req.stBody.stCSGangSetNoticeReq.szNotice);
            c.Reply(req, res);
        }

        [Handles(CSCMDID.CS_GANG_MEMBERDETAIL_REQ)]
        static void MemberDetail(Connection c, CSPKG req)
        {
            Role m = c.Server.World.FindRole(c.Role.Area, Login.Text(req.stBody.stCSGangMemberDetailReq.szOpenId));
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_MEMBERDETAIL_RES);
            CSGangMemberDetailRes dr = res.stBody.stCSGangMemberDetailRes;
            if (m == null)
                dr.chResult = Result(GANG_RESULT.GANG_RESULT_UNKNOWN);
            else
            {
                StringUtility.StringToUTF8Bytes(c.Server.World.OpenIdOf(m), ref dr.stDetail.szOpenId);
                StringUtility.StringToUTF8Bytes(m.Nickname, ref dr.stDetail.szNickName);
                dr.stDetail.wLevel = (ushort)m.Level;
                dr.stDetail.dwFighting = (uint)m.Level * 100;
            }
            c.Reply(req, res);
        }

        // An invitation mail to a role of no guild, from an officer.
        [Handles(CSCMDID.CS_GANG_INVITE_REQ)]
        static void Invite(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            Gang gang = c.Role.Gang;
            Role target = world.FindRole(c.Role.Area, Login.Text(req.stBody.stCSGangInviteReq.szOpenid));
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_INVITE_RES);
            ProtocalError result = gang == null || c.Role.GangTitle < (byte)GANGTITLE.GANGTITLE_ASSISTANT ? ProtocalError.E_Gang_Not_Privilege
                : target == null ? ProtocalError.E_Unknown
                : target.Gang != null ? ProtocalError.E_Gang_Already_In
                : gang.Members.Count >= world.GangConfig.dwInitialMemberCountLimit ? ProtocalError.E_Gang_Member_Full : ProtocalError.E_NoError;
            res.stBody.stCSGangInviteRes.chResult = (sbyte)result;
            c.Reply(req, res);
            if (result != ProtocalError.E_NoError)
                return;
            COMDT_MAIL_CONTENT mail = Mail.New(CSMailType.CS_MAIL_TYPE_GANG_INVITE, c.Role.Nickname, gang.Name);
            MAIL_GANG_INVITE invite = mail.stDetail.stGangInvite;
            StringUtility.StringToUTF8Bytes(c.Role.Nickname, ref invite.szInviter);
            StringUtility.StringToUTF8Bytes(gang.ShortName, ref invite.szGangShortName);
            StringUtility.StringToUTF8Bytes(gang.Name, ref invite.szGangName);
            StringUtility.StringToUTF8Bytes(gang.Leader?.Nickname ?? "", ref invite.szLeaderName);
            Mail.Deliver(c.Server, target, mail);
        }

        // A donation to a technology: its cost (the star's resource, or diamonds for the diamond kinds) and gains (GangDonateConfig of
        // the technology's main level); each adds dwDonateCostTime to the role's countdown, which may run dwDonateTimeLimit ahead.
        [Handles(CSCMDID.CS_GANG_DONATE_REQ)]
        static void Donate(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            Role role = c.Role;
            CSGangDonateReq r = req.stBody.stCSGangDonateReq;
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_DONATE_RES);
            CSGangDonateRes dr = res.stBody.stCSGangDonateRes;
            dr.wIndex = r.wIndex;
            Gang gang = role.Gang;
            if (gang != null && !gang.Techs.ContainsKey(r.wIndex) && world.TechRow(r.wIndex, 0) != null)
                gang.Techs[r.wIndex] = new GangSciTechPiece { bIndex = (byte)r.wIndex };
            GangSciTechPiece piece = gang?.Techs.GetValueOrDefault(r.wIndex);
            if (piece != null)
                Settle(piece);
            ResGangDonateEntryConfig entry = piece == null ? null : world.TechRow(r.wIndex, piece.wLevel);
            ResGangDonateConfig row = entry == null ? null : world.DonateRow(entry.dwMainLevel);
            uint[] stars = World.StarExp(entry);
            uint full = (uint)stars.Take((int)(entry?.dwTotalStars ?? 0)).Sum(x => x);
            // The stars reached: the cost of the next one is the one paid.
            int star = 0;
            for (uint sum = 0; piece != null && star < 4 && piece.dwExp >= (sum += stars[star]);)
                star++;
            var kind = (GangDonateType)r.bType;
            byte offers = role.DonateOffers.GetValueOrDefault(r.wIndex);
            bool diamond = kind == GangDonateType.TYPE_BY_MEDIUM_DIAMOND || kind == GangDonateType.TYPE_BY_HIGH_DIAMOND;
            GangTechDonateTypeStatus? needs = kind switch
            {
                GangDonateType.TYPE_BY_MEDIUM => GangTechDonateTypeStatus.ENUM_DONATE_MEDIUM_WITH_MATERIAL,
                GangDonateType.TYPE_BY_MEDIUM_DIAMOND => GangTechDonateTypeStatus.ENUM_DONATE_MEDIUM_WITH_DIAMOND,
                GangDonateType.TYPE_BY_HIGH => GangTechDonateTypeStatus.ENUM_DONATE_HIGH_WITH_MATERIAL,
                GangDonateType.TYPE_BY_HIGH_DIAMOND => GangTechDonateTypeStatus.ENUM_DONATE_HIGH_WITH_DIAMOND,
                _ => null,
            };
            (uint cost, uint exp, uint exploit) = row == null ? (0u, 0u, 0u) : kind switch
            {
                GangDonateType.TYPE_BY_MEDIUM => (row.dwMediumDonateCostMaterial, row.dwMediumDonateGainExp, row.dwMediumDonateGainExploit),
                GangDonateType.TYPE_BY_MEDIUM_DIAMOND => (row.dwMediumDonateCostDiamond, row.dwMediumDonateGainExp, row.dwMediumDonateGainExploit),
                GangDonateType.TYPE_BY_HIGH => (row.dwHighDonateCostMaterial, row.dwHighDonateGainExp, row.dwHighDonateGainExploit),
                GangDonateType.TYPE_BY_HIGH_DIAMOND => (row.dwHighDonateCostDiamond, row.dwHighDonateGainExp, row.dwHighDonateGainExploit),
                _ => (row.dwNormalDonateCostMaterial, row.dwNormalDonateGainExp, row.dwNormalDonateGainExploit),
            };
            uint costType = entry == null ? 0 : diamond ? (uint)ITEM_TYPE.ITEM_TYPE_DIAMOND : World.StarCost(entry)[star];
            ulong now = Login.Now, until = Math.Max(role.DonateUntil, now) + world.GangConfig.dwDonateCostTime;
            GANG_RESULT result =
                row == null ? GANG_RESULT.GANG_RESULT_UNKNOWN :
                piece.dwUpgradeTime != 0 ? GANG_RESULT.GANG_RESULT_SCITECHUPGRADING :
                world.TechRow(r.wIndex, piece.wLevel + 1u) == null ? GANG_RESULT.GANG_RESULT_SCITECHLEVELLIMIT :
                piece.dwExp >= full ? GANG_RESULT.GANG_RESULT_SCITECHEXPFULL :
                needs != null && (offers & (byte)needs) == 0 ? GANG_RESULT.GANG_RESULT_DONATEDISABLE :
                role.DonateUntil > now + world.GangConfig.dwDonateTimeLimit ? GANG_RESULT.GANG_RESULT_DONATELOCKED :
                !Pay(world, role, costType, (int)cost) ? (diamond ? GANG_RESULT.GANG_RESULT_DIAMONDPOOR : GANG_RESULT.GANG_RESULT_MATERIALPOOR) :
                GANG_RESULT.GANG_RESULT_NONE;
            if (result == GANG_RESULT.GANG_RESULT_NONE)
            {
                piece.dwExp = Math.Min(full, piece.dwExp + exp);
                role.GangExploit += exploit;
                gang.Exploit += exploit;
                role.DonateUntil = until;
                role.DonateOffers[r.wIndex] = Offer(row);
            }
            else if (result == GANG_RESULT.GANG_RESULT_DONATELOCKED)
                dr.dwLockTime = (uint)(role.DonateUntil - now - world.GangConfig.dwDonateTimeLimit);
            dr.chResult = Result(result);
            dr.dwTime = (uint)role.DonateUntil;
            dr.dwExp = piece?.dwExp ?? 0;
            dr.dwExploit = role.GangExploit;
            dr.bState = role.DonateOffers.GetValueOrDefault(r.wIndex);
            c.Reply(req, res);
            if (result != GANG_RESULT.GANG_RESULT_NONE)
                return;
            c.Push(Login.Attributes(role));
            CSPKG ntf = Connection.Packet(CSCMDID.CS_GANG_SCITECH_DONATE_NTF);
            CSGangSciTechDonateNtf dn = ntf.stBody.stCSGangSciTechDonateNtf;
            StringUtility.StringToUTF8Bytes(world.OpenIdOf(role), ref dn.szOpenId);
            (dn.wIndex, dn.dwExp, dn.dwExploit) = (r.wIndex, piece.dwExp, gang.Exploit);
            foreach (Role m in gang.Members.Where(m => m != role))
                c.Server.PushTo(m, ntf);
        }

        // The kinds offered for the next donation: each by its chance, in diamonds by its odds.
        static byte Offer(ResGangDonateConfig row)
        {
            GangTechDonateTypeStatus offers = 0;
            if (dice.Next(100) < row.dwMediumDonateChanceOdds)
                offers |= dice.Next(100) < row.dwMediumDonateCostDiamondOdds ? GangTechDonateTypeStatus.ENUM_DONATE_MEDIUM_WITH_DIAMOND : GangTechDonateTypeStatus.ENUM_DONATE_MEDIUM_WITH_MATERIAL;
            if (dice.Next(100) < row.dwHighDonateChanceOdds)
                offers |= dice.Next(100) < row.dwHighDonateCostDiamondOdds ? GangTechDonateTypeStatus.ENUM_DONATE_HIGH_WITH_DIAMOND : GangTechDonateTypeStatus.ENUM_DONATE_HIGH_WITH_MATERIAL;
            return (byte)offers;
        }

        // Takes the amount of the item type's resource; false when the role has less.
        static bool Pay(World world, Role role, uint type, int amount)
        {
            switch ((ITEM_TYPE)type)
            {
                case ITEM_TYPE.ITEM_TYPE_DIAMOND: return world.Pay(role, (int)type, amount);
                case ITEM_TYPE.ITEM_TYPE_WOOD: case ITEM_TYPE.ITEM_TYPE_IRON: case ITEM_TYPE.ITEM_TYPE_CRYSTAL: case ITEM_TYPE.ITEM_TYPE_GRAIN: break;
                default: return false;
            }
            ref int have = ref City.Amount(role, (int)type);
            if (have < amount)
                return false;
            have -= amount;
            return true;
        }

        [Handles(CSCMDID.CS_ROLE_DONATE_INFO_REQ)]
        static void DonateInfo(Connection c, CSPKG req)
        {
            ushort index = req.stBody.stCSRoleDonateInfoReq.wIndex;
            CSPKG res = Connection.Packet(CSCMDID.CS_ROLE_DONATE_INFO_RES);
            CSRoleDonateInfoRes ir = res.stBody.stCSRoleDonateInfoRes;
            ir.wIndex = index;
            ir.bState = c.Role.DonateOffers.GetValueOrDefault(index);
            ir.chResult = Result(c.Role.Gang == null ? GANG_RESULT.GANG_RESULT_OUTGANG : GANG_RESULT.GANG_RESULT_NONE);
            c.Reply(req, res);
        }

        // The countdown cleared for a diamond a started minute, times the ratio (GangDonateForm prices it the same way).
        [Handles(CSCMDID.CS_ROLE_DONATE_TIME_CLEAR_REQ)]
        static void DonateTimeClear(Connection c, CSPKG req)
        {
            Role role = c.Role;
            ulong now = Login.Now;
            double minutes = role.DonateUntil > now ? (role.DonateUntil - now) / 60.0 : 0;
            int cost = Math.Max((int)Math.Ceiling(minutes * c.Server.World.GangConfig.fDonateResetTimeCostDiamondRatio), 1);
            CSPKG res = Connection.Packet(CSCMDID.CS_ROLE_DONATE_TIME_CLEAR_RES);
            bool paid = c.Server.World.Pay(role, (int)ITEM_TYPE.ITEM_TYPE_DIAMOND, cost);
            if (paid)
                role.DonateUntil = 0;
            else
                res.stBody.stCSRoleDonateTimeClearRes.chResult = Result(GANG_RESULT.GANG_RESULT_DIAMONDPOOR);
            c.Reply(req, res);
            if (paid)
                c.Push(Login.Attributes(role));
        }

        // An officer starts the level up of a technology whose stars are full; it ends after the entry's upgrade time.
        [Handles(CSCMDID.CS_GANG_SCITECH_UPGRADE_REQ)]
        static void SciTechUpgrade(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            Gang gang = c.Role.Gang;
            ushort index = req.stBody.stCSGangSciTechUpgradeReq.wIndex;
            GangSciTechPiece piece = gang?.Techs.GetValueOrDefault(index);
            if (piece != null)
                Settle(piece);
            ResGangDonateEntryConfig entry = piece == null ? null : world.TechRow(index, piece.wLevel);
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_SCITECH_UPGRADE_RES);
            CSGangSciTechUpgradeRes ur = res.stBody.stCSGangSciTechUpgradeRes;
            ur.wIndex = index;
            GANG_RESULT result = entry == null ? GANG_RESULT.GANG_RESULT_SCITECHEXPPOOR :
                c.Role.GangTitle < (byte)GANGTITLE.GANGTITLE_ASSISTANT ? GANG_RESULT.GANG_RESULT_PRIVILEGE :
                piece.dwUpgradeTime != 0 ? GANG_RESULT.GANG_RESULT_SCITECHUPGRADING :
                world.TechRow(index, piece.wLevel + 1u) == null ? GANG_RESULT.GANG_RESULT_SCITECHLEVELLIMIT :
                piece.dwExp < World.StarExp(entry).Sum(x => x) ? GANG_RESULT.GANG_RESULT_SCITECHEXPPOOR : GANG_RESULT.GANG_RESULT_NONE;
            ur.chResult = Result(result);
            if (result == GANG_RESULT.GANG_RESULT_NONE)
                ur.dwTime = piece.dwUpgradeTime = (uint)Login.Now + entry.dwUpgradeTime;
            c.Reply(req, res);
            if (result != GANG_RESULT.GANG_RESULT_NONE)
                return;
            CSPKG ntf = Connection.Packet(CSCMDID.CS_GANG_SCITECH_UPGRADE_NTF);
            (ntf.stBody.stCSGangSciTechUpgradeNtf.wIndex, ntf.stBody.stCSGangSciTechUpgradeNtf.dwTime) = (index, piece.dwUpgradeTime);
            foreach (Role m in gang.Members.Where(m => m != c.Role))
                c.Server.PushTo(m, ntf);
        }

        static void Shop(Gang gang, GangShop shop)
        {
            foreach (var (item, groups) in gang.Stock.Where(s => s.Value > 0).Take(shop.astItemList.Length))
            {
                shop.astItemList[shop.wCount].dwItemId = item;
                shop.astItemList[shop.wCount++].wGroupNum = groups;
            }
        }

        [Handles(CSCMDID.CS_GANG_SHOP_REQ)]
        static void ShopInfo(Connection c, CSPKG req)
        {
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_SHOP_RES);
            CSGangShopRes sr = res.stBody.stCSGangShopRes;
            if (c.Role.Gang == null)
                sr.chResult = Result(GANG_RESULT.GANG_RESULT_OUTGANG);
            else
            {
                sr.dwExploit = c.Role.Gang.Exploit;
                Shop(c.Role.Gang, sr.stShop);
            }
            c.Reply(req, res);
        }

        // An officer stocks groups of a commodity with the guild's exploit.
        [Handles(CSCMDID.CS_GANG_SHOP_STOCK_REQ)]
        static void Stock(Connection c, CSPKG req)
        {
            Gang gang = c.Role.Gang;
            GangShopItem want = req.stBody.stCSGangShopStockReq.stItem;
            ResGangCommodityConfig row = c.Server.World.Commodity(want.dwItemId);
            uint cost = (row?.dwCost ?? 0) * want.wGroupNum;
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_SHOP_STOCK_RES);
            CSGangShopStockRes sr = res.stBody.stCSGangShopStockRes;
            GANG_RESULT result = gang == null ? GANG_RESULT.GANG_RESULT_OUTGANG :
                c.Role.GangTitle < (byte)GANGTITLE.GANGTITLE_ASSISTANT ? GANG_RESULT.GANG_RESULT_PRIVILEGE :
                row == null || want.wGroupNum == 0 ? GANG_RESULT.GANG_RESULT_UNKNOWN :
                gang.Exploit < cost ? GANG_RESULT.GANG_RESULT_EXPLOITPOOR : GANG_RESULT.GANG_RESULT_NONE;
            sr.chResult = Result(result);
            sr.stItem.dwItemId = want.dwItemId;
            if (result == GANG_RESULT.GANG_RESULT_NONE)
            {
                gang.Exploit -= cost;
                gang.Stock[want.dwItemId] = (ushort)(gang.Stock.GetValueOrDefault(want.dwItemId) + want.wGroupNum);
                sr.stItem.wGroupNum = gang.Stock[want.dwItemId];
            }
            sr.dwExploit = gang?.Exploit ?? 0;
            c.Reply(req, res);
        }

        // A member buys stocked groups with its own exploit; they go to its bag.
        [Handles(CSCMDID.CS_GANG_SHOP_BUY_REQ)]
        static void Buy(Connection c, CSPKG req)
        {
            Role role = c.Role;
            Gang gang = role.Gang;
            GangShopItem want = req.stBody.stCSGangShopBuyReq.stItem;
            ResGangCommodityConfig row = c.Server.World.Commodity(want.dwItemId);
            uint cost = (row?.dwCost ?? 0) * want.wGroupNum;
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_SHOP_BUY_RES);
            CSGangShopBuyRes br = res.stBody.stCSGangShopBuyRes;
            ushort stocked = gang?.Stock.GetValueOrDefault(want.dwItemId) ?? 0;
            GANG_RESULT result = gang == null ? GANG_RESULT.GANG_RESULT_OUTGANG :
                row == null || want.wGroupNum == 0 ? GANG_RESULT.GANG_RESULT_UNKNOWN :
                stocked < want.wGroupNum ? GANG_RESULT.GANG_RESULT_SHOPITEMPOOR :
                role.GangExploit < cost ? GANG_RESULT.GANG_RESULT_EXPLOITPOOR : GANG_RESULT.GANG_RESULT_NONE;
            br.chResult = Result(result);
            br.stItem.dwItemId = want.dwItemId;
            br.stItem.wGroupNum = stocked;
            BagItem stack = null;
            if (result == GANG_RESULT.GANG_RESULT_NONE)
            {
                role.GangExploit -= cost;
                br.stItem.wGroupNum = gang.Stock[want.dwItemId] = (ushort)(stocked - want.wGroupNum);
                stack = Bag.Add(c.Server.World, role, want.dwItemId, want.wGroupNum);
            }
            br.dwExploit = role.GangExploit;
            c.Reply(req, res);
            if (stack != null)
                c.Push(Bag.Changed(new[] { stack }));
        }

        // Type 1: the members by the exploit they hold, type 2: by the flowers they were given; 30 a page.
        [Handles(CSCMDID.CS_GANG_RANK_EXPLOIT_REQ)]
        static void RankExploit(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            CSGangRankExploitReq r = req.stBody.stCSGangRankExploitReq;
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_RANK_EXPLOIT_RES);
            CSGangRankExploitRes rr = res.stBody.stCSGangRankExploitRes;
            if (c.Role.Gang == null)
                rr.chResult = Result(GANG_RESULT.GANG_RESULT_OUTGANG);
            else
            {
                Func<Role, uint> value = r.chType == 2 ? (Func<Role, uint>)(m => m.Flowers) : m => m.GangExploit;
                DateTime tomorrow = DateTime.UtcNow.Date.AddDays(1);
                rr.dwRefreshTime = (uint)new DateTimeOffset(tomorrow).ToUnixTimeSeconds();
                foreach (Role m in c.Role.Gang.Members.OrderByDescending(value).Skip(Math.Max(0, (int)r.nPageIndex) * 30).Take(Math.Min(30, rr.astMembers.Length)))
                {
                    GangRankExploitContext item = rr.astMembers[rr.wCount++];
                    StringUtility.StringToUTF8Bytes(world.OpenIdOf(m), ref item.szOpenId);
                    StringUtility.StringToUTF8Bytes(m.Nickname, ref item.szNickName);
                    item.wLevel = (ushort)m.Level;
                    item.dwRankExploit = value(m);
                    item.iFlower = (int)m.Flowers;
                }
            }
            c.Reply(req, res);
        }

        // A flower for a guild mate, once a day: free, for money or for diamonds (GangConfig), each giving the giver stamina.
        [Handles(CSCMDID.CS_GANG_WORSHIP_REQ)]
        static void Worship(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            Role role = c.Role;
            CSGangWorshipReq r = req.stBody.stCSGangWorshipReq;
            Role target = world.FindRole(role.Area, Login.Text(r.szOpenId));
            ResGangConfig cfg = world.GangConfig;
            var type = (GANG_WORSHIP_TYPE)r.chType;
            (int money, int diamond, uint heart) = type == GANG_WORSHIP_TYPE.GWT_FREE ? (0, 0, cfg.dwFreeWorshipGainHeart)
                : type == GANG_WORSHIP_TYPE.GWT_FATE ? (0, (int)cfg.dwSuperWorshipCostDiamond, cfg.dwSuperWorshipGainHeart)
                : ((int)cfg.dwNormalWorshipCostMoney, 0, cfg.dwNormalWorshipGainHeart);
            GANG_RESULT result = role.Gang == null || target?.Gang != role.Gang || target == role ? GANG_RESULT.GANG_RESULT_WORSHIPTARGET :
                Worships(world, role) == 0 ? GANG_RESULT.GANG_RESULT_WORSHIPPOOR :
                role.Money < money ? GANG_RESULT.GANG_RESULT_MONEYPOOR :
                !world.Pay(role, (int)ITEM_TYPE.ITEM_TYPE_DIAMOND, diamond) ? GANG_RESULT.GANG_RESULT_DIAMONDPOOR : GANG_RESULT.GANG_RESULT_NONE;
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_WORSHIP_RES);
            res.stBody.stCSGangWorshipRes.chResult = Result(result);
            if (result == GANG_RESULT.GANG_RESULT_NONE)
            {
                role.Money -= money;
                role.Heart += (int)heart;
                role.WorshipsToday++;
                target.Flowers++;
                target.Worshipped++;
            }
            c.Reply(req, res);
            if (result == GANG_RESULT.GANG_RESULT_NONE)
                c.Push(Login.Attributes(role));
        }

        [Handles(CSCMDID.CS_GANG_WORSHIP_AWARD_OK_REQ)]
        static void WorshipAwardOk(Connection c, CSPKG req)
        {
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_WORSHIP_AWARD_OK_RES);
            res.stBody.stCSGangWorshipAwardOkRes.dwCount = c.Role.Worshipped;
            c.Reply(req, res);
        }

        // The money for the flowers received since the last claim.
        [Handles(CSCMDID.CS_GANG_WORSHIP_AWARD_REQ)]
        static void WorshipAward(Connection c, CSPKG req)
        {
            Role role = c.Role;
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_WORSHIP_AWARD_RES);
            bool any = role.Worshipped > 0;
            if (any)
            {
                role.Money += (int)(role.Worshipped * c.Server.World.GangConfig.dwWorshippedRewardMoney);
                role.Worshipped = 0;
            }
            else
                res.stBody.stCSGangWorshipAwardRes.chResult = Result(GANG_RESULT.GANG_RESULT_BEWORSHIPNONE);
            c.Reply(req, res);
            if (any)
                c.Push(Login.Attributes(role));
        }

        /// <summary>
        /// GangMailForm's mail (CS_SEND_MAIL_REQ of the league type): to every member of the sender's guild but the sender, by
        /// Mail.Deliver. True when the request was one.
        /// </summary>
        public static bool LeagueMail(Connection c, CSPKG req)
        {
            CSSendMailReq r = req.stBody.stCSSendMailReq;
            if (r.bType != (byte)CSMailType.CS_MAIL_TYPE_LEAGUE)
                return false;
            CSPKG res = Connection.Packet(CSCMDID.CS_SEND_MAIL_RES);
            string content = Login.Text(r.stContent.stLeague.szContent);
            if (c.Role.Gang == null || content.Length == 0)
                res.stBody.stCSSendMailRes.iRet = (int)GLOBALERRORCODE.GERROR_RES;
            else
                foreach (Role m in c.Role.Gang.Members.Where(m => m != c.Role))
                {
                    COMDT_MAIL_CONTENT mail = Mail.New(CSMailType.CS_MAIL_TYPE_LEAGUE, c.Role.Nickname, Login.Text(r.szTheme));
                    StringUtility.StringToUTF8Bytes(content, ref mail.stDetail.stLeague.szContent);
                    Mail.Deliver(c.Server, m, mail);
                }
            c.Reply(req, res);
            return true;
        }

        // The towers a role shows its guild (CS_CARD_SHOW_REQ by unique id), and another's shown towers.
        [Handles(CSCMDID.CS_CARD_SHOW_REQ)]
        static void CardShow(Connection c, CSPKG req)
        {
            CSCardShowReq r = req.stBody.stCSCardShowReq;
            c.Role.ShownTowers = r.ShowTower.Take(Math.Min(r.bShowCount, r.ShowTower.Length)).Where(id => id != 0).ToArray();
            c.Reply(req, Connection.Packet(CSCMDID.CS_CARD_SHOW_RES));
        }

        [Handles(CSCMDID.CS_CARD_SHOW_QUERY_REQ)]
        static void CardShowQuery(Connection c, CSPKG req)
        {
            Role shower = c.Server.World.FindRole(c.Role.Area, Login.Text(req.stBody.stCSCardShowQueryReq.szShower));
            CSPKG res = Connection.Packet(CSCMDID.CS_CARD_SHOW_QUERY_RES);
            CSCardShowQueryRes qr = res.stBody.stCSCardShowQueryRes;
            foreach (CardItem card in (shower?.ShownTowers ?? new ulong[0]).Select(id => shower.Towers.FirstOrDefault(t => t.stBaseInfo.ullUniqID == id)).Where(t => t != null)
                .Take(qr.astShowTower.Length))
            {
                CSCardShowTowerInfo info = qr.astShowTower[qr.bShowCount++];
                info.wID = card.stBaseInfo.wID;
                info.wLevel = card.stBaseInfo.bLevel;
                info.bStar = card.stBaseInfo.bStar;
            }
            c.Reply(req, res);
        }
    }
}
