/*
 * Holds one 16-bit value, wBatch, and converts it to and from a TDR byte stream or an indented
 * text dump. Each byte-array overload of pack, unpack and load checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and delegates to the buffer overload. The buffer overload clamps the
 * requested version and then writes or reads wBatch. load repeats unpack after calling
 * disableEndian on the read buffer. visualize wraps a TdrVisualBuf around the field printer in the
 * same way.
 */
namespace PkgCS {
  public class TaskEvent_AntModeReport:tsf4g_csharp_interface
  {
    /// <summary>
    /// These are the oldest and newest schema versions accepted, and both are 1. After clamping,
    /// every call is served as version 1.
    /// </summary>
    public static readonly uint BASEVERSION=(uint)1;
    public static readonly uint CURRVERSION=(uint)1;

    /// <summary>
    /// This is the only field that pack, unpack, load and visualize touch.
    /// </summary>
    public ushort wBatch;

    public TaskEvent_AntModeReport()
    {
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    /// <summary>
    /// A null or empty array, or a size larger than the array, is refused with
    /// TDR_ERR_ARG_INVALID_BUFFER before anything is written. For example, size 8 on a 4-byte array
    /// is refused.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUFFER;
        }

        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // buffer and usedSize change only on success. After any error, the caller's values are
            // left as they were.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;

    }
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
    	tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0, or one above CURRVERSION, selects the newest version: 0 becomes 1, 5
        // becomes 1, and 1 stays 1.
        if(cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        // A version older than BASEVERSION is refused with TDR_ERR_UNKOWN_VERION before the buffer
        // is touched.
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNKOWN_VERION;
        }



          // The order of writes is the wire layout, so unpack and load must read the same fields
          // in the same order.
          iRet = destBuf.writeUInt16(wBatch);
          if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
            return iRet;
          }

    	return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUFFER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

        // usedSize is set whether or not unpacking succeeded, so check the returned code before
        // trusting usedSize or wBatch.
        usedSize = srcBuf.getUsedSize();

       	return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


        if(cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNKOWN_VERION;
        }



          iRet = srcBuf.readUInt16(ref wBatch);
          if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
            return iRet;
          }

    	return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUFFER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

       	return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // This call is the only difference from unpack and is made before any read. srcBuf is
        // passed by ref, so the caller's buffer keeps the change after this returns.
        srcBuf.disableEndian();

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


        if(cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNKOWN_VERION;
        }



          iRet = srcBuf.readUInt16(ref wBatch);
          if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
            return iRet;
          }

    	return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);

        // The text is copied out even when printing failed, so buffer can hold partial output next
        // to an error code.
        buffer = visualBuf.getVisualBuf();

        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

          // wBatch prints in decimal under the label [wBatch], so 300 appears as 300, using the
          // caller's indent and separator.
          iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBatch]", "{0:d}", wBatch);
          if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
            return iRet;
          }


        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUFFER;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet =  getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENT;
    }
  }
}
