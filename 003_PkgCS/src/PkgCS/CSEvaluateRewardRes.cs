/*
 * Serializes a message holding one signed 32-bit value, iResult, through the tsf4g TDR buffers,
 * and can print it as text. Each byte-array overload checks the array and size, wraps the array in
 * a TdrWriteBuf or TdrReadBuf and calls the buffer overload, which clamps cutVer and then writes
 * or reads iResult. load matches unpack except that it first calls disableEndian on the read
 * buffer.
 */
using System;
using System.Xml.Serialization;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    //package
    public class CSEvaluateRewardRes : tsf4g_csharp_interface
    {
        public CSEvaluateRewardRes()
        {
        }

        /// <summary>
        /// Returns TDR_NO_ERROR unconditionally; iResult is left at 0 from construction.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

       
        /// <summary>
        /// A null or empty array, or a size larger than the array, gives TDR_ERR_INVALID_PARAMETER.
        /// On a failed pack the caller's buffer and usedSize are left as they were.
        /// </summary>
        public TdrError.ErrorType pack(ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize=destBuf.getUsedSize();
            }
            return iRet;
        }
        
       public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer values of 0 or above CURRVERSION are replaced by CURRVERSION. Since both
            // constants are 1, inputs such as 0, 1 or 4 all become 1 and pass the BASEVERSION
            // test.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_VIOLATION;
            }

            // iResult is the entire payload and must be read back the same way by unpack and load.
            iRet = destBuf.writeInt32((Int32)iResult);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        
        /// <summary>
        /// Unlike the pack wrapper, this assigns usedSize even when the inner unpack fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize=srcBuf.getUsedSize();
            return iRet;
        }
        
       /// <summary>
       /// Uses the same version clamp as pack, then a single Int32 read into iResult; if that read
       /// fails, iResult may keep its earlier value.
       /// </summary>
       public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_VIOLATION;
            }

            iRet = srcBuf.readInt32(ref iResult);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
         }
        
        
        
        public TdrError.ErrorType load(ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer   || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize=srcBuf.getUsedSize();
            return iRet;
        }
        
       /// <summary>
       /// The only step beyond the buffer unpack is calling disableEndian on the caller's srcBuf,
       /// passed by ref, before the read.
       /// </summary>
       public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_VIOLATION;
            }

            iRet = srcBuf.readInt32(ref iResult);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// buffer receives the text built so far even if an error code is returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints iResult labelled "[iResult]" with format "{0:d}" and returns any printVariable
        /// error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iResult]", "{0:d}", iResult);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// After the argument check, the result is always TDR_ERR_UNSUPPORTED_OPERATION and
        /// sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte []buffer, int size, ref uint sizeInfo)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_UNSUPPORTED_OPERATION;
        }
        
        /// <summary>
        /// pack, unpack and load clamp cutVer to at most CURRVERSION and refuse it if it is below
        /// BASEVERSION.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        
        public Int32 iResult;
    }
}
