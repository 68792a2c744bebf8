/*
 * Serializes a reply holding one signed byte, chResult, to and from a byte array, and can render
 * it as text. The byte[] entry points pack, unpack and load check the array and size, wrap it in a
 * TdrWriteBuf or TdrReadBuf, and delegate to the buffer overload. That overload first clamps
 * cutVer into the version range and then moves the single value with the Int8 calls. load adds
 * only a disableEndian call on the read buffer ahead of unpack's steps. visualize builds text in a
 * fresh TdrVisualBuf and returns it as a string.
 */
namespace PkgCS
{
    /// <summary>
    /// BASEVERSION and CURRVERSION are both 1, so there is one layout: a single signed byte.
    /// </summary>
    public class CSRTPvpSignupRes : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// A signed byte, so it goes through writeInt8 and readInt8 rather than the unsigned UInt8
        /// calls used for byte fields.
        /// </summary>
        public sbyte chResult;
        public CSRTPvpSignupRes()
        {
            
        }

        /// <summary>
        /// Returns TDR_NO_ERROR without assigning chResult, which therefore stays 0 until unpack or
        /// load sets it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, such as size 3 on a 1-byte
            // array, fails here with buffer and usedSize unchanged.
            if (buffer == null || (uint)buffer.GetLength(0) == 0 || size > (uint)buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETERS;
            }

            tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            // Only a successful write copies buffer and usedSize back from srcBuf; on any error
            // the caller's values remain.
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
            // A cutVer of 0 or above CURRVERSION is treated as CURRVERSION, so 0 and 4 both become
            // 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
          	    cutVer = CURRVERSION;
            }

            // With cutVer now at least 1 and BASEVERSION 1, this comparison never returns
            // TDR_ERR_VERION_FAILED.
            if (BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_FAILED;
            }

            // unpack and load read the value back with readInt8 at the same position, so the
            // signed type must stay matched on both sides.
            iRet = destBuf.writeInt8(chResult);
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
            // usedSize is filled in even on failure, giving the number of bytes consumed up to the
            // error.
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

            iRet = srcBuf.readInt8(ref chResult);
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
            // Runs before the version check, so the read buffer is switched even when the call
            // then fails; this is the only difference from unpack.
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

            iRet = srcBuf.readInt8(ref chResult);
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
            // The caller's string is replaced even if printing failed, in which case it holds
            // whatever text was produced.
            buffer = srcBuf.getVisualBuf();

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // The format 0x{0:x2} prints two lowercase hex digits, so a chResult of 5 shows as
            // 0x05.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chResult]",
                           "0x{0:x2}", chResult);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Without a null test, a null array throws NullReferenceException from GetLength
            // instead of returning TDR_ERR_INVALID_PARAMETERS.
            if (buffer.GetLength(0) == 0 || size > (uint)buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETERS;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;

        }

        /// <summary>
        /// Returns TDR_ERR_NOT_IMPLEMENT without reading srcBuf, so sizeInfo is left as passed.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {

            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENT;
        }


    }
}
