/*
 * Carries a single unsigned 32-bit value, dwMarketID, and moves it between an object, a byte
 * buffer and a text dump. The byte[] overloads check the array and wrap it in a TdrWriteBuf or
 * TdrReadBuf. They then delegate to the buffer overloads, which clamp cutVer against the version
 * constants and write or read dwMarketID as the only field. load behaves like unpack except that
 * it calls disableEndian on the buffer before reading.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSMarketGetOneInfoReq : tsf4g_csharp_interface
    {

        /// <summary>
        /// The whole encoded body: four bytes, written by pack and read back by unpack or load.
        /// </summary>
        public uint dwMarketID;

        public CSMarketGetOneInfoReq()
        {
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
            // A null or empty array, or a size past its end, fails before any buffer is wrapped.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
            }

            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref srcBuf, cutVer);
            // usedSize is set only when packing succeeds; on failure it keeps the caller's value.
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
            // Both constants are 1, so a cutVer of 0, 1 or anything larger becomes 1. The check
            // that follows can only fail if BASEVERSION is raised.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS;
            }

            iRet = destBuf.writeUInt32(this.dwMarketID);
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
            // usedSize is reported whether or not the read succeeded.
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

            iRet = srcBuf.readUInt32(ref this.dwMarketID);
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
            // Calls disableEndian on srcBuf before reading; this call is what sets load apart from
            // unpack.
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

            iRet = srcBuf.readUInt32(ref this.dwMarketID);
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
            // Prints dwMarketID in decimal under the label [dwMarketID], so a value of 42 appears
            // as 42.
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwMarketID]", "{0:d}", this.dwMarketID);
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
            // Checks size against the array length, then forwards to the overload below, whose
            // result is returned unchanged.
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
        /// Checked at the start of pack, unpack and load, after cutVer has been clamped.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    };
}
