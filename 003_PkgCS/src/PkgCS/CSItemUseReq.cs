/*
 * Carries up to 10 unsigned item IDs and a signed count of how many are in use, and converts them
 * to and from a byte buffer or readable text. pack and unpack put the count first and then exactly
 * iCount IDs. They reject a count below 0 or above 10, but only after the count itself has been
 * written or read. load reads the count and then all 10 slots without checking it. CSItemUseRes
 * embeds one of these and calls the same methods on it, so any layout change here also changes
 * that message.
 */
using System;  
  
namespace PkgCS  
{  
public class CSItemUseReq :tsf4g_csharp_interface  
{  
  public static readonly UInt32 BASEVERSION = (UInt32)1;  
  public static readonly UInt32 CURRVERSION = (UInt32)1;  
  
  public Int32 iCount;  
  /// <summary>
  /// The constructor sizes this at 10. The bound 10 is repeated as a literal in pack, unpack, load
  /// and visualize, so all of them must change together.
  /// </summary>
  public UInt32[] ItemId;  
  
  public CSItemUseReq(){  
    ItemId = new UInt32[(int)10];  

  }  
  public tsf4g_tdr_csharp.TdrError.ErrorType construct()  
  {  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;  
  
    return iRet;  
  }  
  
  /// <summary>
  /// Validates the array, wraps it and delegates. buffer and usedSize are copied back only on
  /// success.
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
  
    // With both constants at 1, every cutVer ends as 1 here, so the BASEVERSION test passes.
    if ((0 == cutVer) || (CURRVERSION < cutVer))  
      cutVer = CURRVERSION;  
    if (BASEVERSION > cutVer)  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;  
    }

    // The count is written before its range check, so a count of 11 is already in destBuf when the
    // error returns.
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
    // Example: iCount 2 with ItemId starting 5, 8 writes 2, then 5 and 8. The other eight slots
    // are not written.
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
    // usedSize is set even when unpacking fails, so it reports how far reading got.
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

    // iCount holds the value just read even when a check below rejects it.
    iRet = srcBuf.readInt32(ref this.iCount);  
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
    // Only the first iCount slots are overwritten; IDs beyond them keep their earlier values.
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
    // This call is the only step not found in unpack, and it runs before the version check.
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
    // Reads all 10 slots whatever iCount holds, so a count of 2 still consumes ten IDs from
    // srcBuf.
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
  
    // The count is printed before its range check, so an out-of-range value still shows in the
    // text.
    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "" + (Int32)this.iCount);  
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
    // printArray writes the label with the count, and the IDs follow as comma-prefixed values.
    // With iCount 2 and IDs 5 and 8, the loop appends ", 5, 8".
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
    // The separator character closes the entry that printArray started.
    iRet = destBuf.sprintf("{0}", separator);  
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)  
    {  
      return iRet;  
    }  
    return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref UInt32 sizeInfo)  
  {  
    // Checks only length and size, then relies on the overload below for the result.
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
    // Always returns this code and never assigns sizeInfo.
    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;  
  }  
}  
  
}
