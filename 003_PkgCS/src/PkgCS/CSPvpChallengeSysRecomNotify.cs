/*
 * Serializes a message holding one PlayerBaseInfo and hands every operation to that nested struct.
 * The byte-array overloads of pack, unpack and load check the array and size, wrap the array in a
 * TdrWriteBuf or TdrReadBuf, call the buffer overload, and report how many bytes were used. The
 * buffer overloads normalise cutVer and pass it unchanged to stPlayerBaseInfo, so the whole nested
 * tree is encoded at one version. visualize writes a labelled header and then has the nested
 * struct print itself beneath it.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSPvpChallengeSysRecomNotify: tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 209;
    /// <summary>
    /// Created in the constructor and not reassigned anywhere in this class, so the calls made on
    /// it here find an object unless a caller replaces the field.
    /// </summary>
    public PlayerBaseInfo stPlayerBaseInfo;
    public CSPvpChallengeSysRecomNotify()
    {
        stPlayerBaseInfo = new PlayerBaseInfo();
    }

    /// <summary>
    /// Returns success without touching stPlayerBaseInfo, which keeps whatever state the
    /// constructor or later calls gave it.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // A null or empty array, or a size larger than the array, is rejected before any buffer is
        // built, so buffer and usedSize are left untouched on this path.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
        // buffer and usedSize are updated only on success; on any error from the nested pack, the
        // caller's array reference and usedSize keep their old values.
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 or above CURRVERSION means the newest layout: 0 becomes 209 and 300
        // becomes 209, while 150 is kept as is.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
        }

        iRet = stPlayerBaseInfo.pack(ref destBuf,cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
        // usedSize is set even when unpack fails, so it then counts the bytes consumed before the
        // error.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
        }

        iRet = stPlayerBaseInfo.unpack(ref srcBuf,cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // load differs from unpack only in calling disableEndian on the read buffer first; it
        // reads the same member with the same version rule.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
        }

        iRet = stPlayerBaseInfo.load(ref srcBuf,cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stPlayerBaseInfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // A negative indent is handed down unchanged, while a non-negative one grows by one, so
        // with indent 0 the header prints at level 0 and the player info's fields at level 1.
        if (0 > indent)
        {
            iRet = stPlayerBaseInfo.visualize(ref destBuf,indent,separator);
        }
        else
        {
            iRet = stPlayerBaseInfo.visualize(ref destBuf,indent+1,separator);
        }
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
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        // Never inspects srcBuf and always returns TDR_ERR_USER_INVALID_CONVERT, leaving sizeInfo
        // as it was; the byte-array overload can only return its own parameter error before
        // reaching this.
        return TdrError.ErrorType.TDR_ERR_USER_INVALID_CONVERT;
    }
}
}
