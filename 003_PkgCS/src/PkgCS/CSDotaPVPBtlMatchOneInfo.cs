/*
 * Holds one player's entry in a match result: three fixed-size C-string byte arrays, a rank value,
 * a nested match node and a VIP level added at version 120. pack writes each string as a 4-byte
 * length followed by its characters and a zero byte, then the rank, the nested node (packed with
 * the same cutVer) and, for new enough versions, the VIP level. unpack reads that layout back and
 * checks every string length and terminator. load reads a different layout, with fixed-width
 * string fields and no length prefixes. visualize prints every field, nesting the node one indent
 * deeper.
 */
using System;

using tsf4g_tdr_csharp;

namespace PkgCS {
  public class CSDotaPVPBtlMatchOneInfo : tsf4g_csharp_interface
  {
    public static readonly UInt32 BASEVERSION = 1;
    /// <summary>
    /// Clamped cutVer values fall between BASEVERSION and 198; fields gated by a version constant
    /// appear only when cutVer reaches it.
    /// </summary>
    public static readonly UInt32 CURRVERSION = 198;
    public static readonly UInt32 VERSION_iVIPLev = 120;

    /// <summary>
    /// Each string array has a fixed capacity; pack allows at most capacity minus one characters so
    /// the zero terminator fits, for example 63 here.
    /// </summary>
    public byte[] szOpenID;	/* 长度=64 */
    public byte[] szNickname;	/* 长度=128 */
    public byte[] szPotraitURL;	/* 长度=512 */
    public Int32 iRankValue;
    public PkgCS.CSDotaPVPMatchNode stDotaPVPMatchNode;
    /// <summary>
    /// Present on the wire only when cutVer is at least VERSION_iVIPLev (120); unpack and load set
    /// it to 0 for older versions.
    /// </summary>
    public Int32 iVIPLev;	/* 版本=120,等级 */

    /// <summary>
    /// The arrays are allocated at full capacity here, because unpack and load read into them and
    /// check lengths against GetLength(0).
    /// </summary>
    public CSDotaPVPBtlMatchOneInfo()
    {
      szOpenID = new byte[64];
      szNickname = new byte[128];
      szPotraitURL = new byte[512];
      stDotaPVPMatchNode = new PkgCS.CSDotaPVPMatchNode();
    }

    public TdrError.ErrorType construct()
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      // A null or empty array, or a size larger than the array, fails with
      // TDR_ERR_INVALID_INPUT_BUFFER before any wrapper is created.
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_INPUT_BUFFER;
      }
      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
      {
        // buffer and usedSize are updated only when packing succeeds.
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }

