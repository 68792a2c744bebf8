/*
 * Converts an Equipment record, an ItemCommonHeader followed by the 16-bit wCount, to and from TDR
 * byte buffers, and renders it as indented text. The byte-array overloads of pack, unpack and load
 * validate the array, wrap it in a TdrWriteBuf or TdrReadBuf, and delegate to the buffer
 * overloads. Those overloads clamp cutVer and then process stHeader before wCount. Any non-zero
 * error code returns at once, leaving the rest unprocessed.
 */
using tsf4g_tdr_csharp;
namespace PkgCS{
public class Equipment : tsf4g_csharp_interface 
{
/// <summary>
/// The constructor fills this in. Every serialize and visualize path calls it directly, so
/// replacing it with null would throw.
/// </summary>
public ItemCommonHeader stHeader;
/// <summary>
/// Always follows the header in the byte stream as a 16-bit unsigned value.
/// </summary>
public ushort wCount;
    /// <summary>
    /// With BASEVERSION and CURRVERSION both 1, any cutVer is clamped to 1, so the too-old-version
    /// error cannot occur for this type.
    /// </summary>
    static public readonly uint BASEVERSION = (uint)1;
    static public readonly uint CURRVERSION = (uint)1;
    
    public Equipment 
    ()
    {
            stHeader = new ItemCommonHeader();
    }
    public TdrError.ErrorType construct()
    {
            TdrError.ErrorType INextError = TdrError.ErrorType.TDR_NO_ERROR;
    return INextError;
}
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
    // An array that is null, empty or shorter than size is rejected up front with this code.
    if ( null == buffer
        || buffer.GetLength(0) == 0
        || size > buffer.GetLength(0) )
    {
        return TdrError.ErrorType.TDR_ERR_SRCBUF_LESS_THEN_DSTBUF_FOR_SPACE;
    }
    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        ret = pack(ref destBuf, cutVer);
        // On failure the caller's buffer reference and usedSize are left unchanged.
        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
    return ret;
}
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
    TdrError.ErrorType INextError = TdrError.ErrorType.TDR_NO_ERROR;
    // 0 and any value above CURRVERSION select the current version. For example, cutVer 3 is
    // treated as 1.
    if ( 0 == cutVer || CURRVERSION < cutVer )
    {
        cutVer = CURRVERSION;
    }
    if ( BASEVERSION > cutVer )
    {
        return TdrError.ErrorType.TDR_ERR_USED_VERSION_LESS_THEN_BASE_VERSION;
    }
    // The header must come before wCount, since the unpack and load overloads read the fields in
    // that same order.
    INextError = stHeader.pack(ref destBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
        INextError = destBuf.writeUInt16(wCount);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
                return INextError;
    }
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
    if ( null == buffer
        || buffer.GetLength(0) == 0
        || size > buffer.GetLength(0) )
    {
        return TdrError.ErrorType.TDR_ERR_SRCBUF_LESS_THEN_DSTBUF_FOR_SPACE;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        ret = unpack(ref srcBuf, cutVer);
        // usedSize is reported whether or not unpack succeeded.
        usedSize = srcBuf.getUsedSize();
        return ret;
}
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
    TdrError.ErrorType INextError = TdrError.ErrorType.TDR_NO_ERROR;
    if ( 0 == cutVer || CURRVERSION < cutVer )
    {
        cutVer = CURRVERSION;
    }
    if ( BASEVERSION > cutVer )
    {
        return TdrError.ErrorType.TDR_ERR_USED_VERSION_LESS_THEN_BASE_VERSION;
    }
    INextError = stHeader.unpack(ref srcBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
        INextError = srcBuf.readUInt16(ref wCount);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
                return INextError;
    }
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
    if ( null == buffer
        || buffer.GetLength(0) == 0
        || size > buffer.GetLength(0) )
    {
        return TdrError.ErrorType.TDR_ERR_SRCBUF_LESS_THEN_DSTBUF_FOR_SPACE;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        ret = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Only load calls disableEndian on the read buffer before reading. The field order matches
        // unpack, but the header is handled through stHeader.load.
        srcBuf.disableEndian();
    TdrError.ErrorType INextError = TdrError.ErrorType.TDR_NO_ERROR;
    if ( 0 == cutVer || CURRVERSION < cutVer )
    {
        cutVer = CURRVERSION;
    }
    if ( BASEVERSION > cutVer )
    {
        return TdrError.ErrorType.TDR_ERR_USED_VERSION_LESS_THEN_BASE_VERSION;
    }
    INextError = stHeader.load(ref srcBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
        INextError = srcBuf.readUInt16(ref wCount);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
                return INextError;
    }
    public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
    {
        TdrError.ErrorType INextError = TdrError.ErrorType.TDR_NO_ERROR;
        TdrVisualBuf destBuf = new TdrVisualBuf();
        INextError = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return INextError;
    }
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
    TdrError.ErrorType INextError = TdrError.ErrorType.TDR_NO_ERROR;
        INextError = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stHeader]",true);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
    // A negative indent is forwarded unchanged. Otherwise the header is nested one level deeper:
    // indent 0 gives the header 1, and wCount stays at 0.
    if (0 > indent)
    {
        INextError = stHeader.visualize(ref destBuf,indent,separator);
    }
    else
    {
        INextError = stHeader.visualize(ref destBuf,indent + 1,separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
        INextError = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wCount]","{0:d}",wCount);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
    return INextError;
}
    // compute size information according to the specified buffer
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
    // If these checks pass, the result is always the error from the overload below.
    if ( buffer.GetLength(0) == 0
        || size > buffer.GetLength(0) )
    {
        return TdrError.ErrorType.TDR_ERR_SRCBUF_LESS_THEN_DSTBUF_FOR_SPACE;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType INextError = TdrError.ErrorType.TDR_NO_ERROR;
        INextError = getSizeInfo(srcBuf, ref sizeInfo);
        return INextError;
    }
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        // Unconditionally returns this error and leaves sizeInfo unassigned, so size information
        // is never available here.
        return TdrError.ErrorType.TDR_ERR_HOSTLAYOUT_INFO_CANNT_BE_USED_TO_CALCULATION;
    }
}
}
