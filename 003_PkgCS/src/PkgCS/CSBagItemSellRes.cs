/*
 * Carries a single signed 32-bit result value, the field iRet, which is the entire payload. pack
 * writes it with writeInt32, while unpack and load read it back with readInt32. load differs from
 * unpack only by calling disableEndian on the read buffer first. Byte-array wrappers validate the
 * caller's array and wrap it before calling the buffer overloads. visualize prints the value in
 * decimal under the label "[iRet]".
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSBagItemSellRes : tsf4g_csharp_interface
    {
            ////Member
    public  Int32  iRet;
    
        
    /// <summary>
    /// Both 1, so the version clamping in pack, unpack and load always leaves cutVer at 1. The
    /// field itself is not versioned.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
            ////Constructor
            public CSBagItemSellRes()
            {
            }
    
            ////Function
            public TdrError.ErrorType construct()
            {
                // The local iRet here is the error code, not the field. The field keeps its
                // current value, which is 0 for a new instance.
                TdrError.ErrorType iRet = 0;
                
                return iRet;
            }
    
            /// <summary>
            /// A null or empty array, or a size exceeding the array length, fails before writing,
            /// leaving buffer and usedSize unchanged.
            /// </summary>
            public TdrError.ErrorType pack(ref byte[] buffer, int size, 
                ref int usedSize, uint cutVer)
            {
                if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
                }
                
                TdrWriteBuf writeSbuf = new TdrWriteBuf(ref buffer, size);
                
                int iRet = (int)pack(ref writeSbuf, cutVer);
                if ((int)TdrError.ErrorType.TDR_NO_ERROR == iRet)
                {
                    // Set only after a successful pack, so usedSize is not updated when writeInt32
                    // fails, for example when size leaves too little room.
                    buffer = writeSbuf.getBeginPtr();
                    usedSize = writeSbuf.getUsedSize();
                }
                
                return (TdrError.ErrorType)iRet;
            }
            
            public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
            {
                TdrError.ErrorType iRet = 0;
                // cutVer 0 or greater than CURRVERSION becomes CURRVERSION: 0 becomes 1, 3 becomes
                // 1.
                if (0 == cutVer || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_VERSION_CUT_NOT_SUPPORT;
                }
                
                    // this.iRet is the Int32 field. The local iRet of error type shadows it here
                    // and in unpack and load, so the field must be reached through this.
                    iRet = destBuf.writeInt32(this.iRet);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
        
                
                return iRet;
            }
            
            public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
                ref int usedSize, uint cutVer)
            {
                if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
                }
                
                TdrReadBuf readSbuf = new TdrReadBuf(ref buffer, size);
                
                TdrError.ErrorType iRet = unpack(ref readSbuf, cutVer);;
                // Filled in even when the read fails, reporting the read buffer's used size at
                // that point.
                usedSize = readSbuf.getUsedSize();
                
                return iRet;
            }
            
            public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
            {
                TdrError.ErrorType iRet = 0;
                if (0 == cutVer || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_VERSION_CUT_NOT_SUPPORT;
                }
                
                    // Reads straight into the field. When the read fails, the field's value
                    // depends on what readInt32 does on error.
                    iRet = srcBuf.readInt32(ref this.iRet);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
        
     
                return iRet;
            }
            
            public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
            {
                if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
                }
                
                TdrReadBuf readSbuf = new TdrReadBuf(ref buffer,size);
                
                TdrError.ErrorType iRet = load(ref readSbuf, cutVer);
                usedSize = readSbuf.getUsedSize();
                
                return iRet;
            }
            
            public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
            {
                // Changes the caller's buffer, passed by ref, before the version check. unpack
                // skips this step but is otherwise identical.
                srcBuf.disableEndian();
                
                TdrError.ErrorType iRet = 0;
                if (0 == cutVer || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_VERSION_CUT_NOT_SUPPORT;
                }
                
                    iRet = srcBuf.readInt32(ref this.iRet);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
        
                
                return iRet;
            }
            
            public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
            {
                // A new text buffer is created per call, and its text is returned in buffer even
                // if printing failed.
                TdrVisualBuf writeSbuf = new TdrVisualBuf();
                TdrError.ErrorType iRet = visualize(ref writeSbuf, indent, separator);
                buffer = writeSbuf.getVisualBuf();
                return iRet;
            }
            
            public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
                int indent, char separator)
            {
                TdrError.ErrorType iRet = 0;
        
            // The "{0:d}" format prints the field as a plain decimal integer, for example -3
            // prints as -3.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                separator,
                "[iRet]",
                "{0:d}",
                this.iRet);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                return iRet;
            }
    
            public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, 
                ref uint sizeInfo)
            {
                if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
                }
                
                TdrReadBuf readSbuf = new TdrReadBuf(ref buffer, size);
                TdrError.ErrorType iRet = getSizeInfo(readSbuf, ref sizeInfo);
                
                return iRet;
            }
            
            public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, 
                    ref uint sizeInfo)
            {
                // Returns this code on every call and leaves sizeInfo untouched, so the byte-array
                // overload yields either this or the buffer error.
                return TdrError.ErrorType.TDR_ERR_NO_INDIRECT_SIZEINFO_IN_CS;
            }
    }
}
