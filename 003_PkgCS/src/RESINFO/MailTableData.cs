/*
 * Reads one mail table row after calling disableEndian on the buffer: a one-byte table number, a
 * name in a fixed 64-byte field and a one-byte priority, stopping at the first error.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// Mail table row (MailTableData.bin): a tab of the mail form, its name and sort priority.
    /// </summary>
    public class MailTableData
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public byte bTable;
        public byte[] szTableName = new byte[64];
        public byte bPriority;

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = srcBuf.readUInt8(ref bTable);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The name always takes the full 64 bytes, so each row is 1+64+1 = 66 bytes.
            iRet = srcBuf.readCString(ref szTableName, 64);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return srcBuf.readUInt8(ref bPriority);
        }
    }
}
