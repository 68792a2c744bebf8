// The game-server stand-in: mailboxes: each role's mails, the list by table, read/pick/delete, personal mails sent to another role (kept in its mailbox and pushed to it when online), the unread counts.
using System.Collections.Generic;
using System.Linq;
using PkgCS;
using RESINFO;

namespace GameServer
{
    public sealed partial class World
    {
        // Which table a mail type goes to (MailConfigData, as the client's MailDataMgr reads it).
        MailConfigData[] mailTypes;

        public CSMailTable MailTable(byte type) =>
            (CSMailTable)(mailTypes.LastOrDefault(m => m.iType == type)?.bTable ?? (byte)CSMailTable.SMT_Normal);

        /// <summary>The role of the area whose account has this OpenID or, failing that, whose name this is.</summary>
        public Role FindRole(uint area, string openIdOrName) =>
            Find(openIdOrName)?.Roles.GetValueOrDefault(area) ?? Roles(area).FirstOrDefault(r => r.Nickname == openIdOrName);

        public IEnumerable<Role> Roles(uint area) => accounts.Values.Select(a => a.Roles.GetValueOrDefault(area)).Where(r => r != null);
    }

    public sealed partial class Role
    {
        /// <summary>Newest first.</summary>
        public readonly List<COMDT_MAIL_CONTENT> Mails = new List<COMDT_MAIL_CONTENT>();
        public uint MailSeq;
    }

    public static class Mail
    {
        /// <summary>Puts a mail in the role's mailbox and pushes it, with the new unread counts, to the role's connections.</summary>
        public static void Deliver(Server server, Role to, COMDT_MAIL_CONTENT mail)
        {
            mail.dwSeq = ++to.MailSeq;
            mail.dwSendTime = (uint)Login.Now;
            to.Mails.Insert(0, mail);
            CSPKG ntf = Connection.Packet(CSCMDID.CS_MAIL_ADD_NTF);
            ntf.stBody.stCSMailAddNtf.stMail = mail;
            server.PushTo(to, ntf);
            server.PushTo(to, Unread(server.World, to));
        }

        /// <summary>A mail of the given type with its detail member made, status new.</summary>
        public static COMDT_MAIL_CONTENT New(CSMailType type, string sender, string theme)
        {
            var mail = new COMDT_MAIL_CONTENT();
            mail.construct();
            mail.bType = (byte)type;
            mail.stDetail.construct((long)type);
            StringUtility.StringToUTF8Bytes(sender, ref mail.szSender);
            StringUtility.StringToUTF8Bytes(theme, ref mail.szTheme);
            return mail;
        }

        public static CSPKG Unread(World world, Role role)
        {
            CSPKG ntf = Connection.Packet(CSCMDID.CS_MAIL_UNREAD_CNT_NTF);
            short[] counts = ntf.stBody.stCSMailUnReadCntNtf.MailTableCnt;
            foreach (COMDT_MAIL_CONTENT mail in role.Mails.Where(m => m.bStatus == (byte)MAIL_STATUS.MAIL_STATUS_NEW))
                counts[(int)world.MailTable(mail.bType)]++;
            return ntf;
        }

        // A page of a table: the mails after the iLoadIndex the client holds.
        [Handles(CSCMDID.CS_MAIL_LIST_REQ)]
        static void List(Connection c, CSPKG req)
        {
            CSMailListReq r = req.stBody.stCSMailListReq;
            CSPKG res = Connection.Packet(CSCMDID.CS_MAIL_LIST_RES);
            CSMailListRes list = res.stBody.stCSMailListRes;
            foreach (COMDT_MAIL_CONTENT mail in c.Role.Mails.Where(m => (sbyte)c.Server.World.MailTable(m.bType) == r.chTable)
                .Skip(r.iLoadIndex).Take(list.astMails.Length))
                list.astMails[list.bCnt++] = mail;
            c.Reply(req, res);
        }

