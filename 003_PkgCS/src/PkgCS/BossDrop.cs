/*
 * Converts a record to and from TDR buffers and renders it as text. The record holds four int
 * fields and two nested BattleDropArr values. The byte[] overloads build a write, read or visual
 * buffer and pass it to the buffer overloads. Those normalize cutVer and then handle iIdx,
 * stKillDrop, stUnlockDrop, iActIdx, iIsReplace and iIsUnlock in that fixed order, returning the
 * first non-success code. The two nested arrays are processed by their own pack, unpack, load or
 * visualize methods with the same cutVer. unpack and load read the same sequence, except that load
 * first calls disableEndian on the read buffer.
 */
using tsf4g_tdr_csharp;

namespace PkgCS {
  public class BossDrop : tsf4g_csharp_interface {
    /// <summary>
    /// Both nested arrays are created here because every operation calls methods on them without
    /// null checks.
    /// </summary>
    public BossDrop() {
      stKillDrop = new BattleDropArr();
      stUnlockDrop = new BattleDropArr();
    }
    public static readonly uint BASEVERSION = (uint)1;
    public static readonly uint CURRVERSION = (uint)1;
    public int iIdx;
    public BattleDropArr stKillDrop;
    public BattleDropArr stUnlockDrop;
    public int iActIdx;
    public int iIsReplace;
    public int iIsUnlock;

    public TdrError.ErrorType construct() {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      return ret;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      // A null or empty array, or a size past its end, is reported as
      // TDR_ERR_INDEX_OUT_OF_ARRAY_BOUNDRY_VALUE. For example, size 10 with an 8-byte array gives
      // this code. BattleEndAward returns the invalid-parameter code for the same cases.
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY_BOUNDRY_VALUE;

      TdrWriteBuf tdrWriteBuf = new TdrWriteBuf(ref buffer, size);
      TdrError.ErrorType ret = pack(ref tdrWriteBuf, cutVer);

      // The caller's buffer and usedSize are replaced only when packing succeeds.
      if (ret == TdrError.ErrorType.TDR_NO_ERROR)  {
        buffer = tdrWriteBuf.getBeginPtr();
        usedSize = tdrWriteBuf.getUsedSize();
      }
      return ret;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      // Zero, or a value above CURRVERSION, selects the latest layout. Both constants are 1, so
      // every call proceeds with cutVer 1.
      if (cutVer == 0 || CURRVERSION < cutVer) {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer) {
        return TdrError.ErrorType.TDR_ERR_USED_FOR_VERSION_BEFORE_BASEVERSION;
      }
      // Fields are written in the same sequence that unpack and load read them, so a change in
      // order must be made in all three methods.
      ret = destBuf.writeInt32(iIdx);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      ret = stKillDrop.pack(ref destBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      ret = stUnlockDrop.pack(ref destBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      ret = destBuf.writeInt32(iActIdx);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      ret = destBuf.writeInt32(iIsReplace);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      ret = destBuf.writeInt32(iIsUnlock);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      return ret;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY_BOUNDRY_VALUE;

      TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType ret = unpack(ref tdrReadBuf, cutVer);
      // usedSize is reported whether or not unpacking succeeded, so it shows how far reading got.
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
      ret = srcBuf.readInt32(ref iIdx);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      ret = stKillDrop.unpack(ref srcBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      ret = stUnlockDrop.unpack(ref srcBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      ret = srcBuf.readInt32(ref iActIdx);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      ret = srcBuf.readInt32(ref iIsReplace);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      ret = srcBuf.readInt32(ref iIsUnlock);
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
      // disableEndian is called before any read, and nothing later in this method reverses it. The
      // remaining steps match unpack one for one, except that load is the method passed down to
      // both nested arrays.
      srcBuf.disableEndian();
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (cutVer == 0 || CURRVERSION < cutVer) {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer) {
        return TdrError.ErrorType.TDR_ERR_USED_FOR_VERSION_BEFORE_BASEVERSION;
      }
      ret = srcBuf.readInt32(ref iIdx);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      ret = stKillDrop.load(ref srcBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      ret = stUnlockDrop.load(ref srcBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      ret = srcBuf.readInt32(ref iActIdx);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      ret = srcBuf.readInt32(ref iIsReplace);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      ret = srcBuf.readInt32(ref iIsUnlock);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;
      return ret;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
      TdrVisualBuf tdrVisualBuf = new TdrVisualBuf();
      TdrError.ErrorType ret = visualize(ref tdrVisualBuf, indent, separator);
      // The string receives the collected text even if formatting stopped early on an error.
      buffer = tdrVisualBuf.getVisualBuf();
      return ret;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIdx]", "{0:d}", iIdx);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stKillDrop]", true);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      // A negative indent is passed to the nested arrays unchanged. A non-negative indent is
      // increased by one, so with indent 2 their contents print at level 3.
      if (0 > indent) {
        ret = stKillDrop.visualize(ref destBuf, indent, separator);
      } else {
        ret = stKillDrop.visualize(ref destBuf, (indent + 1), separator);
      }
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stUnlockDrop]", true);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      if (0 > indent) {
        ret = stUnlockDrop.visualize(ref destBuf, indent, separator);
      } else {
        ret = stUnlockDrop.visualize(ref destBuf, (indent + 1), separator);
      }
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      // The int fields after the nested arrays print in the same order in which they are
      // serialized.
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActIdx]", "{0:d}", iActIdx);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsReplace]", "{0:d}", iIsReplace);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsUnlock]", "{0:d}", iIsUnlock);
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
      return TdrError.ErrorType.TDR_ERR_SWITCH_VAR_NOT_IN_MU_SIZE_INFO;
    }

  }

}
