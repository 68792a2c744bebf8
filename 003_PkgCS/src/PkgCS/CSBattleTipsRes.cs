/*
 * Carries a single 32-bit result code, which is packed, unpacked or loaded as one int32 and
 * printed in decimal by visualize. The byte-array overloads validate the caller's array, wrap it
 * in a TDR read or write buffer and hand off to the buffer overloads, which read or write iResult
 * directly. Every path moves the same one field, so the encoded form never varies in layout.
 */
using tsf4g_tdr_csharp;


namespace PkgCS
{
public class CSBattleTipsRes : tsf4g_csharp_interface
{
    public CSBattleTipsRes()
    {
    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

        return _ret;
    }

    /// <summary>
    /// buffer and usedSize are written back only after a successful pack; a failure leaves them as
    /// the caller passed them.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || size > buffer.GetLength(0) || 0 == buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType ret = this.pack(ref srcBuf, cutVer);
        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = srcBuf.getBeginPtr();
            usedSize = srcBuf.getUsedSize();
        }

        return ret;
    }


    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 or above CURRVERSION becomes CURRVERSION. Both limits are 1, so every
        // value ends up as 1 and the base check below never triggers.
        if (0 == cutVer || cutVer > CURRVERSION )
        {
            cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASEVER;
        }


        do { _ret = destBuf.writeInt32((int)iResult);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);

        return _ret;


    }

    /// <summary>
    /// usedSize is set whatever the result, so after a failed read it shows how many bytes were
    /// consumed.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || size > buffer.GetLength(0) || 0 == buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return ret;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || cutVer > CURRVERSION )
        {
            cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASEVER;
        }


        do { _ret = srcBuf.readInt32(ref iResult);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);

        return _ret;


    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || size > buffer.GetLength(0) || 0 == buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return ret;
    }


    /// <summary>
    /// load reads the same single int32 as unpack, but calls disableEndian on the buffer before
    /// reading.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || cutVer > CURRVERSION )
        {
            cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASEVER;
        }


        do { _ret = srcBuf.readInt32(ref iResult);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);

        return _ret;

    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return ret;
    }


    /// <summary>
    /// iResult is printed with the {0:d} format, and any error from the printer is returned as is.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

        do { _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);


        return _ret;
    }


    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

        return ret;
    }

    /// <summary>
    /// Size queries are not supported for this type. The result is always
    /// TDR_ERR_NO_SUPPORT_METALIB, and sizeInfo is never written.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_NO_SUPPORT_METALIB;
    }


    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// Sent as a signed 32-bit integer by pack, unpack and load alike.
    /// </summary>
    public int iResult ; 
    }
}
