// Most callers write ssProtocolUtility unqualified without importing its namespace.
global using Assets.Scripts.GameSystem;
using System;
using PkgCS;
using tsf4g_tdr_csharp;

namespace Assets.Scripts.GameSystem
{
    /// <summary>
    /// Builds the client's request packets and reads the server's. Every built packet carries the
    /// login's OpenID and server area and a new sequence id (never 0, which marks a server push).
    /// </summary>
    public static class ssProtocolUtility
    {
        public static byte[] OpenID = new byte[0];
        public static uint SvrAreaId;

        private static uint s_sequenceId;

        public static CSPKG BuildCSPKG(CSCMDID cmd)
        {
            CSPKG msg = new CSPKG();
            msg.stHead.dwCmd = (uint)cmd;
            msg.stHead.dwSvrAreaId = SvrAreaId;
            if (0 == ++s_sequenceId)
                s_sequenceId = 1;
            msg.stHead.dwSequenceId = s_sequenceId;
            if (null != OpenID)
                Array.Copy(OpenID, msg.stHead.szOpenid, Math.Min(OpenID.Length, msg.stHead.szOpenid.Length - 1));
            msg.construct();
            return msg;
        }

        /// <summary>
        /// One whole packet as received; null when it does not read as a CSPKG.
        /// </summary>
        public static object UnpackCSPKG(byte[] buffer, int size)
        {
            CSPKG msg = new CSPKG();
            int usedSize = 0;
            return TdrError.ErrorType.TDR_NO_ERROR == msg.unpack(ref buffer, size, ref usedSize, 0) ? msg : null;
        }
    }
}
