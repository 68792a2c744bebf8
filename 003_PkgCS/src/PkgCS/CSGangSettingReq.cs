/*
 * Carries one CSGangSettingContext and converts it to and from a byte buffer by handing each step
 * to that nested object. pack, unpack and load clamp cutVer to the current version and pass the
 * clamped value on, so the nested object works at the same version. The byte[] overloads wrap the
 * array in a TdrWriteBuf or TdrReadBuf and forward to the buffer overloads. visualize prints a
 * heading line, then the nested object's fields one indent deeper.
 */
namespace PkgCS
{
   public class CSGangSettingReq : tsf4g_csharp_interface
   {
    /// <summary>
    /// Created in the constructor, so the nested pack, unpack, load and visualize calls have an
    /// object to work on unless a caller replaces it.
    /// </summary>
    public CSGangSettingContext stCSGangSettingContext;
    public CSGangSettingReq()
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
    /// Rejects a null or empty buffer, or a size beyond the array; buffer and usedSize change only
    /// when pack succeeds.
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

    /// <summary>
    /// Writes nothing of its own around the nested object, so the bytes produced are exactly the
    /// context's encoding at the clamped version.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType hostRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      // cutVer 0 or above CURRVERSION becomes CURRVERSION; with both constants at 1, any value
      // ends up as 1.
      if ((0 == cutVer) || (CURRVERSION < cutVer))
      {
          cutVer = CURRVERSION;
      }


      if (BASEVERSION > cutVer)
      {
         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE;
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
      // usedSize is reported whether or not unpacking succeeded, so a caller can see how far the
      // reader advanced before an error.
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

      //unpack field stCSGangSettingContext, type CSGangSettingContext
      hostRet = stCSGangSettingContext.unpack(ref srcBuf, cutVer);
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
      // Byte-order conversion is switched off on the shared reader before it is passed to the
      // nested load.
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
      tsf4g_tdr_csharp.TdrError.ErrorType hostRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      //visualize field stCSGangSettingContext, type CSGangSettingContext
      hostRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSGangSettingContext]", true);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != hostRet)
      {
        return hostRet;
      }

      // A negative indent is passed to the nested object unchanged. Otherwise it is raised by one,
      // so the nested fields print under the [stCSGangSettingContext] heading, for example indent
      // 2 becomes 3.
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
      // Checks only length and size; the inner overload returns TDR_ERR_NOT_IMPLEMENT for any
      // input and leaves sizeInfo untouched.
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
