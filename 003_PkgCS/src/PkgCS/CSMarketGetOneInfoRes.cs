/*
 * Pairs a 32-bit result code with one nested CSMarketOneInfo and converts the pair to and from
 * bytes and text. The byte[] overloads check and wrap the array, then hand off to the buffer
 * overloads. Those clamp cutVer, handle iResult first, and pass the same buffer and cutVer to the
 * nested object, so its bytes follow directly. The nested object is created once in the
 * constructor and refilled in place by unpack and load.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSMarketGetOneInfoRes : tsf4g_csharp_interface
    {

        /// <summary>
        /// Encoded first as a signed 32-bit value; the nested entry's bytes start right after it.
        /// </summary>
        public int iResult;

        /// <summary>
        /// pack, unpack, load and visualize dereference this field directly, so it must stay
        /// non-null.
        /// </summary>
        public CSMarketOneInfo stMarketOneInfo;

        public CSMarketGetOneInfoRes()
        {
            stMarketOneInfo = new CSMarketOneInfo();
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack (
                                         ref byte[] buffer,
                                         int size,
                                         ref int usedSize,
                                         uint cutVer)
        {
            // Null or empty arrays, and arrays shorter than size, fail early with
            // TDR_ERR_INVALID_PARAMETE.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
            }

            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref srcBuf, cutVer);
            // usedSize is set only when the whole pack succeeds, including the nested object.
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
            // With both constants at 1, every cutVer (0 included) becomes 1 before it is passed
            // down to the nested object.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS;
            }

            iRet = destBuf.writeInt32(this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // The nested object writes into the same destBuf with the already clamped cutVer. If
            // it fails, the four iResult bytes remain written.
            iRet = this.stMarketOneInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize reflects how far reading got, even when unpack fails partway.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS;
            }

            iRet = srcBuf.readInt32(ref this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Fills the existing nested instance rather than creating a new one.
            iRet = this.stMarketOneInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Calls disableEndian on srcBuf first. Otherwise load matches unpack, and the nested
            // load receives the same buffer.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS;
            }

            iRet = srcBuf.readInt32(ref this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = this.stMarketOneInfo.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        
        public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Prints the [stMarketOneInfo] label before the nested fields.
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[stMarketOneInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A negative indent is kept as is; a non-negative one grows by one for the nested
            // dump, so 0 becomes 1.
            if (0 > indent)
            {
                iRet = this.stMarketOneInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.stMarketOneInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(
                                              byte[] buffer,
                                              int size,
                                              ref uint sizeInfo)
        {
            // Checks size against the array length, then forwards to the overload below.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns TDR_ERR_LACK_OF_SIZEOF_INFO_FAILED without reading srcBuf or setting
            // sizeInfo.
            return TdrError.ErrorType.TDR_ERR_LACK_OF_SIZEOF_INFO_FAILED;
        }

        /// <summary>
        /// cutVer is clamped against these values at the start of pack, unpack and load.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    };
}
