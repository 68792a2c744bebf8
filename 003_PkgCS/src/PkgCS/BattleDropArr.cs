/*
 * Holds up to 16 BattleDrop entries with an int count of how many are used, and moves them between
 * the object and TDR buffers. The byte[] overloads check the caller's array, wrap it and call the
 * buffer overloads. Those overloads clamp cutVer, handle iCnt and then pass the same cutVer to
 * each BattleDrop in slot order. pack, unpack and visualize use only the first iCnt entries and
 * require iCnt to lie from 0 to 16, while load reads all 16 slots; getSizeInfo only returns an
 * error code.
 */
using tsf4g_tdr_csharp;

namespace PkgCS {
  public class BattleDropArr : tsf4g_csharp_interface {
    /// <summary>
    /// Every one of the 16 slots gets a BattleDrop up front, so any index below 16 can be used
    /// without a null check.
    /// </summary>
    public BattleDropArr() {
      astBattleDrop = new BattleDrop[16];
      for (int i = 0; i < 16; i++) {
        astBattleDrop[i] = new BattleDrop();
      }
    }
    public static readonly uint BASEVERSION = (uint)1;
    public static readonly uint CURRVERSION = (uint)1;
    /// <summary>
    /// Count of used slots; as an int it can be negative, so both a lower bound of 0 and an upper
    /// bound of 16 are enforced.
    /// </summary>
    public int iCnt;
    public BattleDrop[] astBattleDrop;

    public TdrError.ErrorType construct() {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      return ret;
    }

    /// <summary>
    /// buffer and usedSize are replaced only when pack succeeds.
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
      // A cutVer of 0 or above CURRVERSION becomes CURRVERSION; with both versions at 1, every
      // input ends as 1 and passes the BASEVERSION check.
      if (cutVer == 0 || CURRVERSION < cutVer) {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer) {
        return TdrError.ErrorType.TDR_ERR_USED_FOR_VERSION_BEFORE_BASEVERSION;
      }
      // The count is written before its range is checked, so iCnt = 17 fails with the high-bound
      // error, and iCnt = -1 with the low-bound error, after the count is already in destBuf.
      ret = destBuf.writeInt32(iCnt);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      if (0 > iCnt) {
        return TdrError.ErrorType.TDR_ERR_DYNAMIC_SIZE_LESS_THAN_LOW_BOUND;
      }
      if (16 < iCnt) {
        return TdrError.ErrorType.TDR_ERR_DYNAMIC_SIZE_GREATER_THAN_HIGH_BOUND;
      }
      // With iCnt = 3, the count is followed by drops 0, 1 and 2; the first failing drop ends the
      // loop.
      for (int i0 = 0; i0 < iCnt; i0++) {
      ret = astBattleDrop[i0].pack(ref destBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      }
      return ret;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY_BOUNDRY_VALUE;

      TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType ret = unpack(ref tdrReadBuf, cutVer);
      // usedSize is set even if unpacking failed.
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
      ret = srcBuf.readInt32(ref iCnt);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      // The range is checked before any drop is read, so a count outside 0 to 16 leaves every slot
      // untouched; slots at or past iCnt keep their old contents.
      if (0 > iCnt) {
        return TdrError.ErrorType.TDR_ERR_DYNAMIC_SIZE_LESS_THAN_LOW_BOUND;
      }
      if (16 < iCnt) {
        return TdrError.ErrorType.TDR_ERR_DYNAMIC_SIZE_GREATER_THAN_HIGH_BOUND;
      }
      for (int i0 = 0; i0 < iCnt; i0++) {
      ret = astBattleDrop[i0].unpack(ref srcBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      }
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
      // disableEndian is called on the read buffer before anything is read.
      srcBuf.disableEndian();
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (cutVer == 0 || CURRVERSION < cutVer) {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer) {
        return TdrError.ErrorType.TDR_ERR_USED_FOR_VERSION_BEFORE_BASEVERSION;
      }
      ret = srcBuf.readInt32(ref iCnt);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      // load ignores iCnt here and fills all 16 slots, so the input must hold the full array, and
      // iCnt is not range-checked.
      for (int i0 = 0; i0 < 16; i0++) {
      ret = astBattleDrop[i0].load(ref srcBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      }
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
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCnt]", "{0:d}", iCnt);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      // The count is printed before this check, so an out-of-range value appears in the output
      // ahead of the error.
      if (0 > iCnt) {
        return TdrError.ErrorType.TDR_ERR_DYNAMIC_SIZE_LESS_THAN_LOW_BOUND;
      }
      if (16 < iCnt) {
        return TdrError.ErrorType.TDR_ERR_DYNAMIC_SIZE_GREATER_THAN_HIGH_BOUND;
      }
      for (int i0 = 0; i0 < iCnt; i0++) {
      if (null == astBattleDrop[i0])
        continue;
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBattleDrop]", i0, true);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      // A negative indent is passed to drops unchanged; otherwise each drop prints one level
      // deeper than its index line.
      if (0 > indent) {
        ret = astBattleDrop[i0].visualize(ref destBuf, indent, separator);
      } else {
        ret = astBattleDrop[i0].visualize(ref destBuf, (indent + 1), separator);
      }
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      }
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

    /// <summary>
    /// Returns this code without reading srcBuf; sizeInfo is left as passed.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
      return TdrError.ErrorType.TDR_ERR_SWITCH_VAR_NOT_IN_MU_SIZE_INFO;
    }

  }
}
