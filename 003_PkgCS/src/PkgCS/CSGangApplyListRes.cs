/*
 * Serializes a response holding one signed 8-bit result code, chResult. The byte-array overloads
 * validate the buffer, wrap it and delegate to the TdrWriteBuf or TdrReadBuf overloads. Those
 * clamp cutVer and then write or read the single field with the Int8 calls. visualize renders the
 * code in hex, and getSizeInfo reports the function as unsupported.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
public class CSGangApplyListRes : tsf4g_csharp_interface
{
    /// <summary>
    /// Signed 8-bit result code, written and read with the Int8 calls and shown in hex by
    /// visualize.
    /// </summary>
    public sbyte chResult;

    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public CSGangApplyListRes()
    {
    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    /// <summary>
    /// Rejects a null or empty buffer, or size beyond its length, with
    /// TDR_ERR_CALLER_PARAMETER_IS_NULL. buffer and usedSize change only after a successful pack.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_CALLER_PARAMETER_IS_NULL;
        }
        TdrWriteBuf bodyBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = pack(ref bodyBuf, cutVer);

        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = bodyBuf.getBeginPtr();
            usedSize = bodyBuf.getUsedSize();
        }

        return ret;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // 0 or anything above 1 becomes 1, so with both constants at 1 the version error branch
        // below is unreachable.
        if (cutVer == 0 || CSGangApplyListRes.CURRVERSION < cutVer)
            cutVer = CSGangApplyListRes.CURRVERSION;

        if (CSGangApplyListRes.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_SRC_DATA_VERSION_TOO_SMALL;
        }

        /* pack member: chResult */
        ret = destBuf.writeInt8(chResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_CALLER_PARAMETER_IS_NULL;
        }
        TdrReadBuf bodyBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack(ref bodyBuf, cutVer);

        // Assigned even when unpack fails, reporting how far bodyBuf got.
        usedSize = bodyBuf.getUsedSize();

        return ret;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CSGangApplyListRes.CURRVERSION < cutVer)
            cutVer = CSGangApplyListRes.CURRVERSION;

        if (CSGangApplyListRes.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_SRC_DATA_VERSION_TOO_SMALL;
        }

        /* unpack member: chResult */
        ret = srcBuf.readInt8(ref chResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_CALLER_PARAMETER_IS_NULL;
        }
        TdrReadBuf bodyBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref bodyBuf, cutVer);

        usedSize = bodyBuf.getUsedSize();

        return ret;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Apart from this disableEndian call, load reads chResult exactly as unpack does.
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CSGangApplyListRes.CURRVERSION < cutVer)
            cutVer = CSGangApplyListRes.CURRVERSION;

        if (CSGangApplyListRes.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_SRC_DATA_VERSION_TOO_SMALL;
        }

        /* load member: chResult */
        ret = srcBuf.readInt8(ref chResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();
        return ret;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // The x2 format prints two hex digits, so 5 shows as 0x05 and -1 as 0xff.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chResult]", "0x{0:x2}", chResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // Validates length and size only; the overload it calls does not look at the data.
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_CALLER_PARAMETER_IS_NULL;
        }

        TdrReadBuf bodyBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = getSizeInfo(bodyBuf, ref sizeInfo);

        return ret;
    }

    /// <summary>
    /// Always returns TDR_ERR_NONSUPPORT_FUNCTION and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_NONSUPPORT_FUNCTION;
    }
}
}
