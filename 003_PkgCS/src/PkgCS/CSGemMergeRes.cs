/*
 * Serializes a merge response that holds a single 32-bit result code to and from TDR buffers and
 * renders it as text. Array-based overloads validate the array and size, wrap it in a TdrWriteBuf
 * or TdrReadBuf, and call the buffer-based overload. That overload clamps cutVer, then writes or
 * reads iResult. load takes the same path as unpack except that it first calls disableEndian on
 * the reader. Results come back as TdrError codes, which callers check before trusting iResult or
 * usedSize.
 */
using System;

namespace PkgCS
{
    public class CSGemMergeRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// These limit cutVer in pack, unpack and load. Both are 1, so version 1 is the only
        /// layout.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        public Int32 iResult;	/* 操作结果 */
        
        /// <summary>
        /// iResult keeps its zero default until unpack or load overwrites it.
        /// </summary>
        public CSGemMergeRes()
        {
        }
        
        /// <summary>
        /// Resets nothing and only reports success, so any earlier iResult remains.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }
        
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
        /// reassigned only when packing succeeds, and otherwise keep the caller's values.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref Byte[] buffer,int size,ref int usedSize,UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size); 
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION: 0 gives 1 and 3
            // gives 1. With both constants at 1, the BASEVERSION error can be reached only if they
            // change.
            if (0 == cutVer || CSGemMergeRes.CURRVERSION < cutVer)
            {
                cutVer = CSGemMergeRes.CURRVERSION;
            }
            if (CSGemMergeRes.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
            }
            
            // iResult is the only field on the wire, so unpack and load read just this one value.
            iRet = destBuf.writeInt32(iResult);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            
            return iRet;
        }
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref Byte[] buffer,int size,ref int usedSize,UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            
            // usedSize is set even when unpack failed, so it reflects how far the reader got.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CSGemMergeRes.CURRVERSION < cutVer)
            {
                cutVer = CSGemMergeRes.CURRVERSION;
            }
            if (CSGemMergeRes.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
            }
            
            iRet = srcBuf.readInt32(ref iResult);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref Byte[] buffer,int size,ref int usedSize,UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        
        /// <summary>
        /// Same read as unpack, after calling disableEndian on srcBuf. Since srcBuf is passed by
        /// ref, that setting stays on the caller's reader.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CSGemMergeRes.CURRVERSION < cutVer)
            {
                cutVer = CSGemMergeRes.CURRVERSION;
            }
            if (CSGemMergeRes.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
            }
            
            iRet = srcBuf.readInt32(ref iResult);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            return iRet;
        }
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref String buffer, int indent,char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent,separator);
            // buffer receives the built text whatever iRet holds, so it may be incomplete when an
            // error is returned.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // Prints the bracketed field name with iResult in decimal through the {0:d} format.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iResult]","{0:d}",iResult);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        
        /// <summary>
        /// Checks the array length and size, then defers to the reader overload. That overload
        /// unconditionally returns TDR_ERR_INVOKED_METHOD_INVALID, so sizeInfo is never filled.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(Byte[] buffer, int size,ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVOKED_METHOD_INVALID;
        }
    }
    
    
}
