/*
 * Serializes a rank mask notification made of a 32-bit reload flag followed by two nested structs,
 * a RankMaskData and a RankPage. pack writes iIsReload, stRankMaskData and stRankPage in that
 * fixed order, and unpack and load read them back in the same order, so the three methods must
 * change together to keep the wire layout. Each step stops at the first error, leaving later
 * fields unwritten or unread. The byte-array overloads wrap the array in a TDR buffer and report
 * the bytes used, and visualize prints the fields in the same order, nesting each struct one
 * indent level deeper.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSRankMaskNtf: tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 209;
    /// <summary>
    /// Encoded as a plain signed 32-bit value at the start of the message; no range is checked, so
    /// any int value round-trips.
    /// </summary>
    public int iIsReload;
    public RankMaskData stRankMaskData;
    public RankPage stRankPage;
    /// <summary>
    /// Both nested structs are built here, so pack, unpack and visualize can call into them on a
    /// fresh object.
    /// </summary>
    public CSRankMaskNtf()
    {
        stRankMaskData = new RankMaskData();
        stRankPage = new RankPage();
    }

    /// <summary>
    /// Returns success without resetting any field; iIsReload and both structs keep their current
    /// contents.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // A null or empty array, or a size above the array length, fails before a buffer is
        // created, and usedSize is not written.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
        // Only a successful pack hands back the buffer's array and the byte count; on error the
        // caller's values stay as they were.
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

        // cutVer 0 or anything above 209 is treated as 209; a value such as 100 is kept and passed
        // down to both nested structs.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
        }

        // The flag goes first; if this write fails, neither nested struct is written.
        iRet = destBuf.writeInt32((int)iIsReload);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // Both nested structs receive the same clamped cutVer, so they encode with the version
        // chosen here.
        iRet = stRankMaskData.pack(ref destBuf,cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = stRankPage.pack(ref destBuf,cutVer);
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
        // usedSize is reported even on failure, giving the bytes consumed up to the point where
        // reading stopped.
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

        // Reading mirrors pack, starting with the flag; if this read fails, both nested structs
        // are left as they were.
        iRet = srcBuf.readInt32(ref iIsReload);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = stRankMaskData.unpack(ref srcBuf,cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = stRankPage.unpack(ref srcBuf,cutVer);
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
        // Only load calls disableEndian on the read buffer; the field order and version rule match
        // unpack.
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

        iRet = srcBuf.readInt32(ref iIsReload);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = stRankMaskData.load(ref srcBuf,cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = stRankPage.load(ref srcBuf,cutVer);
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

        // {0:d} prints the flag as a decimal integer, so a value of 1 appears as 1 and -1 as -1.
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iIsReload]", "{0:d}", iIsReload);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stRankMaskData]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // A negative indent is passed through unchanged; otherwise the struct's own fields print
        // one level deeper than its header, for example at 1 when indent is 0.
        if (0 > indent)
        {
            iRet = stRankMaskData.visualize(ref destBuf,indent,separator);
        }
        else
        {
            iRet = stRankMaskData.visualize(ref destBuf,indent+1,separator);
        }
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The second struct's header prints at the same indent as the other top-level fields.
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stRankPage]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (0 > indent)
        {
            iRet = stRankPage.visualize(ref destBuf,indent,separator);
        }
        else
        {
            iRet = stRankPage.visualize(ref destBuf,indent+1,separator);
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
        // Always returns TDR_ERR_USER_INVALID_CONVERT without reading srcBuf, so sizeInfo is never
        // set by this class.
        return TdrError.ErrorType.TDR_ERR_USER_INVALID_CONVERT;
    }
}
}
