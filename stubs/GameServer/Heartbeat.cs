// The game-server stand-in: the heartbeat (CS_HEARTBEAT answered with CS_HEARTBEAT) carries the server time.
using PkgCS;

namespace GameServer
{
    static class Heartbeat
    {
        [Handles(CSCMDID.CS_HEARTBEAT)]
        static void Beat(Connection c, CSPKG req)
        {
            CSPKG res = Connection.Packet(CSCMDID.CS_HEARTBEAT);
            res.stBody.stCSHeartBeat.ullServerTime = Login.Now;
            c.Reply(req, res);
        }
    }
}
