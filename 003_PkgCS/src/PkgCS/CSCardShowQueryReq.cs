/*
 * Serializes a request that carries one zero-terminated byte string of at most 63 bytes, held in a
 * fixed 64-byte array. The byte[] overloads of pack, unpack and load check the caller's buffer,
 * wrap it in a TDR write or read buffer, and hand off to the buffer overloads, which hold the wire
 * logic. pack and unpack use a 4-byte length prefix followed by the string and its terminator.
 * load instead reads a fixed 64-byte field with no prefix, so a record written by pack must be
 * read back with unpack, not load. Both version constants are 1, so every cutVer ends up as 1
 * before encoding.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSCardShowQueryReq : tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;// 基本版本号
    public static readonly uint CURRVERSION = 1;// 当前版本号

    public byte[] szShower;
    public CSCardShowQueryReq()
    {
        // The array always has 64 bytes. pack rejects content whose length reaches 64, which keeps
        // one byte free for the terminator, and unpack refuses a size prefix larger than this
        // array.
        szShower = new byte[64];
    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public new TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Rejects a null or empty array, and a size that claims more bytes than the array holds,
        // before any writer is built.
        if ((buffer == null) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_SEQUENCE_PARAM;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // buffer and usedSize are updated only on success, so after an error the caller's
            // usedSize keeps its old value.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION. With both constants
        // at 1, inputs 0, 1 and 7 all become 1, so the check below passes for every input.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        /* 超过该版本之后，结构就变长了。 该结构之间就不兼容了。 */
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_NOT_MATCH_VERSION;
        }
        // iBegin marks where the 4-byte length prefix goes. The space is reserved now and filled
        // in at the end, once the encoded length of the string is known.
        int iBegin = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // 打包内容
        {
            int iBeginSub = destBuf.getUsedSize();
            int iLen = TdrTypeUtil.cstrlen(this.szShower);
            // Lengths of 64 or more are refused so the terminator still fits in the 64-byte field,
            // matching the limit unpack puts on the size prefix.
            if (iLen >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_GE_MAX;
            }
            iRet = destBuf.writeCString(this.szShower, iLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The terminator is written separately because writeCString is given only iLen bytes,
            // and unpack later requires the last counted byte to be 0.
            iRet = destBuf.writeUInt8(0x00);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Counts the bytes written after the prefix. For "abc", iLen is 3 and four bytes
            // follow (three characters plus the zero), so 4 is written back at iBegin and the
            // whole record takes 8 bytes.
            int iLenSub = destBuf.getUsedSize() - iBeginSub;

            iRet = destBuf.writeUInt32((uint)iLenSub, iBegin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((buffer == null) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_SEQUENCE_PARAM;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        // usedSize is set even when unpacking fails, showing how far the reader got; pack's
        // wrapper leaves it untouched on error.
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        /* 超过该版本之后，结构就变长了。 该结构之间就不兼容了。 */
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_NOT_MATCH_VERSION;
        }
        {
            uint dwSizeInfo = 0;
            iRet = srcBuf.readUInt32(ref dwSizeInfo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The prefix must fit in the bytes still unread and in the 64-byte array. It must also
            // be at least 1, because an accepted string always includes its terminator.
            if ((int)dwSizeInfo > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SMALLER_THAN_GIVENED_SIZEINFO;
            }
            if ((int)dwSizeInfo > this.szShower.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_GE_MAX;
            }
            if (dwSizeInfo < 1)
            {
                return TdrError.ErrorType.TDR_ERR_WRONG_SIZEINFO;
            }
            iRet = srcBuf.readCString(ref this.szShower, (int)dwSizeInfo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The last byte covered by the prefix must be the zero terminator.
            if (0 != this.szShower[dwSizeInfo - 1])
            {
                return TdrError.ErrorType.TDR_ERR_WRONG_STRING_LENGTH;
            }
            // The declared size must end exactly at the first zero byte. With prefix 4, "abc\0"
            // passes (3 + 1 = 4). "ab\0\0" ends in zero, but cstrlen gives 2, so 3 differs from 4
            // and it fails.
            int iLen = TdrTypeUtil.cstrlen(szShower) + 1;
            if (dwSizeInfo != iLen)
            {
                return TdrError.ErrorType.TDR_ERR_WRONG_STRING_LENGTH;
            }
        }

        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((buffer == null) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_SEQUENCE_PARAM;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // load reads the fixed layout. The reader's endian handling is switched off first, and no
        // length prefix is expected.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        /* 超过该版本之后，结构就变长了。 该结构之间就不兼容了。 */
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_NOT_MATCH_VERSION;
        }

        /* required类型， 一定是有给定大小 */
        {
            // 数组szShower
            {
                // Always requests exactly 64 bytes for the string, and, unlike unpack, does not
                // check where the terminator lies.
                int iCount = 64;
                iRet = srcBuf.readCString(ref this.szShower, (int)iCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        }

        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        // The text gathered so far is handed back even if printing failed.
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // 字段szShower
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szShower]", szShower);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_SEQUENCE_PARAM;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    /// <summary>
    /// Always returns TDR_ERR_NO_REAL_SIZEINFO without reading srcBuf. sizeInfo stays as the caller
    /// passed it, so neither overload yields a size for this type.
    /// </summary>
    public new TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_NO_REAL_SIZEINFO;
    }

} // end of class CSCardShowQueryReq

} // end of namespace PkgCS
