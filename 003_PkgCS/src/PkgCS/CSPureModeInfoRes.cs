/*
 * Holds one response record of counts, two bounded lists and a few scalar values, and moves it
 * through the TDR interface in a fixed field order. pack and unpack handle the area list and the
 * level list as a 16-bit count followed by only that many elements, and reject counts above 30 or
 * 400. load instead walks every preallocated slot. Each byte-array overload validates the array,
 * wraps it in a TdrWriteBuf or TdrReadBuf and forwards to the buffer overload, and visualize
 * prints the same fields in the same order.
 */
namespace PkgCS {
  public class CSPureModeInfoRes : tsf4g_csharp_interface
  {
    /// <summary>
    /// Number of leading entries of astCSPureAreaList that pack, unpack and visualize use; valid
    /// from 0 to 30.
    /// </summary>
    public ushort wPureAreaNum;
    /// <summary>
    /// Fixed 30-slot array; only the first wPureAreaNum slots travel through pack and unpack.
    /// </summary>
    public CSPureAreaInfo[] astCSPureAreaList;
    public ushort wPureModeKeyMax;
    public ushort wPureModeKeyCur;
    /// <summary>
    /// Number of leading entries of astLevelMaxScore in use; pack, unpack and visualize reject
    /// values above 400.
    /// </summary>
    public ushort wLevelNum;
    public CSPureRankLevelMaxScore[] astLevelMaxScore;
    public ushort wBuyPureKeyNum;
    public byte bPureModeUnlock;
    /// <summary>
    /// Base and current versions are both 156, so a normalised cutVer below 156 is refused with
    /// TDR_ERR_VERSION_NOT_MATCH.
    /// </summary>
    public static readonly uint BASEVERSION = 156;
    public static readonly uint CURRVERSION = 156;
    /// <summary>
    /// Every slot of both arrays is filled with a fresh element here, and pack, unpack and load
    /// index these slots directly; unpack and load write into these same objects and never
    /// allocate.
    /// </summary>
    public CSPureModeInfoRes()
    {
      this.astCSPureAreaList = new CSPureAreaInfo[30];
      for (int i = 0; i < 30; i++)
      {
        this.astCSPureAreaList[i] = new CSPureAreaInfo();
      }
      this.astLevelMaxScore = new CSPureRankLevelMaxScore[400];
      for (int i = 0; i < 400; i++)
      {
        this.astLevelMaxScore[i] = new CSPureRankLevelMaxScore();
      }
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      // Null, empty, or a size beyond the array length gives TDR_ERR_INVALID_PARAMETER before any
      // writer is built.
      if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
      // The caller's buffer and usedSize change only when packing succeeds.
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
      // Example: cutVer 0 or 300 becomes 156; cutVer 100 stays 100 and fails the next check.
      if (cutVer == 0 || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
      }
      // The count is written before it is checked, so a count of 31 still reaches the writer
      // before TDR_ERR_ARRAY_OVERFLOW is returned; the byte-array wrapper then leaves usedSize
      // unchanged.
      iRet = destBuf.writeUInt16((wPureAreaNum));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      if (30 < wPureAreaNum)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
      }
      // cutVer, now at least 156, is passed to each element. CSPureAreaInfo.pack clamps any value
      // above its own CURRVERSION of 1 to 1 and writes nothing, so the area list adds only its
      // count to the output.
      for (int i = 0; i < wPureAreaNum; i++)
      {
        iRet = astCSPureAreaList[i].pack(ref destBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
      }
      // The field order here must match unpack, load and visualize: key max, key current, level
      // count, level entries, bought-key count, then the unlock byte.
      iRet = destBuf.writeUInt16((wPureModeKeyMax));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = destBuf.writeUInt16((wPureModeKeyCur));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = destBuf.writeUInt16((wLevelNum));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      if (400 < wLevelNum)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
      }
      // Example: wLevelNum 3 packs slots 0 to 2 and ignores slots 3 to 399.
      for (int i = 0; i < wLevelNum; i++)
      {
        iRet = astLevelMaxScore[i].pack(ref destBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
      }
      iRet = destBuf.writeUInt16((wBuyPureKeyNum));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = destBuf.writeUInt8((bPureModeUnlock));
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
      // usedSize reflects how far the reader got, even when unpack failed part way.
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
      iRet = srcBuf.readUInt16(ref (wPureAreaNum));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      // The count is checked before any element is read, so a stored count above 30 stops the read
      // without touching the array.
      if (30 < wPureAreaNum)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
      }
      // Only slots below the new count are overwritten; higher slots keep whatever an earlier
      // unpack or load left in them.
      for (int i = 0; i < wPureAreaNum; i++)
      {
        iRet = astCSPureAreaList[i].unpack(ref srcBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
      }
      iRet = srcBuf.readUInt16(ref (wPureModeKeyMax));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = srcBuf.readUInt16(ref (wPureModeKeyCur));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = srcBuf.readUInt16(ref (wLevelNum));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      // The same rule holds for levels: a count of 401 is refused before any level is read, and
      // slots at or beyond the count are left as they were.
      if (400 < wLevelNum)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
      }
      for (int i = 0; i < wLevelNum; i++)
      {
        iRet = astLevelMaxScore[i].unpack(ref srcBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
      }
      iRet = srcBuf.readUInt16(ref (wBuyPureKeyNum));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = srcBuf.readUInt8(ref (bPureModeUnlock));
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
      // load calls disableEndian on the reader before anything is read; each element's own load
      // makes the same call on this shared reader.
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
      // Unlike in unpack, the counts read here are not used as bounds: the loops below always
      // process all 30 area slots and all 400 level slots.
      iRet = srcBuf.readUInt16(ref (wPureAreaNum));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      // Each CSPureAreaInfo.load reads nothing, so these 30 calls only run that element's version
      // step.
      for (int i = 0; i < 30; i++)
      {
        iRet = astCSPureAreaList[i].load(ref srcBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
      }
      iRet = srcBuf.readUInt16(ref (wPureModeKeyMax));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = srcBuf.readUInt16(ref (wPureModeKeyCur));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = srcBuf.readUInt16(ref (wLevelNum));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      // All 400 level slots are loaded in order, whatever wLevelNum holds.
      for (int i = 0; i < 400; i++)
      {
        iRet = astLevelMaxScore[i].load(ref srcBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
      }
      iRet = srcBuf.readUInt16(ref (wBuyPureKeyNum));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = srcBuf.readUInt8(ref (bPureModeUnlock));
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
      // buffer is replaced with the collected text even when the worker stops on an error, so it
      // may hold a partial dump.
      buffer = destBuf.getVisualBuf();
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPureAreaNum]", "{0:d}", (wPureAreaNum));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      // The count is printed first and checked afterwards, so an over-range count still appears in
      // the output before TDR_ERR_ARRAY_OVERFLOW.
      if (30 < wPureAreaNum)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
      }
      for (int i = 0; i < wPureAreaNum; i++)
      {
        // A slot set to null after construction is skipped rather than printed.
        if (null == astCSPureAreaList[i])
        {
          continue;
        }
        // Prints an index header for the entry ahead of its own fields.
        iRet =  tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCSPureAreaList]", i,true);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
        // A negative indent is passed through unchanged; otherwise nested entries print one level
        // deeper, so indent 2 gives the children indent 3.
        if (0 > indent)
        {
          iRet = astCSPureAreaList[i].visualize(ref destBuf, indent, separator);
        }
        else
        {
          iRet = astCSPureAreaList[i].visualize(ref destBuf, indent + 1, separator);
        }
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
      }
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPureModeKeyMax]", "{0:d}", (wPureModeKeyMax));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPureModeKeyCur]", "{0:d}", (wPureModeKeyCur));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevelNum]", "{0:d}", (wLevelNum));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      if (400 < wLevelNum)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
      }
      for (int i = 0; i < wLevelNum; i++)
      {
        if (null == astLevelMaxScore[i])
        {
          continue;
        }
        iRet =  tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astLevelMaxScore]", i,true);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
        if (0 > indent)
        {
          iRet = astLevelMaxScore[i].visualize(ref destBuf, indent, separator);
        }
        else
        {
          iRet = astLevelMaxScore[i].visualize(ref destBuf, indent + 1, separator);
        }
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
      }
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBuyPureKeyNum]", "{0:d}", (wBuyPureKeyNum));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      // The unlock byte is shown as two-digit hex, so 1 prints as 0x01, while the 16-bit fields
      // print as decimal.
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPureModeUnlock]", "0x{0:x2}", (bPureModeUnlock));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
      // Checks the length and the size, then wraps the array and delegates.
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
      // Always returns TDR_ERR_WRONG_SIZEINFO_FOR_VARBINARY and leaves sizeInfo unchanged.
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_SIZEINFO_FOR_VARBINARY;
    }
  }
}
