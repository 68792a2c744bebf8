using System;  
  
namespace PkgCS  
{  
/// <summary>
/// One reward tier of five Int32 fields, always 20 bytes on the wire, written and read in
/// declaration order.
/// </summary>
public class InviteRewardData :tsf4g_csharp_interface  
{  
  public static readonly UInt32 BASEVERSION = (UInt32)1;  
  public static readonly UInt32 CURRVERSION = (UInt32)1;  
  
  public Int32 iId;  
  public Int32 iInviteCount;  
  public Int32 iHeart;  
  public Int32 iMoney;  
  public Int32 iDiamond;  
  
  public InviteRewardData(){  

  }  
  public tsf4g_tdr_csharp.TdrError.ErrorType construct()  
  {  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;  
  
    return iRet;  
  }  
  
  /// <summary>
  /// Writes into the caller's buffer up to size bytes; buffer and usedSize are replaced only when
  /// packing succeeds.
  /// </summary>
  public  tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int  usedSize, UInt32 cutVer)  
  {  
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;  
    }  
  
    tsf4g_tdr_csharp.TdrWriteBuf dest = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);  
  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref dest,cutVer);  
    if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)  
    {  
      // buffer is reassigned from the write buffer's start, so the caller gets back whatever array
      // TdrWriteBuf holds.
      buffer = dest.getBeginPtr();  
      usedSize = dest.getUsedSize();  
    }  
  
    return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)  
{  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;  
  
    // A cutVer of 0, or one newer than CURRVERSION, means "current"; anything below BASEVERSION is
    // refused. With both at 1, version 1 is the only layout written.
    if ((0 == cutVer) || (CURRVERSION < cutVer))  
      cutVer = CURRVERSION;  
    if (BASEVERSION > cutVer)  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;  
    }

    iRet = destBuf.writeInt32(iId);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    iRet = destBuf.writeInt32(iInviteCount);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    iRet = destBuf.writeInt32(iHeart);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    iRet = destBuf.writeInt32(iMoney);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    iRet = destBuf.writeInt32(iDiamond);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
      return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size,ref int  usedSize,UInt32 cutVer)  
  {  
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;  
    }  
  
    tsf4g_tdr_csharp.TdrReadBuf src = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);  
  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref src, cutVer);  
    // usedSize is set even on failure, so it then tells how far reading got before the error.
    usedSize = src.getUsedSize();  
  
    return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)  
{  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;  
  
    if ((0 == cutVer) || (CURRVERSION < cutVer))  
      cutVer = CURRVERSION;  
    if (BASEVERSION > cutVer)  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;  
    }

    iRet = srcBuf.readInt32(ref this.iId);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    iRet = srcBuf.readInt32(ref this.iInviteCount);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    iRet = srcBuf.readInt32(ref this.iHeart);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    iRet = srcBuf.readInt32(ref this.iMoney);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    iRet = srcBuf.readInt32(ref this.iDiamond);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
      return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int  usedSize, UInt32 cutVer)  
  {  
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;  
    }  
  
    tsf4g_tdr_csharp.TdrReadBuf src = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);  
  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref src, cutVer);  
    usedSize = src.getUsedSize();  
  
    return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)  
{  
    // disableEndian is applied to the caller's srcBuf before the version check, so the buffer is
    // switched over even when this load then fails; load expects data in that layout, while unpack
    // keeps the buffer's default byte order.
    srcBuf.disableEndian();  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;  
  
    if ((0 == cutVer) || (CURRVERSION < cutVer))  
      cutVer = CURRVERSION;  
    if (BASEVERSION > cutVer)  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;  
    }

    iRet = srcBuf.readInt32(ref this.iId);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    iRet = srcBuf.readInt32(ref this.iInviteCount);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    iRet = srcBuf.readInt32(ref this.iHeart);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    iRet = srcBuf.readInt32(ref this.iMoney);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    iRet = srcBuf.readInt32(ref this.iDiamond);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
      return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)  
  {  
    tsf4g_tdr_csharp.TdrVisualBuf vbuf = new tsf4g_tdr_csharp.TdrVisualBuf();  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref vbuf, indent, separator);  
  
    buffer = vbuf.getVisualBuf();  
    return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, Int32 indent, char separator)  
{  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;  
  
    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iId]", "" + (Int32)this.iId);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInviteCount]", "" + (Int32)this.iInviteCount);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeart]", "" + (Int32)this.iHeart);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoney]", "" + (Int32)this.iMoney);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDiamond]", "" + (Int32)this.iDiamond);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
      return iRet;  
  }  
  
  /// <summary>
  /// Unlike the other wrappers this one does not test buffer for null before reading its length.
  /// </summary>
  public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref UInt32 sizeInfo)  
  {  
    if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;  
    }  
  
    tsf4g_tdr_csharp.TdrReadBuf src = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);  
  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(src, ref sizeInfo);  
  
    return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)  
{  
    // No size field is defined for this type, so this always reports that error and leaves
    // sizeInfo unchanged.
    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;  
  }  
}  
  
  
/// <summary>
/// A count followed by up to 20 reward tiers; pack and unpack move only the first iCount tiers.
/// </summary>
public class CSInviteRewardNtf :tsf4g_csharp_interface  
{  
  public static readonly UInt32 BASEVERSION = (UInt32)1;  
  public static readonly UInt32 CURRVERSION = (UInt32)1;  
  
