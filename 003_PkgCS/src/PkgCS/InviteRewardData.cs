/*
 * Serializes a five-integer reward record to and from TDR byte buffers and renders it as text.
 * Each byte-array entry point checks the buffer, wraps it in a TdrWriteBuf or TdrReadBuf, and
 * hands off to the buffer-based overload. That overload clamps cutVer, then writes or reads iId,
 * iInviteCount, iHeart, iMoney and iDiamond in turn, stopping at the first error. load differs
 * from unpack only in switching off endian conversion on the read buffer first. The five fields
 * are the only state these methods share.
 */
using System;  
  
namespace PkgCS  
{  
/// <summary>
/// One reward tier of five Int32 fields, always 20 bytes on the wire, written and read in
/// declaration order.
/// </summary>
public class InviteRewardData :tsf4g_csharp_interface  
{  
  /// <summary>
  /// After the clamp in each serializer, cutVer is at least 1. With BASEVERSION also 1, the
  /// TDR_ERR_CUTVER_TOO_SMALL branch is not taken for any input.
  /// </summary>
  public static readonly UInt32 BASEVERSION = (UInt32)1;  
  public static readonly UInt32 CURRVERSION = (UInt32)1;  
  
  /// <summary>
  /// All five fields are signed 32-bit, so negative values go onto the wire and come back
  /// unchanged.
  /// </summary>
  public Int32 iId;  
  public Int32 iInviteCount;  
  public Int32 iHeart;  
  public Int32 iMoney;  
  public Int32 iDiamond;  
  
  public InviteRewardData(){  

  }  
  /// <summary>
  /// Returns success without touching any field, so calling it does not reset an instance that has
  /// been unpacked before.
  /// </summary>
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
    // An array longer than size is allowed. Only the first size bytes are handed to TdrWriteBuf.
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;  
    }  
  
    tsf4g_tdr_csharp.TdrWriteBuf dest = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);  
  
    // With the 20-byte layout, a size of 16 leaves no room for iDiamond, so that write's error
    // comes back here and usedSize keeps its old value.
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

    // Each write is checked before the next one runs. On a failure the earlier fields are already
    // in destBuf, but the byte-array wrapper does not report them.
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
      // This is reached only when all five writes succeeded, so iRet is TDR_NO_ERROR here.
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
  
    // The same clamping as in pack, so a packer and an unpacker given different cutVer values
    // still agree on the one layout.
    if ((0 == cutVer) || (CURRVERSION < cutVer))  
      cutVer = CURRVERSION;  
    if (BASEVERSION > cutVer)  
    {  
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;  
    }

    // Each value is read straight into its field. If, for example, the read of iMoney fails, iId
    // through iHeart already hold new values, while the reads of later fields are skipped and they
    // keep their old ones.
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
      // Only reached after all five reads succeeded; the read position has then advanced past this
      // record.
      return iRet;  
  }  
  
  /// <summary>
  /// Mirrors unpack's wrapper: usedSize is written whether or not load succeeds.
  /// </summary>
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

    // Same five reads in the same order as unpack. Only the byte-order handling set up above
    // differs, so a packed buffer and a loaded one are not interchangeable when the two orders
    // differ.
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
  
  /// <summary>
  /// A fresh TdrVisualBuf is used on each call, and its text is copied to buffer even when the
  /// inner call fails. After an error, buffer holds the lines printed before the failing field.
  /// </summary>
  public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)  
  {  
    tsf4g_tdr_csharp.TdrVisualBuf vbuf = new tsf4g_tdr_csharp.TdrVisualBuf();  
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref vbuf, indent, separator);  
  
    buffer = vbuf.getVisualBuf();  
    return iRet;  
  }  
  
  public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, Int32 indent, char separator)  
{  
    // indent goes unchanged to every line because this record has no nested members to indent
    // further.
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;  
  
    // Each value is turned into a decimal string by concatenation before it is printed, so no
    // format string is passed. The Int32 cast matches the field's own type and changes nothing.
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
    // An empty array, or a size longer than the array, is rejected before any read buffer is made.
    // Otherwise the result comes from the overload below, whatever the bytes hold.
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
}
