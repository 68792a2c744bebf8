/*
 * Holds one length-prefixed chunk of up to 256 bytes and moves it to and from TDR buffers or text.
 * wLen gives the number of meaningful bytes in the fixed 256-byte szData array. pack and unpack
 * transfer a 16-bit length followed by exactly wLen bytes, one byte call at a time. load instead
 * reads the length and then all 256 bytes, giving a fixed-size layout. The byte-array overloads
 * validate the caller's array, wrap it and forward to the buffer overloads.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class COMD_VEDIO_SLICE:tsf4g_csharp_interface
    {
        /// <summary>
        /// szData is sized 256 so that any accepted wLen can be indexed, and load fills all of it.
        /// </summary>
        public COMD_VEDIO_SLICE()
        {
            szData = new byte[256];
        }
    
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
    
        /// <summary>
        /// Only a successful pack updates buffer and usedSize. For wLen 3, usedSize becomes 5: two
        /// length bytes plus three data bytes.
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
            
            // cutVer is clamped to 1, the only version this type defines, and slices have no
            // nested records to pass it on to.
            if (0==cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_USER_DEFINE_NOT_APPLYED_FOR_VERSION;
            }
        
            // As in the list type, the length goes out before the 256 limit is checked. A wLen of
            // 300 therefore fails after the length is already written.
            iRet = destBuf.writeUInt16(wLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        

            if (256 < wLen)
            {
                return TdrError.ErrorType.TDR_ERR_SIZEINFO_VALUE_IS_OUT_OF_MAX;
            }
            
            
            // Bytes past wLen in szData are not written, so only the first wLen bytes reach the
            // output.
            for(int i0=0; i0 < wLen; ++i0)
            {
                iRet = destBuf.writeUInt8(szData[i0]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
        
            return iRet;
        }
        
        /// <summary>
        /// usedSize is reported even on failure, showing how far reading got.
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
        
            iRet = srcBuf.readUInt16(ref wLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        

            // A length over 256 is rejected before szData is touched, which keeps the byte loop
            // inside the 256-byte array. wLen already holds the rejected value.
            if (256 < wLen)
            {
                return TdrError.ErrorType.TDR_ERR_SIZEINFO_VALUE_IS_OUT_OF_MAX;
            }
            
            
            // Bytes at index wLen and beyond keep their earlier contents.
            for(int i0 = 0; i0 < wLen; ++i0)
            {
                iRet = srcBuf.readUInt8(ref szData[i0]);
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
            // load calls disableEndian on the read buffer before reading the length.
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
        
            iRet = srcBuf.readUInt16(ref wLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        

            
            // Unlike unpack, load neither checks wLen nor stops at it: all 256 bytes are read into
            // szData. The record therefore takes 2 + 256 bytes, and wLen 3 still consumes 258.
            for(int i0 = 0; i0 < 256; ++i0)
            {
                iRet = srcBuf.readUInt8(ref szData[i0]);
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
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLen]", "{0:d}",
                wLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // The same 256 limit applies here. An oversized wLen prints only the [wLen] entry and
            // then returns the error.
            if (256 < wLen)
            {
                return TdrError.ErrorType.TDR_ERR_SIZEINFO_VALUE_IS_OUT_OF_MAX;
            }
        
            // printArray emits the [szData] entry header for wLen elements. The loop below then
            // appends the byte values themselves.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szData]", wLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        

            
            // Each byte is appended as 0x plus two hex digits with nothing between them. Bytes 10
            // and 255 print as 0x0a0xff, and one separator character follows the last byte.
            for(int i0=0; i0 < wLen; ++i0)
            {
                iRet = destBuf.sprintf("0x{0:x2}",
                    szData[i0]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            iRet = destBuf.sprintf("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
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
        /// Count of meaningful bytes in szData; pack, unpack and visualize require it to be between
        /// 0 and 256.
        /// </summary>
        public ushort     wLen;    /* 数据长度 */
        public byte[]  szData;    /* 数据 */

        public static readonly uint BASEVERSION = (uint)(1);
        public static readonly uint CURRVERSION = (uint)(1);
    }
}
