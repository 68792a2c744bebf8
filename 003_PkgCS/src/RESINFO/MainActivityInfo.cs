/*
 * Reads one activity entry after calling disableEndian on the buffer: a 16-bit index, name and
 * image strings in fixed 64-byte fields, and a 16-bit unlock level. Reading stops at the first
 * error code.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// Entry of the activity hub (MainActivityInfo.bin): its name, picture and unlock level.
    /// </summary>
    public class MainActivityInfo
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public ushort wIndex;
        public byte[] szName = new byte[64];
        public byte[] szImage = new byte[64];
        public ushort wUnlockLv;

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = srcBuf.readUInt16(ref wIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Both strings take their full 64 bytes, so an entry is 2+64+64+2 = 132 bytes.
            iRet = srcBuf.readCString(ref szName, 64);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readCString(ref szImage, 64);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The last read's result is returned directly as the result of the load.
            return srcBuf.readUInt16(ref wUnlockLv);
        }
    }
}
