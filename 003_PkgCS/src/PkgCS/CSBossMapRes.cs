/*
 * Serializes a response holding one 32-bit integer, iNumb. pack and unpack write or read those
 * four bytes through TdrWriteBuf and TdrReadBuf, and load reads the same four bytes after calling
 * disableEndian. visualize prints the field as decimal text. Each byte[] overload checks the
 * caller's array and size, wraps the array in a buffer and delegates to the matching buffer
 * overload.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSBossMapRes : tsf4g_csharp_interface
    {
        public int iNumb;
        public CSBossMapRes()
        {
        }
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, fails with
            // TDR_ERR_INVALID_PARAM before anything is written.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer is reassigned from destBuf and usedSize is set only on success; a failed
                // write leaves usedSize as it was.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // With BASEVERSION and CURRVERSION both 1, cutVer 0 or any value above 1 becomes 1, so
            // the following check passes for every input.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_LESS_THEN_BASE_VERSION;
            iRet = destBuf.writeInt32(this.iNumb);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

            // usedSize is set even when the read fails, reporting how far reading got.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_LESS_THEN_BASE_VERSION;
            // pack and unpack agree on a single four-byte field, so a packed response of this type
            // is four bytes long.
            iRet = srcBuf.readInt32(ref this.iNumb);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // load differs from unpack only in calling disableEndian on srcBuf before reading.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_LESS_THEN_BASE_VERSION;
            iRet = srcBuf.readInt32(ref this.iNumb);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The string is handed back even when printing returned an error.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The format "{0:d}" prints iNumb in decimal under the tag "[iNumb]".
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNumb]", "{0:d}", this.iNumb);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

    }
}
