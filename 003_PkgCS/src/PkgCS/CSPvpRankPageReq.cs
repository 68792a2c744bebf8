/*
 * Carries one 32-bit page number and converts it between the object and byte buffers with the
 * tsf4g TDR buffer classes, plus a text dump. Each byte-array entry point (pack, unpack, load,
 * getSizeInfo) checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the
 * overload that takes the buffer object. Nested messages can call those overloads directly on a
 * shared buffer. The only state is iPageid, and with a single version every accepted cutVer gives
 * the same four-byte layout.
 */
namespace PkgCS
{
//[TDR_CSHARP(name:CSPvpRankPageReq,version:1,desc:排位分页请求)
public class CSPvpRankPageReq : tsf4g_csharp_interface
{

    /// <summary>
    /// BASEVERSION and CURRVERSION bound the versions the codec accepts; both are 1, so no field
    /// here is gated by version.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// The whole payload: written and read as one int32, with nothing else on the wire.
    /// </summary>
    public int iPageid;


    public CSPvpRankPageReq()
    {
    }

    /// <summary>
    /// There is nothing to reset, so construct only reports success.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
     {
        // Rejects a null or empty array, or a size claiming more bytes than the array holds.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        tsf4g_tdr_csharp.TdrWriteBuf dest_buf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType error = pack(ref dest_buf, cutVer);
        // On failure, buffer and usedSize keep the caller's values; on success, buffer is replaced
        // with whatever getBeginPtr returns and usedSize gets the byte count written.
        if (error == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            //更新buffer
            buffer = dest_buf.getBeginPtr();
            usedSize = dest_buf.getUsedSize();
        }
        return error;
    }



    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) 
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 means the current version, and any newer version is clamped down, e.g.
        // cutVer 5 becomes 1.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION  > cutVer)
        {
          return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_MISMATCH;
        }

        // Any write error, such as too little room left in destBuf, is returned unchanged.
        ret = destBuf.writeInt32(iPageid);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }


        return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
     {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        tsf4g_tdr_csharp.TdrReadBuf src_buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType error = unpack(ref src_buf, cutVer);
        // usedSize is taken from the read buffer whether or not unpacking succeeded.
        usedSize = src_buf.getUsedSize();
        return error;
    }



    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION  > cutVer)
        {
          return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_MISMATCH;
        }

        ret = srcBuf.readInt32(ref iPageid);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }


        return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
     {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        tsf4g_tdr_csharp.TdrReadBuf src_buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType error = load(ref src_buf, cutVer);
        usedSize = src_buf.getUsedSize();
        return error;
    }



    /// <summary>
    /// Differs from unpack only by calling disableEndian on the buffer before reading; the field
    /// read is the same single int32.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
    {

        srcBuf.disableEndian();

        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION  > cutVer)
        {
          return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_MISMATCH;
        }

        ret = srcBuf.readInt32(ref iPageid);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }


        return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
     {
        tsf4g_tdr_csharp.TdrVisualBuf dest_buf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType error = visualize(ref dest_buf, indent, separator);
        buffer = dest_buf.getVisualBuf();

        return error;
    }

    public  tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) 
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // Prints the field in decimal under the label [iPageid].
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPageid]", "{0:d}", iPageid );
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Builds a read buffer over the first size bytes and hands off; the result is always the error
    /// from the overload below.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
     {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf src_buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType error = getSizeInfo(src_buf, ref sizeInfo);
        return error;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) 
    {
        // No size-info field is defined for this message, so this always returns
        // TDR_ERR_SIZEINFO_INVALID_IN_META and leaves sizeInfo unchanged.
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_INVALID_IN_META;
    }



}

}
