/*
 * Holds a set of numeric and byte-array fields and converts them to and from byte buffers and
 * text. pack writes the fields in a fixed order into a TdrWriteBuf, with szIcon behind a 4-byte
 * length. unpack reads that same layout back and checks the length against the string it reads.
 * load reads the fixed fields the same way but takes szIcon as a plain 32-byte block, and
 * visualize prints every field in that order. Each byte[] overload checks its arguments, wraps the
 * array in a Tdr buffer and hands off to the buffer overload, and every step stops at the first
 * error code it gets.
 */
using System;

namespace RESINFO
{
    /// <summary>
    /// The order of the fields below is the order pack, unpack and load use on the wire. Adding,
    /// removing or reordering a field means changing all three and visualize together, or bytes
    /// written by one method stop matching what the others read.
    /// </summary>
    public class ResPvPSummonMonstConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so the version handling in pack, unpack and load turns any cutVer
        /// into 1. Zero and anything above 1 are clamped down to CURRVERSION, and the BASEVERSION
        /// check then passes.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public ushort wLevelID;
        public ushort wID;
        public ushort wIndex;
        public ushort wPrice;
        public ushort wUnlockTime;
        public byte bSingleWeight;
        public byte bAOEWeight;
        public byte bSlowWeight;
        /// <summary>
        /// Exactly 2 bytes of this array are written and read, with no count in front. The loops
        /// index it directly, so an array shorter than 2 throws instead of returning an error code.
        /// </summary>
        public byte[] szPathIndex;
        /// <summary>
        /// Up to 32 bytes holding a zero-terminated string. pack accepts at most 31 bytes before
        /// the first zero so that the terminator still fits, and unpack checks lengths against this
        /// array's actual size.
        /// </summary>
        public byte[] szIcon;
    
        /// <summary>
        /// Allocates the arrays at the sizes the serializers depend on. Arrays of other lengths
        /// change what unpack accepts for szIcon and can break the fixed 2-step szPathIndex loops.
        /// </summary>
        public ResPvPSummonMonstConfig()
        {
            szPathIndex = new byte[2];
            szIcon = new byte[(int)(32)];
        }
        