        // Read, pick, answer or delete mails of a table by their seqs; a seq not in the table fails the whole request.
        [Handles(CSCMDID.CS_MAIL_OPERATION_REQ)]
        static void Operation(Connection c, CSPKG req)
        {
            CSMailOperationReq r = req.stBody.stCSMailOperationReq;
            CSPKG res = Connection.Packet(CSCMDID.CS_MAIL_OPERATION_RES);
            List<COMDT_MAIL_CONTENT> mails = r.adwSeq.Take(r.bCnt)
                .Select(seq => c.Role.Mails.FirstOrDefault(m => m.dwSeq == seq && (byte)c.Server.World.MailTable(m.bType) == r.bTable)).ToList();
            if (mails.Contains(null))
                res.stBody.stCSMailOperationRes.chResult = -1;
            else
                foreach (COMDT_MAIL_CONTENT mail in mails)
                    switch ((MAIL_OPERATION)r.bOperation)
                    {
                        case MAIL_OPERATION.MAIL_OPERATION_DEL: c.Role.Mails.Remove(mail); break;
                        case MAIL_OPERATION.MAIL_OPERATION_CONFIRM:
                            mail.bStatus = System.Math.Max(mail.bStatus, (byte)MAIL_STATUS.MAIL_STATUS_READ);
                            break;
                        default: mail.bStatus = (byte)MAIL_STATUS.MAIL_STATUS_PICK; break;
                    }
            c.Reply(req, res);
            c.Push(Unread(c.Server.World, c.Role));
        }

        // A personal mail (MailEditForm): the address is the OpenID or the name of a role of the same area.
        [Handles(CSCMDID.CS_SEND_MAIL_REQ)]
        static void Send(Connection c, CSPKG req)
        {
            if (Guild.LeagueMail(c, req))
                return;
            CSSendMailReq r = req.stBody.stCSSendMailReq;
            CSPKG res = Connection.Packet(CSCMDID.CS_SEND_MAIL_RES);
            Role to = r.bType == (byte)CSMailType.CS_MAIL_TYPE_PERSONAL
                ? c.Server.World.FindRole(c.Role.Area, Login.Text(r.stDestId.stPersonal.szOpenId)) : null;
            string content = r.bType == (byte)CSMailType.CS_MAIL_TYPE_PERSONAL ? Login.Text(r.stContent.stPersonnal.szContent) : "";
            if (to == null || content.Length == 0)
                res.stBody.stCSSendMailRes.iRet = (int)GLOBALERRORCODE.GERROR_RES;
            else
            {
                COMDT_MAIL_CONTENT mail = New(CSMailType.CS_MAIL_TYPE_PERSONAL, c.Role.Nickname, Login.Text(r.szTheme));
                StringUtility.StringToUTF8Bytes(content, ref mail.stDetail.stPersonnal.szContent);
                Deliver(c.Server, to, mail);
            }
            c.Reply(req, res);
        }

        // The detail of a fight report mail: the report's own detail, when the mail is one.
        [Handles(CSCMDID.CS_MAIL_FIGHT_DETAIL_REQ)]
        static void FightDetail(Connection c, CSPKG req)
        {
            CSMailFightDetailReq r = req.stBody.stCSMailFightDetailReq;
            CSPKG res = Connection.Packet(CSCMDID.CS_MAIL_FIGHT_DETAIL_RES);
            CSMailFightDetailRes detail = res.stBody.stCSMailFightDetailRes;
            COMDT_MAIL_CONTENT mail = c.Role.Mails.FirstOrDefault(m => m.dwSeq == r.wSeq && (byte)c.Server.World.MailTable(m.bType) == r.bTableType);
            detail.wSeq = r.wSeq;
            if (mail?.stDetail.stFightDetail != null)
            {
                detail.stAttDetail = mail.stDetail.stFightDetail.stAttDetail;
                detail.stDefDetail = mail.stDetail.stFightDetail.stDefDetail;
            }
            c.Reply(req, res);
        }
    }
}
