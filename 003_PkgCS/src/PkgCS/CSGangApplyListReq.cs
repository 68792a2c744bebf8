/*
 * Serializes a request that carries a single 32-bit unique identifier, dwUniqueId. The byte-array
 * overloads of pack, unpack and load check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf and
 * delegate to the buffer overloads. Those overloads clamp cutVer, then write or read the one
 * field, and visualize prints it in decimal. Error codes from the buffer layer are returned as
 * soon as they appear.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
public class CSGangApplyListReq : tsf4g_csharp_interface
{
    /// <summary>
    /// The only field, so the encoded body is this value exactly as writeUInt32 emits it.
    /// </summary>
    public uint dwUniqueId;

    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public CSGangApplyListReq()
    {
    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    /// <summary>
    /// A null or empty buffer, or a size larger than the array, returns
    /// TDR_ERR_CALLER_PARAMETER_IS_NULL before any buffer object is made. buffer and usedSize are
    /// reassigned only when packing succeeds.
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

        // cutVer 0, or any value above 1, is treated as 1. With BASEVERSION also 1, the
        // TDR_ERR_SRC_DATA_VERSION_TOO_SMALL branch cannot trigger.
        if (cutVer == 0 || CSGangApplyListReq.CURRVERSION < cutVer)
            cutVer = CSGangApplyListReq.CURRVERSION;

        if (CSGangApplyListReq.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_SRC_DATA_VERSION_TOO_SMALL;
        }

        /* pack member: dwUniqueId */
        ret = destBuf.writeUInt32(dwUniqueId);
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

        // Set on success and failure alike, from however far bodyBuf advanced.
        usedSize = bodyBuf.getUsedSize();

        return ret;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CSGangApplyListReq.CURRVERSION < cutVer)
            cutVer = CSGangApplyListReq.CURRVERSION;

        if (CSGangApplyListReq.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_SRC_DATA_VERSION_TOO_SMALL;
        }

        /* unpack member: dwUniqueId */
        ret = srcBuf.readUInt32(ref dwUniqueId);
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
        // The disableEndian call is the only step that separates load from unpack; the field is
        // read with the same call.
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CSGangApplyListReq.CURRVERSION < cutVer)
            cutVer = CSGangApplyListReq.CURRVERSION;

        if (CSGangApplyListReq.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_SRC_DATA_VERSION_TOO_SMALL;
        }

        /* load member: dwUniqueId */
        ret = srcBuf.readUInt32(ref dwUniqueId);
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

        // Printed as plain decimal, e.g. 42 shows as 42 under the [dwUniqueId] label.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUniqueId]", "{0:d}", dwUniqueId);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }

    /// <summary>
    /// Checks length and size only, then defers to the overload below, which ignores bodyBuf and
    /// leaves sizeInfo as passed in.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_CALLER_PARAMETER_IS_NULL;
        }

        TdrReadBuf bodyBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = getSizeInfo(bodyBuf, ref sizeInfo);

        return ret;
    }

    /// <summary>
    /// Always returns TDR_ERR_NONSUPPORT_FUNCTION without reading srcBuf.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_NONSUPPORT_FUNCTION;
    }
}
}
