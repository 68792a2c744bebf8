/*
 * Serializes the response to a consumable use: a result code, a signed drop count, up to ten
 * BattleDropAward entries and, from version 150, one Int32 per drop in DropAwardRet. The
 * byte-array overloads check the array and wrap it in a TdrWriteBuf or TdrReadBuf before calling
 * the buffer overloads. pack and unpack are driven by the count: they handle only the first
 * chDropAwardCount entries and reject counts outside 0..10. load instead reads a fixed layout of
 * all ten entries in each array and does not check the count. Both arrays are allocated once in
 * the constructor and reused by every decode.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS {
public class CSConsumableUseRes:tsf4g_csharp_interface 
{
  public Int32 iRes;

  public SByte chDropAwardCount;

  /// <summary>
  /// This array has a fixed capacity of 10. Only the first chDropAwardCount entries are handled by
  /// pack, unpack and visualize.
  /// </summary>
  public BattleDropAward[] astDropAwardList;

  /// <summary>
  /// Runs parallel to astDropAwardList: entry i belongs to drop i. It is serialized only at version
  /// 150 or later.
  /// </summary>
  public Int32[] DropAwardRet;

  public static readonly UInt32 BASEVERSION = 1;
  /// <summary>
  /// CURRVERSION equals VERSION_DropAwardRet, so a cut version of 0, or anything above 150, becomes
  /// 150 and includes DropAwardRet.
  /// </summary>
  public static readonly UInt32 CURRVERSION = 150;
  public static readonly UInt32 VERSION_DropAwardRet = 150;

  /// <summary>
  /// Allocates both arrays at their fixed size of 10. The award entries are created here because
  /// the pack, unpack and load paths call methods on them directly.
  /// </summary>
  public CSConsumableUseRes()
  {
    astDropAwardList = new BattleDropAward[10];
    for (int i=0;i<10;++i)
    {
      astDropAwardList[i] = new BattleDropAward();
    }

    DropAwardRet = new Int32[10];
  }

  public TdrError.ErrorType construct()
  {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    return iRet;
  }

  /// <summary>
  /// Returns TDR_ERR_INVALID_PARAMETER for a null or empty array, or for a size beyond its length.
  /// buffer and usedSize change only on success.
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

    iRet = destBuf.writeInt32(iRes);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    iRet = destBuf.writeInt8(chDropAwardCount);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    {
      // The count must lie in 0..10, the capacity of both arrays. Each award is packed with the
      // same cut version, so the nested type applies its own version rules.
      if ( 0 > chDropAwardCount)
      {return TdrError.ErrorType.TDR_ERR_COUNT_VALUE_LOWER_THAN_LOW_LIMIT_ERROR;}
      if ( 10 < chDropAwardCount)
      {return TdrError.ErrorType.TDR_ERR_COUNT_VALUE_GREATER_THAN_HIGH_LIMIT_ERROR;}
      for (int i0 = 0;i0 < chDropAwardCount; i0++)
      {
        iRet = astDropAwardList[i0].pack(ref destBuf,cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
      }
    }

    // Example: a count of 3 at version 150 gives iRes, the count byte, three awards, then three
    // Int32 results. Below 150 the results are left out entirely.
    if (!(VERSION_DropAwardRet > cutVer ))
    {
      {
        if ( 0 > chDropAwardCount)
        {return TdrError.ErrorType.TDR_ERR_COUNT_VALUE_LOWER_THAN_LOW_LIMIT_ERROR;}
        if ( 10 < chDropAwardCount)
        {return TdrError.ErrorType.TDR_ERR_COUNT_VALUE_GREATER_THAN_HIGH_LIMIT_ERROR;}
        for (int i1 = 0;i1 < chDropAwardCount; i1++)
        {
          iRet = destBuf.writeInt32(DropAwardRet[i1]);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }
        }
      }
    }

    return iRet;
  }

  /// <summary>
  /// usedSize is assigned even when decoding fails, so it shows how far the reader got.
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

    iRet = srcBuf.readInt32(ref iRes);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    // This count drives both loops below. It is range-checked before any award is decoded, so a
    // bad count stops decoding after only iRes and the count have been consumed.
    iRet = srcBuf.readInt8(ref chDropAwardCount);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    {
      if ( 0 > chDropAwardCount)
      {return TdrError.ErrorType.TDR_ERR_COUNT_VALUE_LOWER_THAN_LOW_LIMIT_ERROR;}
      if ( 10 < chDropAwardCount)
      {return TdrError.ErrorType.TDR_ERR_COUNT_VALUE_GREATER_THAN_HIGH_LIMIT_ERROR;}
      for (int i0 = 0;i0 < chDropAwardCount; i0++)
      {
        iRet = astDropAwardList[i0].unpack(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
      }
    }

    if (!(VERSION_DropAwardRet > cutVer ))
    {
      {
        if ( 0 > chDropAwardCount)
        {return TdrError.ErrorType.TDR_ERR_COUNT_VALUE_LOWER_THAN_LOW_LIMIT_ERROR;}
        if ( 10 < chDropAwardCount)
        {return TdrError.ErrorType.TDR_ERR_COUNT_VALUE_GREATER_THAN_HIGH_LIMIT_ERROR;}
        for (int i1 = 0;i1 < chDropAwardCount; i1++)
        {
          iRet = srcBuf.readInt32(ref DropAwardRet[i1]);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }
        }
      }
    }
    else
    {
      {
        // Below version 150 the results are not on the wire. The count is still range-checked, but
        // DropAwardRet is not cleared and keeps any values from an earlier decode into this
        // object.
        if ( 0 > chDropAwardCount)
        {return TdrError.ErrorType.TDR_ERR_COUNT_VALUE_LOWER_THAN_LOW_LIMIT_ERROR;}
        if ( 10 < chDropAwardCount)
        {return TdrError.ErrorType.TDR_ERR_COUNT_VALUE_GREATER_THAN_HIGH_LIMIT_ERROR;}
      }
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

    // load reads a fixed layout after calling disableEndian on the reader. All 10 awards, and from
    // version 150 all 10 results, are read whatever chDropAwardCount says, and the count is never
    // range-checked.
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

    iRet = srcBuf.readInt32(ref iRes);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    iRet = srcBuf.readInt8(ref chDropAwardCount);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    {
      // Example: a count of 2 still reads 10 awards here, so the source must hold the full array,
      // including the unused slots.
      for (int i0 = 0;i0 < 10; i0++)
      {
        iRet = astDropAwardList[i0].load(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
      }
    }

    if (!(VERSION_DropAwardRet > cutVer ))
    {
      {
        for (int i1 = 0;i1 < 10; i1++)
        {
          iRet = srcBuf.readInt32(ref DropAwardRet[i1]);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
            return iRet;
          }
        }
      }
    }
    else
    {
    }
    return iRet;
  }

  /// <summary>
  /// Returns the text built so far in buffer, even when printing fails part way.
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

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes]", "{0:d}", iRes);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    // The count prints as two hex digits, unlike the decimal fields around it.
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chDropAwardCount]", "0x{0:x2}", chDropAwardCount);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }
    {
      // An out-of-range count is rejected with the same errors that pack uses. By then iRes and
      // the count have already been printed.
      if ( 0 > chDropAwardCount)
      {return TdrError.ErrorType.TDR_ERR_COUNT_VALUE_LOWER_THAN_LOW_LIMIT_ERROR;}
      if ( 10 < chDropAwardCount)
      {return TdrError.ErrorType.TDR_ERR_COUNT_VALUE_GREATER_THAN_HIGH_LIMIT_ERROR;}
      for (Int32 i0 = 0;i0 < chDropAwardCount; i0++)
      {
        // Null entries are skipped. The constructor fills every slot, so this applies only if a
        // caller has replaced an entry with null.
        if (null == astDropAwardList[i0])
        {
            continue;
        }

        // Prints an index header for entry i0, then the entry itself one indent level deeper.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDropAwardList]", i0, true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }

        // A negative indent is passed through unchanged rather than incremented.
        if (0 > indent)
        {
            iRet = astDropAwardList[i0].visualize(ref destBuf, indent, separator);
        }
        else
        {
            iRet = astDropAwardList[i0].visualize(ref destBuf, indent + 1, separator);
        }
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
      }
    }

    {
      if ( 0 > chDropAwardCount)
      {return TdrError.ErrorType.TDR_ERR_COUNT_VALUE_LOWER_THAN_LOW_LIMIT_ERROR;}
      if ( 10 < chDropAwardCount)
      {return TdrError.ErrorType.TDR_ERR_COUNT_VALUE_GREATER_THAN_HIGH_LIMIT_ERROR;}
      // DropAwardRet prints on one line: a header carrying the count, then the first
      // chDropAwardCount values. This happens whatever version the data came from.
      iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[DropAwardRet]", chDropAwardCount);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }

      for (Int32 i0 = 0;i0 < chDropAwardCount; i0++)
      {
        iRet = destBuf.sprintf(" {0:d}", DropAwardRet[i0]);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
      }

      // A single separator ends the whole result list. Each value is written after a space.
      iRet = destBuf.sprintf("{0}", separator);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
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
  /// Size info is not supported: this overload always returns TDR_ERR_SIZEINFO_NOSUPPORT, so the
  /// byte-array overload above returns either that or TDR_ERR_INVALID_PARAMETER.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
  {
    return TdrError.ErrorType.TDR_ERR_SIZEINFO_NOSUPPORT;
  }
};
}
