/*
 * Serializes a merge request to and from TDR buffers and renders it as indented text. The request
 * holds a 32-bit dwTargetID and a nested GemList. Array-based overloads check their arguments,
 * wrap the array in a reader or writer, and hand off to the buffer-based overloads. Those handle
 * dwTargetID first, then delegate to stGemList's own pack, unpack or load on the same buffer with
 * the same clamped cutVer, so the list's data follows the ID directly. stGemList is created once
 * in the constructor, and unpack and load fill that existing instance rather than replacing it.
 */
using System;

namespace PkgCS
{
    public class CSGemMergeReq : tsf4g_csharp_interface
    {
        /// <summary>
        /// These bound the cutVer that pack, unpack and load accept. Both are 1, so only one layout
        /// exists.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        public UInt32 dwTargetID;	/* 精灵ID */
        public GemList stGemList;	/* 精灵列表 */
        
        /// <summary>
        /// Allocating stGemList here lets pack, unpack, load and visualize call into it directly.
        /// Setting the field to null afterward would make each of those calls throw.
        /// </summary>
        public CSGemMergeReq()
        {
            stGemList = new GemList();
        }
        
        /// <summary>
        /// Resets neither dwTargetID nor stGemList and only returns success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }
        
        /// <summary>
        /// Rejects a null or empty array, or a size beyond its length, before writing. buffer and
        /// usedSize are updated only when the whole request, nested list included, packed without
        /// error.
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
            
            // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION: 0 turns into 1 and 7
            // turns into 1. With both constants equal to 1, the BASEVERSION check can fail only if
            // the constants change.
            if (0 == cutVer || CSGemMergeReq.CURRVERSION < cutVer)
            {
                cutVer = CSGemMergeReq.CURRVERSION;
            }
            if (CSGemMergeReq.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
            }
            
            iRet = destBuf.writeUInt32(dwTargetID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The list is packed right after the ID with the already clamped cutVer, so the nested
            // type never receives 0 or a version above this type's CURRVERSION.
            iRet = stGemList.pack(ref destBuf,cutVer);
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
            
            // usedSize is reported even on failure, giving how far reading got before it stopped.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CSGemMergeReq.CURRVERSION < cutVer)
            {
                cutVer = CSGemMergeReq.CURRVERSION;
            }
            if (CSGemMergeReq.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
            }
            
            iRet = srcBuf.readUInt32(ref dwTargetID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Reads into the existing stGemList instance. If this fails, dwTargetID has already
            // been overwritten by the read above.
            iRet = stGemList.unpack(ref srcBuf, cutVer);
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
        /// Differs from unpack only in calling disableEndian on srcBuf first and in delegating to
        /// stGemList.load, so the nested list is read through its load path too.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CSGemMergeReq.CURRVERSION < cutVer)
            {
                cutVer = CSGemMergeReq.CURRVERSION;
            }
            if (CSGemMergeReq.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
            }
            
            iRet = srcBuf.readUInt32(ref dwTargetID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = stGemList.load(ref srcBuf, cutVer);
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
            // The text is copied out even when visualize failed, so buffer may hold only the
            // fields printed before the error.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwTargetID]","{0:d}",dwTargetID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            
            // Prints the [stGemList] label before the list prints its own fields beneath it.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stGemList]",true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // A negative indent is passed through unchanged, while 0 or more is raised by one so
            // the list's fields sit one level deeper. For example, indent 2 gives the list 3, and
            // indent -1 stays -1.
            if (0 > indent)
            {
                iRet = stGemList.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stGemList.visualize(ref destBuf, indent+1, separator);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        
        /// <summary>
        /// Always ends in an error code. The reader overload returns TDR_ERR_INVOKED_METHOD_INVALID
        /// without reading, and sizeInfo is left as the caller set it.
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
