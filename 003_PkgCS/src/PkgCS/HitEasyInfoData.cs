/*
 * Serializes a record made of a 64-bit id, several byte and 32-bit values, and a 128-byte
 * zero-terminated name, using the tsf4g_tdr_csharp buffers, and prints it as labelled text. Outer
 * overloads validate a byte array and wrap it. Inner overloads walk the fields in declaration
 * order and stop at the first ErrorType that is not TDR_NO_ERROR. pack and unpack share a
 * variable-length layout in which szName is sent as a 4-byte length, the string bytes and one zero
 * byte. load instead takes szName as a fixed 128-byte block after disabling endian handling, so
 * bytes from pack match unpack and not load. Fields persist between calls and reads overwrite them
 * in place.
 */
#pragma warning disable 1591


using System;

namespace PkgCS
{
    public class HitEasyInfoData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both the lowest and highest accepted versions are 1, so every codec here works at
        /// version 1 whatever cutVer is passed.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        #region define properties
                                /// <summary>
                                /// Every codec handles these fields in this order; the order of the
                                /// read and write calls, not of these declarations, fixes the wire
                                /// format.
                                /// </summary>
                                public UInt64 ullNewsId;
                                public Byte bType;
                                public Byte bLevel;
                                /// <summary>
                                /// Fixed 128-byte store for a zero-terminated string: pack accepts
                                /// at most 127 bytes before the terminator, and unpack accepts at
                                /// most 128 bytes including it.
                                /// </summary>
                                public Byte[] szName = new Byte[128];
                                public Byte bMassPlayerNum;
                                public UInt32 dwLeadSoldierNum;
                                public UInt32 dwGatherTime;
                                public UInt32 dwWailkTime;
        #endregion 
        #region inner function members
        /// <summary>
        /// Only returns TDR_NO_ERROR; fields keep their values and szName keeps its 128-byte array
        /// from the field initializer.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
                                      tsf4g_tdr_csharp.TdrError.ErrorType enRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            return enRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // A null or empty array, or a size larger than the array, fails before any writer is
            // created.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Only after a fully successful pack are the caller's buffer and usedSize updated;
                // an error part way through leaves them unchanged.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
                                   tsf4g_tdr_csharp.TdrError.ErrorType enRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer 0, or any value above CURRVERSION such as 4, becomes 1, so the too-small
            // check below cannot fire while both constants are 1.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
                 // The fixed head is written first: 8 bytes of ullNewsId, then one byte each for
                 // bType and bLevel.
                 enRet = destBuf.writeUInt64(ullNewsId);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
                 enRet = destBuf.writeUInt8(bType);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
                 enRet = destBuf.writeUInt8(bLevel);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
{
                        // Remembers where the length prefix goes and reserves its 4 bytes, so the
                        // string can be written first and its length patched in afterwards.
                        int iCurrUsedSize = destBuf.getUsedSize();
                        enRet = destBuf.reserve(4);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                        {
                            return enRet;
                        }
                    // Offset just past the prefix; the stored length counts only bytes written
                    // from here on, never the prefix itself.
                    int iBeginUsedSize = destBuf.getUsedSize();
                    Int32 iCount = 0;
                    // iCount is the C-string length of szName, the bytes before the first zero;
                    // 128 or more leaves no room for a terminator inside the field, so it is
                    // rejected.
                    iCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName);
                    if(iCount >= 128)
                    {
                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                    // Sends only the iCount name bytes and then an explicit zero, so whatever
                    // szName holds after its first zero is never written.
                    enRet = destBuf.writeCString(szName, iCount);
                    if(enRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return enRet;
                    }
                    enRet = destBuf.writeUInt8(0);
                    if(enRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return enRet;
                    }
                    // For the name "abc", iCount is 3 and the string plus terminator take 4 bytes;
                    // 4 is written into the reserved slot at iCurrUsedSize, giving 8 bytes for the
                    // name on the wire.
                    int iPackLen = destBuf.getUsedSize() - iBeginUsedSize;
                        enRet = destBuf.writeUInt32((UInt32)iPackLen, iCurrUsedSize);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                        {
                            return enRet;
                        }
}
                 // The trailing fields add 13 bytes, so a record whose name is "abc" packs to
                 // 8+1+1+8+13 = 31 bytes.
                 enRet = destBuf.writeUInt8(bMassPlayerNum);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
                 enRet = destBuf.writeUInt32(dwLeadSoldierNum);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
                 enRet = destBuf.writeUInt32(dwGatherTime);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
                 enRet = destBuf.writeUInt32(dwWailkTime);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
            return enRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Same array checks as pack: null, empty, or size larger than the array all fail at
            // once.
            if (null == buffer || 0 == buffer.GetLength(0) || size >  buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref  buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is assigned even when unpacking failed, giving the bytes consumed up to the
            // error.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
                                   tsf4g_tdr_csharp.TdrError.ErrorType enRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Clamps cutVer exactly as pack does, so both sides always agree on version 1.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
                 // Reads mirror pack's writes field for field, which is what keeps the two in
                 // step.
                 enRet = srcBuf.readUInt64(ref ullNewsId);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
                 enRet = srcBuf.readUInt8(ref bType);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
                 enRet = srcBuf.readUInt8(ref bLevel);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
{
                        UInt32 iPackLen = 0;
                        // Reads the length prefix that pack wrote; it counts the string bytes plus
                        // the terminator.
                        enRet = srcBuf.readUInt32(ref iPackLen);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                        {
                            return enRet;
                        }
                        // These three checks run before any string byte is read: the length must
                        // fit in what is left of the buffer, must not exceed the 128-byte szName
                        // array, and must be at least 1 for the terminator.
                        if(srcBuf.getLeftSize() <  iPackLen)
                        {
                            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                        }
                        if(szName.GetLength(0) <  iPackLen)
                        {
                            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                        }
                        if(1 > iPackLen)
                        {
                            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                        }
                        // Copies exactly iPackLen bytes into the start of szName.
                        enRet = srcBuf.readCString(ref szName, (int)(iPackLen));
                        if(enRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                        {
                            return enRet;
                        }
                        // The last byte read must be the zero terminator, as in a prefix of 4
                        // followed by 'a','b','c',0.
                        if(0 != szName[iPackLen-1])
                        {
                            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                        }
                        // An earlier zero is refused too: for the bytes 'a',0,'c',0 with a prefix
                        // of 4, cstrlen gives 1, the check value is 2, and the mismatch returns
                        // TDR_ERR_STR_LEN_CONFLICT.
                        Int32 iCheckLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName) + 1;
                        if(iPackLen != iCheckLen)
                        {
                            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                        }
}
                 // After the name, the last four fields follow in pack's order: one byte, then
                 // three 4-byte values.
                 enRet = srcBuf.readUInt8(ref bMassPlayerNum);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
                 enRet = srcBuf.readUInt32(ref dwLeadSoldierNum);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
                 enRet = srcBuf.readUInt32(ref dwGatherTime);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
                 enRet = srcBuf.readUInt32(ref dwWailkTime);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
            return enRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, or a size beyond it, before building the reader.
            if (null == buffer || 0 == buffer.GetLength(0) || size >  buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref  buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load( ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Endian handling is turned off before the first read; besides that, only the handling
            // of szName differs from unpack.
            srcBuf.disableEndian();
                                   tsf4g_tdr_csharp.TdrError.ErrorType enRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
                 enRet = srcBuf.readUInt64(ref ullNewsId);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
                 enRet = srcBuf.readUInt8(ref bType);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
                 enRet = srcBuf.readUInt8(ref bLevel);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
{
                        // There is no length prefix here: szName is read as a fixed block of 128
                        // bytes without unpack's terminator and length checks, so a loaded record
                        // spans 8+1+1+128+1+4+4+4 = 151 bytes.
                        Int32 iCount = 128;
                        enRet = srcBuf.readCString(ref szName, iCount);
                        if(enRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                        {
                            return enRet;
                        }
}
                 // The remaining fields are read in the same order and widths as in unpack.
                 enRet = srcBuf.readUInt8(ref bMassPlayerNum);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
                 enRet = srcBuf.readUInt32(ref dwLeadSoldierNum);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
                 enRet = srcBuf.readUInt32(ref dwGatherTime);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
                 enRet = srcBuf.readUInt32(ref dwWailkTime);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
            return enRet;
        }





        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
                           tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType enRet = this.visualize(ref destBuf, indent, separator);
            // The text is returned even when a field failed to print, so it may be cut short.
            buffer = destBuf.getVisualBuf();
            return enRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
                                tsf4g_tdr_csharp.TdrError.ErrorType enRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                // 64-bit and 32-bit fields are printed in decimal, and byte fields in two-digit
                // hex, so a bType of 10 shows as 0x0a.
                enRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullNewsId]", "{0:d}", ullNewsId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
            {
                return enRet;
            }
            
                enRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
            {
                return enRet;
            }
            
                enRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevel]", "0x{0:x2}", bLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
            {
                return enRet;
            }
            
                // The whole szName array is passed, and printString decides how much of it
                // appears.
                enRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
            {
                return enRet;
            }
            
                // bMassPlayerNum is a byte, so like bType and bLevel it is shown in hex.
                enRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMassPlayerNum]", "0x{0:x2}", bMassPlayerNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
            {
                return enRet;
            }
            
                // The three 32-bit fields print in decimal, in the same order as on the wire.
                enRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLeadSoldierNum]", "{0:d}", dwLeadSoldierNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
            {
                return enRet;
            }
            
                enRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGatherTime]", "{0:d}", dwGatherTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
            {
                return enRet;
            }
            
                enRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwWailkTime]", "{0:d}", dwWailkTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
            {
                return enRet;
            }
            
            return enRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Checks the array length and size, then defers to the buffer overload.
            if (0 == buffer.GetLength(0) || size >  buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref  buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input, and leaves sizeInfo unchanged.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion
    }
}
