/*
 * Serializes a request holding a 32-bit dwTowerid followed by an 8-bit bPosition, and also renders
 * both as text. The byte[] entry points pack, unpack and load check the array and size, wrap it in
 * a TdrWriteBuf or TdrReadBuf, and delegate to the overload taking that buffer. Each of those
 * overloads clamps cutVer to the version range first, then handles the fields in one fixed order.
 * load matches unpack except that it calls disableEndian on the read buffer first. visualize
 * collects labelled lines in a fresh TdrVisualBuf and returns them as a string.
 */
namespace PkgCS
{
    /// <summary>
    /// BASEVERSION and CURRVERSION are both 1, so every call uses the same two-field layout.
    /// </summary>
    public class CSRTPvpPutTowerReq : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// This is written first, as an unsigned 32-bit value, and read back first by unpack and
        /// load.
        /// </summary>
        public uint dwTowerid;
        /// <summary>
        /// This is written after dwTowerid, as a single unsigned byte.
        /// </summary>
        public byte bPosition;
        public CSRTPvpPutTowerReq()
        {
            
        }

        /// <summary>
        /// Returns TDR_NO_ERROR and sets no fields, so both stay 0 until unpack or load fills them.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Fails for a null or empty array or when size exceeds the array length, such as size
            // 16 on a 10-byte array; nothing is written and usedSize is untouched.
            if (buffer == null || (uint)buffer.GetLength(0) == 0 || size > (uint)buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETERS;
            }

            tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            // buffer and usedSize are updated only on TDR_NO_ERROR, so a failed write leaves the
            // caller's values as they were.
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref srcBuf, cutVer);
            if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Both 0 and any value above CURRVERSION map to CURRVERSION: with CURRVERSION 1, a
            // cutVer of 3 becomes 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
          	    cutVer = CURRVERSION;
            }

            // After clamping, cutVer is at least 1, so with BASEVERSION 1 this check always
            // passes.
            if (BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_FAILED;
            }

            // If this write fails, the method returns before bPosition is written, so the buffer
            // may hold only part of the request.
            iRet = destBuf.writeUInt32(dwTowerid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // dwTowerid must come before bPosition here and in both readers, because the reader
            // takes values in order with no markers between them.
            iRet = destBuf.writeUInt8(bPosition);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            if (buffer == null || (uint)buffer.GetLength(0) == 0 || size > (uint)buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETERS;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // usedSize is reported whether or not unpack succeeded, so a caller can see how many
            // bytes were consumed before a failure.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
          	    cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_FAILED;
            }

            // A failure here returns at once and leaves bPosition as it was before the call.
            iRet = srcBuf.readUInt32(ref dwTowerid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bPosition);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || (uint)buffer.GetLength(0) == 0 || size > (uint)buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETERS;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Switching the buffer first is what separates load from unpack; after that, the
            // version handling and field order are identical.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
          	    cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_FAILED;
            }

            iRet = srcBuf.readUInt32(ref dwTowerid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bPosition);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf srcBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref srcBuf, indent, separator);
            // The string is taken even after a failed print, so it may hold only the dwTowerid
            // line.
            buffer = srcBuf.getVisualBuf();

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // dwTowerid prints in decimal through {0:d}, so 300 shows as 300.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTowerid]",
                           "{0:d}", dwTowerid);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // bPosition prints as 0x followed by two lowercase hex digits, so 12 shows as 0x0c.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPosition]",
                           "0x{0:x2}", bPosition);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // This checks only the length and size; a null array throws NullReferenceException
            // from GetLength instead of returning an error code.
            if (buffer.GetLength(0) == 0 || size > (uint)buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETERS;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;

        }

        /// <summary>
        /// Returns TDR_ERR_NOT_IMPLEMENT without reading srcBuf, so sizeInfo keeps the caller's
        /// value.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {

            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENT;
        }


    }
}
