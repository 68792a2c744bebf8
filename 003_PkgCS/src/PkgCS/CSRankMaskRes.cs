/*
 * Serializes a rank mask response that echoes the original CSRankMaskReq and follows it with up to
 * ten int results. The echoed request's iCount decides how many entries of Res pack writes, unpack
 * reads and visualize prints, and each of those three rejects an iCount below 0 or above 10 before
 * touching Res. load behaves differently: it reads the echoed request and then always reads all
 * ten slots. With CURRVERSION 1, every cutVer is clamped to version 1 and passed to the nested
 * request.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSRankMaskRes: tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// CURRVERSION equals BASEVERSION, so 0 or any value above 1 becomes 1, and version 1 is the
    /// only one passed to stOriReq.
    /// </summary>
    public static readonly uint CURRVERSION = 1;
    public CSRankMaskReq stOriReq;
    /// <summary>
    /// Fixed at ten slots by the constructor; only the first stOriReq.iCount of them take part in
    /// pack, unpack and visualize, and the rest keep whatever they held.
    /// </summary>
    public int[] Res;
    public CSRankMaskRes()
    {
        stOriReq = new CSRankMaskReq();
        Res = new int[10];
    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
        // buffer and usedSize change only when the whole response, request plus results, was
        // written without error.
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

        // For example, cutVer 0 and cutVer 5 both become 1 here.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
        }

        iRet = stOriReq.pack(ref destBuf,cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The count is checked after stOriReq has been packed, so on a bad count the request's
        // bytes are already in destBuf when the error is returned.
        if (0 > stOriReq.iCount)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        // 10 is the length of Res: iCount 10 passes and writes every slot, while 11 is refused.
        if (10 < stOriReq.iCount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        // With iCount 3, this writes Res[0], Res[1] and Res[2] right after the request and nothing
        // for slots 3 to 9, so a reader learns the count from the request before reading results.
        for (int i0 = 0; i0 < stOriReq.iCount; ++i0)
        {
            iRet = destBuf.writeInt32((int)Res[i0]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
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
        // usedSize is set even when the read fails, counting the bytes consumed before the
        // failure.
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

        iRet = stOriReq.unpack(ref srcBuf,cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // iCount here comes from the bytes just read, so these checks keep the loop below from
        // indexing past the ten slots of Res.
        if (0 > stOriReq.iCount)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (10 < stOriReq.iCount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        // Slots at and after iCount are not overwritten, so values from an earlier unpack into the
        // same object stay there.
        for (int i0 = 0; i0 < stOriReq.iCount; ++i0)
        {
            iRet = srcBuf.readInt32(ref Res[i0]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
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

        iRet = stOriReq.load(ref srcBuf,cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // load ignores stOriReq.iCount and reads all ten ints, so it succeeds only if the data
        // after the request holds ten values.
        for (int i0 = 0; i0 < 10; ++i0)
        {
            iRet = srcBuf.readInt32(ref Res[i0]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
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

        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stOriReq]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (0 > indent)
        {
            iRet = stOriReq.visualize(ref destBuf,indent,separator);
        }
        else
        {
            iRet = stOriReq.visualize(ref destBuf,indent+1,separator);
        }
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // visualize repeats the count checks; a bad count returns an error after the request has
        // been printed but before any Res output.
        if (0 > stOriReq.iCount)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (10 < stOriReq.iCount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        // printArray writes the [Res] label with the count, and each value then follows with a
        // leading space: iCount 2 with values 5 and 7 appends " 5 7", and the separator character
        // is written after the last value.
        iRet = TdrBufUtil.printArray(ref destBuf,indent,separator, "[Res]", stOriReq.iCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        for (int i0 = 0; i0 < stOriReq.iCount; ++i0 )
        {
            iRet = destBuf.sprintf(" {0:d}", Res[i0]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        iRet = destBuf.sprintf("{0}", separator);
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
        // Always returns TDR_ERR_USER_INVALID_CONVERT and leaves sizeInfo unchanged, whatever
        // srcBuf holds.
        return TdrError.ErrorType.TDR_ERR_USER_INVALID_CONVERT;
    }
}
}
