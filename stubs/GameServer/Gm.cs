// The game-server stand-in: the GM commands that the GMConfig rows send (GMSlot: "<order> <input>"), carried out on the role's state and pushed back; the reply is GERROR_OK, or GERROR_RES for one it cannot carry out (unknown, or without its number or text).
using System;
using System.Collections.Generic;
using PkgCS;

namespace GameServer
{
    public static class Gm
    {
        // The orders that take a number: what each does with it.
        static readonly Dictionary<string, Action<Connection, int>> numbered = new Dictionary<string, Action<Connection, int>>
        {
            ["diamond"] = (c, n) => Attributes(c, () => c.Role.Diamond += n),
            ["money"] = (c, n) => Attributes(c, () => c.Role.Money += n),
            ["heart"] = (c, n) => Attributes(c, () => c.Role.Heart += n),
            ["res"] = (c, n) => Attributes(c, () => { c.Role.Wood += n; c.Role.Iron += n; c.Role.Crystal += n; c.Role.Grain += n; }),
            ["level"] = (c, n) => Attributes(c, () => { c.Role.Level = Math.Max(n, 1); c.Role.Exp = 0; }),
            // Level n and the levels before it in its chapter (101..n) passed with three stars, played or not; the client reads them at its next login.
            ["pass"] = (c, n) =>
            {
                for (uint id = (uint)n / 100 * 100 + 1; id <= n; id++)
                {
                    if (!c.Role.Dungeon.TryGetValue(id, out COMDT_LEVEL_INFO info))
                        c.Role.Dungeon[id] = info = new COMDT_LEVEL_INFO { dwResID = id };
                    info.bStar = 3;
                    info.dwFinishCnt = Math.Max(info.dwFinishCnt, 1);
                }
            },
            ["vip"] = (c, n) =>
            {
                c.Role.VipLevel = Math.Max(n, 0);
                CSPKG vip = Connection.Packet(CSCMDID.CS_NTF_VIP_PRIVILEGE);
                vip.stBody.stCSNtfVipPrivilege.iVIPLevel = c.Role.VipLevel;
                c.Push(vip);
            },
        };

        // "mail TEXT": a notice mail to oneself.
        static void MailToSelf(Connection c, string text)
        {
            COMDT_MAIL_CONTENT mail = Mail.New(CSMailType.CS_MAIL_TYPE_NOTIFY, "GM", "GM");
            StringUtility.StringToUTF8Bytes(text, ref mail.stDetail.stSysNotice.szContent);
            Mail.Deliver(c.Server, c.Role, mail);
        }

        static void Attributes(Connection c, Action change)
        {
            change();
            c.Push(Login.Attributes(c.Role));
        }

        [Handles(CSCMDID.CS_GM_CMD_REQ)]
        static void Command(Connection c, CSPKG req)
        {
            string[] words = Login.Text(req.stBody.stCSGMCmdReq.szCmd).Trim().Split(' ', 2);
            string order = words[0].ToLowerInvariant(), rest = words.Length > 1 ? words[1].Trim() : "";
            bool done = true;
            if (numbered.TryGetValue(order, out var change) && int.TryParse(rest, out int n))
                change(c, n);
            else if (order == "mail" && rest.Length > 0)
                MailToSelf(c, rest);
            else
                done = false;
            CSPKG res = Connection.Packet(CSCMDID.CS_GM_CMD_RES);
            res.stBody.stCSGMCmdRes.iResult = (int)(done ? GLOBALERRORCODE.GERROR_OK : GLOBALERRORCODE.GERROR_RES);
            c.Reply(req, res);
        }
    }
}
