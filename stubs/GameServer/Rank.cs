// The game-server stand-in: the prosperity rank of a server area (CS_COMMON_RANK_GET_REQ): the roles by prosperity, a page of them pushed in CS_COMMON_RANK_GET_NTF before the reply that opens the rank form.
using System.Linq;
using PkgCS;

namespace GameServer
{
    public static class Rank
    {
        [Handles(CSCMDID.CS_COMMON_RANK_GET_REQ)]
        static void Get(Connection c, CSPKG req)
        {
            CSCommonRankGetReq r = req.stBody.stCSCommonRankGetReq;
            World world = c.Server.World;
            var ranked = world.Roles(c.Role.Area).Select(role => (Role: role, Prosper: world.Prosper(role)))
                .OrderByDescending(p => p.Prosper).ThenByDescending(p => p.Role.Level).ToList();

            CSPKG ntf = Connection.Packet(CSCMDID.CS_COMMON_RANK_GET_NTF);
            CSCommonRankGetNtf page = ntf.stBody.stCSCommonRankGetNtf;
            int first = System.Math.Max(r.iPageId, 0) * page.astRankNode.Length;
            foreach (var (role, prosper) in ranked.Skip(first).Take(page.astRankNode.Length))
            {
                Prosper node = page.astRankNode[page.iRankNum++];
                node.dwRankNum = (uint)(first + page.iRankNum);
                node.bLv = (byte)role.Level;
                node.bVIPLv = (byte)role.VipLevel;
                node.dwProsper = prosper;
                StringUtility.StringToUTF8Bytes(role.Nickname, ref node.szNickName);
            }
            page.iMyRankNum = ranked.FindIndex(p => p.Role == c.Role) + 1;
            page.dwMyProsper = world.Prosper(c.Role);
            c.Push(ntf);

            CSPKG res = Connection.Packet(CSCMDID.CS_COMMON_RANK_GET_RES);
            res.stBody.stCSCommonRankGetRes.bRankType = r.bRankType;
            c.Reply(req, res);
        }
    }
}
