/*
 * Serializes a single byte field, bReserve, to and from a byte array, and can dump it as text
 * through the tsf4g_tdr_csharp helpers. Each byte[] method checks the array and size, builds a
 * TdrWriteBuf or TdrReadBuf over it, and calls the overload taking that buffer. That overload
 * clamps cutVer to CURRVERSION and tests it against BASEVERSION before it reads or writes. load
 * differs from unpack only in calling disableEndian on the read buffer first. visualize writes
 * into a fresh TdrVisualBuf and hands the resulting text back.
 */
namespace PkgCS
{
    /// <summary>
    /// With both version constants at 1, the only layout is one unsigned byte.
    /// </summary>
    public class CSRTPvpSignupReq : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// This is the only field; pack, unpack, load and visualize read or write this field alone.
        /// </summary>
        public byte bReserve;
        public CSRTPvpSignupReq()
        {
            
        }

        /// <summary>
        /// Reports TDR_NO_ERROR without touching bReserve, which stays 0 on a fresh instance.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Returns TDR_ERR_INVALID_PARAMETERS for a null or zero-length array or a size past
            // its end, such as size 5 on a 2-byte array, before any buffer is created.
            if (buffer == null || (uint)buffer.GetLength(0) == 0 || size > (uint)buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETERS;
            }

            tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            // A failed pack leaves buffer and usedSize as the caller passed them; only success
            // copies them back from srcBuf.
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
            // A cutVer of 0 selects the current version, and values above CURRVERSION are capped:
            // 0 and 9 both become 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
          	    cutVer = CURRVERSION;
            }

            // Once clamped, cutVer is between 1 and CURRVERSION, so with BASEVERSION 1 no request
            // is rejected here.
            if (BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_FAILED;
            }

            // unpack and load read this byte back at the same position, so any new field must be
            // added in the same order in all three.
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
            // usedSize is assigned after every call, including failures, showing how far the read
            // advanced.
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
            // This is the only step load adds to unpack's sequence, and it happens before cutVer
            // is checked.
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
            // The buffer string is set regardless of ret, so the caller receives partial text when
            // printing fails.
            buffer = srcBuf.getVisualBuf();

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // The pattern 0x{0:x2} gives two lowercase hex digits, so 255 appears as 0xff.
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
            // There is no null test here, so a null array raises NullReferenceException at
            // GetLength rather than returning an error code.
            if (buffer.GetLength(0) == 0 || size > (uint)buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETERS;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;

        }

        /// <summary>
        /// Returns TDR_ERR_NOT_IMPLEMENT and neither reads srcBuf nor assigns sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {

            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENT;
        }


    }
}
