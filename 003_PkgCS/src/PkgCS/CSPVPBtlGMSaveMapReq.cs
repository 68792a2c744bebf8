/*
 * Serializes a request message whose whole content is one PVPBtlMapCfg, adding no bytes of its own
 * to the stream. Every pack, unpack, load and visualize call normalizes the version or sets up the
 * output, then delegates entirely to the matching method on stMapCfg. The byte[] overloads check
 * the buffer arguments, wrap the array in a TdrWriteBuf or TdrReadBuf and call the buffer-based
 * overload, which does the real work. The constructor creates stMapCfg, and every other method
 * dereferences it, so the field must stay non-null.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSPVPBtlGMSaveMapReq : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION=1;
        /// <summary>
        /// Highest version accepted. A cutVer of 0 or above this value is treated as this value, so
        /// a caller's 0 means the latest version. The result is passed on to stMapCfg, which
        /// decides which of its own fields exist at that version.
        /// </summary>
        public static readonly uint CURRVERSION=128;

        /// <summary>
        /// The message's whole payload; setting it to null makes pack, unpack, load and visualize
        /// throw.
        /// </summary>
        public PVPBtlMapCfg stMapCfg;

    public CSPVPBtlGMSaveMapReq()
        {
            stMapCfg = new PVPBtlMapCfg();
        }

        /// <summary>
        /// Only reports success, because stMapCfg is already built by the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any buffer
            // object is made. The size may be smaller than the array to limit how much is written.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }

            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);
            // buffer and usedSize are updated only when packing succeeded; on failure the caller's
            // usedSize keeps its old value.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Example: cutVer 0 and cutVer 200 both become 128, while cutVer 64 is kept and
            // forwarded to stMapCfg.
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
            }


            iRet = stMapCfg.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpacking fails, so it shows how far reading got.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
            }


            iRet = stMapCfg.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // load differs from unpack only by this call on the read buffer; the version handling
            // and delegation that follow are the same.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
            }


            iRet = stMapCfg.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Prints the field's label line first, and the nested struct's lines follow it.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMapCfg]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A negative indent is passed through unchanged, while a non-negative one is increased
            // by one so the nested fields appear one level deeper; for example, indent 2 becomes
            // 3.
            if (0 > indent)
            {
                iRet = stMapCfg.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stMapCfg.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_USER;
        }
    }
}
