/*
 * Carries a user id as a 64-byte C string and converts it to and from TDR buffers. pack reserves a
 * 4-byte length slot and writes the string bytes and a zero terminator. It then fills the slot
 * with the count of bytes written after it. unpack reads that length and checks it against the
 * remaining input and the 64-byte field. It copies the bytes and requires a single terminator, at
 * the end. load instead copies a raw 64-byte block with no length prefix and no terminator check,
 * and the byte-array overloads wrap the array and forward to the buffer overloads.
 */
using System;
using System.Net.Sockets;
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSStrContext : tsf4g_csharp_interface            // 字符串登陆验证上下文
{
    /// <summary>
    /// Holds the id bytes followed by a zero; the constructor sizes it to 64, and the limits in
    /// pack, unpack and load all depend on that size.
    /// </summary>
    public byte[] szUid;
    public CSStrContext()
    {
        this.szUid = new byte[64];
    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // In this class a bad array is reported as TDR_ERR_INDEX_OUTOFF_BOUND rather than an
        // invalid-buffer error.
        if (null == buffer || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            return TdrError.ErrorType.TDR_ERR_INDEX_OUTOFF_BOUND;

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

        if (iRet == 0)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || cutVer > CURRVERSION) cutVer = CURRVERSION;
        // A version below BASEVERSION is reported here as TDR_ERR_PARAM_VERSION_MISMATCH.
        if (cutVer < BASEVERSION) return TdrError.ErrorType.TDR_ERR_PARAM_VERSION_MISMATCH;

        // Remembers where the length prefix goes; reserve skips 4 bytes so the value can be
        // written there once the string's size is known.
        int lenPos = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != 0) return iRet;

        // Marks the first byte after the prefix; the stored length counts only bytes written from
        // here on.
        int lenOff = destBuf.getUsedSize();
        // 写入字符串
        int innerLen = TdrTypeUtil.cstrlen(szUid);
        // At most 63 characters are allowed so that the terminator still fits in the 64-byte
        // field.
        if (innerLen >= 64)
        {
            return TdrError.ErrorType.TDR_ERR_CSTR_OUTOF_INDEX;
        }
        iRet = destBuf.writeCString(szUid, innerLen);
        if (iRet != 0)
        {
            return iRet;
        }

        // 写入结束符
        iRet = destBuf.writeUInt8(0);
        if (iRet != 0)
        {
            return iRet;
        }

        // Example: szUid holding "abc" gives innerLen 3, three bytes plus the terminator, so
        // usedLen is 4 and the whole encoding takes 8 bytes.
        uint usedLen = (uint)(destBuf.getUsedSize() - lenOff);
        // Back-fills the reserved slot at lenPos, after the string has been written.
        iRet = destBuf.writeUInt32(usedLen, lenPos);
        if (iRet != 0)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            return TdrError.ErrorType.TDR_ERR_INDEX_OUTOFF_BOUND;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || cutVer > CURRVERSION) cutVer = CURRVERSION;
        if (cutVer < BASEVERSION) return TdrError.ErrorType.TDR_ERR_PARAM_VERSION_MISMATCH;
        UInt32 udValue = 0;
        iRet = srcBuf.readUInt32(ref udValue);
        if (iRet != 0) return iRet;

        // The length must fit both the remaining input and the 64-byte field; because of this
        // order, a truncated input is reported before an oversized length.
        if ((int)udValue > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SRCBUF_NO_ENOUGH_SPACE;
        if ((int)udValue > szUid.GetLength(0)) return TdrError.ErrorType.TDR_ERR_CSTR_OUTOF_INDEX;
        // A zero length cannot hold even the terminator, so it is rejected.
        if (1 > udValue) return TdrError.ErrorType.TDR_ERR_BAD_CSTR_SIZE;

        // 读取数据
        iRet = srcBuf.readCString(ref szUid, (int)udValue);
        if (iRet != 0)
        {
            return iRet;
        }

        // 检查 szUid 字符串的结尾
        if (szUid[udValue - 1] != 0) return TdrError.ErrorType.TDR_ERR_NO_CSTR_TERM;

        // Rejects embedded zeros: for length 4 with bytes a,0,c,0 cstrlen gives 1, and 1+1 = 2
        // differs from 4, so the call fails; a,b,c,0 gives 3+1 = 4 and passes.
        int udStringLen = TdrTypeUtil.cstrlen(szUid) + 1;
        if (udValue != udStringLen) return TdrError.ErrorType.TDR_ERR_NO_CSTR_TERM;

        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            return TdrError.ErrorType.TDR_ERR_INDEX_OUTOFF_BOUND;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Called before the version check, so it applies even when load then returns an error.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || cutVer > CURRVERSION) cutVer = CURRVERSION;
        if (cutVer < BASEVERSION) return TdrError.ErrorType.TDR_ERR_PARAM_VERSION_MISMATCH;
        // Reads a fixed 64-byte block into szUid without the length prefix pack writes, so load
        // cannot read pack's output.
        int bufLen = 64;
        iRet = srcBuf.readCString(ref szUid, bufLen);
        if (iRet != 0)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Prints szUid as a string under the label [szUid] at the given indent.
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUid]", szUid);
        if (iRet != 0)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            return TdrError.ErrorType.TDR_ERR_INDEX_OUTOFF_BOUND;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        // Always returns TDR_ERR_NO_FALG_TYPE for this message, whatever the buffer holds.
        return TdrError.ErrorType.TDR_ERR_NO_FALG_TYPE;
    }
    /// <summary>
    /// Both versions are 1, so every requested cutVer ends up as 1 after clamping, e.g. 0 gives 1
    /// and 3 gives 1.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
}
}
