/*
 * Serializes one byte field, bReserve, to and from a byte array through the tsf4g_tdr_csharp
 * buffers, and can also render it as text. The byte[] entry points pack, unpack and load check the
 * array and size, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the overload that takes
 * that buffer. Each of those overloads normalizes cutVer against BASEVERSION and CURRVERSION
 * before it touches the field. load takes unpack's path but first calls disableEndian on the read
 * buffer. visualize gathers text in a fresh TdrVisualBuf and returns it as a string.
 */
namespace PkgCS
{
    /// <summary>
    /// Both version constants are 1, so there is a single layout: one 8-bit value.
    /// </summary>
    public class CSRTPvpFightNtf : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// This is the only serialized field; pack, unpack, load and visualize read or write this
        /// field and nothing else.
        /// </summary>
        public byte bReserve;
        public CSRTPvpFightNtf()
        {
            
        }

        /// <summary>
        /// Returns TDR_NO_ERROR without touching bReserve, so a new instance keeps the default 0
        /// until unpack or load fills it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, and also a size larger than the array, such as size 8
            // on a 4-byte array; buffer and usedSize are left unchanged on this path.
            if (buffer == null || (uint)buffer.GetLength(0) == 0 || size > (uint)buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETERS;
            }

            tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            // Only on success are buffer and usedSize replaced from srcBuf, so after a failed
            // write the caller's usedSize still holds its old value.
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
            // A cutVer of 0 means current, and anything above CURRVERSION is lowered to it: with
            // CURRVERSION 1, both 0 and 7 become 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
          	    cutVer = CURRVERSION;
            }

            // After clamping, cutVer lies between 1 and CURRVERSION; with BASEVERSION also 1,
            // every request passes this check.
            if (BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_FAILED;
            }

            // The write order must match unpack and load, which read the same byte back in
            // sequence.
            iRet = destBuf.writeUInt8(bReserve);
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
            // usedSize is set even when unpack fails, so it reports how far the read got before
            // the error.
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

            iRet = srcBuf.readUInt8(ref bReserve);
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
            // This call is the one step that sets load apart from unpack, and it runs before the
            // version check, so the buffer is switched even when the version is rejected.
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

            iRet = srcBuf.readUInt8(ref bReserve);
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
            // The text is copied out whatever the overload returned, so on failure the caller gets
            // whatever was printed before the error.
            buffer = srcBuf.getVisualBuf();

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // The pattern 0x{0:x2} renders the byte as two lowercase hex digits, so 10 becomes
            // 0x0a.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]",
                           "0x{0:x2}", bReserve);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Unlike the other byte[] entry points, this one has no null check, so a null buffer
            // throws NullReferenceException from GetLength.
            if (buffer.GetLength(0) == 0 || size > (uint)buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETERS;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;

        }

        /// <summary>
        /// Returns TDR_ERR_NOT_IMPLEMENT without reading srcBuf, so sizeInfo keeps whatever value
        /// the caller passed in.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {

            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENT;
        }


    }
}
