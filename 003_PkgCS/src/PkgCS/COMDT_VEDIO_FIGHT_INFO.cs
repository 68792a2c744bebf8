/*
 * Serializes a counted list of up to 100 video slices to and from TDR buffers and renders it as
 * text. wCnt is the count, and astVedio holds 100 preallocated slice records. pack and unpack
 * handle only the first wCnt records, each through the slice's own method on the shared buffer.
 * load reads wCnt but then loads all 100 slices, so the input it expects has a fixed length. The
 * byte-array overloads validate and wrap the caller's array and forward to the buffer overloads.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class COMDT_VEDIO_FIGHT_INFO:tsf4g_csharp_interface
    {
        /// <summary>
        /// All 100 slices are created here. pack, unpack and load use astVedio[i] without creating
        /// it, and load touches every entry.
        /// </summary>
        public COMDT_VEDIO_FIGHT_INFO()
        {
            astVedio = new COMD_VEDIO_SLICE[100];
            for (int i=0; i<100; ++i)
            {
                astVedio[i] = new COMD_VEDIO_SLICE();
            }
        }
    
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
    
        /// <summary>
        /// Validates the array and size, then packs. The resulting array and byte count are copied
        /// back only on success, and any exception becomes TDR_ERR_FAIL_TO_CALL_ENGINE.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_BOUND_FOR_MAX_SIZE;
            }
            
            try
            {
                TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
                TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
                {
                    buffer = destBuf.getBeginPtr();
                    usedSize = destBuf.getUsedSize();
                }
                
                return iRet;
            }
            catch(System.Exception )
            {
                return TdrError.ErrorType.TDR_ERR_FAIL_TO_CALL_ENGINE;
            }
            
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // cutVer is clamped: 0, or anything above 1, becomes 1. Since that equals BASEVERSION,
            // every slice is packed with version 1.
            if (0==cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_USER_DEFINE_NOT_APPLYED_FOR_VERSION;
            }
        
            // The count is written before it is checked. When wCnt exceeds 100, the call fails
            // with TDR_ERR_SIZEINFO_VALUE_IS_OUT_OF_MAX after the count is already in destBuf, and
            // the byte-array wrapper then leaves usedSize unchanged.
            iRet = destBuf.writeUInt16(wCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        

            if (100 < wCnt)
            {
                return TdrError.ErrorType.TDR_ERR_SIZEINFO_VALUE_IS_OUT_OF_MAX;
            }
            
            
            // Only the first wCnt slices are written. For wCnt 3, slices 0 to 2 go out and the
            // other 97 are ignored, so the output length depends on the count and on each slice's
            // wLen.
            for(int i0=0; i0 < wCnt; ++i0)
            {
                iRet = astVedio[i0].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
        
            return iRet;
        }
        
        /// <summary>
        /// Sets usedSize whether or not unpacking succeeds.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_BOUND_FOR_MAX_SIZE;
            }
            
            try
            {
                TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
                usedSize = srcBuf.getUsedSize();
                
                return iRet;
            }
            catch(System.Exception )
            {
                return TdrError.ErrorType.TDR_ERR_FAIL_TO_CALL_ENGINE;
            }
            
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0==cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_USER_DEFINE_NOT_APPLYED_FOR_VERSION;
            }
        
            iRet = srcBuf.readUInt16(ref wCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        

            // The bound is checked before any slice is read, so a count of 101 or more fails
            // without touching astVedio. wCnt itself already holds the rejected value.
            if (100 < wCnt)
            {
                return TdrError.ErrorType.TDR_ERR_SIZEINFO_VALUE_IS_OUT_OF_MAX;
            }
            
            
            // Slices at index wCnt and above keep their earlier contents, so a reused object can
            // still hold entries past the new count.
            for(int i0 = 0; i0 < wCnt; ++i0)
            {
                iRet = astVedio[i0].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
        
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_BOUND_FOR_MAX_SIZE;
            }
            
            try
            {
                TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
                usedSize = srcBuf.getUsedSize();
                
                return iRet;
            }
            catch(System.Exception )
            {
                return TdrError.ErrorType.TDR_ERR_FAIL_TO_CALL_ENGINE;
            }
            
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called on the read buffer before the count is read. Each slice's
            // load then calls it again on the same buffer.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0==cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_USER_DEFINE_NOT_APPLYED_FOR_VERSION;
            }
        
            iRet = srcBuf.readUInt16(ref wCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        

            
            // Unlike unpack, load does not compare wCnt with 100 and loads all 100 slices. Each
            // slice load reads a 16-bit length plus 256 bytes, so a full read takes 2 + 100 × 258
            // = 25802 bytes whatever wCnt holds.
            for(int i0 = 0; i0 < 100; ++i0)
            {
                iRet = astVedio[i0].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
        
            return iRet;
        }
           
        public TdrError.ErrorType visualize(ref string buffer,  int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,  int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCnt]", "{0:d}",
                wCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // visualize applies the same 100 limit as pack and unpack after printing the count. An
            // oversized wCnt therefore shows only the [wCnt] entry before the error is returned.
            if (100 < wCnt)
            {
                return TdrError.ErrorType.TDR_ERR_SIZEINFO_VALUE_IS_OUT_OF_MAX;
            }
        

            
            for(int i0=0; i0 < wCnt; ++i0)
            {            
                // A null slice is skipped with no label or output.
                if (null == astVedio[i0])
                {
                    continue;
                }
            
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astVedio]", i0, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            
                // A negative indent passes through unchanged; otherwise each slice is printed one
                // level deeper than the list.
                if (0 > indent)
                {
                    iRet = astVedio[i0].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astVedio[i0].visualize(ref destBuf, (indent + 1), separator);
                }
            
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            return iRet;
        }
         
        /// <summary>
        /// After the bounds check, this returns whatever the overload below gives, which is
        /// TDR_ERR_NO_SIZE_INFO_DEFINED_IN_META_FOR_COLUMN.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_BOUND_FOR_MAX_SIZE;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
         
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_NO_SIZE_INFO_DEFINED_IN_META_FOR_COLUMN;
        }
        
        
        /// <summary>
        /// Number of used entries in astVedio; pack, unpack and visualize require it to be at most
        /// 100.
        /// </summary>
        public ushort     wCnt;    /* 数量 */
        public COMD_VEDIO_SLICE[]  astVedio;    /* 画面 */

        /// <summary>
        /// Both versions are 1, so this type accepts a single layout.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)(1);
        public static readonly uint CURRVERSION = (uint)(1);
    }
}
