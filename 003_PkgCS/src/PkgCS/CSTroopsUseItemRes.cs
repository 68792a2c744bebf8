/*
 * Packs and unpacks a message that holds one unsigned 16-bit field, wResult, to and from TDR
 * buffers, and prints it as text. Each byte-array overload checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and calls the matching buffer overload. That overload settles the cut
 * version and then moves the field. load is the same as unpack except that it first calls
 * disableEndian on the read buffer. The only state is wResult, so no call order is required, and
 * getSizeInfo always returns TDR_ERR_NOT_SUPPORTED_FUNCTION.
 */
namespace PkgCS {
public class CSTroopsUseItemRes : tsf4g_csharp_interface
{
    /// <summary>
    /// This is the whole payload, written and read with writeUInt16/readUInt16 and printed in
    /// decimal. It holds 0 on a new object, because neither the constructor nor construct sets it.
    /// </summary>
    public ushort wResult;

    public CSTroopsUseItemRes()
    {
    }

    /// <summary>
    /// Does no work and always reports TDR_NO_ERROR, so wResult keeps its current value.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // The null test comes first so GetLength is never called on a null array. size may equal
        // the array length but not exceed it: with a 4-byte array, size 4 passes and size 5
        // returns TDR_ERR_INVALID_PARAM.
        if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if(iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            // buffer and usedSize are assigned here only when packing succeeded, so a failed pack
            // leaves usedSize as the caller passed it.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


        // A cutVer of 0 or above CURRVERSION selects CURRVERSION. Worked: with both constants at
        // 1, cutVer 0 or 7 becomes 1 and cutVer 1 stays 1, so the BASEVERSION test below passes
        // for any input.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if( BASEVERSION > cutVer )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERSION_FAILED;
        }

        // The do/while(false) gives each field step a break to the single return, so the first
        // failed write ends the method with that error.
        do
        {
            iRet = destBuf.writeUInt16( wResult );
            if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                break;
            }

        } while (false);

        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // Unlike the pack wrapper, this assigns usedSize even when the inner unpack returned an
        // error.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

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
            iRet = srcBuf.readUInt16( ref wResult );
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

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // This call on srcBuf is the only step that load has and unpack lacks; the version
        // handling and the readUInt16 that follow are the same.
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
            iRet = srcBuf.readUInt16( ref wResult );
            if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                break;
            }

        } while (false);

        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf visualBuffer=new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref visualBuffer, indent, separator);
        // buffer is set from the visual buffer whatever code the inner visualize returned.
        buffer = visualBuffer.getVisualBuf();
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // Prints wResult in decimal under the label [wResult], passing the caller's indent and
        // separator through.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
                                         "[wResult]",
                                         "{0:d}",
                                         wResult);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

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
        // Returns this code for any input without reading srcBuf or setting sizeInfo.
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_FUNCTION;
    }

    /// <summary>
    /// Raising BASEVERSION above a resolved cutVer makes pack, unpack and load return
    /// TDR_ERR_SET_VERSION_FAILED.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

}

}