  public Int32 iCount;  
  public InviteRewardData[] astInviteRewardData;  
  
  public CSInviteRewardNtf(){  
    // All 20 entries are created up front because unpack and load call into each slot in place and
    // never allocate one.
    astInviteRewardData = new InviteRewardData[(int)20];  
    for(int i=0; i< 20; ++i)  
    {  
      astInviteRewardData[i] = new InviteRewardData();  
    }  

  }  
  public tsf4g_tdr_csharp.TdrError.ErrorType construct()  
  {  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;  
  
    return iRet;  
  }  
  
  public  tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int  usedSize, UInt32 cutVer)  
  {  
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;  
    }  
  
    tsf4g_tdr_csharp.TdrWriteBuf dest = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);  
  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref dest,cutVer);  
    if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)  
    {  
      buffer = dest.getBeginPtr();  
      usedSize = dest.getUsedSize();  
    }  
  
    return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)  
{  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;  
  
    if ((0 == cutVer) || (CURRVERSION < cutVer))  
      cutVer = CURRVERSION;  
    if (BASEVERSION > cutVer)  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;  
    }

    // The count leads the entries so a reader knows how many 20-byte tiers follow.
    iRet = destBuf.writeInt32(iCount);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    // iCount has already been written when this range check runs, so a rejected count still leaves
    // its four bytes in destBuf; the byte[] overload then leaves buffer and usedSize unchanged
    // because it only copies them back on success.
    if (0 > iCount )  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;  
    }  
    if (20 < iCount )  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;  
    }  
    for(int i=0; i<iCount; ++i)  
    {  
      iRet = astInviteRewardData[i].pack(ref destBuf,cutVer);  
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
      {  
        return iRet;  
      }  
    }  
      return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size,ref int  usedSize,UInt32 cutVer)  
  {  
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;  
    }  
  
    tsf4g_tdr_csharp.TdrReadBuf src = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);  
  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref src, cutVer);  
    // Set on failure too, giving the bytes consumed up to the failing field.
    usedSize = src.getUsedSize();  
  
    return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)  
{  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;  
  
    if ((0 == cutVer) || (CURRVERSION < cutVer))  
      cutVer = CURRVERSION;  
    if (BASEVERSION > cutVer)  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;  
    }

    iRet = srcBuf.readInt32(ref this.iCount);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    // The count is checked against the 20 preallocated slots before the loop indexes
    // astInviteRewardData, so a count read off the wire can never index past the array.
    if (0 > iCount )  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;  
    }  
    if (20 < iCount )  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;  
    }  
    // Only the first iCount slots are overwritten; slots beyond it keep whatever an earlier unpack
    // or load put there.
    for(int i=0; i<iCount; ++i)  
    {  
      iRet = astInviteRewardData[i].unpack(ref srcBuf,cutVer);  
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
      {  
        return iRet;  
      }  
    }  
      return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int  usedSize, UInt32 cutVer)  
  {  
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;  
    }  
  
    tsf4g_tdr_csharp.TdrReadBuf src = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);  
  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref src, cutVer);  
    usedSize = src.getUsedSize();  
  
    return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)  
{  
    // Switched before the version check and before the nested loads, so every InviteRewardData in
    // this message is read with the same byte-order setting.
    srcBuf.disableEndian();  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;  
  
    if ((0 == cutVer) || (CURRVERSION < cutVer))  
      cutVer = CURRVERSION;  
    if (BASEVERSION > cutVer)  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;  
    }

    iRet = srcBuf.readInt32(ref this.iCount);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    // load always reads all 20 slots whatever iCount says and never range-checks iCount, so it
    // needs the fixed 4 + 20 * 20 = 404 bytes, unlike unpack, which reads 4 + iCount * 20 bytes
    // (iCount 3 gives 64).
    for(int i=0; i< 20; ++i)  
    {  
      iRet = astInviteRewardData[i].load(ref srcBuf,cutVer);  
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
      {  
        return iRet;  
      }  
    }  
      return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)  
  {  
    tsf4g_tdr_csharp.TdrVisualBuf vbuf = new tsf4g_tdr_csharp.TdrVisualBuf();  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref vbuf, indent, separator);  
  
    buffer = vbuf.getVisualBuf();  
    return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, Int32 indent, char separator)  
{  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;  
  
    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "" + (Int32)this.iCount);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    // Checked after iCount is printed, so an out-of-range count still appears in the output before
    // the error is returned.
    if (0 > iCount )  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;  
    }  
    if (20 < iCount )  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;  
    }  
    int i;  
    for(i=0; i<iCount; ++i)  
    {  
      // A null slot is skipped without printing its index, so the printed indices can have gaps.
      if (null == astInviteRewardData[i])  
      {  
        continue;  
      }  
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astInviteRewardData]", i, true);  
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
      {  
        return iRet;  
      }  
      // A negative indent is passed on unchanged to nested entries; otherwise each nested entry is
      // indented one level deeper.
      if ( 0 > indent)  
      {  
        iRet = astInviteRewardData[i].visualize(ref destBuf, indent, separator);  
      }else{  
        iRet = astInviteRewardData[i].visualize(ref destBuf, indent+1, separator);  
      }  
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
      {  
        return iRet;  
      }  
    }  
     
    return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref UInt32 sizeInfo)  
  {  
    if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;  
    }  
  
    tsf4g_tdr_csharp.TdrReadBuf src = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);  
  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(src, ref sizeInfo);  
  
    return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)  
{  
    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;  
  }  
}  
  
  
/// <summary>
/// A count followed by up to 10 item ids, each a UInt32.
/// </summary>
public class CSItemUseReq :tsf4g_csharp_interface  
{  
  public static readonly UInt32 BASEVERSION = (UInt32)1;  
  public static readonly UInt32 CURRVERSION = (UInt32)1;  
  
