// The game-server stand-in: chat: lines of the world channel echoed to every role of the area, whispers to the two sides, the lines kept for CS_GET_CHAT_REQ, the free world lines, who is online, the black list.
using System.Collections.Generic;
using System.Linq;
using PkgCS;

namespace GameServer
{
    public sealed partial class World
    {
        /// <summary>Every line sent, oldest first; dwChatIndex numbers them.</summary>
        public readonly List<(uint Area, ChatData Line)> ChatLines = new List<(uint, ChatData)>();
    }

    public sealed partial class Role
    {
        public int WorldChatLeft = Chat.WorldChatFree;
        /// <summary>OpenIDs whose lines this role no longer receives.</summary>
        public readonly HashSet<string> Black = new HashSet<string>();
    }

    public static class Chat
    {
        // No shipped table gives the free world lines.
        public const int WorldChatFree = 20;
        // The item a speaker line uses up (ChatForm checks the bag for it).
        const uint Speaker = 3009;

        // Whether the role of this connection receives the line: its own lines, the world channel of its area, whispers to it;
        // nothing from a sender it blacklisted. A guild line reaches its sender only: this stand-in keeps no guild members.
        static bool Receives(Connection c, uint area, ChatData line)
        {
            string sender = Login.Text(line.szSenderId);
            if (c.Role == null || c.Role.Area != area || c.Role.Black.Contains(sender))
                return false;
            return sender == c.Account.OpenId || (CHAT_TYPE)line.bChatType == CHAT_TYPE.CHAT_TYPE_WORLD
                || (CHAT_TYPE)line.bChatType == CHAT_TYPE.CHAT_TYPE_WHISPER && Login.Text(line.szAddresseeId) == c.Account.OpenId;
        }

        // A line with neither text nor a voice clip is refused (chIResult -1), so is a speaker line without the speaker item;
        // otherwise it is stamped with the sender, time and index and pushed to everyone who receives it.
        [Handles(CSCMDID.CS_SEND_CHAT_REQ)]
        static void Send(Connection c, CSPKG req)
        {
            ChatData line = req.stBody.stCSSendChatMsgReq.stChatData;
            CSPKG res = Connection.Packet(CSCMDID.CS_SEND_CHAT_RES);
            World world = c.Server.World;
            if (Login.Text(line.szContentMsg).Length == 0 && Login.Text(line.szAudioFileName).Length == 0
                || line.bIsSpeaker != 0 && Bag.Count(c.Role, Speaker) == 0)
            {
                res.stBody.stCSSendChatMsgRes.chIResult = -1;
                c.Reply(req, res);
                return;
            }
            if (line.bIsSpeaker != 0)
                c.Push(Bag.Changed(new[] { Bag.Add(world, c.Role, Speaker, -1) }));
            StringUtility.StringToUTF8Bytes(c.Account.OpenId, ref line.szSenderId);
            StringUtility.StringToUTF8Bytes(c.Role.Nickname, ref line.szSenderNickname);
            line.dwSenderLevel = (uint)c.Role.Level;
            line.bSenderVipLevel = (byte)c.Role.VipLevel;
            line.ullTime = Login.Now;
            line.dwChatIndex = (uint)world.ChatLines.Count + 1;
            world.ChatLines.Add((c.Role.Area, line));
            c.Reply(req, res);

            foreach (Connection to in c.Server.Connections.Where(to => Receives(to, c.Role.Area, line)))
            {
                CSPKG ntf = Connection.Packet(CSCMDID.CS_CHAT_NTF);
                ntf.stBody.stCSChatMsgNtf.stChatData = line;
                to.Push(ntf);
            }
            if ((CHAT_TYPE)line.bChatType == CHAT_TYPE.CHAT_TYPE_WORLD && c.Role.WorldChatLeft > 0)
            {
                CSPKG count = Connection.Packet(CSCMDID.CS_WORLDCHATCNT_NTF);
                count.stBody.stCSWorldChatCntChangeNtf.wRemainWorldChatCnt = (ushort)--c.Role.WorldChatLeft;
                c.Push(count);
            }
        }

        // The lines of a channel after the index the client holds, that this role receives; they come in CS_GET_CHAT_NTF.
        [Handles(CSCMDID.CS_GET_CHAT_REQ)]
        static void Get(Connection c, CSPKG req)
        {
            CSGetChatMsgReq r = req.stBody.stCSGetChatMsgReq;
            CSPKG ntf = Connection.Packet(CSCMDID.CS_GET_CHAT_NTF);
            CSGetChatMsgNtf lines = ntf.stBody.stCSGetChatMsgNtf;
            foreach (ChatData line in c.Server.World.ChatLines
                .Where(l => l.Line.bChatType == r.bChatType && l.Line.dwChatIndex > r.dwIndex && Receives(c, l.Area, l.Line))
                .Select(l => l.Line).TakeLast(lines.astChatData.Length))
                lines.astChatData[lines.bCnt++] = line;
            c.Reply(req, Connection.Packet(CSCMDID.CS_GET_CHAT_RES));
            c.Push(ntf);
        }

        // Online is having a connection logged in to the account.
        [Handles(CSCMDID.CS_GET_MEMBER_STATE_REQ)]
        static void MemberState(Connection c, CSPKG req)
        {
            CSMemberStateReq r = req.stBody.stCSMemberStateReq;
            CSPKG res = Connection.Packet(CSCMDID.CS_GET_MEMBER_STATE_RES);
            CSMemberStateRes states = res.stBody.stCSMemberStateRes;
            Connection[] online = c.Server.Connections;
            for (int i = 0; i < r.bCnt && i < states.astMember.Length; i++, states.bCnt++)
            {
                string id = Login.Text(r.astMember[i].szOpenId);
                StringUtility.StringToUTF8Bytes(id, ref states.astMember[i].stMemberInfo.szOpenId);
                states.astMember[i].bStatus = (byte)(online.Any(o => o.Role != null && o.Account.OpenId == id) ? 1 : 0);
            }
            c.Reply(req, res);
        }

        [Handles(CSCMDID.CS_ADDBLACK_REQ)]
        static void AddBlack(Connection c, CSPKG req)
        {
            string id = Login.Text(req.stBody.stCSAddBlackReq.szOpenId);
            c.Role.Black.Add(id);
            CSPKG res = Connection.Packet(CSCMDID.CS_ADDBLACK_RES);
            StringUtility.StringToUTF8Bytes(id, ref res.stBody.stCSAddBlackRes.szBlackId);
            c.Reply(req, res);
        }
    }
}
