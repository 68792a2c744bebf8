/*
 * Holds one server area entry and turns it into bytes, back into fields, or into text. The entry
 * has fixed-size integer fields and two 200-byte zero-terminated strings. pack writes the fields
 * in a fixed order and puts a 4-byte length before each string. unpack reads that same order and
 * checks each length and terminator. load reads another layout with no length prefixes, asking for
 * 200 bytes per string after calling disableEndian on the read buffer. visualize writes each field
 * as a labelled line. Each byte[] overload wraps the array in a TDR buffer and hands it to its
 * buffer overload, which does the work.
 */
namespace PkgCS {
public class SvrAreaItem : tsf4g_csharp_interface
{
    /// <summary>
    /// Lowest cutVer accepted. Because it equals CURRVERSION, every accepted version gives the same
    /// layout.
    /// </summary>
    public static readonly uint BASEVERSION = 1;

    public static readonly uint CURRVERSION = 1;

    public uint dwAreaId;

    public uint dwOpenId;

    public byte bLevel;

    public byte bViplevel;

    /// <summary>
    /// The string is the bytes up to the first zero. pack needs that length to be under 200 so the
    /// terminator still fits in the array.
    /// </summary>
    public byte[] szCharName;
    public byte[] szHead;
    public uint dwPayZoneId;

    public byte bStatus;

    public byte bIsLastLogin;

    /// <summary>
    /// Both strings get 200 bytes. unpack checks each length prefix against the array's real
    /// length, so a smaller array put here would tighten that limit.
    /// </summary>
    public SvrAreaItem()
    {
        szCharName = new byte[((200))];
        szHead = new byte[((200))];
    }