  public Int32 iCount;  
  public UInt32[] ItemId;  
  
  public CSItemUseReq(){  
    // Fixed at 10 to match the bound checked in pack, unpack and visualize; elements start at
    // zero.
    ItemId = new UInt32[(int)10];  

  }  
  public tsf4g_tdr_csharp.TdrError.ErrorType construct()  
  {  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;  
  
    return iRet;  
  }  
  
  public  tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int  usedSize, UInt32 cutVer)  
  {  
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;  
    }  
  
    tsf4g_tdr_csharp.TdrWriteBuf dest = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);  
  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref dest,cutVer);  
    if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)  
    {  
      buffer = dest.getBeginPtr();  
      usedSize = dest.getUsedSize();  
    }  
  
    return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)  
{  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;  
  
    if ((0 == cutVer) || (CURRVERSION < cutVer))  
      cutVer = CURRVERSION;  
    if (BASEVERSION > cutVer)  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;  
    }

    iRet = destBuf.writeInt32(iCount);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    if (0 > iCount )  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;  
    }  
    if (10 < iCount )  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;  
    }  
    for(int i=0; i<iCount; ++i)  
    {  
      iRet = destBuf.writeUInt32(ItemId[i]);  
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
      {  
        return iRet;  
      }  
    }  
      return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size,ref int  usedSize,UInt32 cutVer)  
  {  
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;  
    }  
  
    tsf4g_tdr_csharp.TdrReadBuf src = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);  
  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref src, cutVer);  
    usedSize = src.getUsedSize();  
  
    return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)  
{  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;  
  
    if ((0 == cutVer) || (CURRVERSION < cutVer))  
      cutVer = CURRVERSION;  
    if (BASEVERSION > cutVer)  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;  
    }

    iRet = srcBuf.readInt32(ref this.iCount);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    // Bounds the loop to the 10 slots of ItemId; a negative or oversized count stops the read
    // after its first four bytes.
    if (0 > iCount )  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;  
    }  
    if (10 < iCount )  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;  
    }  
    // Ids past iCount are left untouched, so they may hold values from an earlier read of this
    // object.
    for(int i=0; i<iCount; ++i)  
    {  
      iRet = srcBuf.readUInt32(ref ItemId[i]);  
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
      {  
        return iRet;  
      }  
    }  
      return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int  usedSize, UInt32 cutVer)  
  {  
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;  
    }  
  
    tsf4g_tdr_csharp.TdrReadBuf src = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);  
  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref src, cutVer);  
    usedSize = src.getUsedSize();  
  
    return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)  
{  
    // Switched before the version check, so srcBuf stays switched even when the version is
    // rejected.
    srcBuf.disableEndian();  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;  
  
    if ((0 == cutVer) || (CURRVERSION < cutVer))  
      cutVer = CURRVERSION;  
    if (BASEVERSION > cutVer)  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;  
    }

    iRet = srcBuf.readInt32(ref this.iCount);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    // load always reads all 10 ids and never range-checks iCount, so it needs the fixed 4 + 10 * 4
    // = 44 bytes, while unpack reads only 4 + iCount * 4 bytes (iCount 2 gives 12).
    for(int i=0; i< 10; ++i)  
    {  
      iRet = srcBuf.readUInt32(ref ItemId[i]);  
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
      {  
        return iRet;  
      }  
    }  
      return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)  
  {  
    tsf4g_tdr_csharp.TdrVisualBuf vbuf = new tsf4g_tdr_csharp.TdrVisualBuf();  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref vbuf, indent, separator);  
  
    buffer = vbuf.getVisualBuf();  
    return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, Int32 indent, char separator)  
{  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;  
  
    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "" + (Int32)this.iCount);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    // Printed count comes first; an out-of-range count stops output before any id is read from
    // ItemId.
    if (0 > iCount )  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;  
    }  
    if (10 < iCount )  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;  
    }  
    // Prints the array header, then each id as ", value" on the same line, then the separator to
    // end it; iCount 2 with ids 7 and 9 appends ", 7, 9".
    iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[ItemId]", iCount);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    for(int i=0; i<iCount; ++i)  
    {  
      iRet = destBuf.sprintf(", {0}", (UInt32)ItemId[i]);  
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
      {  
        return iRet;  
      }  
    }  
    iRet = destBuf.sprintf("{0}", separator);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref UInt32 sizeInfo)  
  {  
    if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;  
    }  
  
    tsf4g_tdr_csharp.TdrReadBuf src = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);  
  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(src, ref sizeInfo);  
  
    return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)  
{  
    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;  
  }  
}  
  
}
