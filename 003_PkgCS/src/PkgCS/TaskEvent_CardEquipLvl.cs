/*
 * Holds a byte bType and two ushorts, wID and wEquipLvl, and converts them to and from a TDR byte
 * stream or an indented text dump. Each byte-array overload checks its arguments, wraps the array
 * in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and delegates to the buffer overload. The buffer
 * overload handles the three fields in the fixed order bType, wID, wEquipLvl. Every step stops at
 * the first non-success code, so a failure partway leaves the later fields unprocessed. load
 * differs from unpack only in calling disableEndian on the read buffer first.
 */
namespace PkgCS {
  public class TaskEvent_CardEquipLvl:tsf4g_csharp_interface
  {
    /// <summary>
    /// The oldest and newest accepted schema versions are both 1, so a clamped cutVer always ends
    /// up as 1.
    /// </summary>
    public static readonly uint BASEVERSION=(uint)1;
    public static readonly uint CURRVERSION=(uint)1;

    /// <summary>
    /// The declaration order matches the wire order used by pack, unpack and load: one byte
    /// followed by two 16-bit values.
    /// </summary>
    public byte bType;
    public ushort wID;
    public ushort wEquipLvl;

    public TaskEvent_CardEquipLvl()
    {
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    /// <summary>
    /// A null or empty array, or a size beyond the array length, returns TDR_ERR_ARG_INVALID_BUFFER
    /// before any write. For example, size 10 on a 5-byte array is rejected.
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
            // Only a successful pack hands back the buffer and its used size. On error, both ref
            // arguments keep their earlier values.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;

    }
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
    	tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // 0, or anything above CURRVERSION, selects the newest version, so cutVer 0 and cutVer 3
        // both become 1.
        if(cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        // A requested version older than BASEVERSION yields TDR_ERR_UNKOWN_VERION with nothing
        // written.
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNKOWN_VERION;
        }



          // If this write fails, wID and wEquipLvl are never written and the error code is
          // returned unchanged.
          iRet = destBuf.writeUInt8(bType);
          if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
            return iRet;
          }

          iRet = destBuf.writeUInt16(wID);
          if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
            return iRet;
          }

          iRet = destBuf.writeUInt16(wEquipLvl);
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

        // usedSize is reported even when unpacking failed, so callers must check the returned code
        // before relying on it.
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



          // Fields are overwritten one at a time. If reading wID fails, bType already holds the
          // new value, while wID and wEquipLvl keep their old ones.
          iRet = srcBuf.readUInt8(ref bType);
          if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
            return iRet;
          }

          iRet = srcBuf.readUInt16(ref wID);
          if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
            return iRet;
          }

          iRet = srcBuf.readUInt16(ref wEquipLvl);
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
        // This call happens before any field is read. Because srcBuf is passed by ref, the
        // caller's buffer keeps the change after load returns.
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



          iRet = srcBuf.readUInt8(ref bType);
          if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
            return iRet;
          }

          iRet = srcBuf.readUInt16(ref wID);
          if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
            return iRet;
          }

          iRet = srcBuf.readUInt16(ref wEquipLvl);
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

        // The collected text is returned even if a field failed to print, so partial output can
        // accompany an error.
        buffer = visualBuf.getVisualBuf();

        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

          // bType prints as two lowercase hex digits after 0x, so 10 shows as 0x0a. The two
          // ushorts print in decimal.
          iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType);
          if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
            return iRet;
          }

          iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wID]", "{0:d}", wID);
          if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
            return iRet;
          }

          iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEquipLvl]", "{0:d}", wEquipLvl);
          if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
            return iRet;
          }


        return iRet;
    }
    /// <summary>
    /// An empty array or a size beyond its length is refused. Otherwise the result of the buffer
    /// overload below is returned unchanged.
    /// </summary>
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
