/*
 * Serializes one request that carries a single unsigned 32-bit item id, using the tsf4g TDR buffer
 * classes. Each byte[] overload of pack, unpack and load checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and calls the overload that takes that buffer. That overload
 * normalizes cutVer and then moves the one field. load differs from unpack only in calling
 * disableEndian on the read buffer first. visualize renders the field as labelled text.
 */
using tsf4g_tdr_csharp;


namespace PkgCS {
public class CSGangDungeonDropApplyReq : tsf4g_csharp_interface {
    /// <summary>
    /// The only field; every pack, unpack and load path moves it as four bytes.
    /// </summary>
    public uint dwItemId;

    public CSGangDungeonDropApplyReq()
    {
    }

    /// <summary>
    /// The only field is a value type, so there is nothing to set up and the result is always
    /// TDR_NO_ERROR.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // A null or empty array, or a size larger than the array, is rejected before any buffer is
        // built, and usedSize is left as it was.
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_SRC_BUF_LESS_THAN_REQIRED;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

        // The caller's array and usedSize are updated only on success; on failure both keep the
        // values passed in.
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

        // A cutVer of 0 means current, and anything above CURRVERSION is lowered to it. With
        // CURRVERSION 1, both 0 and 7 become 1 before the base check.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_USED_FOR_CUT_BUT_VERSION_TOO_LOW;
        }

        iRet = destBuf.writeUInt32(this.dwItemId);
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
        // Unlike pack, usedSize is assigned even when reading fails, taken from whatever the read
        // buffer reports at that point.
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

        iRet = srcBuf.readUInt32(ref this.dwItemId);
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

        // This call is the only step that sets load apart from unpack for this type.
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

        iRet = srcBuf.readUInt32(ref this.dwItemId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf visualbuffer = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref visualbuffer, indent, separator);
        // buffer receives the visual buffer's text whether or not iRet reports an error.
        buffer = visualbuffer.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Prints the id in decimal under the label [dwItemId]; 42 prints as 42.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwItemId]", "{0:d}", dwItemId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    /// <summary>
    /// Both are 1, so the cutVer handling in pack, unpack and load turns every requested version
    /// into 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo){

        if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_SRC_BUF_LESS_THAN_REQIRED;
        }

        TdrReadBuf srcbuf = new TdrReadBuf(ref buffer, size);
        // Same size checks as the other wrappers; the result comes only from the overload below.
        TdrError.ErrorType iRet = getSizeInfo(srcbuf, ref sizeInfo);
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        // No size info is offered for this type: the result is always TDR_ERR_INFO_NOT_SUPPORT and
        // sizeInfo is never written.
        return TdrError.ErrorType.TDR_ERR_INFO_NOT_SUPPORT;
    }
}
}