    /// <summary>
    /// Sets nothing and always reports no error, so every field keeps the value it already has.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        return ret;
    }

    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array. Only on success does it
    /// replace the caller's array reference with the buffer's start and set usedSize. On any error
    /// both are left as they were.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(null == buffer
           || 0 == buffer.GetLength(0)
           || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, (int)size);
        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return ret;
    }
 
    /// <summary>
    /// Write order must match unpack exactly: area id, open id, level, vip level, name, head, pay
    /// zone, status, last-login flag. Each step returns at its first error, so a failed pack can
    /// leave a partly written buffer.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // cutVer 0 or any value above 1 becomes 1, and 1 stays 1. With both constants at 1, no
        // input reaches the version error below.
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_DEFINED_VERSION;
        }

        ret = destBuf.writeUInt32(this.dwAreaId);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = destBuf.writeUInt32(this.dwOpenId);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = destBuf.writeUInt8(this.bLevel);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = destBuf.writeUInt8(this.bViplevel);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        // Saves where the 4-byte length slot starts and reserves it before the string is written.
        // Once the string size is known, the slot is filled in place.
        int iUsedBufLenPlace_0 = destBuf.getUsedSize();
        ret = destBuf.reserve(4);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // Offsets are measured from here, after the slot, so the stored length counts the string
        // bytes and the terminator but not the prefix itself.
        int iSizePos_0 = destBuf.getUsedSize();
        int cstrCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szCharName);
        // A 199-character name plus its terminator fills the 200-byte field exactly. A length of
        // 200 leaves no room for the terminator and is refused.
        if (!(cstrCount < 200))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LENGTH_TOO_MANY;
        }

        ret = destBuf.writeCString(this.szCharName, cstrCount);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        // The terminator is written explicitly and counted in the prefix. unpack rejects a string
        // whose last counted byte is not zero.
        ret = destBuf.writeUInt8(0); 
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        // Worked example: a name "Bob" gives cstrlen 3, writes 3 bytes plus one zero, so
        // usedSize_0 is 4 and 4 goes into the reserved slot.
        int usedSize_0 = destBuf.getUsedSize() - iSizePos_0;
        ret = destBuf.writeUInt32((uint)usedSize_0, iUsedBufLenPlace_0);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        // The head string uses the same reserve, write, terminate and back-fill steps as the name,
        // with its own slot position.
        int iUsedBufLenPlace_1 = destBuf.getUsedSize();
        ret = destBuf.reserve(4);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        int iSizePos_1 = destBuf.getUsedSize();
        int cstrCount_1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szHead);
        if (!(cstrCount_1 < 200))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LENGTH_TOO_MANY;
        }

        ret = destBuf.writeCString(this.szHead, cstrCount_1);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = destBuf.writeUInt8(0); 
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        int usedSize_1 = destBuf.getUsedSize() - iSizePos_1;
        ret = destBuf.writeUInt32((uint)usedSize_1, iUsedBufLenPlace_1);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        // These fixed fields come after both strings, so their offsets shift with the string
        // lengths and can only be found by reading the prefixes first.
        ret = destBuf.writeUInt32(this.dwPayZoneId);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = destBuf.writeUInt8(this.bStatus);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = destBuf.writeUInt8(this.bIsLastLogin);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }
    /// <summary>
    /// Unlike pack, this sets usedSize even when unpacking fails, so the caller sees how far
    /// reading got before the error.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(null == buffer
           || 0 == buffer.GetLength(0)
           || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, (int)size);
        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return ret;
    }

    /// <summary>
    /// Reads fields in the order pack writes them and stops at the first error. Fields already read
    /// keep their new values, and later ones keep their old values.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
 
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_DEFINED_VERSION;
        }

        ret = srcBuf.readUInt32(ref this.dwAreaId);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt32(ref this.dwOpenId);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt8(ref this.bLevel);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt8(ref this.bViplevel);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        // Three checks guard the string length prefix, in this order. It must not exceed the bytes
        // left in the buffer. It must not exceed the 200-byte array. It must be at least 1, so
        // there is room for the terminator.
        uint usedBufLen_0 = 0;
        ret = srcBuf.readUInt32(ref usedBufLen_0);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        if (usedBufLen_0 > srcBuf.getLeftSize())
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LACK_OF_BUF;
        }
        if (usedBufLen_0 > szCharName.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LENGTH_TOO_MANY;
        }

        if (1 > usedBufLen_0)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LENGTH_TOO_FEW;
        }
        ret = srcBuf.readCString(ref this.szCharName, (int)(usedBufLen_0));
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        // The last counted byte must be the terminator. For prefix 4, byte 3 of szCharName must be
        // zero.
        if (0 != szCharName[usedBufLen_0-1])
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
        }

        {
            // This makes the prefix equal the text length plus one exactly. Bytes "Bo", zero, "b",
            // zero with prefix 5 give realLen 3, which is not 5, so an early zero is rejected.
            int realLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szCharName) + 1;
            if (usedBufLen_0 != realLen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
        }
        // The head string goes through the same prefix, bounds, terminator and exact-length checks
        // as the name.
        uint usedBufLen_1 = 0;
        ret = srcBuf.readUInt32(ref usedBufLen_1);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        if (usedBufLen_1 > srcBuf.getLeftSize())
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LACK_OF_BUF;
        }
        if (usedBufLen_1 > szHead.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LENGTH_TOO_MANY;
        }

        if (1 > usedBufLen_1)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LENGTH_TOO_FEW;
        }
        ret = srcBuf.readCString(ref this.szHead, (int)(usedBufLen_1));
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        if (0 != szHead[usedBufLen_1-1])
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
        }

        {
            int realLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szHead) + 1;
            if (usedBufLen_1 != realLen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
        }
        // These reads start right after the head string's counted bytes. A wrong prefix would
        // shift them, which is why the prefix checks above come first.
        ret = srcBuf.readUInt32(ref this.dwPayZoneId);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt8(ref this.bStatus);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt8(ref this.bIsLastLogin);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Same parameter checks as unpack. usedSize is set from the read buffer whatever the result.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(null == buffer
           || 0 == buffer.GetLength(0)
           || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, (int)size);
        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return ret;
    }

    /// <summary>
    /// The layout matches pack except that neither string has a length prefix. The call to
    /// disableEndian on the read buffer comes before any read.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
 
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_DEFINED_VERSION;
        }

        ret = srcBuf.readUInt32(ref this.dwAreaId);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt32(ref this.dwOpenId);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt8(ref this.bLevel);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt8(ref this.bViplevel);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        // A fixed count of 200 is passed whatever the content. Unlike unpack, no terminator or
        // length consistency check follows, so the field's size alone decides the offset of
        // szHead.
        int readInNum_0 = 200;
        ret = srcBuf.readCString(ref this.szCharName, readInNum_0);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // szHead starts where the name's fixed 200-byte request ends, and the trailing integers
        // follow after szHead's 200.
        int readInNum_1 = 200;
        ret = srcBuf.readCString(ref this.szHead, readInNum_1);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt32(ref this.dwPayZoneId);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt8(ref this.bStatus);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt8(ref this.bIsLastLogin);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// The caller's string is replaced by whatever text was built, even if a later field failed and
    /// visualize returned an error.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();
        return ret;
    }

    /// <summary>
    /// Unsigned 32-bit fields are printed in decimal. Byte fields use a two-digit hex format, so
    /// level 10 prints as 0x0a. The strings go through printString, which gets the whole 200-byte
    /// arrays.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAreaId]", "{0:d}", dwAreaId);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwOpenId]", "{0:d}", dwOpenId);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevel]", "0x{0:x2}", bLevel);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bViplevel]", "0x{0:x2}", bViplevel);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szCharName]", szCharName);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szHead]", szHead);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPayZoneId]", "{0:d}", dwPayZoneId);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStatus]", "0x{0:x2}", bStatus);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsLastLogin]", "0x{0:x2}", bIsLastLogin);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }

     /// <summary>
     /// Checks only for an empty array or an oversized size before wrapping the array. The result
     /// is always that of the overload below.
     /// </summary>
     public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
    {
        if(0 == buffer.GetLength(0)
        || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
 
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, (int)size);
        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

        return ret;
    }

    /// <summary>
    /// Always returns TDR_ERR_ERROR_TYPE and never writes sizeInfo, so callers cannot use it to get
    /// a record's size.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
           return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ERROR_TYPE;
    }
}

}
