// The game-server stand-in: the tutorial flags of a role (CSGetPlayerInfoRes.Tutorial at login), saved whole by the client's LuaCommunicationUtil.
using PkgCS;

namespace GameServer
{
    static class Tutorial
    {
        [Handles(CSCMDID.CS_SAVE_TUTORIAL_REQ)]
        static void Save(Connection c, CSPKG req)
        {
            uint[] flags = req.stBody.stCSTutorialInfoReq.Tutorial;
            for (int i = 0; i < c.Role.Tutorial.Length && i < flags.Length; i++)
                c.Role.Tutorial[i] = flags[i];
            c.Reply(req, Connection.Packet(CSCMDID.CS_SAVE_TUTORIAL_RES));
        }
    }
}
