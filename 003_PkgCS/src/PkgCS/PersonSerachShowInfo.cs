/*
 * Serializes one player search result (a player name, a portrait string, a level and a VIP level)
 * to and from byte buffers through the TDR runtime, and renders it as text. Overloads taking a raw
 * byte array validate it, wrap it in a TDR read or write buffer, and delegate to the buffer
 * overload that holds the format. In pack and unpack each string travels as a 4-byte length,
 * counting the terminator, followed by that many bytes; load instead reads fixed 128- and 256-byte
 * string fields. Any failing step returns its error code at once.
 */
namespace PkgCS
{

using tsf4g_tdr_csharp;

public class PersonSerachShowInfo : tsf4g_csharp_interface
{
    #region Constructor&Destructor
    /// <summary>
    /// The array lengths set here are the largest string fields unpack will accept, 128 bytes for
    /// the name and 256 for the portrait.
    /// </summary>
    public  PersonSerachShowInfo()
    {
        szPlayerName = new byte[128];
        szPortrait = new byte[256];
    }
    #endregion
    #region Implement tsf4g_csharp_interface
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// The caller's buffer and usedSize are replaced only when packing succeeds; a failed pack
    /// leaves both untouched.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf;
        destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = pack(ref destBuf, cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR == ret)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return ret;

    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Zero or a version above CURRVERSION is treated as the current version, which with both
        // constants at 1 makes every cutVer 1.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        uint unionDataLen;
        int posUnionDataLen;
        // The length slot is reserved before the string is written and filled in afterwards, once
        // the written size is known.
        posUnionDataLen = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(uint));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        int startPos;
        startPos = destBuf.getUsedSize();


        // Only the characters before the first zero are written, and 128 or more of them is
        // refused so that string plus terminator fits in 128 bytes.
        int szPlayerNameSzie = TdrTypeUtil.cstrlen(szPlayerName);
        if(!(128 > szPlayerNameSzie)){
          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }else{
        iRet = destBuf.writeCString(szPlayerName, szPlayerNameSzie);
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        }
        iRet = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The stored length is the bytes written since startPos: a 10-character name plus its
        // terminator gives 11.
        unionDataLen = (uint)(destBuf.getUsedSize() - startPos);
        iRet = destBuf.writeUInt32(unionDataLen, posUnionDataLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        posUnionDataLen = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(uint));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        startPos = destBuf.getUsedSize();


        // The portrait follows the same pattern with a limit of 255 characters, leaving room for
        // the terminator in its 256-byte array.
        int szPortraitSzie = TdrTypeUtil.cstrlen(szPortrait);
        if(!(256 > szPortraitSzie)){
          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }else{
        iRet = destBuf.writeCString(szPortrait, szPortraitSzie);
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        }
        iRet = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        unionDataLen = (uint)(destBuf.getUsedSize() - startPos);
        iRet = destBuf.writeUInt32(unionDataLen, posUnionDataLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // wLevel is written as 2 bytes and bVipLevel as 1, with no prefix, in the order unpack
        // reads them.
        iRet = destBuf.writeUInt16(wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(bVipLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;

    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {

        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf;
        srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
        // usedSize reflects the reader's position even when unpack fails partway.
        usedSize = srcBuf.getUsedSize();
        return ret;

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
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        uint unionDataLen = 0;
        iRet = srcBuf.readUInt32(ref unionDataLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The declared length must not exceed the bytes left in the buffer.
        if ((int)unionDataLen > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        // A length over the array size is refused, so at most 128 bytes, terminator included, land
        // in szPlayerName.
        if((int)unionDataLen>szPlayerName.GetLength(0)){
          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        // Zero is refused because the field must hold at least its terminator, and because the
        // unsigned index unionDataLen - 1 below would wrap.
        if(1>unionDataLen){return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;}
        iRet = srcBuf.readCString(ref szPlayerName, (int)unionDataLen);
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (0 != szPlayerName[unionDataLen - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // The string's own length plus one must equal the declared length: a 4-byte field "a\0b\0"
        // gives cstrlen 1, so 2 does not match 4 and decoding stops.
        int szPlayerNameLen = TdrTypeUtil.cstrlen(szPlayerName) + 1;
        if (unionDataLen != szPlayerNameLen)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        iRet = srcBuf.readUInt32(ref unionDataLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if ((int)unionDataLen > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        if((int)unionDataLen>szPortrait.GetLength(0)){
          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if(1>unionDataLen){return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;}
        // The portrait is read under the same checks, bounded by its 256-byte array.
        iRet = srcBuf.readCString(ref szPortrait, (int)unionDataLen);
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (0 != szPortrait[unionDataLen - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int szPortraitLen = TdrTypeUtil.cstrlen(szPortrait) + 1;
        if (unionDataLen != szPortraitLen)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        iRet = srcBuf.readUInt16(ref wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref bVipLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;

    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf;

        srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    /// <summary>
    /// Reads a fixed layout without length prefixes, first disabling endian handling on the reader:
    /// 128 bytes of name, 256 of portrait, 2 bytes of level and 1 of VIP level.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        int szPlayerNameSize = 128;
        iRet = srcBuf.readCString(ref szPlayerName,szPlayerNameSize);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The width equals the szPortrait array length set in the constructor.
        int szPortraitSize = 256;
        iRet = srcBuf.readCString(ref szPortrait,szPortraitSize);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref bVipLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;

    }

    /// <summary>
    /// The text is copied out into buffer whatever the inner call returned, so a partial dump comes
    /// back on failure.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf;
        destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return ret;

    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPlayerName]", (byte[])szPlayerName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPortrait]", (byte[])szPortrait);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // bVipLevel is shown as two hex digits, so 5 prints as 0x05, while wLevel above prints in
        // decimal.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bVipLevel]", "0x{0:x2}", bVipLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;

    }


    /// <summary>
    /// When the buffer checks pass this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, since the overload
    /// below returns that code for any input; sizeInfo is left unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf;

        srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
        return ret;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {

        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

    #endregion
    #region DataElement
    /// <summary>
    /// Zero-terminated byte strings whose array lengths cap what pack writes and unpack accepts.
    /// </summary>
    public byte[]	szPlayerName;									/* 玩家名 */
    public byte[]	szPortrait;										/* 头像 */
    public ushort	wLevel;											/* 等级 */
    public byte	bVipLevel;										/* VIP等级 */
    #endregion
    #region Attribute_Const
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    #endregion
}; /* end of struct PersonSerachShowInfo */
}
