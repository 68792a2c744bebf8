// The game-server stand-in: the answer to a request that no area file handles yet: its reply packet, same sequence id, with the result fields at the value that the client's callers take for success.
using System;
using System.Collections.Generic;
using PkgCS;

namespace GameServer
{
    static class Fallback
    {
        // The reply is the request id + 1 but for these.
        static readonly Dictionary<CSCMDID, CSCMDID> replies = new Dictionary<CSCMDID, CSCMDID>
        {
            [CSCMDID.CS_EXPEDITION_OP_REQ] = CSCMDID.CS_EXPEDITION_OP_RES,
        };

        // A new reply holds 0 in its result fields, which is success for every caller but these.
        static readonly Dictionary<CSCMDID, Action<CSPKGBody>> success = new Dictionary<CSCMDID, Action<CSPKGBody>>
        {
            // PvpChooseForm.cs, PvpDfdChooseForm.cs, PvpDotaVsForm.cs, PvpHero.cs: bResult == 1 starts the fight.
            [CSCMDID.CSDotaPVPIDStartCombatRes] = body => body.stDotaPVPStartCombatRes.bResult = 1,
        };

        public static void Answer(Connection c, CSPKG req)
        {
            var cmd = (CSCMDID)req.stHead.dwCmd;
            CSCMDID reply = replies.TryGetValue(cmd, out CSCMDID r) ? r : cmd + 1;
            string name = reply.ToString();
            if (!Enum.IsDefined(reply) || !(name.EndsWith("_RES") || name.EndsWith("Res")))
            {
                Console.WriteLine("[GameServer] no reply for {0}", cmd);
                return;
            }
            CSPKG res = Connection.Packet(reply);
            if (success.TryGetValue(reply, out Action<CSPKGBody> set))
                set(res.stBody);
            c.Reply(req, res);
        }
    }
}
