/*
 * Holds three small numeric fields and converts them to and from the TDR binary format and a
 * readable text dump. The byte-array overloads of pack, unpack, load and getSizeInfo check the
 * caller's array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer overloads,
 * which do the field-by-field work. Each serializing method walks the fields in one fixed order
 * and stops at the first error code, so pack, unpack and load must keep that order in step. The
 * only state is the three fields, which unpack and load overwrite in place.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /// <summary>
    /// 召唤物配置信息
    /// </summary>
    public class CSSummmonMonsterInfo : tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the accepted cutVer; with both at 1, every request
        /// ends up as version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Declaration order here is also the order in the buffer: one signed byte, then two
        /// unsigned 16-bit values.
        /// </summary>
        public sbyte chSummonId;
        public ushort wSummonConfigId;
        public ushort wMonsterCount;

        public CSSummmonMonsterInfo()
        {
        }
        /// <summary>
        /// There is nothing to initialise, so this always reports success and leaves the fields as
        /// they are.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, is rejected before any
            // writing; only the first size bytes are offered to the writer.
            if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_USER_BUF_NOT_ENOUGH;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            // buffer and usedSize are updated only on success, so after a failed pack the caller's
            // usedSize keeps its old value.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above CURRVERSION is treated as the current version; for example, 0
            // and 5 both become 1, which then passes the BASEVERSION check.
            if (0 == cutVer || CSSummmonMonsterInfo.CURRVERSION < cutVer)
            {
                cutVer = CSSummmonMonsterInfo.CURRVERSION;
            }

            if (CSSummmonMonsterInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_CURRENT_VERSION;
            }


            // Each write returns early on error, so a short buffer can hold the earlier fields
            // while the later ones are missing.
            iRet = destBuf.writeInt8(this.chSummonId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {

                return iRet;
            }

            iRet = destBuf.writeUInt16(this.wSummonConfigId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {

                return iRet;
            }

            iRet = destBuf.writeUInt16(this.wMonsterCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {

                return iRet;
            }

            return iRet;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_USER_BUF_NOT_ENOUGH;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack fails, so it shows how many bytes were consumed
            // before the error.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CSSummmonMonsterInfo.CURRVERSION < cutVer)
            {
                cutVer = CSSummmonMonsterInfo.CURRVERSION;
            }

            if (CSSummmonMonsterInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_CURRENT_VERSION;
            }


            // Fields already read keep their new values if a later read fails, so the object can
            // be left partly updated.
            iRet = srcBuf.readInt8(ref this.chSummonId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {

                return iRet;
            }


            iRet = srcBuf.readUInt16(ref this.wSummonConfigId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {

                return iRet;
            }


            iRet = srcBuf.readUInt16(ref this.wMonsterCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {

                return iRet;
            }

            return iRet;

        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {

                return TdrError.ErrorType.TDR_ERR_USER_BUF_NOT_ENOUGH;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // The steps are the same as in unpack, except that endian handling on the read buffer
            // is switched off first.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CSSummmonMonsterInfo.CURRVERSION < cutVer)
            {
                cutVer = CSSummmonMonsterInfo.CURRVERSION;
            }

            if (CSSummmonMonsterInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_CURRENT_VERSION;
            }


            iRet = srcBuf.readInt8(ref this.chSummonId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {

                return iRet;
            }


            iRet = srcBuf.readUInt16(ref this.wSummonConfigId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {

                return iRet;
            }


            iRet = srcBuf.readUInt16(ref this.wMonsterCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {

                return iRet;
            }

            return iRet;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            // The text is returned even on error and holds whatever lines were printed before the
            // failure.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // chSummonId is printed as two hex digits, and the other two fields in decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chSummonId]", "0x{0:x2}", chSummonId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSummonConfigId]", "{0:d}", wSummonConfigId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMonsterCount]", "{0:d}", wMonsterCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;

        }
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // An empty array, or a size beyond its length, is rejected before the read buffer is
            // built.
            if (0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_USER_BUF_NOT_ENOUGH;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;

        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {

            // This returns success without reading srcBuf or changing sizeInfo.
            return TdrError.ErrorType.TDR_NO_ERROR;

        }
    }
}
