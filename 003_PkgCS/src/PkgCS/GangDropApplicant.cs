/*
 * Serializes one applicant record: three zero-terminated byte strings held in arrays of 64, 128
 * and 512 bytes, followed by an unsigned 16-bit level. pack writes each string as a 4-byte length,
 * then its bytes and a closing zero, and writes the level last. unpack reads that layout back,
 * checking each length against the unread input, the array's capacity and the position of the
 * terminator. load reads a different layout with no length prefixes, taking each string at its
 * full fixed width. The byte[] overloads only validate the array and wrap it in a buffer before
 * calling these.
 */
using tsf4g_tdr_csharp;


namespace PkgCS {
public class GangDropApplicant : tsf4g_csharp_interface {
    /// <summary>
    /// Zero-terminated open id; pack accepts at most 63 bytes before the first zero, leaving room
    /// for the terminator.
    /// </summary>
    public byte[] szOpenId;
    /// <summary>
    /// Zero-terminated nickname; pack allows at most 127 content bytes.
    /// </summary>
    public byte[] szNickName;
    /// <summary>
    /// Zero-terminated portrait string; pack allows at most 511 content bytes.
    /// </summary>
    public byte[] szPotrait;
    /// <summary>
    /// Level, stored after the three strings as two bytes, with no length prefix.
    /// </summary>
    public ushort wLevel;

    public GangDropApplicant()
    {
        // unpack checks incoming lengths against the GetLength(0) of these arrays. If a field is
        // replaced by a shorter array, unpack's limit drops, but pack's fixed limits of 64, 128
        // and 512 stay the same.
        szOpenId = new byte[64];
        szNickName = new byte[128];
        szPotrait = new byte[512];
    }

