// The game-server stand-in: the embassy's help between guild members: a building's work offered for help (BuildingBar), the guild's open asks (CS_EMBASSY_HELPDATE_NTF), and each help cutting the work by the asker's embassy level (ResEmbassyConfig).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PkgCS;
using RESINFO;

namespace GameServer
{
    /// <summary>One open ask: whose building, the entry the guild is shown, who has helped.</summary>
    public sealed class HelpAsk
    {
        public Gang Gang;
        public Role Asker;
        public ComDtBuilding Building;
        public readonly GangInvite Entry = new GangInvite();
        public readonly List<Role> Helpers = new List<Role>();
    }

    public sealed partial class World
    {
        ResEmbassyConfig[] embassies;
        public readonly List<HelpAsk> HelpAsks = new List<HelpAsk>();

        void LoadHelp(string dir) => embassies = Rows<ResEmbassyConfig>(dir, "ResEmbassyConfig");

        public ResEmbassyConfig Embassy(Role role)
        {
            ComDtBuilding b = role.Buildings.FirstOrDefault(x => x.bBdType == (byte)BUILDING_TYPE_DEF.BUILDING_TYPE_EMBASSY);
            return b == null ? null : embassies.FirstOrDefault(e => e.wLevel == b.iLevel);
        }
    }

    public static partial class City
    {
        static void Put(byte[] to, string s)
        {
            byte[] b = Encoding.UTF8.GetBytes(s ?? "");
            Array.Copy(b, to, Math.Min(b.Length, to.Length - 1));
        }

        /// <summary>The guild's open asks, to each member online (EmbassyHelpDateMgr keeps the list).</summary>
        static void PushAsks(Server server, Gang gang)
        {
            CSPKG ntf = Connection.Packet(CSCMDID.CS_EMBASSY_HELPDATE_NTF);
            EmbassyHelpDate list = ntf.stBody.stCSEmbassyHelpDateNtf.stEmbassyHelpDateNtf;
            foreach (HelpAsk ask in server.World.HelpAsks.Where(a => a.Gang == gang))
                list.astDataList[list.iCnt++] = ask.Entry;
            foreach (Role member in gang.Members)
                server.PushTo(member, ntf);
        }

        /// <summary>
        /// Asking the guild to help with a building's work (BuildingBar): out of a guild it is refused with -1
        /// (EmbassyHelpNet: "not in an alliance"); a work's help can be asked once, and as many helps as the embassy's
        /// level gives.
        /// </summary>
        [Handles(CSCMDID.CS_EMBASSY_INVITEHELP_REQ)]
        static void InviteHelp(Connection c, CSPKG req)
        {
            CSPKG res = Connection.Packet(CSCMDID.CS_EMBASSY_INVITEHELP_RES);
            EmbassyHelp help = req.stBody.stCSEmbassyInviteHelpReq.stInviteHelpDate;
            ComDtBuilding b = At(c.Role, help.stBuildinfo);
            ResEmbassyConfig embassy = c.Server.World.Embassy(c.Role);
            int ret = c.Role.Gang == null ? -1 : b == null || b.bIsInvite == 0 || embassy == null ? Refused : Ok;
            res.stBody.stCSEmbassyInviteHelpRes.iRet = ret;
            c.Reply(req, res);
            if (ret != Ok)
                return;
            b.bIsInvite = 0;
            var ask = new HelpAsk { Gang = c.Role.Gang, Asker = c.Role, Building = b };
            GangInvite e = ask.Entry;
            Put(e.szPlayerID, c.Account.OpenId);
            Put(e.szName, c.Role.Nickname);
            e.bBuildlv = (byte)b.iLevel;
            e.bViplv = (byte)c.Role.VipLevel;
            e.stBuildinfo = new CSLandBlock { bLandType = b.bBdType, iLandPostion = b.iPostion };
            e.bHelpType = help.bHelpType;
            e.iSkillID = (int)help.dwSkillID;
            e.bCountHelpNum = (byte)embassy.dwHelpNum;
            e.dwBeginTime = (uint)Login.Now;
            c.Server.World.HelpAsks.Add(ask);
            PushAsks(c.Server, ask.Gang);
        }

        /// <summary>
        /// Helping guild members' asks (GangHelpForm): each help the helper has not given yet cuts the work by the
        /// asker's ResEmbassyConfig.dwLessTime; the asker is told who helped (CS_EMBASSY_HELPED_NTF) and gets the
        /// building's new end; a full or finished ask leaves the list.
        /// </summary>
        [Handles(CSCMDID.CS_EMBASSY_HELPALLY_REQ)]
        static void HelpAlly(Connection c, CSPKG req)
        {
            CSEmbassyHelpAllyReq r = req.stBody.stCSEmbassyHelpAllyReq;
            World world = c.Server.World;
            uint now = (uint)Login.Now;
            int helped = 0;
            foreach (EmbassyHelpAlly h in r.astHelpAllyDate.Take(Math.Clamp(r.iCnt, 0, r.astHelpAllyDate.Length)))
            {
                HelpAsk ask = world.HelpAsks.FirstOrDefault(a => a.Gang != null && a.Gang == c.Role.Gang && a.Asker != c.Role
                    && Login.Text(a.Entry.szPlayerID) == Login.Text(h.szPlayerId) && a.Building.iPostion == h.stBuildinfo.iLandPostion);
                if (ask == null || ask.Helpers.Contains(c.Role))
                    continue;
                ComDtBuilding b = ask.Building;
                if (b.dwCdTime > now)
                    b.dwCdTime = Math.Max(now, b.dwCdTime - (world.Embassy(ask.Asker)?.dwLessTime ?? 0));
                ask.Helpers.Add(c.Role);
                GangInvite e = ask.Entry;
                Put(e.astPlayerIDList[e.bInviteCnt++].szOpenId, c.Account.OpenId);
                e.bUseHelpNum++;
                if (e.bUseHelpNum >= e.bCountHelpNum || b.dwCdTime <= now || e.bInviteCnt >= e.astPlayerIDList.Length)
                    world.HelpAsks.Remove(ask);
                helped++;

                CSPKG chg = Connection.Packet(CSCMDID.CS_BUILDING_CHG_NTF);
                CSBuildingChgNtf list = chg.stBody.stCSBuidlingChgNtf;
                list.astData[list.bCnt++] = new CSBuildingChgInfo { bType = (byte)BUILDING_STATECHG_DEF.BUILDING_CHG_CHANGE };
                list.astData[0].stData.stBdData = b;
                c.Server.PushTo(ask.Asker, chg);
                CSPKG told = Connection.Packet(CSCMDID.CS_EMBASSY_HELPED_NTF);
                EmbassyHelped by = told.stBody.stCSEmbassyHelpedNtf.stEmbassyHelpedNtf;
                Put(by.szName, c.Role.Nickname);
                by.bHelpType = e.bHelpType;
                by.iSkillID = e.iSkillID;
                by.bBuildLv = e.bBuildlv;
                by.bBuildType = e.stBuildinfo.bLandType;
                c.Server.PushTo(ask.Asker, told);
            }
            CSPKG res = Connection.Packet(CSCMDID.CS_EMBASSY_HELPALLY_RES);
            res.stBody.stCSEmbassyHelpAllyRes.iRet = helped > 0 ? Ok : Refused;
            c.Reply(req, res);
            if (c.Role.Gang != null)
                PushAsks(c.Server, c.Role.Gang);
        }
    }
}
