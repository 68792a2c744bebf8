/*
 * Serializes a fixed set of scalar fields to and from TDR binary buffers and renders them as text.
 * The byte[] overloads of pack, unpack and load check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and hand off to the buffer overloads. Those overloads read or write the fields in
 * declaration order and stop at the first error. A version number, cutVer, decides which fields
 * are on the wire: the three uint32 counters exist only from version 224, and reads at an older
 * version set them to zero. load reads the same layout as unpack, but first calls disableEndian on
 * the reader.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
  public class ProvingCurPeriodStage:tsf4g_csharp_interface
  {
    /// <summary>
    /// Lowest version that pack, unpack and load accept; wStageID, bActive and ullCurPeriodEndTime
    /// exist from this version on.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public ushort wStageID;
    public byte bActive;
    public ulong ullCurPeriodEndTime;
    /// <summary>
    /// Newest layout this class knows. A cutVer of 0, or any cutVer above 224, is clamped to this
    /// value, so packing with cutVer 0 always includes all six fields.
    /// </summary>
    public static readonly uint CURRVERSION = 224;
    /// <summary>
    /// Each VERSION_ constant is the first cutVer at which its field is written or read. All three
    /// counters share 224, so they appear or disappear together.
    /// </summary>
    public static readonly uint VERSION_dwThroughNum = 224;
    public uint dwThroughNum;
    public static readonly uint VERSION_dwEverThroughNum = 224;
    public uint dwEverThroughNum;
    public static readonly uint VERSION_dwMaxThroughNum = 224;
    public uint dwMaxThroughNum;

    public ProvingCurPeriodStage()
    {
    }

    /// <summary>
    /// Returns success without changing any field, so it does not reset existing values.
    /// </summary>
    public TdrError.ErrorType construct()
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      return ret;
    }

    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
    /// replaced only when packing succeeds, so on any error the caller's usedSize keeps its old
    /// value.
    /// </summary>
    public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if(null == buffer || 0 == buffer.GetLength(0) || size>buffer.GetLength(0))
        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
      TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
      if(TdrError.ErrorType.TDR_NO_ERROR==ret)
      {
        // Takes the array back from the writer so the caller holds the one the writer ended with.
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }
      return ret;
    }

    public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      // Clamp: 0 means newest. Example: cutVer 300 becomes 224 and every field is written; cutVer
      // 150 stays 150, and only wStageID, bActive and ullCurPeriodEndTime are written.
      if(0==cutVer || ProvingCurPeriodStage.CURRVERSION<cutVer)
        cutVer = ProvingCurPeriodStage.CURRVERSION;

      if(cutVer<ProvingCurPeriodStage.BASEVERSION)
        return TdrError.ErrorType.TDR_ERR_CUTVER_ERR;

      // This field order is the wire format and must match unpack and load exactly. At version 224
      // the six writes take 2+1+8+4+4+4 = 23 bytes, if each write uses its type's width.
      ret = destBuf.writeUInt16(this.wStageID);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      ret = destBuf.writeUInt8(this.bActive);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      ret = destBuf.writeUInt64(this.ullCurPeriodEndTime);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      // The negated greater-than means the field is written only when cutVer is 224 or more.
      if (!(ProvingCurPeriodStage.VERSION_dwThroughNum > cutVer))
      {
        ret = destBuf.writeUInt32(this.dwThroughNum);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }

      if (!(ProvingCurPeriodStage.VERSION_dwEverThroughNum > cutVer))
      {
        ret = destBuf.writeUInt32(this.dwEverThroughNum);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }

      if (!(ProvingCurPeriodStage.VERSION_dwMaxThroughNum > cutVer))
      {
        ret = destBuf.writeUInt32(this.dwMaxThroughNum);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }

      return ret;
    }

    /// <summary>
    /// usedSize is set even when unpacking fails, and reports how far the reader got before the
    /// error.
    /// </summary>
    public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if(null == buffer || 0 == buffer.GetLength(0) || size>buffer.GetLength(0))
        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
      TdrError.ErrorType ret = this.unpack(ref srcBuf,cutVer);
      usedSize = srcBuf.getUsedSize();
      return ret;
    }

    /// <summary>
    /// Uses the same clamp and field order as pack. A stream packed at one cutVer must be unpacked
    /// with that same cutVer; otherwise the three counters are read from bytes that do not belong
    /// to them, or the read fails.
    /// </summary>
    public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      if(0==cutVer || ProvingCurPeriodStage.CURRVERSION<cutVer)
        cutVer = ProvingCurPeriodStage.CURRVERSION;

      if(cutVer<ProvingCurPeriodStage.BASEVERSION)
        return TdrError.ErrorType.TDR_ERR_CUTVER_ERR;

      ret = srcBuf.readUInt16( ref this.wStageID);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      ret = srcBuf.readUInt8( ref this.bActive);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      ret = srcBuf.readUInt64( ref this.ullCurPeriodEndTime);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      if (!(ProvingCurPeriodStage.VERSION_dwThroughNum > cutVer))
      {
        ret = srcBuf.readUInt32( ref this.dwThroughNum);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }
      else
      {
        // A field absent at this version is zeroed rather than left with a stale value, so an
        // older stream yields counters of 0.
        this.dwThroughNum = 0;
      }

      if (!(ProvingCurPeriodStage.VERSION_dwEverThroughNum > cutVer))
      {
        ret = srcBuf.readUInt32( ref this.dwEverThroughNum);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }
      else
      {
        this.dwEverThroughNum = 0;
      }

      if (!(ProvingCurPeriodStage.VERSION_dwMaxThroughNum > cutVer))
      {
        ret = srcBuf.readUInt32( ref this.dwMaxThroughNum);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }
      else
      {
        this.dwMaxThroughNum = 0;
      }

      return ret;
    }

    /// <summary>
    /// Same validation and usedSize behaviour as the unpack wrapper.
    /// </summary>
    public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if(null == buffer || 0 == buffer.GetLength(0) || size>buffer.GetLength(0))
        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
      TdrError.ErrorType ret = this.load(ref srcBuf,cutVer);
      usedSize = srcBuf.getUsedSize();
      return ret;
    }

    public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
    {
      // Endian handling on the reader is turned off before any field is read. The reads that
      // follow match unpack field for field.
      srcBuf.disableEndian();
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      if(0==cutVer || ProvingCurPeriodStage.CURRVERSION<cutVer)
        cutVer = ProvingCurPeriodStage.CURRVERSION;

      if(cutVer<ProvingCurPeriodStage.BASEVERSION)
        return TdrError.ErrorType.TDR_ERR_CUTVER_ERR;

      ret = srcBuf.readUInt16( ref this.wStageID);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      ret = srcBuf.readUInt8( ref this.bActive);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      ret = srcBuf.readUInt64( ref this.ullCurPeriodEndTime);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      if (!(ProvingCurPeriodStage.VERSION_dwThroughNum > cutVer))
      {
        ret = srcBuf.readUInt32( ref this.dwThroughNum);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }
      else
      {
        this.dwThroughNum = 0;
      }

      if (!(ProvingCurPeriodStage.VERSION_dwEverThroughNum > cutVer))
      {
        ret = srcBuf.readUInt32( ref this.dwEverThroughNum);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }
      else
      {
        this.dwEverThroughNum = 0;
      }

      if (!(ProvingCurPeriodStage.VERSION_dwMaxThroughNum > cutVer))
      {
        ret = srcBuf.readUInt32( ref this.dwMaxThroughNum);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }
      else
      {
        this.dwMaxThroughNum = 0;
      }

      return ret;
    }

    /// <summary>
    /// Builds a fresh TdrVisualBuf and returns its text in buffer even when a field fails to print,
    /// so the string may be partial.
    /// </summary>
    public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      TdrVisualBuf destBuf = new TdrVisualBuf();
      ret = this.visualize( ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return ret;
    }

    public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      // Every field is printed regardless of version. bActive is shown as two hex digits and the
      // rest in decimal.
      ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wStageID]", "{0:d}", this.wStageID);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bActive]", "0x{0:x2}", this.bActive);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[ullCurPeriodEndTime]", "{0:d}", this.ullCurPeriodEndTime);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwThroughNum]", "{0:d}", this.dwThroughNum);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwEverThroughNum]", "{0:d}", this.dwEverThroughNum);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwMaxThroughNum]", "{0:d}", this.dwMaxThroughNum);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      return ret;
    }

    /// <summary>
    /// Checks length and size, then hands off to the reader overload.
    /// </summary>
    public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
    {
      if(0==buffer.GetLength(0) || size>buffer.GetLength(0))
        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
      TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
      return ret;
    }

    public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      // Always returns this error and leaves sizeInfo unchanged.
      return TdrError.ErrorType.TDR_ERR_PROC_CANNOT_GET_INFO;
    }

  }
}