        /// <summary>
        /// Returns success without touching any field, so the fields keep whatever the constructor
        /// or an earlier read left in them.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            
            return iRet;
        }
    
        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the array, before anything is
        /// written. buffer and usedSize are updated only on success, so on failure the caller's
        /// values stay as they were.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            tsf4g_tdr_csharp.TdrWriteBuf hostWriteBuf =  new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref hostWriteBuf, cutVer);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) == iRet)
            {
                // buffer is replaced with the array the write buffer ended up holding. usedSize is
                // the byte count written: for the icon "abc" that is 15 fixed bytes, 4 length
                // bytes and 4 string bytes, 23 in all.
                buffer = hostWriteBuf.getBeginPtr();
                usedSize = hostWriteBuf.getUsedSize();
            }
            return iRet;
        }
    
        /// <summary>
        /// Writes 15 fixed bytes: five 16-bit values, three single bytes, then both szPathIndex
        /// bytes. After them come a 4-byte length and then the szIcon text with its zero
        /// terminator.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
            // A cutVer of 0 means the current version, and a value above CURRVERSION is clamped to
            // it, so 5 becomes 1.
            if ((uint)(0) == cutVer || ResPvPSummonMonstConfig.CURRVERSION < cutVer )
            {
                cutVer = ResPvPSummonMonstConfig.CURRVERSION;
            }
        
            if (ResPvPSummonMonstConfig.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
            iRet = destBuf.writeUInt16(wLevelID);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
            }
            iRet = destBuf.writeUInt16(wID);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
            }
            iRet = destBuf.writeUInt16(wIndex);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
            }
            iRet = destBuf.writeUInt16(wPrice);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
            }
            iRet = destBuf.writeUInt16(wUnlockTime);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
            }
            iRet = destBuf.writeUInt8(bSingleWeight);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
            }
            iRet = destBuf.writeUInt8(bAOEWeight);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
            }
            iRet = destBuf.writeUInt8(bSlowWeight);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
            }
            // Both szPathIndex bytes go out as single bytes with no count, so the reader must
            // expect exactly 2.
            for (int iIndex=0; iIndex<2; iIndex++) {	
                iRet = destBuf.writeUInt8(szPathIndex[iIndex]);
        
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                	return iRet;
                }
            }
        
            // Remembers where the length goes and reserves 4 bytes for it, because the string
            // length is only known after the text is written. The slot is filled at oSizePos
            // further down.
            int oSizePos = destBuf.getUsedSize();
        
            iRet = destBuf.reserve(4);
        
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            int oStartPos = destBuf.getUsedSize();
            // Counts the bytes before the first zero. A count of 32 or more leaves no room for a
            // terminator within 32 bytes, so 31 is the longest icon text pack accepts.
            int iCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIcon);
            if (iCount >= (int)(32))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        
            // Writes only the iCount text bytes. The terminator is written separately next, so the
            // encoded string takes iCount + 1 bytes.
            iRet = destBuf.writeCString(szIcon, (int)(iCount));
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
            }
        
        
            iRet = destBuf.writeUInt8((byte)((sbyte)(0)));
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
            }
        
            // The size of the text plus its terminator, measured from just after the reserved
            // slot; "abc" gives 4. This value is patched into the 4 bytes reserved at oSizePos.
            int iSize = destBuf.getUsedSize()-oStartPos;
        
            iRet = destBuf.writeUInt32((uint)(iSize), oSizePos);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
            }
            return iRet;
        }
    
        /// <summary>
        /// Makes the same argument checks as pack, but usedSize is set even when unpack fails, so
        /// it shows how far reading got before the error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            tsf4g_tdr_csharp.TdrReadBuf srcReadBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcReadBuf, cutVer);
            usedSize = srcReadBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads the layout pack writes, in the same order, straight into the public fields. A
        /// failure partway leaves the fields read so far overwritten and the rest unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
            if ((uint)(0) == cutVer || ResPvPSummonMonstConfig.CURRVERSION < cutVer )
            {
                cutVer = ResPvPSummonMonstConfig.CURRVERSION;
            }
        
            if (ResPvPSummonMonstConfig.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
            iRet = srcBuf.readUInt16(ref wLevelID);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wID);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wIndex);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wPrice);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wUnlockTime);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bSingleWeight);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bAOEWeight);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bSlowWeight);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            for (int iIndex=0; iIndex<2; iIndex++) {	
                iRet = srcBuf.readUInt8(ref szPathIndex[iIndex]);
        
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }
            }
        
            // This 4-byte value is the encoded string length, including its terminator.
            UInt32 oSize = 0;
            iRet = srcBuf.readUInt32(ref oSize);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            // The checks run in this order: the length must fit in the remaining input, must not
            // exceed szIcon's length (32 as constructed), and must be at least 1 so that the index
            // oSize - 1 used below is valid.
            if ((int)(oSize) > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)(oSize) > szIcon.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        
            if ((uint)(1) > oSize)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szIcon, (int)((int)oSize));
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
        
            // The last byte read must be the terminator. For oSize 4, "abc" followed by a zero
            // passes this check.
            if (0 != szIcon[oSize - 1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        
            // The first zero must also be that last byte. Take oSize 4: "abc" plus a zero gives 3
            // + 1 = 4 and passes, while "ab" plus two zeros ends in zero but gives 2 + 1 = 3 and
            // is rejected as a length conflict.
            int cStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIcon) + 1;
            if ((Int64)((uint)(oSize)) != cStrLen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            return iRet;
        }
    
        /// <summary>
        /// Makes the same argument checks as the unpack wrapper and sets usedSize even when load
        /// fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcReadBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcReadBuf, cutVer);
            usedSize = srcReadBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads the fixed fields exactly as unpack does, but then takes szIcon as a 32-byte block
        /// with no length in front. None of unpack's length or terminator checks are made.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called on the caller's buffer before any read, so every field below
            // is read with that setting.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
            if ((uint)(0) == cutVer || ResPvPSummonMonstConfig.CURRVERSION < cutVer )
            {
                cutVer = ResPvPSummonMonstConfig.CURRVERSION;
            }
        
            if (ResPvPSummonMonstConfig.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
            iRet = srcBuf.readUInt16(ref wLevelID);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
}
            iRet = srcBuf.readUInt16(ref wID);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
}
            iRet = srcBuf.readUInt16(ref wIndex);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
}
            iRet = srcBuf.readUInt16(ref wPrice);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
}
            iRet = srcBuf.readUInt16(ref wUnlockTime);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
}
            iRet = srcBuf.readUInt8(ref bSingleWeight);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
}
            iRet = srcBuf.readUInt8(ref bAOEWeight);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
}
            iRet = srcBuf.readUInt8(ref bSlowWeight);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
}
            for (int iIndex=0; iIndex<2; iIndex++) {	
                iRet = srcBuf.readUInt8(ref szPathIndex[iIndex]);
        
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                	return iRet;
                }
            }
        
            // The read length is fixed at 32, the size the constructor gives szIcon, instead of
            // coming from the data as it does in unpack.
            int iOriginLenth = 32;
            iRet = srcBuf.readCString(ref szIcon, iOriginLenth);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
        
            return iRet;
        }
    
        /// <summary>
        /// The text is assigned to buffer even when formatting fails, so on error the caller gets
        /// the partial output produced up to that point.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf =new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Prints each field under its bracketed name, in the same order pack uses, and returns the
        /// first formatting error. Integers use the {0:d} decimal format.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevelID]", "{0:d}",wLevelID);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wID]", "{0:d}",wID);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wIndex]", "{0:d}",wIndex);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPrice]", "{0:d}",wPrice);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wUnlockTime]", "{0:d}",wUnlockTime);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSingleWeight]", "{0:d}",bSingleWeight);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAOEWeight]", "{0:d}",bAOEWeight);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSlowWeight]", "{0:d}",bSlowWeight);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
}
            // printArray writes only the array header. The two elements follow, each after a
            // space, from the loop below, ended by one separator.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[szPathIndex]", 2);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
            }
            for (int i=0; i<2; i++) {
                iRet = destBuf.sprintf(" {0:d}",szPathIndex[i]);
        
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                       return iRet;
                }
            }
            iRet = destBuf.sprintf("{0}",separator);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
            }
        
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon);
        
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
            	return iRet;
            }
            return iRet;
        }
        

    
        /// <summary>
        /// The result is whatever the overload below returns. Once the argument checks pass, this
        /// ends with TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// Reads nothing and leaves sizeInfo untouched. Every call returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so a caller cannot get a record size from this type.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    
    }
}
