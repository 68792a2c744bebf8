/*
 * Converts a three-field record (bStar, dwScore, bIsClearAll) to and from TDR buffers and renders
 * it as text. Each byte[] overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and
 * calls the buffer overload, which handles the fields in a fixed order. BASEVERSION and
 * CURRVERSION are equal, so the record has exactly one accepted layout of 6 bytes, and no field
 * depends on the version. Every step returns a TdrError code, and the first failure stops the
 * sequence.
 */
namespace PkgCS
{
    public class PureLevelStage : tsf4g_csharp_interface
    {
        public PureLevelStage()
        {
        }

        /// <summary>
        /// It performs no initialisation and returns TDR_NO_ERROR, leaving all three fields
        /// unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// A null or empty array, or a size beyond its length, is rejected with
        /// TDR_ERR_INVALID_BUFFER. On success, usedSize comes back as 6, and buffer is taken from
        /// the write buffer; on failure, neither is touched.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or anything above 152, is treated as 152.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            // Because BASEVERSION equals CURRVERSION, any cutVer from 1 to 151, such as 100, fails
            // here with TDR_ERR_VERION_NOT_SUPPORTED before any byte is written.
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_NOT_SUPPORTED;
            }
            // The layout is one byte, then a 4-byte value, then one byte, for 6 bytes in total.
            // unpack and load must read in exactly this order.
            iRet = destBuf.writeUInt8(bStar);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeUInt32(dwScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeUInt8(bIsClearAll);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        /// <summary>
        /// usedSize is assigned from the read buffer even when unpacking fails, so it reports how
        /// many bytes were consumed before the error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Each field is overwritten as it is read, so a failure on dwScore leaves bStar already
        /// updated and bIsClearAll unchanged. With no version-gated fields, a successful call sets
        /// all three.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_NOT_SUPPORTED;
            }
            iRet = srcBuf.readUInt8(ref bStar);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref dwScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt8(ref bIsClearAll);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Apart from this disableEndian call on the caller's read buffer, which is not undone
            // afterwards, the reading sequence is the same as in unpack.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_NOT_SUPPORTED;
            }
            iRet = srcBuf.readUInt8(ref bStar);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref dwScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt8(ref bIsClearAll);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        /// <summary>
        /// The text from the TdrVisualBuf is copied to buffer even if printing stopped early, so on
        /// error the string holds only the fields printed so far.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// The byte fields print as two hex digits and dwScore prints in decimal. For example,
        /// bStar 3 gives 0x03 and dwScore 1500 gives 1500.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStar]", "0x{0:x2}", bStar);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwScore]", "{0:d}", dwScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsClearAll]", "0x{0:x2}", bIsClearAll);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// The array is checked only for emptiness and for size against its length before the
        /// TdrReadBuf overload decides the result.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
            }
            tsf4g_tdr_csharp.TdrReadBuf refSrcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(refSrcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// It always returns TDR_ERR_NOT_SUPPORT_HOSTINFO, so sizeInfo is never written.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_HOSTINFO;
        }

        public byte bStar;

        public uint dwScore;

        public byte bIsClearAll;

        /// <summary>
        /// Because this equals CURRVERSION, the only effective cutVer that pack, unpack and load
        /// accept is 152.
        /// </summary>
        public static readonly uint BASEVERSION = 152;

        public static readonly uint CURRVERSION = 152;
    }
}
