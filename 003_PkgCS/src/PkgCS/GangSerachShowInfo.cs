/*
 * Serializes one gang search result (a name, a short name, an icon index and a member count) to
 * and from byte buffers through the TDR runtime, and renders it as text. Each overload taking a
 * raw byte array wraps it in a TDR buffer object and delegates to the buffer overload, which holds
 * the real format. pack and unpack share a layout where each string is preceded by a 4-byte length
 * that counts its zero terminator, while load reads fixed-width string fields with no prefix.
 * Every step stops at the first non-success code and returns it.
 */
namespace PkgCS
{

using tsf4g_tdr_csharp;

public class GangSerachShowInfo : tsf4g_csharp_interface
{
    #region Constructor&Destructor
    /// <summary>
    /// Fixes the capacities of the two string buffers; unpack rejects any incoming string longer
    /// than these array lengths, so resizing one changes what will decode.
    /// </summary>
    public  GangSerachShowInfo()
    {
        szGangName = new byte[128];
        szGangShortName = new byte[32];
    }
    #endregion
    #region Implement tsf4g_csharp_interface
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Validates the caller's array and size, packs into it, and only on success hands back the
    /// writer's buffer and the byte count; on failure buffer and usedSize keep their old values.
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
        // A cutVer of 0 or one newer than CURRVERSION means the current version; with both
        // versions at 1, every input ends up as 1.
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
        // Remembers where the length field goes and reserves 4 bytes for it, because the string's
        // byte count is only known after it is written.
        posUnionDataLen = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(uint));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        int startPos;
        startPos = destBuf.getUsedSize();


        // The name is written without its terminator, so at most 127 bytes pass; with the
        // terminator added below this fits the 128 bytes unpack allows.
        int szGangNameSzie = TdrTypeUtil.cstrlen(szGangName);
        if(!(128 > szGangNameSzie)){
          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }else{
        iRet = destBuf.writeCString(szGangName, szGangNameSzie);
        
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
        // Back-fills the reserved slot with the bytes written since startPos; for a name "abc"
        // that is 3 characters plus the terminator, so 4 is stored.
        unionDataLen = (uint)(destBuf.getUsedSize() - startPos);
        iRet = destBuf.writeUInt32(unionDataLen, posUnionDataLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The short name repeats the reserve, write, terminate and back-fill steps, with at most
        // 31 bytes before the terminator.
        posUnionDataLen = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(uint));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        startPos = destBuf.getUsedSize();


        int szGangShortNameSzie = TdrTypeUtil.cstrlen(szGangShortName);
        if(!(32 > szGangShortNameSzie)){
          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }else{
        iRet = destBuf.writeCString(szGangShortName, szGangShortNameSzie);
        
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
        // The two ushorts follow the strings with no length prefix, in the same order unpack reads
        // them.
        iRet = destBuf.writeUInt16(wGangIconIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt16(wMemberCount);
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
        // usedSize is set whether or not unpacking succeeded, so after a failure it shows how far
        // reading got.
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
        // A declared length larger than what remains in the buffer fails before any string bytes
        // are read.
        if ((int)unionDataLen > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        // The length includes the terminator, so up to 128 fits szGangName; anything longer is
        // rejected rather than overrunning the array.
        if((int)unionDataLen>szGangName.GetLength(0)){
          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        // A length of 0 is rejected since even an empty string needs its terminator, and it keeps
        // the unsigned index unionDataLen - 1 below from wrapping around.
        if(1>unionDataLen){return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;}
        iRet = srcBuf.readCString(ref szGangName, (int)unionDataLen);
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (0 != szGangName[unionDataLen - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // The first zero must sit exactly at the end: a 5-byte field "ab\0c\0" ends in zero, but
        // cstrlen gives 2, plus 1 is 3, not 5, so it is rejected as a conflict.
        int szGangNameLen = TdrTypeUtil.cstrlen(szGangName) + 1;
        if (unionDataLen != szGangNameLen)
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

        if((int)unionDataLen>szGangShortName.GetLength(0)){
          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if(1>unionDataLen){return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;}
        iRet = srcBuf.readCString(ref szGangShortName, (int)unionDataLen);
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (0 != szGangShortName[unionDataLen - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int szGangShortNameLen = TdrTypeUtil.cstrlen(szGangShortName) + 1;
        if (unionDataLen != szGangShortNameLen)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        iRet = srcBuf.readUInt16(ref wGangIconIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wMemberCount);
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
    /// Reads a fixed-width image instead of the length-prefixed stream: endian handling is disabled
    /// on the reader first, then exactly 128 and 32 bytes are read for the strings, followed by the
    /// two ushorts.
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

        // These widths match the constructor's array sizes; this method itself makes no terminator
        // or length check on what is read.
        int szGangNameSize = 128;
        iRet = srcBuf.readCString(ref szGangName,szGangNameSize);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int szGangShortNameSize = 32;
        iRet = srcBuf.readCString(ref szGangShortName,szGangShortNameSize);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wGangIconIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wMemberCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;

    }

    /// <summary>
    /// Fills a fresh text buffer through the overload below and returns its contents in buffer even
    /// when a field failed to print.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf;
        destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return ret;

    }

    /// <summary>
    /// Prints the fields in declaration order; the ushorts use "{0:d}", so a member count of 42
    /// prints as 42.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGangName]", (byte[])szGangName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGangShortName]", (byte[])szGangShortName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGangIconIndex]", "{0:d}", wGangIconIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMemberCount]", "{0:d}", wMemberCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;

    }


    /// <summary>
    /// Once the buffer checks pass this ends in TDR_ERR_HAVE_NOT_SET_SIZEINFO, because the overload
    /// it calls returns that code unconditionally; sizeInfo is never written.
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
    /// Zero-terminated byte strings whose array lengths are the caps pack and unpack enforce.
    /// </summary>
    public byte[]	szGangName;										/* 帮会名 */
    public byte[]	szGangShortName;								/* 帮会简称 */
    public ushort	wGangIconIndex;									/* 帮会图标索引 */
    public ushort	wMemberCount;									/* 成员数 */
    #endregion
    #region Attribute_Const
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    #endregion
}; /* end of struct GangSerachShowInfo */
}
