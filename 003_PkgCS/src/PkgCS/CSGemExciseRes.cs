/*
 * Serializes a two-field response record to and from TDR byte buffers and renders it as text. Each
 * array-based entry point checks its arguments, wraps the array in a TdrReadBuf or TdrWriteBuf,
 * and hands off to the buffer-based overload, which does the field work. Fields go in one fixed
 * order, ullUniqID then iResult, so pack, unpack and load must stay in step with each other. Each
 * step returns a TdrError code, and the first code other than TDR_NO_ERROR ends the sequence.
 */
using System;

namespace PkgCS
{
    public class CSGemExciseRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load. Both are
        /// 1, so version 1 is the only layout.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        public UInt64 ullUniqID;	/* 精灵GUID */
        public Int32 iResult;	/* 操作结果 */
        
        /// <summary>
        /// Leaves both fields at their zero defaults, since there is no nested object to allocate.
        /// </summary>
        public CSGemExciseRes()
        {
        }
        
        /// <summary>
        /// Resets no field and only reports success, so an instance reused after unpack keeps its
        /// old values.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }
        
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before any write. On
        /// success, buffer is reassigned from destBuf.getBeginPtr() and usedSize gets the count
        /// written. On any failure, both ref arguments keep what the caller passed.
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
            
            // A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION: 0 becomes 1 and
            // 5 becomes 1. With both constants at 1, every input ends as 1, so the BASEVERSION
            // check below returns an error only if those constants change.
            if (0 == cutVer || CSGemExciseRes.CURRVERSION < cutVer)
            {
                cutVer = CSGemExciseRes.CURRVERSION;
            }
            if (CSGemExciseRes.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
            }
            
            // This order defines the wire layout, ullUniqID first and then iResult. unpack and
            // load read in this same order.
            iRet = destBuf.writeUInt64(ullUniqID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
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
            
            // usedSize is set whether or not unpack succeeded, so after a failure it shows how far
            // the reader got.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CSGemExciseRes.CURRVERSION < cutVer)
            {
                cutVer = CSGemExciseRes.CURRVERSION;
            }
            if (CSGemExciseRes.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
            }
            
            iRet = srcBuf.readUInt64(ref ullUniqID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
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
        /// Performs the same reads as unpack. The only difference is the disableEndian call on
        /// srcBuf first. Because srcBuf is passed by ref, that change remains on the caller's
        /// reader after this returns.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CSGemExciseRes.CURRVERSION < cutVer)
            {
                cutVer = CSGemExciseRes.CURRVERSION;
            }
            if (CSGemExciseRes.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
            }
            
            iRet = srcBuf.readUInt64(ref ullUniqID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iResult);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            return iRet;
        }
        
        
        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and copies it into buffer even when an error was
        /// returned, so buffer may hold partial output.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref String buffer, int indent,char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent,separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // Each field is printed as its bracketed name with a decimal value from the {0:d}
            // format. The first failed print stops the rest.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullUniqID]","{0:d}",ullUniqID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iResult]","{0:d}",iResult);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        
        /// <summary>
        /// Never produces a size. After the length checks it calls the reader overload, which
        /// always returns TDR_ERR_INVOKED_METHOD_INVALID, so sizeInfo is never written.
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
