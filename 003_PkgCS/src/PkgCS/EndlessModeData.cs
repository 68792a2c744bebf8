/*
 * Reads and writes one endless-mode record through the tsf4g TDR buffer classes, and can also
 * render it as text. pack and unpack share one layout: each count comes first, then only the used
 * array entries. load reads every array at its full fixed length, after calling disableEndian on
 * the buffer. cutVer is clamped to CURRVERSION, and every field whose VERSION_ constant is above
 * it is skipped on write and reset on read. Each byte-array overload wraps the array in a
 * TdrWriteBuf or TdrReadBuf and delegates to the matching buffer overload.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
 public class EndlessModeData : tsf4g_csharp_interface
 {
  public static readonly uint BASEVERSION = (uint)1;  //最低支持版本
  /// <summary>
  /// Any cutVer of 0 or above this value is treated as this value, so newer fields are always
  /// included by default.
  /// </summary>
  public static readonly uint CURRVERSION =  (uint)161;  //当前最新版本
  /// <summary>
  /// Number of used entries in batchlist. pack, unpack and visualize reject values above 256, the
  /// array length.
  /// </summary>
  public ushort wBatchNum;
  public ushort[] batchlist = new ushort[256];
  public static readonly uint VERSION_wWantAwardCnt  = (uint)19;  //起始版本
  public ushort wWantAwardCnt;
  public static readonly uint VERSION_wApearAwardMonsterNum  = (uint)19;  //起始版本
  public ushort wApearAwardMonsterNum;
  public static readonly uint VERSION_ApearAwardMonsterIndex  = (uint)19;  //起始版本
  /// <summary>
  /// Only the first wApearAwardMonsterNum entries are written or read by pack and unpack, and that
  /// count may not exceed 50.
  /// </summary>
  public ushort[] ApearAwardMonsterIndex = new ushort[50];
  public static readonly uint VERSION_bTowerDataCnt  = (uint)161;  //起始版本
  public byte bTowerDataCnt;
  public static readonly uint VERSION_astTowerData  = (uint)161;  //起始版本
  /// <summary>
  /// Added at version 161, together with bTowerDataCnt and iPeripheryScale. A cutVer from 19 to 160
  /// therefore ends the record after ApearAwardMonsterIndex.
  /// </summary>
  public CSTowerData[] astTowerData = new CSTowerData[32];
  public static readonly uint VERSION_iPeripheryScale  = (uint)161;  //起始版本
  public int iPeripheryScale;

  //构造函数
  public EndlessModeData()
  {
   // Every slot is filled because unpack, load and pack call methods on the elements directly,
   // without checking for null.
   for (int i=0;i<32;i++) astTowerData[i] = new CSTowerData();
  }

  /// <summary>
  /// Returns success without touching any field, so it does not reset an existing record.
  /// </summary>
  public TdrError.ErrorType construct()
  {
   TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

   return ret;
  }
  //打包
  public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
  {
   // Rejects a null or empty buffer, or a size claiming more bytes than the array holds.
   if(buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

   TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

   TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

   if( TdrError.ErrorType.TDR_NO_ERROR == iRet )
   {
    // buffer and usedSize are replaced only on success; on failure the caller's values stay as
    // they were.
    buffer =  destBuf.getBeginPtr();
    usedSize = destBuf.getUsedSize();
   }

   return iRet;
  }

  public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
  {
   TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

   // Example: cutVer 0 or 500 becomes 161, while cutVer 100 stays 100 and drops the version-161
   // fields.
   if (0 == cutVer || CURRVERSION < cutVer)
    cutVer = CURRVERSION;
   if( BASEVERSION > cutVer ) return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VERSION;

   ret = destBuf.writeUInt16(wBatchNum);
   if( TdrError.ErrorType.TDR_NO_ERROR !=  ret) return ret;

   // This check runs after the count has been written, so the count must match the 256-entry array
   // before packing.
   if( 256 < wBatchNum ) return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE;
   for(int i = 0; i< wBatchNum; ++i)
   {
    ret = destBuf.writeUInt16(batchlist[i]);
    if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
   }
   // Example: with cutVer 18, only wBatchNum and its batchlist entries are written.
   if ( VERSION_wWantAwardCnt <= cutVer)
   {
    ret = destBuf.writeUInt16(wWantAwardCnt);
    if( TdrError.ErrorType.TDR_NO_ERROR !=  ret) return ret;
   }
   if ( VERSION_wApearAwardMonsterNum <= cutVer)
   {
    ret = destBuf.writeUInt16(wApearAwardMonsterNum);
    if( TdrError.ErrorType.TDR_NO_ERROR !=  ret) return ret;
   }
   if ( VERSION_ApearAwardMonsterIndex <= cutVer)
   {
    // The bound is checked before writing any index, so a count of 51 writes nothing from the
    // array.
    if( 50 < wApearAwardMonsterNum ) return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE;
    for(int i = 0; i< wApearAwardMonsterNum; ++i)
    {
     ret = destBuf.writeUInt16(ApearAwardMonsterIndex[i]);
     if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    }
   }
   if ( VERSION_bTowerDataCnt <= cutVer)
   {
    ret = destBuf.writeUInt8(bTowerDataCnt);
    if( TdrError.ErrorType.TDR_NO_ERROR !=  ret) return ret;
   }
   if ( VERSION_astTowerData <= cutVer)
   {
    // bTowerDataCnt is a byte and can hold up to 255, so it is explicitly bounded by the 32-slot
    // array.
    if( 32 < bTowerDataCnt ) return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE;
    for(int i = 0; i< bTowerDataCnt; ++i)
    {
     // Each element is packed with the same clamped cutVer, so nested fields follow the same
     // version rules.
     ret = astTowerData[i].pack(ref destBuf, cutVer);
     if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    }
   }
   if ( VERSION_iPeripheryScale <= cutVer)
   {
    ret = destBuf.writeInt32(iPeripheryScale);
    if( TdrError.ErrorType.TDR_NO_ERROR !=  ret) return ret;
   }

   return ret;
  }

  //解包
  public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
  {
   if(buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

   TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

   TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

   // Unlike pack, usedSize is set even when unpacking fails, and then reports how far reading got.
   usedSize = srcBuf.getUsedSize();

   return iRet;
  }

  public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
  {
   TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

   if (0 == cutVer || CURRVERSION < cutVer)
    cutVer = CURRVERSION;
   if( BASEVERSION > cutVer ) return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VERSION;

   ret = srcBuf.readUInt16(ref wBatchNum);
   if( TdrError.ErrorType.TDR_NO_ERROR !=  ret) return ret;

   // The count is stored in the field before this check, so a rejected record leaves an
   // out-of-range wBatchNum behind.
   if( 256 < wBatchNum ) return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE;
   for(int i = 0; i< wBatchNum; ++i)
   {
    ret = srcBuf.readUInt16(ref batchlist[i]);
    if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
   }
   if ( VERSION_wWantAwardCnt <= cutVer)
   {
    ret = srcBuf.readUInt16(ref wWantAwardCnt);
    if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
   }
   else
   {
    // Fields missing from older versions are reset to 0 so values from an earlier unpack into this
    // object do not survive.
    wWantAwardCnt = 0;
   }
   if ( VERSION_wApearAwardMonsterNum <= cutVer)
   {
    ret = srcBuf.readUInt16(ref wApearAwardMonsterNum);
    if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
   }
   else
   {
    wApearAwardMonsterNum = 0;
   }
   if ( VERSION_ApearAwardMonsterIndex <= cutVer)
   {
    if( 50 < wApearAwardMonsterNum ) return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE;
    for(int i = 0; i< wApearAwardMonsterNum; ++i)
    {
     ret = srcBuf.readUInt16(ref ApearAwardMonsterIndex[i]);
     if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    }
   }
   else
   {
    // In this branch wApearAwardMonsterNum was just set to 0, so the check passes.
    if( 50 < wApearAwardMonsterNum ) return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE;
   }
   if ( VERSION_bTowerDataCnt <= cutVer)
   {
    ret = srcBuf.readUInt8(ref bTowerDataCnt);
    if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
   }
   else
   {
    bTowerDataCnt = 0;
   }
   if ( VERSION_astTowerData <= cutVer)
   {
    if( 32 < bTowerDataCnt ) return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE;
    for(int i = 0; i< bTowerDataCnt; ++i)
    {
     ret = astTowerData[i].unpack(ref srcBuf, cutVer);
     if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    }
   }
   else
   {
    // bTowerDataCnt was set to 0 just above, so this loop does not run for versions below 161.
    if( 32 < bTowerDataCnt ) return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE;
    for(int i = 0; i< bTowerDataCnt; ++i)
    {
     ret = astTowerData[i].construct();
     if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    }
   }
   if ( VERSION_iPeripheryScale <= cutVer)
   {
    ret = srcBuf.readInt32(ref iPeripheryScale);
    if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
   }
   else
   {
    iPeripheryScale = 0;
   }

   return ret;
  }

  public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
  {
   if(buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

   TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
   TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

   usedSize = srcBuf.getUsedSize();

   return iRet;
  }

  public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
  {
   // load is called on the same buffer for every nested tower element as well.
   srcBuf.disableEndian();
   TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

   if (0 == cutVer || CURRVERSION < cutVer)
    cutVer = CURRVERSION;
   if( BASEVERSION > cutVer ) return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VERSION;

   ret = srcBuf.readUInt16(ref wBatchNum);
   if( TdrError.ErrorType.TDR_NO_ERROR !=  ret) return ret;

   // All 256 entries are read whatever wBatchNum says, so this layout differs from the one written
   // by pack.
   for(int i = 0; i< 256; ++i)
   {
    ret = srcBuf.readUInt16(ref batchlist[i]);
    if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
   }
   if ( VERSION_wWantAwardCnt <= cutVer)
   {
    ret = srcBuf.readUInt16(ref wWantAwardCnt);
    if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
   }
   else
   {
    wWantAwardCnt = 0;
   }
   if ( VERSION_wApearAwardMonsterNum <= cutVer)
   {
    ret = srcBuf.readUInt16(ref wApearAwardMonsterNum);
    if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
   }
   else
   {
    wApearAwardMonsterNum = 0;
   }
   // Unlike the other gated fields, there is no else branch, so with cutVer below 19 the index
   // array keeps its previous contents.
   if ( VERSION_ApearAwardMonsterIndex <= cutVer)
   {
    for(int i = 0; i< 50; ++i)
    {
     ret = srcBuf.readUInt16(ref ApearAwardMonsterIndex[i]);
     if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    }
   }
   if ( VERSION_bTowerDataCnt <= cutVer)
   {
    ret = srcBuf.readUInt8(ref bTowerDataCnt);
    if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
   }
   else
   {
    bTowerDataCnt = 0;
   }
   if ( VERSION_astTowerData <= cutVer)
   {
    // All 32 tower slots are loaded, independent of bTowerDataCnt.
    for(int i = 0; i< 32; ++i)
    {
     ret = astTowerData[i].load(ref srcBuf, cutVer);
     if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    }
   }
   else
   {
    // For versions below 161, construct is called on every one of the 32 slots.
    for(int i = 0; i< 32; ++i)
    {
     ret = astTowerData[i].construct();
     if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    }
   }
   if ( VERSION_iPeripheryScale <= cutVer)
   {
    ret = srcBuf.readInt32(ref iPeripheryScale);
    if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
   }
   else
   {
    iPeripheryScale = 0;
   }

   return ret;
  }

  public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
  {
   TdrVisualBuf destBuf = new TdrVisualBuf();
   TdrError.ErrorType iRet = this.visualize(ref destBuf,  indent, separator);
   // The text is copied out even when visualizing fails, so the caller gets whatever was printed
   // before the error.
   buffer =  destBuf.getVisualBuf();

   return iRet;
  }

  public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
  {
   TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

   // Every field is printed whatever its version, including values that were reset to 0 by unpack
   // or load.
   ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBatchNum]", "{0:d}", wBatchNum);
   if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

   if( 256 < wBatchNum ) return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE;
   // printArray writes the label and count, and each entry is then appended with a leading space.
   // For example, batchlist {3, 7} with count 2 prints " 3 7" after the header.
   ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[batchlist]",  wBatchNum);
   if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

   for(int i = 0; i< wBatchNum; ++i)
   {
    ret = destBuf.sprintf(" {0:d}", batchlist[i]);
    if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
   }

   // 打印分隔符
   ret = destBuf.sprintf("{0}", separator);
   if( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

   ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wWantAwardCnt]", "{0:d}", wWantAwardCnt);
   if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
   ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wApearAwardMonsterNum]", "{0:d}", wApearAwardMonsterNum);
   if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

   if( 50 < wApearAwardMonsterNum ) return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE;
   ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[ApearAwardMonsterIndex]",  wApearAwardMonsterNum);
   if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
   for(int i = 0; i< wApearAwardMonsterNum; ++i)
   {
    ret = destBuf.sprintf(" {0:d}", ApearAwardMonsterIndex[i]);
    if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
   }

   // 打印分隔符
   ret = destBuf.sprintf("{0}", separator);
   if( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
   // The byte is printed as two hex digits, so a count of 5 appears as 0x05.
   ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTowerDataCnt]", "0x{0:x2}", bTowerDataCnt);
   if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

   if( 32 < bTowerDataCnt ) return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_RANGE;
   for(int i = 0; i< bTowerDataCnt; ++i)
   {
    // Null slots are skipped silently, so an element swapped for null does not stop the output.
    if( null == astTowerData[i] ) continue;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTowerData]", i, true);
    if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    // A negative indent is passed on unchanged, while a non-negative one nests each element one
    // level deeper.
    if (0 > indent)
     ret = astTowerData[i].visualize(ref destBuf, indent, separator);
    else
     ret = astTowerData[i].visualize(ref destBuf, indent + 1, separator);
    if( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
   }
   ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPeripheryScale]", "{0:d}", iPeripheryScale);
   if ( TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

   return ret;
  }

  public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
  {
   // There is no null check here, unlike pack and unpack, so buffer must not be null.
   if(0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

   TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

   TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

   return iRet;
  }

  public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
  {
   // Always reports TDR_ERR_NOT_SUPPORTED_VERSION and leaves sizeInfo unchanged, whatever the
   // buffer contains.
   return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VERSION;
  }
 };

}
