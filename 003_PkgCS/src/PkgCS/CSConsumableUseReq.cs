/*
 * Serializes a consumable-use request of three integer fields to and from TDR byte buffers, and
 * renders it as text. The byte-array overloads of pack, unpack and load check the array and wrap
 * it in a TdrWriteBuf or TdrReadBuf. They then hand off to the buffer overloads, which do the
 * field work. Every read or write path first clamps the requested cut version, then handles the
 * fields in one fixed order: wConsumablID, dwPara1, ullUniqueID. dwPara1 is on the wire only at
 * version 111 or later, so reader and writer must use the same cut version to keep ullUniqueID
 * aligned.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS {
public class CSConsumableUseReq:tsf4g_csharp_interface 
{
  public UInt16 wConsumablID;

  public UInt32 dwPara1;

  public UInt64 ullUniqueID;

  /// <summary>
  /// A cut version of 0, or one above CURRVERSION, is treated as CURRVERSION (111) by every pack,
  /// unpack and load path.
  /// </summary>
  public static readonly UInt32 BASEVERSION = 1;
  public static readonly UInt32 CURRVERSION = 111;
  /// <summary>
  /// This is the first version whose layout carries dwPara1; below 111 the field is neither written
  /// nor read.
  /// </summary>
  public static readonly UInt32 VERSION_dwPara1 = 111;

  public CSConsumableUseReq()
  {
  }

  public TdrError.ErrorType construct()
  {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    return iRet;
  }

  /// <summary>
  /// Returns TDR_ERR_INVALID_PARAMETER for a null or empty array, or for a size larger than the
  /// array. buffer and usedSize are assigned only on success, so on an error usedSize keeps the
  /// caller's value.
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

  /// <summary>
  /// Example: cutVer 100 writes the 16-bit ID and then the 64-bit unique ID. cutVer 0, or 111 and
  /// above, becomes 111 and also writes dwPara1 between them. The first failing write ends the
  /// method with that write's error.
  /// </summary>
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

    iRet = destBuf.writeUInt16(wConsumablID);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (!(VERSION_dwPara1 > cutVer ))
    {
      iRet = destBuf.writeUInt32(dwPara1);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    }

    iRet = destBuf.writeUInt64(ullUniqueID);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
  }

  /// <summary>
  /// Unlike pack, this sets usedSize even when decoding fails, so it reports how far the reader
  /// got.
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

    iRet = srcBuf.readUInt16(ref wConsumablID);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (!(VERSION_dwPara1 > cutVer ))
    {
      iRet = srcBuf.readUInt32(ref dwPara1);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    }
    else
    {
      // An older layout has no dwPara1, so the field is reset to 0 rather than keeping a value
      // from an earlier decode into this object.
      dwPara1= 0;
    }

    iRet = srcBuf.readUInt64(ref ullUniqueID);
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

    // load differs from unpack only in calling disableEndian on the reader before any field is
    // read; the field order and version rules are the same.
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

    iRet = srcBuf.readUInt16(ref wConsumablID);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    if (!(VERSION_dwPara1 > cutVer ))
    {
      iRet = srcBuf.readUInt32(ref dwPara1);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    }
    else
    {
      dwPara1= 0;
    }

    iRet = srcBuf.readUInt64(ref ullUniqueID);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    return iRet;
  }

  /// <summary>
  /// Fills a fresh TdrVisualBuf through the overload below and returns its text in buffer, even if
  /// printing a field fails.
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

    // Each field prints as its bracketed name with a decimal value; dwPara1 is printed whatever
    // version the data came from.
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wConsumablID]", "{0:d}", wConsumablID);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPara1]", "{0:d}", dwPara1);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }


    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullUniqueID]", "{0:d}", ullUniqueID);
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
  /// Size info is not supported for this type. This overload always returns
  /// TDR_ERR_SIZEINFO_NOSUPPORT, so the byte-array overload above returns either that or
  /// TDR_ERR_INVALID_PARAMETER.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
  {
    return TdrError.ErrorType.TDR_ERR_SIZEINFO_NOSUPPORT;
  }
};
}
