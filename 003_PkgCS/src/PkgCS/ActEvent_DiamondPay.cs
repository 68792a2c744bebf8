/*
 * Packs and unpacks a record with one unsigned 32-bit value, dwPayValue, using the
 * tsf4g_tdr_csharp buffers. The byte-array entry points for pack, unpack, load and getSizeInfo
 * check the array first. They then wrap it in a TdrWriteBuf or TdrReadBuf and pass it to the
 * matching buffer overload. Those overloads clamp the requested version and then move the field.
 * visualize builds a text dump the same way. pack writes the one field and both unpack and load
 * read it, so data packed here reads back with either reader.
 */
namespace PkgCS
{
using tsf4g_tdr_csharp;

public class ActEvent_DiamondPay : tsf4g_csharp_interface
{
    public ActEvent_DiamondPay()
    {
    }

    /// <summary>
    /// There is nothing to set up, so dwPayValue keeps its current value, which is 0 on a new
    /// object.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;


        return _error;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // A null or empty array, or a size larger than the array, is rejected before any buffer is
        // built. The write path returns the error code named for unpacking.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY_FOR_UNPACK;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        // The caller's buffer and usedSize are replaced only on success. On failure both keep the
        // values they had before the call.
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }


    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0, or anything above CURRVERSION, becomes CURRVERSION. With both constants
        // at 1, a cutVer of 0, 1 or 7 becomes 1 and passes the BASEVERSION check below.
        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }


        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
        }

        _error = destBuf.writeUInt32(dwPayValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }


        return _error;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY_FOR_UNPACK;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // usedSize is set from the read buffer even when unpack fails, whereas pack leaves it
        // unchanged on error.
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }


        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
        }

        _error = srcBuf.readUInt32(ref dwPayValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }


        return _error;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY_FOR_UNPACK;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // This reads the same field as unpack. The only difference is that srcBuf.disableEndian()
        // is called before anything is read.
        srcBuf.disableEndian();
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }


        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
        }

        _error = srcBuf.readUInt32(ref dwPayValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }


        return _error;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf visualBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
        // buffer receives the text gathered so far even if visualize returned an error, so it may
        // hold only part of the dump.
        buffer = visualBuf.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

        _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPayValue]", "{0:d}", dwPayValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        return _error;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY_FOR_UNPACK;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// This overload always reports the function as unsupported and leaves srcBuf and sizeInfo
    /// untouched. The byte-array overload only adds its array check before it gets here.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {



        return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_FUNC_IN_THIS_VERSION;
    }

    public uint dwPayValue;

    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
}

} // PkgCS
