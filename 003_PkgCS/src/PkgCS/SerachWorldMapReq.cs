/*
 * Serialises a message whose only content is the byte field a, and dumps it as text. The byte[]
 * wrappers validate the array and delegate to buffer overloads. Those overloads clamp the version
 * and then write or read that single byte, so the packed message is exactly 1 byte. visualize
 * renders the byte in hex. getSizeInfo checks its arguments but never computes a size.
 */
namespace PkgCS {
public class SerachWorldMapReq : tsf4g_csharp_interface
{
    public byte a;

    public SerachWorldMapReq()
    {
    }

    /// <summary>
    /// No setup is done: a stays at its default of 0, and success is always returned.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }

    /// <summary>
    /// A null array, an empty array, or a size larger than the array length gives INVALID_PARAM. On
    /// failure, neither buffer nor usedSize is changed.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if(iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


        // 0, or anything above CURRVERSION, becomes CURRVERSION. Since BASEVERSION is also 1,
        // every input resolves to 1 and the failure branch below is not reached.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if( BASEVERSION > cutVer )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERSION_FAILED;
        }

        // Keeps the same break-on-error shape as the multi-field messages. With one field, iRet is
        // simply the result of the single write.
        do
        {
            iRet = destBuf.writeUInt8( a );
            if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                break;
            }

        } while (false);

        return iRet;
    }

    /// <summary>
    /// usedSize is assigned from the read buffer whether or not the read succeeded.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Reads the one byte into a and returns that read's result as is.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERSION_FAILED;
        }

        do
        {
            iRet = srcBuf.readUInt8( ref a );
            if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                break;
            }

        } while (false);

        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Same as unpack apart from the disableEndian call on srcBuf before reading.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERSION_FAILED;
        }

        do
        {
            iRet = srcBuf.readUInt8( ref a );
            if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                break;
            }

        } while (false);

        return iRet;
    }

    /// <summary>
    /// Returns the formatted text in buffer even when formatting reported an error.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf visualBuffer=new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref visualBuffer, indent, separator);
        buffer = visualBuffer.getVisualBuf();
        return iRet;
    }

    /// <summary>
    /// Prints a as two-digit hex, so 5 prints as 0x05 and 255 as 0xff.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
                                         "[a]",
                                         "0x{0:x2}",
                                         a);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// INVALID_PARAM for an empty array or a size beyond its length. Otherwise the overload below
    /// returns NOT_SUPPORTED_FUNCTION, and sizeInfo is left as passed in.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_FUNCTION;
    }

    /// <summary>
    /// Both bounds are 1, which is why the version clamp always settles on 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

}

}
