/*
 * Carries one unsigned 16-bit value, wKeyCur, between a byte buffer and this object through the
 * TDR library, and renders it as text. Each byte-array overload checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and calls the overload that takes that buffer object, so the actual
 * encoding lives in the second method of each pair. pack writes the two bytes of wKeyCur, and
 * unpack and load read them back. load first switches off the reader's endian setting. construct
 * leaves the field untouched, so no call order is needed.
 */
namespace PkgCS {
  public class CSPureModeKeyCurNtf : tsf4g_csharp_interface
  {
    /// <summary>
    /// The only serialized field; pack, unpack, load and visualize all act on this value alone.
    /// </summary>
    public ushort wKeyCur;
    /// <summary>
    /// Lowest and highest accepted versions; with both at 1, every cutVer handed to the codecs is
    /// clamped to 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public CSPureModeKeyCurNtf()
    {
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      // Rejects a null or empty array, or a size larger than the array (for example size 4 on a
      // 2-byte array), before any buffer object is built.
      if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
      // buffer and usedSize change only on success; a failed write leaves the caller's values as
      // they were.
      if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      // A cutVer of 0 means newest, and anything above CURRVERSION is cut back to it, so 0 and 5
      // both become 1. The BASEVERSION test below therefore cannot fire while both constants are
      // 1.
      if (cutVer == 0 || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
      }
      iRet = destBuf.writeUInt16((wKeyCur));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
      // usedSize is assigned even when the read failed, so callers must check the returned code
      // before relying on it.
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
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
      }
      iRet = srcBuf.readUInt16(ref (wKeyCur));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
      // Switches off srcBuf's endian setting before reading; this is the only step that sets load
      // apart from unpack(TdrReadBuf).
      srcBuf.disableEndian();
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      if (cutVer == 0 || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
      }
      iRet = srcBuf.readUInt16(ref (wKeyCur));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
      tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      // Prints the label [wKeyCur] with the value in decimal format, so a field of 300 shows as
      // 300.
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wKeyCur]", "{0:d}", (wKeyCur));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
      if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      // Always returns this error and never writes sizeInfo, so both getSizeInfo overloads end in
      // an error code.
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_SIZEINFO_FOR_VARBINARY;
    }
  }
}
