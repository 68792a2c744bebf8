/*
 * Stores one drop as two 32-bit integers, iType and iValue, and moves them between the object and
 * TDR buffers. The byte[] overloads check the caller's array, wrap it in a TdrWriteBuf or
 * TdrReadBuf and call the buffer overloads, which clamp cutVer and handle iType before iValue.
 * load matches unpack except that it first calls disableEndian on the read buffer. visualize
 * prints both values in decimal, and getSizeInfo only returns an error code.
 */
using tsf4g_tdr_csharp;

namespace PkgCS {
  public class BattleDrop : tsf4g_csharp_interface {
    public BattleDrop() { }
    public static readonly uint BASEVERSION = (uint)1;
    public static readonly uint CURRVERSION = (uint)1;
    public int iType;
    public int iValue;

    public TdrError.ErrorType construct() {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      return ret;
    }

    /// <summary>
    /// A null or empty array, or a size past its end, gives
    /// TDR_ERR_INDEX_OUT_OF_ARRAY_BOUNDRY_VALUE; buffer and usedSize change only after a successful
    /// pack.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY_BOUNDRY_VALUE;

      TdrWriteBuf tdrWriteBuf = new TdrWriteBuf(ref buffer, size);
      TdrError.ErrorType ret = pack(ref tdrWriteBuf, cutVer);

      if (ret == TdrError.ErrorType.TDR_NO_ERROR)  {
        buffer = tdrWriteBuf.getBeginPtr();
        usedSize = tdrWriteBuf.getUsedSize();
      }
      return ret;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      // A cutVer of 0 or above CURRVERSION becomes CURRVERSION; with both versions at 1, inputs 0,
      // 1 and 4 all end as 1 and pass the BASEVERSION check.
      if (cutVer == 0 || CURRVERSION < cutVer) {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer) {
        return TdrError.ErrorType.TDR_ERR_USED_FOR_VERSION_BEFORE_BASEVERSION;
      }
      // If the second write fails, iType has already gone into destBuf.
      ret = destBuf.writeInt32(iType);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      ret = destBuf.writeInt32(iValue);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      return ret;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY_BOUNDRY_VALUE;

      TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType ret = unpack(ref tdrReadBuf, cutVer);
      // usedSize is reported even after a failed read.
      usedSize = tdrReadBuf.getUsedSize();
      return ret;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (cutVer == 0 || CURRVERSION < cutVer) {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer) {
        return TdrError.ErrorType.TDR_ERR_USED_FOR_VERSION_BEFORE_BASEVERSION;
      }
      // Reads in the order pack writes; if iValue cannot be read, iType already holds the new
      // value.
      ret = srcBuf.readInt32(ref iType);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      ret = srcBuf.readInt32(ref iValue);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      return ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY_BOUNDRY_VALUE;

      TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType ret = load(ref tdrReadBuf, cutVer);
      usedSize = tdrReadBuf.getUsedSize();
      return ret;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
      // disableEndian runs before the version check, so it has been applied to srcBuf even if load
      // returns early.
      srcBuf.disableEndian();
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (cutVer == 0 || CURRVERSION < cutVer) {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer) {
        return TdrError.ErrorType.TDR_ERR_USED_FOR_VERSION_BEFORE_BASEVERSION;
      }
      ret = srcBuf.readInt32(ref iType);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      ret = srcBuf.readInt32(ref iValue);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      return ret;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
      TdrVisualBuf tdrVisualBuf = new TdrVisualBuf();
      TdrError.ErrorType ret = visualize(ref tdrVisualBuf, indent, separator);
      buffer = tdrVisualBuf.getVisualBuf();
      return ret;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iValue]", "{0:d}", iValue);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      return ret;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
      if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY_BOUNDRY_VALUE;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
      return ret;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
      // Returns this code without touching srcBuf or sizeInfo.
      return TdrError.ErrorType.TDR_ERR_SWITCH_VAR_NOT_IN_MU_SIZE_INFO;
    }

  }
}
