/*
 * Reads one mail configuration row, a signed 32-bit mail type followed by a one-byte table number,
 * after calling disableEndian on the buffer; this type has no pack or unpack.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// Mail config row (MailConfigData.bin): which mail table a mail type goes to.
    /// </summary>
    public class MailConfigData
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iType;
        public byte bTable;

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = srcBuf.readInt32(ref iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The result of the last read is the method's result, and a row takes 5 bytes.
            return srcBuf.readUInt8(ref bTable);
        }
    }
}
