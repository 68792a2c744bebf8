/*
 * Carries a one-byte signed result code followed by a CSGangSettingContext, and converts both to
 * and from a byte buffer. pack, unpack and load handle chResult first, then pass the same buffer
 * and the clamped cutVer to the nested context. The encoding is therefore one byte followed by the
 * context's encoding, and all three methods must keep that order. The byte[] overloads wrap the
 * array and forward to the buffer overloads. visualize prints chResult in hex, then the context
 * one indent deeper.
 */
namespace PkgCS
{
   public class CSGangSettingRes : tsf4g_csharp_interface
   {
    /// <summary>
    /// The constructor does not set this field, so a new instance holds 0 until it is assigned or
    /// read from a buffer.
    /// </summary>
    public sbyte chResult;
    /// <summary>
    /// Created in the constructor, so the nested pack, unpack, load and visualize calls have an
    /// object to use.
    /// </summary>
    public CSGangSettingContext stCSGangSettingContext;
    public CSGangSettingRes()
    {
      stCSGangSettingContext = new CSGangSettingContext();
    }

    public static readonly uint BASEVERSION = 1;

    public static readonly uint CURRVERSION = 1;

    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
      tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      return error;
    }

    /// <summary>
    /// Rejects a null or empty buffer, or a size larger than the array; buffer and usedSize are
    /// replaced only when pack succeeds.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)) )
      {
         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }

      tsf4g_tdr_csharp.TdrWriteBuf hostBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

      tsf4g_tdr_csharp.TdrError.ErrorType error = this.pack(ref hostBuf, cutVer);
      if (error == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        buffer = hostBuf.getBeginPtr();
        usedSize = hostBuf.getUsedSize();
      }

      return error;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType hostRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      // 0, or anything above CURRVERSION, becomes CURRVERSION; with both constants at 1, cutVer
      // always ends as 1 here.
      if ((0 == cutVer) || (CURRVERSION < cutVer))
      {
          cutVer = CURRVERSION;
      }


      if (BASEVERSION > cutVer)
      {
         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE;
      }

      //pack field chResult, type int8
      hostRet = destBuf.writeInt8(chResult);
      // If the result byte cannot be written, the context is never packed and the error returns at
      // once, leaving the buffer partly written.
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != hostRet)
      {
        return hostRet;
      }

      //pack field stCSGangSettingContext, type CSGangSettingContext
      hostRet = stCSGangSettingContext.pack(ref destBuf, cutVer);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != hostRet)
      {
        return hostRet;
      }
      return hostRet;
    }


    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)) )
      {
         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }

      tsf4g_tdr_csharp.TdrReadBuf hostBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

      tsf4g_tdr_csharp.TdrError.ErrorType error = this.unpack(ref hostBuf, cutVer);
      // usedSize is set even on failure, so the caller can see how many bytes were consumed before
      // the error.
      usedSize = hostBuf.getUsedSize();

      return error;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType hostRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      if ((0 == cutVer) || (CURRVERSION < cutVer))
      {
          cutVer = CURRVERSION;
      }


      if (BASEVERSION > cutVer)
      {
         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE;
      }

      //unpack field chResult, type int8
      hostRet = srcBuf.readInt8(ref chResult);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != hostRet)
      {
        return hostRet;
      }

      //unpack field stCSGangSettingContext, type CSGangSettingContext
      hostRet = stCSGangSettingContext.unpack(ref srcBuf, cutVer);
      // A failure inside the context comes after chResult has already been read, so chResult may
      // hold a new value while the context is only partly filled.
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != hostRet)
      {
        return hostRet;
      }
      return hostRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)) )
      {
         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }

      tsf4g_tdr_csharp.TdrReadBuf hostBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

      tsf4g_tdr_csharp.TdrError.ErrorType error = this.load(ref hostBuf, cutVer);
      usedSize = hostBuf.getUsedSize();

      return error;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)
    {
      // Byte-order conversion is switched off before chResult is read; a single byte is not
      // affected, but the same reader is then passed to the nested load.
      srcBuf.disableEndian();
      tsf4g_tdr_csharp.TdrError.ErrorType hostRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      if ((0 == cutVer) || (CURRVERSION < cutVer))
      {
          cutVer = CURRVERSION;
      }


      if (BASEVERSION > cutVer)
      {
         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE;
      }

      //load field chResult, type int8
      hostRet = srcBuf.readInt8(ref chResult);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != hostRet)
      {
        return hostRet;
      }

      //load field stCSGangSettingContext, type CSGangSettingContext
      hostRet = stCSGangSettingContext.load(ref srcBuf, cutVer);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != hostRet)
      {
        return hostRet;
      }

      return hostRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
      tsf4g_tdr_csharp.TdrVisualBuf hostBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

      tsf4g_tdr_csharp.TdrError.ErrorType error = this.visualize(ref hostBuf, indent, separator);
      buffer = hostBuf.getVisualBuf();

      return error;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
      // chResult is printed with the format "0x{0:x2}", for example 5 as 0x05, before the context
      // heading and its fields.
      tsf4g_tdr_csharp.TdrError.ErrorType hostRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      //visualize field chResult, type int8
      hostRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chResult]", "0x{0:x2}", chResult);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != hostRet)
      {
        return hostRet;
      }

      //visualize field stCSGangSettingContext, type CSGangSettingContext
      hostRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSGangSettingContext]", true);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != hostRet)
      {
        return hostRet;
      }

      // A negative indent is forwarded unchanged; zero or positive is raised by one, for example 0
      // becomes 1, so the context prints under its heading.
      if (0 > indent)
      {
          hostRet = stCSGangSettingContext.visualize(ref destBuf, indent, separator);
      }
      else
      {
          hostRet = stCSGangSettingContext.visualize(ref destBuf, indent + 1, separator);
      }
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != hostRet)
      {
        return hostRet;
      }

      return hostRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
      // Checks only length and size; the inner overload returns TDR_ERR_NOT_IMPLEMENT for every
      // input, so sizeInfo is never filled.
      if (((0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)) )
      {
         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }

      tsf4g_tdr_csharp.TdrReadBuf hostBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

      tsf4g_tdr_csharp.TdrError.ErrorType error = this.getSizeInfo(hostBuf, ref sizeInfo);

      return error;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENT;
    }
 }
}
