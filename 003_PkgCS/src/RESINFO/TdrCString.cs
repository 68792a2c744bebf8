using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>The length-prefixed string form that the resource records pack and unpack.</summary>
    internal static class TdrCString
    {
        // A string goes out as a 4-byte length (text plus its terminator), the text, and a zero byte.
        internal static TdrError.ErrorType packCString(ref TdrWriteBuf destBuf, byte[] str)
        {
            int len = TdrTypeUtil.cstrlen(str);
            if (len >= str.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            TdrError.ErrorType iRet = destBuf.writeUInt32((uint)(len + 1));
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet) iRet = destBuf.writeCString(str, len);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet) iRet = destBuf.writeUInt8(0);
            return iRet;
        }

        // Reads what packCString wrote, checking the length against the input and the field.
        internal static TdrError.ErrorType unpackCString(ref TdrReadBuf srcBuf, ref byte[] str)
        {
            uint len = 0;
            TdrError.ErrorType iRet = srcBuf.readUInt32(ref len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            if ((int)len > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            if ((int)len > str.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            if (1 > len) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            iRet = srcBuf.readCString(ref str, (int)len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            if (0 != str[len - 1] || len != TdrTypeUtil.cstrlen(str) + 1) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            return iRet;
        }
    }
}
