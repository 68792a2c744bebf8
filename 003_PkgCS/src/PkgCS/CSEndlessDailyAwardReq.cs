/*
 * Serializes a request holding a single UInt32 award ID to and from TDR byte buffers, and formats
 * it as text. The byte-array overloads of pack, unpack and load validate the array and wrap it in
 * a TdrWriteBuf or TdrReadBuf. They then delegate to the buffer overloads, which read or write the
 * one field. load differs from unpack only in calling disableEndian on the reader first.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS {
public class CSEndlessDailyAwardReq:tsf4g_csharp_interface 
{
  public UInt32 dwAwardID;

  /// <summary>
  /// Both bounds are 1, so a cut version of 0 or one above 1 is clamped to 1. Every accepted
  /// version therefore selects the same one-field layout.
  /// </summary>
  public static readonly UInt32 BASEVERSION = 1;
  public static readonly UInt32 CURRVERSION = 1;

  public CSEndlessDailyAwardReq()
  {
  }

  public TdrError.ErrorType construct()
  {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    return iRet;
  }

  /// <summary>
  /// Returns TDR_ERR_INVALID_PARAMETER for a null or empty array, or for a size larger than the
  /// array. buffer and usedSize are updated only when the write succeeds.
  /// </summary>
  public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
  {
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
    }

    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
    {
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
    }
    return iRet;
  }

  public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
  {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if (0 == cutVer || CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_USED_FOR_UNDEFINED_ERROR;
    }

    // The award ID is the whole payload: one 32-bit value, 4 bytes at every version.
    iRet = destBuf.writeUInt32(dwAwardID);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
  }

  /// <summary>
  /// usedSize is assigned even when the read fails, so it shows how many bytes were consumed.
  /// </summary>
  public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
  {
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
    }


    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();

    return iRet;
  }

  public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
  {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if (0 == cutVer || CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_USED_FOR_UNDEFINED_ERROR;
    }

    iRet = srcBuf.readUInt32(ref dwAwardID);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
  }

  public TdrError.ErrorType load(
    ref byte[] buffer, 
    Int32 size, 
    ref Int32 usedSize, 
    UInt32 cutVer
    )
  {
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
          return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();

      return iRet;
  }

  public TdrError.ErrorType load(
    ref TdrReadBuf srcBuf, 
    UInt32 cutVer
    )
  {

    // This is called before reading; apart from this call, load reads exactly what unpack does.
    srcBuf.disableEndian();

    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if (0 == cutVer || CURRVERSION < cutVer)
    {
      cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
      return TdrError.ErrorType.TDR_ERR_USED_FOR_UNDEFINED_ERROR;
    }

    iRet = srcBuf.readUInt32(ref dwAwardID);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    return iRet;
  }

  /// <summary>
  /// Always returns the text gathered so far in buffer, even after a print error.
  /// </summary>
  public TdrError.ErrorType visualize(ref String buffer, Int32 indent, Char separator)
  {
      TdrVisualBuf destBuf = new TdrVisualBuf();
      TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return iRet;
  }

  public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, Char separator)
  {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    // Prints the ID in decimal under its bracketed name; a failure here is returned as is.
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAwardID]", "{0:d}", dwAwardID);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }


    return iRet;
  }
  public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref UInt32 sizeInfo)
  {
    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
    }

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
    return iRet;
  }

  /// <summary>
  /// Size info is not supported for this type, so this overload always returns
  /// TDR_ERR_SIZEINFO_NOSUPPORT.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
  {
    return TdrError.ErrorType.TDR_ERR_SIZEINFO_NOSUPPORT;
  }
};
}
