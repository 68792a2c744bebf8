/*
 * Encodes a gang application entry: three zero-terminated byte strings with fixed capacities of
 * 64, 128 and 512 bytes, followed by a 32-bit and a 16-bit unsigned number. Pack writes each
 * string as a 4-byte length followed by its bytes and a zero terminator, filling in the length
 * after the string is written. Unpack reverses this and checks each length against the remaining
 * input, the array size and the terminator position. Load instead reads each string as a fixed
 * block of its full capacity with no length prefix, after disabling endian conversion on the
 * reader. The byte[] overloads wrap the array in a TDR buffer and delegate, and visualize prints
 * all five fields.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
public class GangApplyContext : tsf4g_csharp_interface
{
    /// <summary>
    /// 64-byte storage for a zero-terminated string. Pack accepts at most 63 bytes before the first
    /// zero, so the terminator fits.
    /// </summary>
    public byte[] szOpenId;
    /// <summary>
    /// 128-byte storage; pack accepts at most 127 bytes before the first zero.
    /// </summary>
    public byte[] szNickName;
    /// <summary>
    /// 512-byte storage; pack accepts at most 511 bytes before the first zero.
    /// </summary>
    public byte[] szPotrait;
    /// <summary>
    /// Written after the three strings as 4 bytes, followed by wLevel as 2 bytes, with no length
    /// prefixes.
    /// </summary>
    public uint dwFighting;
    public ushort wLevel;

    /// <summary>
    /// Both constants are 1, so after clamping every cutVer passes the version check.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public GangApplyContext()
    {
        // Arrays start at full capacity because load reads exactly 64, 128 and 512 bytes into
        // them. Unpack also rejects any length larger than these arrays.
        szOpenId = new byte[64];
        szNickName = new byte[128];
        szPotrait = new byte[512];
    }

    public TdrError.ErrorType construct()
    {
        // Returns TDR_NO_ERROR without clearing the strings or numbers.
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // A null or empty array, or a size larger than the array, is reported here as
        // TDR_ERR_CALLER_PARAMETER_IS_NULL.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_CALLER_PARAMETER_IS_NULL;
        }
        TdrWriteBuf bodyBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = pack(ref bodyBuf, cutVer);

        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            // The array and usedSize are handed back only when every field packed without error.
            buffer = bodyBuf.getBeginPtr();
            usedSize = bodyBuf.getUsedSize();
        }

        return ret;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // Clamps cutVer like the other messages. A version below BASEVERSION is reported as
        // TDR_ERR_SRC_DATA_VERSION_TOO_SMALL.
        if (cutVer == 0 || GangApplyContext.CURRVERSION < cutVer)
            cutVer = GangApplyContext.CURRVERSION;

        if (GangApplyContext.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_SRC_DATA_VERSION_TOO_SMALL;
        }

        /* pack member: szOpenId */
        int sizePos4OpenId = destBuf.getUsedSize();
        // The current offset is saved and 4 bytes are reserved for the length. The length is known
        // only after the string is written, and it is then stored at that saved offset.
        ret = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        int beginPos4OpenId = destBuf.getUsedSize();
        // cstrlen counts the bytes before the first zero. A result of 64 or more leaves no room
        // for a terminator in the array, so the field is refused.
        int len4OpenId = TdrTypeUtil.cstrlen(szOpenId);
        if (len4OpenId >= 64)
            return TdrError.ErrorType.TDR_ERR_VSTRING_BUFF_LEN_LESS_THAN_USED_BUFF_LEN;
        ret = destBuf.writeCString(szOpenId, len4OpenId);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        // The terminator is written explicitly, so the stored length counts it: "abc" gives
        // cstrlen 3 and a length prefix of 4.
        ret = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        int realSize4OpenId = destBuf.getUsedSize() - beginPos4OpenId;
        // Fills in the reserved slot. realSize is measured from just after the slot, so the prefix
        // does not count its own 4 bytes.
        ret = destBuf.writeUInt32((uint)realSize4OpenId, sizePos4OpenId);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        /* pack member: szNickName */
        int sizePos4NickName = destBuf.getUsedSize();
        // Same length-prefixed layout as szOpenId, with a 128-byte limit.
        ret = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        int beginPos4NickName = destBuf.getUsedSize();
        int len4NickName = TdrTypeUtil.cstrlen(szNickName);
        if (len4NickName >= 128)
            return TdrError.ErrorType.TDR_ERR_VSTRING_BUFF_LEN_LESS_THAN_USED_BUFF_LEN;
        ret = destBuf.writeCString(szNickName, len4NickName);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        ret = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        int realSize4NickName = destBuf.getUsedSize() - beginPos4NickName;
        ret = destBuf.writeUInt32((uint)realSize4NickName, sizePos4NickName);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        /* pack member: szPotrait */
        int sizePos4Potrait = destBuf.getUsedSize();
        // Same layout again, with a 512-byte limit.
        ret = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        int beginPos4Potrait = destBuf.getUsedSize();
        int len4Potrait = TdrTypeUtil.cstrlen(szPotrait);
        if (len4Potrait >= 512)
            return TdrError.ErrorType.TDR_ERR_VSTRING_BUFF_LEN_LESS_THAN_USED_BUFF_LEN;
        ret = destBuf.writeCString(szPotrait, len4Potrait);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        ret = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        int realSize4Potrait = destBuf.getUsedSize() - beginPos4Potrait;
        ret = destBuf.writeUInt32((uint)realSize4Potrait, sizePos4Potrait);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        /* pack member: dwFighting */
        ret = destBuf.writeUInt32(dwFighting);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        /* pack member: wLevel */
        ret = destBuf.writeUInt16(wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        // Example size: an szOpenId of "abc" and two empty strings pack to (4+4) + (4+1) + (4+1) +
        // 4 + 2 = 24 bytes.
        return ret;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // A null, empty or too-short array is refused before a reader is created.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_CALLER_PARAMETER_IS_NULL;
        }
        TdrReadBuf bodyBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack(ref bodyBuf, cutVer);

        // usedSize is set even when unpack stops with an error, showing how far reading got.
        usedSize = bodyBuf.getUsedSize();

        return ret;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || GangApplyContext.CURRVERSION < cutVer)
            cutVer = GangApplyContext.CURRVERSION;

        if (GangApplyContext.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_SRC_DATA_VERSION_TOO_SMALL;
        }

        /* unpack member: szOpenId */
        uint size4OpenId = 0;
        // Reads the 4-byte length written by pack, which counts the string bytes plus the
        // terminator.
        ret = srcBuf.readUInt32(ref size4OpenId);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        // Three checks come before the copy. The length must fit in the remaining input, must not
        // exceed the array's length, and must be at least 1 so a terminator position exists.
        if (size4OpenId > (uint)srcBuf.getLeftSize())
            return TdrError.ErrorType.TDR_ERR_USED_BUFF_SIZE_LESS_THAN_DATA;
        if (size4OpenId > (uint)szOpenId.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_VSTRING_BUFF_LEN_LESS_THAN_USED_BUFF_LEN;
        if (size4OpenId < 1)
            return TdrError.ErrorType.TDR_ERR_STRING_SIZE_LESS_THAN_NEED_LEN;
        ret = srcBuf.readCString(ref szOpenId, (int)size4OpenId);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        // Two terminator checks follow. The last copied byte must be zero, and the first zero must
        // be that byte. For example, length 4 with bytes 'a',0,'b',0 passes the first check, but
        // cstrlen gives 1, so 2 differs from 4 and the field is refused.
        if (szOpenId[size4OpenId - 1] != 0)
            return TdrError.ErrorType.TDR_ERR_CSTR_NOT_ENDED_WITH_ZERO;
        int realSize4OpenId = TdrTypeUtil.cstrlen(szOpenId) + 1;
        if (size4OpenId != realSize4OpenId)
            return TdrError.ErrorType.TDR_ERR_CSTR_NOT_ENDED_WITH_ZERO;

        /* unpack member: szNickName */
        uint size4NickName = 0;
        // Same checks for szNickName, against its own array length.
        ret = srcBuf.readUInt32(ref size4NickName);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        if (size4NickName > (uint)srcBuf.getLeftSize())
            return TdrError.ErrorType.TDR_ERR_USED_BUFF_SIZE_LESS_THAN_DATA;
        if (size4NickName > (uint)szNickName.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_VSTRING_BUFF_LEN_LESS_THAN_USED_BUFF_LEN;
        if (size4NickName < 1)
            return TdrError.ErrorType.TDR_ERR_STRING_SIZE_LESS_THAN_NEED_LEN;
        ret = srcBuf.readCString(ref szNickName, (int)size4NickName);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        if (szNickName[size4NickName - 1] != 0)
            return TdrError.ErrorType.TDR_ERR_CSTR_NOT_ENDED_WITH_ZERO;
        int realSize4NickName = TdrTypeUtil.cstrlen(szNickName) + 1;
        if (size4NickName != realSize4NickName)
            return TdrError.ErrorType.TDR_ERR_CSTR_NOT_ENDED_WITH_ZERO;

        /* unpack member: szPotrait */
        uint size4Potrait = 0;
        // Same checks for szPotrait, against its own array length.
        ret = srcBuf.readUInt32(ref size4Potrait);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        if (size4Potrait > (uint)srcBuf.getLeftSize())
            return TdrError.ErrorType.TDR_ERR_USED_BUFF_SIZE_LESS_THAN_DATA;
        if (size4Potrait > (uint)szPotrait.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_VSTRING_BUFF_LEN_LESS_THAN_USED_BUFF_LEN;
        if (size4Potrait < 1)
            return TdrError.ErrorType.TDR_ERR_STRING_SIZE_LESS_THAN_NEED_LEN;
        ret = srcBuf.readCString(ref szPotrait, (int)size4Potrait);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        if (szPotrait[size4Potrait - 1] != 0)
            return TdrError.ErrorType.TDR_ERR_CSTR_NOT_ENDED_WITH_ZERO;
        int realSize4Potrait = TdrTypeUtil.cstrlen(szPotrait) + 1;
        if (size4Potrait != realSize4Potrait)
            return TdrError.ErrorType.TDR_ERR_CSTR_NOT_ENDED_WITH_ZERO;

        /* unpack member: dwFighting */
        ret = srcBuf.readUInt32(ref dwFighting);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        /* unpack member: wLevel */
        ret = srcBuf.readUInt16(ref wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            // Same argument check and error code as pack's byte[] overload.
            return TdrError.ErrorType.TDR_ERR_CALLER_PARAMETER_IS_NULL;
        }
        TdrReadBuf bodyBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref bodyBuf, cutVer);

        usedSize = bodyBuf.getUsedSize();

        return ret;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Endian conversion is disabled first. Unlike unpack, load uses no length prefixes and
        // makes no terminator checks.
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || GangApplyContext.CURRVERSION < cutVer)
            cutVer = GangApplyContext.CURRVERSION;

        if (GangApplyContext.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_SRC_DATA_VERSION_TOO_SMALL;
        }

        /* load member: szOpenId */
        int count4OpenId = 64;
        // Each string takes its full capacity on the wire, so a loaded record is 64 + 128 + 512 +
        // 4 + 2 = 710 bytes.
        ret = srcBuf.readCString(ref szOpenId, count4OpenId);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        /* load member: szNickName */
        int count4NickName = 128;
        ret = srcBuf.readCString(ref szNickName, count4NickName);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        /* load member: szPotrait */
        int count4Potrait = 512;
        ret = srcBuf.readCString(ref szPotrait, count4Potrait);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        /* load member: dwFighting */
        ret = srcBuf.readUInt32(ref dwFighting);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        /* load member: wLevel */
        ret = srcBuf.readUInt16(ref wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

        // The collected text is returned even if a field failed to print, so it may be partial.
        buffer = destBuf.getVisualBuf();
        return ret;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // The three strings go through printString, while the two numbers are printed in decimal
        // with printVariable.
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenId]", szOpenId);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNickName]", szNickName);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPotrait]", szPotrait);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFighting]", "{0:d}", dwFighting);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // Checks the array length and size, then defers to the buffer overload.
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_CALLER_PARAMETER_IS_NULL;
        }

        TdrReadBuf bodyBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = getSizeInfo(bodyBuf, ref sizeInfo);

        return ret;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        // Returns TDR_ERR_NONSUPPORT_FUNCTION regardless of input, and sizeInfo is left unchanged.
        return TdrError.ErrorType.TDR_ERR_NONSUPPORT_FUNCTION;
    }
}
}
