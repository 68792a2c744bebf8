    /*
     * Holds one monster colour entry, made of two Int32 cycle IDs and a 32-byte zero-terminated
     * string, and converts it to and from TDR byte buffers. Each byte-array method checks the
     * buffer, wraps it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf and delegates to its buffer
     * overload. That overload works field by field in the fixed order iStartCycleID, iEndCycleID,
     * szColorStr. In the pack and unpack format, the string follows a sizeof(uint) length prefix
     * that counts its terminator, while load reads the string as a raw 32-byte block. Neither
     * getSizeInfo overload computes a size; they only report TDR_ERR_HAVE_NOT_SET_SIZEINFO.
     */
    namespace RESINFO
    {
        using System;
        using tsf4g_tdr_csharp;
    
        public class ResMonsterColorInfo : tsf4g_csharp_interface
        {
            public Int32 iStartCycleID = new Int32();
            public Int32 iEndCycleID = new Int32();
            /// <summary>
            /// Storage for the string: pack accepts at most 31 bytes before the first zero, so the
            /// terminator still fits. unpack rejects a length prefix larger than this array, and
            /// load always reads 32 bytes into it.
            /// </summary>
            public byte[] szColorStr;
    
            public ResMonsterColorInfo():
                base()
            {
                szColorStr = new byte[32];
            }
            
            /// <summary>
            /// Changes no field and always reports TDR_NO_ERROR, so calling it is never required
            /// before pack or unpack.
            /// </summary>
            public TdrError.ErrorType construct()
            {
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                return ret;
            }
            
            ///打包内存流到缓冲区中
            ///当cutVer == 0的时候，使用默认的最大主版本打包数据包
            /// 当cutVer为最大主版本的时候，将进行所有成员的打包，否则裁减最大版本和cutVer之间的成员   
            public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
            {
                // Rejects a null or empty array, or a size claiming more bytes than the array
                // holds, before anything is written. On this path usedSize is left as the caller
                // passed it.
                if (((byte[])buffer == null) || (((byte[])buffer).GetLength(0) == 0) || (size > ((byte[])buffer).GetLength(0)))
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                }
    
                TdrWriteBuf destBuf_ = new TdrWriteBuf(ref buffer, size);
                TdrError.ErrorType ret = this.pack(ref destBuf_, cutVer); 
                if (ret == TdrError.ErrorType.TDR_NO_ERROR)
                {
                    // buffer and usedSize are updated only on success, so a failed pack leaves the
                    // caller's usedSize unchanged. buffer is reassigned to whatever array the
                    // writer reports as its start.
                    buffer = destBuf_.getBeginPtr(); 
                    usedSize = destBuf_.getUsedSize();
                }
                return ret;
            }
            ///打包内存流到缓冲区中
            ///当cutVer == 0的时候，使用默认的最大主版本打包数据包
            /// 当cutVer为最大主版本的时候，将进行所有成员的打包，否则裁减最大版本和cutVer之间的成员    
            public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
            {
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                // Normalises cutVer so that 0, or anything above CURRVERSION, becomes CURRVERSION.
                // With both constants at 1, 0 becomes 1 and 7 becomes 1, so the BASEVERSION test
                // below cannot fail and every field is written whatever cutVer was.
                if ((cutVer == 0) || (CURRVERSION < cutVer))
                {
                    cutVer = CURRVERSION;
                }
            
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }
            
                {
                    ret = destBuf.writeInt32 (this.iStartCycleID);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
                {
                    ret = destBuf.writeInt32 (this.iEndCycleID);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
                // Records the offset of the length prefix and reserves sizeof(uint) = 4 bytes for
                // it. The real length is known only after the string is written and is back-filled
                // at this offset.
                int sizeBegin_szColorStr = destBuf.getUsedSize();
                {
                    ret = destBuf.reserve(sizeof(uint));
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
                int valueBegin_szColorStr = destBuf.getUsedSize();
                {
                    // cstrlen counts the bytes before the first zero and must give at most 31, so
                    // that the string plus its terminator fits the 32-byte limit unpack enforces.
                    // A longer string fails here, after the prefix space has already been
                    // reserved.
                    int nCount0 = TdrTypeUtil.cstrlen(this.szColorStr);
                    if (!(nCount0 < 32))
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                }
                 {
                    {
                        // Writes the characters without their terminator, then the explicit zero
                        // byte below ends the string.
                        int nCount0 = TdrTypeUtil.cstrlen(this.szColorStr);
                        ret = destBuf.writeCString(this.szColorStr, nCount0);
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                    {
                        return ret;
                    }
                    
                    ret = destBuf.writeUInt8((byte)0);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                    {
                        return ret;
                    }
                }
                // The prefix is the bytes written since valueBegin. For example, the 3-character
                // string "red" plus its terminator gives curSize0 = 4, and that value is written
                // into the reserved slot, so the field takes 4 + 4 = 8 bytes after the two cycle
                // IDs.
                int curSize0 = destBuf.getUsedSize() - valueBegin_szColorStr;
                ret = destBuf.writeUInt32((uint)curSize0, sizeBegin_szColorStr);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
    
                return ret;
            }
    

            ///从缓冲区中解包到内存流中
            ///当cutVer == 0的时候，使用默认的最大主版本解包数据包
            /// 当cutVer为最大主版本的时候，将进行所有成员的解包，否则裁减最大版本和cutVer之间的成员   
            public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
            {
                // Same buffer validation as pack; nothing is read if the array is null or empty,
                // or if size exceeds its length.
                if (((byte[])buffer == null) || (((byte[])buffer).GetLength(0) == 0) || (size > ((byte[])buffer).GetLength(0)))
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                }
    
                TdrReadBuf srcBuf_ = new TdrReadBuf(ref buffer, size);
                TdrError.ErrorType ret = this.unpack(ref srcBuf_, cutVer); 
                // usedSize is set even when unpack fails, reporting how far reading got before the
                // error.
                usedSize = srcBuf_.getUsedSize();
                return ret;
            }
            ///从缓冲区中解包到内存流中
            ///当cutVer == 0的时候，使用默认的最大主版本解包数据包
            /// 当cutVer为最大主版本的时候，将进行所有成员的解包，否则裁减最大版本和cutVer之间的成员    
            public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
            {
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                if ((cutVer == 0) || (CURRVERSION < cutVer))
                {
                    cutVer = CURRVERSION;
                }
            
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }
            
                {
                    ret = srcBuf.readInt32(ref this.iStartCycleID);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
                {
                    ret = srcBuf.readInt32(ref this.iEndCycleID);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
                // Reads the prefix that pack back-filled. It includes the terminator, so 1 is the
                // smallest valid value and means an empty string.
                uint sizeUsed_szColorStr = 0;
                ret = srcBuf.readUInt32(ref sizeUsed_szColorStr);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
    
                // The prefix must fit in the bytes left in the reader, must not exceed the array
                // length, and must be at least 1. For example, a prefix of 40 with 40 bytes
                // remaining passes the first test but fails with TDR_ERR_STR_LEN_TOO_BIG.
                if ((int)sizeUsed_szColorStr > (int)srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                if ((int)sizeUsed_szColorStr > szColorStr.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                else if (1 > sizeUsed_szColorStr)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                int nCount0 = (int)sizeUsed_szColorStr;
                int cstrLen0 = nCount0;
                ret = srcBuf.readCString(ref szColorStr, cstrLen0);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                {
                    return ret;
                }
    
                // After copying prefix bytes, the last copied byte must be zero and it must be the
                // first zero. For example, prefix 4 with bytes r, 0, d, 0 passes the first test,
                // but cstrlen + 1 = 2 is not 4, so it returns TDR_ERR_STR_LEN_CONFLICT.
                if (0 != szColorStr[cstrLen0 - 1])
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                int bufCount0 = TdrTypeUtil.cstrlen(szColorStr) + 1;
                if (!((int)sizeUsed_szColorStr == bufCount0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    
                return ret;
            }
    

            /// <summary>
            ///从只读文件载入数据到内存流
            /// </summary>
            public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
            {
                if (((byte[])buffer == null) || (((byte[])buffer).GetLength(0) == 0) || (size > ((byte[])buffer).GetLength(0)))
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                }
    
                TdrReadBuf srcBuf_ = new TdrReadBuf(ref buffer, size);
                TdrError.ErrorType ret = this.load(ref srcBuf_, cutVer); 
                usedSize = srcBuf_.getUsedSize();
                return ret;
            }
            /// <summary>
            ///从只读文件载入数据到内存流
            /// </summary>
            public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
            {
                // load differs from unpack in two ways: it calls disableEndian on the reader
                // first, and it reads szColorStr as a fixed 32-byte block with no prefix, bounds
                // or terminator checks. Because of this, the pack format and the load format are
                // not interchangeable.
                srcBuf.disableEndian();
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                if ((cutVer == 0) || (CURRVERSION < cutVer))
                {
                    cutVer = CURRVERSION;
                }
            
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }
            
                {
                    ret = srcBuf.readInt32 (ref this.iStartCycleID);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
                {
                    ret = srcBuf.readInt32 (ref this.iEndCycleID);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
                // Exactly 32 bytes are consumed for the string, whatever its content.
                int nCount0 = 32;
                 {
                    int cstrLen0 = nCount0;
                    ret = srcBuf.readCString(ref szColorStr, cstrLen0);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                    {
                        return ret;
                    }
                }
    
                return ret;
            }
    
    

            /// <summary>
            ///可视化函数
            /// </summary>
            public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
            {
                // Builds the text in a fresh TdrVisualBuf and returns it through buffer, even if
                // printing stopped partway with an error.
                TdrVisualBuf destBuf_ = new TdrVisualBuf();
                TdrError.ErrorType ret = this.visualize(ref destBuf_, indent, separator);
                buffer = destBuf_.getVisualBuf();
                return ret;
            }
            ///可视化函数
            public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
            {
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                // Prints one labelled entry per field in pack order, with the cycle IDs in
                // decimal, and stops at the first error.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartCycleID]", "{0:d}", this.iStartCycleID);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            
                // A ref local aliasing destBuf, so printing through it appends to the same visual
                // buffer the caller passed.
                ref TdrVisualBuf destBuf_iEndCycleID = ref destBuf;
                ret = TdrBufUtil.printVariable(ref destBuf_iEndCycleID, indent, separator, "[iEndCycleID]", "{0:d}", this.iEndCycleID);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            
                            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szColorStr]", szColorStr);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                
                return ret;
            }
            
            
            ///此函數是框架生成的
            public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
            {
                // Rejects an empty array or a size larger than the array, then hands a reader over
                // the first size bytes to the overload below, whose result is always
                // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
                if ((((byte[])buffer).GetLength(0) == 0) || (size > ((byte[])buffer).GetLength(0)))
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                }
    
                TdrReadBuf srcBuf_ = new TdrReadBuf(ref buffer, size);
                TdrError.ErrorType ret = this.getSizeInfo(srcBuf_, ref sizeInfo);
                return ret;
            }
            
            ///此函數是框架生成的
            public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
            {
                return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            }
            ///基准版本版本定义
            public static readonly uint BASEVERSION = 1u;
            ///主版本版本定义
            public static readonly uint CURRVERSION = 1u;
        };
    }