    public TdrError.ErrorType construct()
    {
        // The constructor already allocated the arrays, so nothing is left to do here and the
        // result is always TDR_NO_ERROR.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // A null or empty array, or a size beyond its length, is rejected up front, and usedSize
        // is not touched.
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_SRC_BUF_LESS_THAN_REQIRED;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

        // The caller's array and usedSize change only when every field was written.
        if (0 == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // cutVer 0, or any value above CURRVERSION, becomes CURRVERSION. With CURRVERSION at 1,
        // every request ends up as 1.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_USED_FOR_CUT_BUT_VERSION_TOO_LOW;
        }

        // Records where the length prefix belongs and reserves 4 bytes for it. The real value is
        // written back at iBeginPos once the string's size is known.
        int iBeginPos = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // iHeadLen marks the first byte after the prefix, so the back-filled length counts the
        // string and its terminator but not the prefix.
        int iHeadLen = destBuf.getUsedSize();

        int dwszOpenIdLen = TdrTypeUtil.cstrlen(szOpenId);
        // A length of 64 or more leaves no room for the terminator within the field's capacity, so
        // packing stops with TDR_ERR_LEN_IS_TOO_BIG.
        if (dwszOpenIdLen >= 64)
        {
            return TdrError.ErrorType.TDR_ERR_LEN_IS_TOO_BIG;
        }

        iRet = destBuf.writeCString(szOpenId, dwszOpenIdLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The terminator is written separately because writeCString was given only the cstrlen
        // bytes.
        iRet = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        int currPos = destBuf.getUsedSize();
        // Example: for the bytes a, b, c the three bytes plus the zero give iLen 4. The prefix
        // then holds 4, and the field takes 8 bytes in all.
        int iLen = currPos - iHeadLen;

        iRet = destBuf.writeUInt32((uint)iLen, iBeginPos);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The nickname repeats the reserve, write and back-fill sequence with its own positions
        // and a limit of 128.
        int iBeginPos2 = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int iHeadLen2 = destBuf.getUsedSize();

        int dwszNickNameLen = TdrTypeUtil.cstrlen(szNickName);
        if (dwszNickNameLen >= 128)
        {
            return TdrError.ErrorType.TDR_ERR_LEN_IS_TOO_BIG;
        }

        iRet = destBuf.writeCString(szNickName, dwszNickNameLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        int currPos2 = destBuf.getUsedSize();
        int iLen2 = currPos2 - iHeadLen2;

        iRet = destBuf.writeUInt32((uint)iLen2, iBeginPos2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The portrait string follows the same sequence with a limit of 512.
        int iBeginPos3 = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int iHeadLen3 = destBuf.getUsedSize();

        int dwszPotraitLen = TdrTypeUtil.cstrlen(szPotrait);
        if (dwszPotraitLen >= 512)
        {
            return TdrError.ErrorType.TDR_ERR_LEN_IS_TOO_BIG;
        }

        iRet = destBuf.writeCString(szPotrait, dwszPotraitLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        int currPos3 = destBuf.getUsedSize();
        int iLen3 = currPos3 - iHeadLen3;

        iRet = destBuf.writeUInt32((uint)iLen3, iBeginPos3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The level goes last, immediately after the portrait's terminator.
        iRet = destBuf.writeUInt16(this.wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_SRC_BUF_LESS_THAN_REQIRED;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // usedSize is assigned even if unpacking failed partway.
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

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_USED_FOR_CUT_BUT_VERSION_TOO_LOW;
        }

        uint iHeadLen = 0;

        iRet = srcBuf.readUInt32(ref iHeadLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The declared length must not exceed the unread input; this check runs before the length
        // is used for any read.
        if ((long)iHeadLen > srcBuf.getLeftSize())
        { 
            return TdrError.ErrorType.TDR_ERR_SRCBUF_LEN_NOT_ENOUGH;
        }

        uint dwszOpenIdLen = 0;
        dwszOpenIdLen = iHeadLen;
        // The length must also fit this field's array, and it must be at least 1, because even an
        // empty string is sent as its single zero byte.
        if ((int)dwszOpenIdLen > szOpenId.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_LEN_IS_TOO_BIG;
        }
        if ((int)dwszOpenIdLen < 1)
        {
            return TdrError.ErrorType.TDR_ERR_LEN_IS_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szOpenId, (int)dwszOpenIdLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The last byte read must be the terminator; otherwise the string did not end where its
        // prefix said.
        if ((byte)0 != szOpenId[(int)dwszOpenIdLen - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STRING_NOT_MATCH_LEN;
        }
        // No zero may appear earlier: cstrlen plus one must equal the prefix. With prefix 4, a, b,
        // c, zero passes (3 + 1), while a, b, zero, zero gives 3 and fails with
        // TDR_ERR_STRING_NOT_MATCH_LEN.
        int current1 = TdrTypeUtil.cstrlen(szOpenId) + 1;
        if ((long)dwszOpenIdLen != current1)
        {   
            return TdrError.ErrorType.TDR_ERR_STRING_NOT_MATCH_LEN;
        }

        // The nickname is checked the same way, against the length of the szNickName array.
        uint iHeadLen2 = 0;

        iRet = srcBuf.readUInt32(ref iHeadLen2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if ((long)iHeadLen2 > srcBuf.getLeftSize())
        { 
            return TdrError.ErrorType.TDR_ERR_SRCBUF_LEN_NOT_ENOUGH;
        }

        uint dwszNickNameLen = 0;
        dwszNickNameLen = iHeadLen2;
        if ((int)dwszNickNameLen > szNickName.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_LEN_IS_TOO_BIG;
        }
        if ((int)dwszNickNameLen < 1)
        {
            return TdrError.ErrorType.TDR_ERR_LEN_IS_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szNickName, (int)dwszNickNameLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if ((byte)0 != szNickName[(int)dwszNickNameLen - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STRING_NOT_MATCH_LEN;
        }
        int current2 = TdrTypeUtil.cstrlen(szNickName) + 1;
        if ((long)dwszNickNameLen != current2)
        {   
            return TdrError.ErrorType.TDR_ERR_STRING_NOT_MATCH_LEN;
        }

        // The portrait gets the same prefix, capacity, minimum and terminator checks, against the
        // length of szPotrait.
        uint iHeadLen3 = 0;

        iRet = srcBuf.readUInt32(ref iHeadLen3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if ((long)iHeadLen3 > srcBuf.getLeftSize())
        { 
            return TdrError.ErrorType.TDR_ERR_SRCBUF_LEN_NOT_ENOUGH;
        }

        uint dwszPotraitLen = 0;
        dwszPotraitLen = iHeadLen3;
        if ((int)dwszPotraitLen > szPotrait.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_LEN_IS_TOO_BIG;
        }
        if ((int)dwszPotraitLen < 1)
        {
            return TdrError.ErrorType.TDR_ERR_LEN_IS_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szPotrait, (int)dwszPotraitLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if ((byte)0 != szPotrait[(int)dwszPotraitLen - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STRING_NOT_MATCH_LEN;
        }
        int current3 = TdrTypeUtil.cstrlen(szPotrait) + 1;
        if ((long)dwszPotraitLen != current3)
        {   
            return TdrError.ErrorType.TDR_ERR_STRING_NOT_MATCH_LEN;
        }

        // wLevel is read last, matching its position in pack's output.
        iRet = srcBuf.readUInt16(ref this.wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_SRC_BUF_LESS_THAN_REQIRED;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {

        // load calls disableEndian first and then reads fixed widths; it checks neither prefixes
        // nor terminators.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_USED_FOR_CUT_BUT_VERSION_TOO_LOW;
        }

        // Each string is read at its full array width. Adding two bytes for the level, one record
        // spans 64 + 128 + 512 + 2 = 706 bytes in this layout.
        int dwszOpenIdLen = 64;
        iRet = srcBuf.readCString(ref szOpenId, dwszOpenIdLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int dwszNickNameLen = 128;
        iRet = srcBuf.readCString(ref szNickName, dwszNickNameLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int dwszPotraitLen = 512;
        iRet = srcBuf.readCString(ref szPotrait, dwszPotraitLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The level sits right after the 512-byte portrait block.
        iRet = srcBuf.readUInt16(ref this.wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf visualbuffer = new TdrVisualBuf();
        // buffer receives the visual text whether or not printing succeeded.
        TdrError.ErrorType iRet = visualize(ref visualbuffer, indent, separator);
        buffer = visualbuffer.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // The strings go through printString with the whole array, while the level below is
        // printed in decimal through printVariable.
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szOpenId]", szOpenId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szNickName]", szNickName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szPotrait]", szPotrait);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[wLevel]", "{0:d}", wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    /// <summary>
    /// Both are 1, so the version checks in pack, unpack and load accept every cutVer after
    /// normalizing it to 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo){

        if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_SRC_BUF_LESS_THAN_REQIRED;
        }

        TdrReadBuf srcbuf = new TdrReadBuf(ref buffer, size);
        // Applies the usual size checks; the answer comes solely from the overload below.
        TdrError.ErrorType iRet = getSizeInfo(srcbuf, ref sizeInfo);
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        // Size info is not supported for this record: the result is always
        // TDR_ERR_INFO_NOT_SUPPORT, and sizeInfo stays unchanged.
        return TdrError.ErrorType.TDR_ERR_INFO_NOT_SUPPORT;
    }
}
}