      return iRet;
    }


    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      UInt32 DataLen = 0;

      // cutVer 0 or above 198 becomes 198; a value such as 100 is kept and turns off the
      // version-120 field below.
      if (0 == cutVer || cutVer > CURRVERSION)
      {
        cutVer = CURRVERSION;
      }

      // 当前结构体的支持的最低版本大于当前的版本，则报错
      if (cutVer < BASEVERSION)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_MISMATCH;
      }


      {
        // Length-prefix pattern: remember where the 4-byte length goes, reserve it, write the
        // string and its zero byte, then write the byte count back at pos1. Each block is braced
        // so pos1, pos2 and usedSize can be reused.
        int pos1 = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }

        int pos2 = destBuf.getUsedSize();
        DataLen = (UInt32)tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenID);
        // cstrlen counts bytes before the first zero; 64 or more means there is no room for the
        // terminator within the 64-byte field.
        if (DataLen >= 64)
        {
          return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_STR;
        }
        iRet = destBuf.writeCString(szOpenID, (int)DataLen);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }

        // The explicit zero byte is counted in the stored length, so unpack can require that the
        // last byte is zero.
        iRet = destBuf.writeUInt8((Byte)0);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }

        // Worked example: szOpenID holding "abc" gives cstrlen 3, writes 3 bytes plus the zero, so
        // usedSize is 4 and the field takes 8 bytes including its prefix.
        uint usedSize = (uint)(destBuf.getUsedSize() - pos2);
        iRet = destBuf.writeUInt32(usedSize, pos1);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
      }
      {
        int pos1 = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }

        int pos2 = destBuf.getUsedSize();
        DataLen = (UInt32)tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szNickname);
        // Same rule as above with capacity 128, so at most 127 characters.
        if (DataLen >= 128)
        {
          return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_STR;
        }
        iRet = destBuf.writeCString(szNickname, (int)DataLen);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }

        iRet = destBuf.writeUInt8((Byte)0);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }

        uint usedSize = (uint)(destBuf.getUsedSize() - pos2);
        iRet = destBuf.writeUInt32(usedSize, pos1);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
      }
      {
        int pos1 = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }

        int pos2 = destBuf.getUsedSize();
        DataLen = (UInt32)tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPotraitURL);
        // Same rule with capacity 512, so at most 511 characters.
        if (DataLen >= 512)
        {
          return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_STR;
        }
        iRet = destBuf.writeCString(szPotraitURL, (int)DataLen);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }

        iRet = destBuf.writeUInt8((Byte)0);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }

        uint usedSize = (uint)(destBuf.getUsedSize() - pos2);
        iRet = destBuf.writeUInt32(usedSize, pos1);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
      }

      // The rank and the nested node follow the three strings in this fixed order, which unpack
      // mirrors.
      iRet = destBuf.writeInt32(iRankValue);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // The nested node receives the already clamped cutVer, so a request for version 0 packs the
      // node at 198, not 0.
      iRet = stDotaPVPMatchNode.pack(ref destBuf, cutVer);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // With cutVer 198 the VIP level is appended; with cutVer 100 the message ends after the
      // nested node.
      if (cutVer >= VERSION_iVIPLev)
      {
        iRet = destBuf.writeInt32(iVIPLev);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
      }

      return iRet;

    }


    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_INPUT_BUFFER;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      // usedSize is copied back even when unpack fails, showing how far reading got.
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      UInt32 DataLen = 0;

      // Same clamping as pack, so both sides agree on which version-gated fields exist.
      if (0 == cutVer || cutVer > CURRVERSION)
      {
        cutVer = CURRVERSION;
      }

      // 当前结构体的支持的最低版本大于当前的版本，则报错
      if (cutVer < BASEVERSION)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_MISMATCH;
      }


      // Each string begins with the 4-byte length that pack wrote, which includes the terminator.
      iRet = srcBuf.readUInt32(ref DataLen);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // Checks run in this order: the length must fit the remaining input, fit the target array
      // and be at least 1, so there is room for the zero byte.
      if (DataLen > srcBuf.getLeftSize())
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_UNPACK_BUF_SIZE;
      }

      if (DataLen > (uint)szOpenID.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_STR;
      }
      if (1 > DataLen)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_ROOM_FOR_ZERO;
      }

      iRet = srcBuf.readCString(ref szOpenID, (int)DataLen);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // The last byte counted by the length must be zero, matching the terminator that pack
      // appends.
      if (0 != szOpenID[DataLen - 1])
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_WITHOUT_ZERO;
      }

      // Rejects embedded zeros: a length of 4 carrying "ab\0\0" gives cstrlen 2, realLen 3, which
      // does not equal 4, so TDR_ERR_STR_WITHOUT_ZERO is returned.
      int realLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenID) + 1;
      if (DataLen != realLen)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_WITHOUT_ZERO;
      }

      // Same prefix, bounds and terminator checks for szNickname, against its 128-byte capacity.
      iRet = srcBuf.readUInt32(ref DataLen);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      if (DataLen > srcBuf.getLeftSize())
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_UNPACK_BUF_SIZE;
      }

      if (DataLen > (uint)szNickname.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_STR;
      }
      if (1 > DataLen)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_ROOM_FOR_ZERO;
      }

      iRet = srcBuf.readCString(ref szNickname, (int)DataLen);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      if (0 != szNickname[DataLen - 1])
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_WITHOUT_ZERO;
      }

      realLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szNickname) + 1;
      if (DataLen != realLen)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_WITHOUT_ZERO;
      }

      // Same checks again for szPotraitURL, against 512 bytes.
      iRet = srcBuf.readUInt32(ref DataLen);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      if (DataLen > srcBuf.getLeftSize())
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_UNPACK_BUF_SIZE;
      }

      if (DataLen > (uint)szPotraitURL.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_STR;
      }
      if (1 > DataLen)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_ROOM_FOR_ZERO;
      }

      iRet = srcBuf.readCString(ref szPotraitURL, (int)DataLen);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      if (0 != szPotraitURL[DataLen - 1])
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_WITHOUT_ZERO;
      }

      realLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPotraitURL) + 1;
      if (DataLen != realLen)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_WITHOUT_ZERO;
      }

      iRet = srcBuf.readInt32(ref iRankValue);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // The nested node reads its own part with the clamped cutVer, so both sides must agree on
      // the version.
      iRet = stDotaPVPMatchNode.unpack(ref srcBuf, cutVer);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      if (cutVer >= VERSION_iVIPLev)
      {
        iRet = srcBuf.readInt32(ref iVIPLev);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
      }
      else
      {
        // Zeroing the level for versions before 120 keeps an older message from leaving a value
        // from an earlier read.
        iVIPLev = 0;
      }

      return iRet;

    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_INPUT_BUFFER;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
      // load calls disableEndian on the buffer before reading, and then reads a fixed layout
      // instead of the length-prefixed one.
      srcBuf.disableEndian();
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      if (0 == cutVer || cutVer > CURRVERSION)
      {
        cutVer = CURRVERSION;
      }

      // 当前结构体的支持的最低版本大于当前的版本，则报错
      if (cutVer < BASEVERSION)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_MISMATCH;
      }


      // Each string is read as a full fixed-width block with no length prefix: 64, 128 and 512
      // bytes, or 704 bytes in total before iRankValue.
      Int32 iLen = 64;
      iRet = srcBuf.readCString(ref szOpenID, iLen);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iLen = 128;
      iRet = srcBuf.readCString(ref szNickname, iLen);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iLen = 512;
      iRet = srcBuf.readCString(ref szPotraitURL, iLen);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = srcBuf.readInt32(ref iRankValue);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // The nested node uses its own load, keeping the fixed layout throughout.
      iRet = stDotaPVPMatchNode.load(ref srcBuf, cutVer);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // Same version gate as unpack: the level is read only from version 120 and reset to 0
      // otherwise.
      if (cutVer >= VERSION_iVIPLev)
      {
        iRet = srcBuf.readInt32(ref iVIPLev);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
      }
      else
      {
        iVIPLev = 0;
      }

      return iRet;

    }
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
      TdrVisualBuf destBuf = new TdrVisualBuf();
      TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return iRet;
    }

    /// <summary>
    /// Prints every field, including iVIPLev, regardless of any version; stops at the first print
    /// that fails.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenID]", szOpenID);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNickname]", szNickname);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPotraitURL]", szPotraitURL);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRankValue]", "{0:d}", iRankValue);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // This prints the label for the nested node; its fields follow through the node's own
      // visualize call.
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDotaPVPMatchNode]", true);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      // A negative indent is passed through unchanged; otherwise the nested node is printed one
      // level deeper, for example at 3 when indent is 2.
      if (0 > indent)
        iRet = stDotaPVPMatchNode.visualize(ref destBuf, indent, separator);
      else
        iRet = stDotaPVPMatchNode.visualize(ref destBuf, (indent + 1), separator);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIPLev]", "{0:d}", iVIPLev);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }


      return iRet;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
      // An empty array, or a size larger than its length, fails with TDR_ERR_INVALID_INPUT_BUFFER.
      if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_INPUT_BUFFER;
      }


      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
      return ret;
    }




    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
      // This overload always returns TDR_ERR_INTERNAL_ERROR, whatever the buffer holds.
      return TdrError.ErrorType.TDR_ERR_INTERNAL_ERROR;
    }


  }
}
