/*
 * Holds one 16-bit value, wCount, and converts it to and from a TDR byte stream or a text dump.
 * The byte-array overloads validate the array, wrap it in a TdrWriteBuf or TdrReadBuf, and call
 * the buffer overloads. Those overloads clamp cutVer and then write or read wCount. load performs
 * the same read as unpack but first calls disableEndian on the buffer. visualize collects wCount's
 * text in a TdrVisualBuf.
 */
namespace PkgCS {
  public class TaskEvent_RaidReport:tsf4g_csharp_interface
  {
    /// <summary>
    /// Both bounds are 1, so any requested version is served as version 1 after clamping.
    /// </summary>
    public static readonly uint BASEVERSION=(uint)1;
    public static readonly uint CURRVERSION=(uint)1;

    /// <summary>
    /// This is the single field serialized by pack, unpack and load, and printed by visualize.
    /// </summary>
    public ushort wCount;

    public TaskEvent_RaidReport()
    {
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    /// <summary>
    /// The array must be non-null and non-empty, and size must not exceed its length. For instance,
    /// size 6 on a 2-byte array gives TDR_ERR_ARG_INVALID_BUFFER.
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
            // These ref outputs are assigned only when packing succeeded. On failure the caller's
            // buffer and usedSize are unchanged.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;

    }
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
    	tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0, or one above CURRVERSION, means the newest version: cutVer 0 and cutVer 7
        // both become 1.
        if(cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        // Anything older than BASEVERSION is refused with TDR_ERR_UNKOWN_VERION before writing.
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNKOWN_VERION;
        }



          // This is the sole wire field; unpack and load must read the same type at the same
          // position.
          iRet = destBuf.writeUInt16(wCount);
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

        // usedSize is filled in regardless of success, so check the returned code first.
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



          iRet = srcBuf.readUInt16(ref wCount);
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
        // This is what sets load apart from unpack. It runs before the read, and because srcBuf is
        // passed by ref, the caller's buffer keeps the change afterwards.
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



          iRet = srcBuf.readUInt16(ref wCount);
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

        // buffer receives the text even when printing returned an error, so it may be partial.
        buffer = visualBuf.getVisualBuf();

        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

          // wCount prints in decimal under [wCount], so 42 appears as 42.
          iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCount]", "{0:d}", wCount);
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
