/*
 * Carries a signed count and a fixed set of 20 InviteRewardData entries, and converts them to and
 * from a byte buffer or readable text. The constructor fills all 20 slots, so the per-entry calls
 * can index any slot directly. pack and unpack handle iCount first, reject a count below 0 or
 * above 20, then delegate to the first iCount entries with the same clamped cutVer. load reads the
 * count and then all 20 entries with no range check. visualize prints the count, then each used
 * entry one indent level deeper.
 */
using System;  
  
namespace PkgCS  
{  
public class CSInviteRewardNtf :tsf4g_csharp_interface  
{  
  public static readonly UInt32 BASEVERSION = (UInt32)1;  
  public static readonly UInt32 CURRVERSION = (UInt32)1;  
  
  public Int32 iCount;  
  /// <summary>
  /// Has a fixed capacity of 20, which matches the literal bound checked in pack, unpack and
  /// visualize. Only the first iCount slots take part in pack and unpack.
  /// </summary>
  public InviteRewardData[] astInviteRewardData;  
  
  public CSInviteRewardNtf(){  
    // Gives every slot its own instance, which the per-entry pack, unpack and load calls below
    // rely on.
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
  
  /// <summary>
  /// Validates the array, wraps it, delegates, and copies back buffer and usedSize only when the
  /// result is TDR_NO_ERROR.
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
      buffer = dest.getBeginPtr();  
      usedSize = dest.getUsedSize();  
    }  
  
    return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)  
{  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;  
  
    // With both constants at 1, any cutVer ends as 1: 0 becomes 1, 1 stays 1, and 9 becomes 1.
    if ((0 == cutVer) || (CURRVERSION < cutVer))  
      cutVer = CURRVERSION;  
    if (BASEVERSION > cutVer)  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;  
    }

    // The count is written before it is range-checked. A count of 21 is already in destBuf when
    // TDR_ERR_REFER_SURPASS_COUNT comes back, and the byte[] overload then skips updating buffer
    // and usedSize.
    iRet = destBuf.writeInt32(iCount);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    if (0 > iCount )  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;  
    }  
    if (20 < iCount )  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;  
    }  
    // Example: with iCount 3, entries 0, 1 and 2 are packed and slots 3 to 19 are left out of the
    // output.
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

    // The count is stored into the field before the checks, so reading -1 leaves iCount at -1 when
    // TDR_ERR_MINUS_REFER_VALUE is returned.
    iRet = srcBuf.readInt32(ref this.iCount);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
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
      // Each entry reads into the object already in that slot. Slots at or past iCount keep
      // whatever they held before.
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
    srcBuf.disableEndian();  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;  
  
    if ((0 == cutVer) || (CURRVERSION < cutVer))  
      cutVer = CURRVERSION;  
    if (BASEVERSION > cutVer)  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;  
    }

    // The count is not range-checked here, and the loop reads all 20 entries whatever iCount
    // holds. load therefore consumes the full fixed layout, while unpack consumes only iCount
    // entries.
    iRet = srcBuf.readInt32(ref this.iCount);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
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
  
    // The count is printed before its range check, so an out-of-range count still appears in the
    // text ahead of the error.
    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "" + (Int32)this.iCount);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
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
      // A null slot is skipped without its header line, so the printed indexes can have gaps.
      if (null == astInviteRewardData[i])  
      {  
        continue;  
      }  
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astInviteRewardData]", i, true);  
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
      {  
        return iRet;  
      }  
      // A negative indent passes to the entry unchanged; otherwise it grows by one. Indent 0
      // prints entries at 1, while indent -1 keeps them at -1.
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
    // Checks only length and size, then wraps the array. The result comes entirely from the
    // overload below.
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
    // Always returns this code, leaving sizeInfo as it was passed in.
    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;  
  }  
}  
}
