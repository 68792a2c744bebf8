/*
 * Holds one signed 32-bit result, the field iRet, as its whole wire payload. pack writes that
 * value with writeInt32 after clamping the version, and unpack or load read it back into the same
 * field. load first calls disableEndian on the read buffer. The byte-array overloads wrap the
 * caller's array in a TDR buffer limited to size bytes and report the bytes used. visualize writes
 * one "[iRet]" line in decimal.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSBagItemUseRes : tsf4g_csharp_interface
    {
            ////Member
    public  Int32  iRet;
    
        
    /// <summary>
    /// With both bounds 1, the check against BASEVERSION after clamping never sees a cutVer below
    /// 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
            ////Constructor
            public CSBagItemUseRes()
            {
            }
    
            ////Function
            public TdrError.ErrorType construct()
            {
                // No-op that returns the zero error value. The field is left as it is, 0 on a
                // fresh object.
                TdrError.ErrorType iRet = 0;
                
                return iRet;
            }
    
            /// <summary>
            /// Guard clause: a null or empty buffer, or size larger than its length, returns the
            /// buffer error before any TdrWriteBuf is made.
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
                    // Reached only when pack returned TDR_NO_ERROR. Otherwise the caller's buffer
                    // reference and usedSize are not reassigned.
                    buffer = writeSbuf.getBeginPtr();
                    usedSize = writeSbuf.getUsedSize();
                }
                
                return (TdrError.ErrorType)iRet;
            }
            
            public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
            {
                TdrError.ErrorType iRet = 0;
                // Clamps the requested version into range: 0 and values above CURRVERSION both
                // mean CURRVERSION, so 9 becomes 1.
                if (0 == cutVer || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_VERSION_CUT_NOT_SUPPORT;
                }
                
                    // Writes the field, reached as this.iRet because the local error code iRet
                    // shadows it. The first write error is returned directly.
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
                // Always assigned after unpack, even on error, so it shows how many bytes the read
                // buffer had used when it stopped.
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
                
                    // Overwrites the field in place from the buffer. No other bytes are read.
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
                // Runs before anything else and changes the caller's buffer even when load later
                // fails on the version check. It is the only step unpack lacks.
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
                // Each call starts an empty TdrVisualBuf, and its text is assigned to buffer
                // regardless of the returned code.
                TdrVisualBuf writeSbuf = new TdrVisualBuf();
                TdrError.ErrorType iRet = visualize(ref writeSbuf, indent, separator);
                buffer = writeSbuf.getVisualBuf();
                return iRet;
            }
            
            public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
                int indent, char separator)
            {
                TdrError.ErrorType iRet = 0;
        
            // Prints the field as a decimal integer under "[iRet]", at the caller's indent with no
            // extra nesting.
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
                // Fixed result: this type offers no indirect size info, so sizeInfo is never
                // written and srcBuf is never read.
                return TdrError.ErrorType.TDR_ERR_NO_INDIRECT_SIZEINFO_IN_CS;
            }
    }
}
