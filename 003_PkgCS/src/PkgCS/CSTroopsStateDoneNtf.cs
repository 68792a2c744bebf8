/*
 * Carries a fixed message of one 16-bit id and two bytes, and converts it to and from a byte
 * stream and a readable text dump. Each byte[] entry point validates the array, wraps it in a read
 * or write buffer and delegates to the buffer overload. That overload first clamps the requested
 * version, then handles wObjectUID, bTroopPos and bTroopProgress in that fixed order. pack, unpack
 * and load must keep this order identical so that bytes written by pack read back into the same
 * fields; the packed form is 4 bytes, 2 for the id and 1 for each byte field.
 */
namespace PkgCS {
public class CSTroopsStateDoneNtf : tsf4g_csharp_interface
{
    public ushort wObjectUID;
    public byte bTroopPos;
    public byte bTroopProgress;

    public CSTroopsStateDoneNtf()
    {
    }

    /// <summary>
    /// Nothing is initialised here: the fields keep their C# default of zero, and the method always
    /// reports success.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }

    /// <summary>
    /// Rejects a null or empty array, and a size larger than the array; a size smaller than the
    /// array length passes the check. buffer and usedSize are assigned only when every field was
    /// written, so on failure the caller's usedSize is left as it was.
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


        // Version clamp: 0 and anything above CURRVERSION are lowered to CURRVERSION. With both
        // constants at 1, every cutVer ends up as 1, so the BASEVERSION check below can only fail
        // if BASEVERSION is raised.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if( BASEVERSION > cutVer )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERSION_FAILED;
        }

        // The do/while(false) gives one exit point: the first failed write breaks out with its
        // error code, and fields written before it remain in the buffer.
        do
        {
            iRet = destBuf.writeUInt16( wObjectUID );
            if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                break;
            }

            iRet = destBuf.writeUInt8( bTroopPos );
            if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                break;
            }

            iRet = destBuf.writeUInt8( bTroopProgress );
            if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                break;
            }

        } while (false);

        return iRet;
    }

    /// <summary>
    /// Same argument checks as the byte[] pack, but usedSize is assigned from getUsedSize whether
    /// or not unpack succeeded.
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
    /// Reads in exactly the order pack writes: the 2-byte id, then position, then progress. After a
    /// failed read, the fields after it are not touched and keep whatever values they held before.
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
            iRet = srcBuf.readUInt16( ref wObjectUID );
            if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                break;
            }

            iRet = srcBuf.readUInt8( ref bTroopPos );
            if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                break;
            }

            iRet = srcBuf.readUInt8( ref bTroopProgress );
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
    /// Runs the same field sequence as unpack; the only difference is that disableEndian is called
    /// on srcBuf before the version check and the reads.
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
            iRet = srcBuf.readUInt16( ref wObjectUID );
            if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                break;
            }

            iRet = srcBuf.readUInt8( ref bTroopPos );
            if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                break;
            }

            iRet = srcBuf.readUInt8( ref bTroopProgress );
            if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                break;
            }

        } while (false);

        return iRet;
    }

    /// <summary>
    /// Builds a fresh text buffer and copies its contents to the string even when formatting fails,
    /// so whatever was printed is returned alongside the error.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf visualBuffer=new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref visualBuffer, indent, separator);
        buffer = visualBuffer.getVisualBuf();
        return iRet;
    }

    /// <summary>
    /// Adds one printVariable entry per field: the id in decimal and the two bytes as two-digit
    /// hex, so bTroopPos 10 prints as 0x0a. It stops at the first print error.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        do
        {
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
                                         "[wObjectUID]",
                                         "{0:d}",
                                         wObjectUID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                break;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
                                         "[bTroopPos]",
                                         "0x{0:x2}",
                                         bTroopPos);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                break;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
                                         "[bTroopProgress]",
                                         "0x{0:x2}",
                                         bTroopProgress);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                break;
            }
        } while (false);
        return iRet;
    }

    /// <summary>
    /// Returns INVALID_PARAM for an empty array or a size past its end. Any other input reaches the
    /// overload below and yields NOT_SUPPORTED_FUNCTION, with sizeInfo unchanged.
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
    /// These are the lowest and highest accepted versions; pack, unpack and load each clamp cutVer
    /// against this pair.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

}

}
