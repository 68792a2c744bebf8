/*
 * Serializes a response that carries a single signed 32-bit result code: pack writes it, unpack
 * reads it, and load reads it after calling disableEndian on the buffer. The byte[] overloads
 * check the buffer and size, wrap the array in a TdrWriteBuf or TdrReadBuf, and delegate to the
 * buffer overloads. Each buffer overload lowers a cutVer of 0 or above 113 to 113 and rejects
 * anything below 113, so 113 is the single accepted version. visualize prints the code in decimal,
 * and getSizeInfo always reports failure.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSRaidsStopRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// Result code; the methods use a local error variable of the same name, hence the
        /// this.iRet accesses.
        /// </summary>
        public int iRet;

        public CSRaidsStopRes()
        {
        }

        /// <summary>
        /// Returns success without resetting iRet.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }
        
        /// <summary>
        /// buffer and usedSize are updated only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            ret = pack(ref destBuf, cutVer);
            
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // For example, a cutVer of 0 and a cutVer of 120 both become 113, while 112 passes
            // this test unchanged and is rejected just below.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LOWER_VERSION_UNSUPPORTED;
            }
            
            // This is the only field in the stream, and unpack and load read it back as an Int32.
            iRet = destBuf.writeInt32(this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            return iRet;
        }
        

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            ret = unpack(ref srcBuf, cutVer);
            
            // usedSize is set whether or not the read succeeded.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LOWER_VERSION_UNSUPPORTED;
            }
            
            iRet = srcBuf.readInt32(ref this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            return iRet;
        }


        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Unlike unpack, load calls disableEndian on the source buffer before reading iRet.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
            
                cutVer = CURRVERSION;
            
            }
            
                
            if (BASEVERSION > cutVer)
            {
            
                return TdrError.ErrorType.TDR_ERR_LOWER_VERSION_UNSUPPORTED;
            
            }
                
            iRet = srcBuf.readInt32(ref this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
    
            
            return iRet;
        
        }
        



        public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            ret = visualize(ref destBuf, indent, separator);
            
            buffer = destBuf.getVisualBuf();
            return ret;
        }
    
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // this.iRet is needed because the local error code shadows the field; the value prints
            // in decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
    
            return iRet;
        }
        
        /// <summary>
        /// Checks only the length and size before forwarding, so the outcome is always the failure
        /// code from the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = getSizeInfo(srcBuf, ref sizeInfo);
            
            return ret;
        }


        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_FAILED_GET_SIZEINFO_PARAM;
        }
        
        
    
        /// <summary>
        /// BASEVERSION equals CURRVERSION, so no older layout of this record is accepted.
        /// </summary>
        public readonly static UInt32 BASEVERSION = 113;
        public readonly static UInt32 CURRVERSION = 113;
    
    }
}
