/*
 * Converts a fixed-capacity record between object form, a compact binary form (pack/unpack), a
 * fixed-layout binary image (load) and a text dump (visualize). The record holds a char array, an
 * int, an optional zero-terminated string, a ulong array and up to ten nested TestInnerMeta
 * records. Each byte[] overload checks the buffer, wraps it in a TdrWriteBuf or TdrReadBuf and
 * delegates to the buffer overload. That overload walks the fields in declaration order and stops
 * at the first error code. Nested records get the same buffer and cutVer, so their bytes sit
 * inline in one stream, and pack and unpack must keep identical field order and string-flag
 * handling.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
  /// <summary>
  /// Field order below is the wire order for pack, unpack and load, so reordering fields changes
  /// the encoding.
  /// </summary>
  public class TestMeta : tsf4g_csharp_interface
  {
    /// <summary>
    /// pack, unpack and load clamp cutVer to CURRVERSION when it is 0 or above it, then reject
    /// anything below BASEVERSION.
    /// </summary>
    public static readonly uint BASEVERSION = 1;

    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// Number of leading szTestCharArray elements that pack and unpack transfer; values above 50
    /// make pack, unpack and visualize fail.
    /// </summary>
    public byte bTestCharArraySize;
    public sbyte[] szTestCharArray = new sbyte[50];   /* [size = 50] */

    public int iTestInt;

    /// <summary>
    /// Acts as a presence flag: only the value 1 makes pack, unpack and visualize include
    /// szTestString, and any other value omits the string entirely.
    /// </summary>
    public sbyte chTestSringSize;
    /// <summary>
    /// Holds a zero-terminated byte string; pack accepts at most 49 bytes before the first zero so
    /// that the terminator still fits in 50.
    /// </summary>
    public byte[]  szTestString = new byte[50];   /* [size = 50] */

    /// <summary>
    /// Count of leading TestArray elements transferred, capped at 50 like the other arrays.
    /// </summary>
    public byte bTestArraySize;
    public ulong[] TestArray = new ulong[50];   /* [size = 50] */

    /// <summary>
    /// Count of leading astTestInnerMeta entries transferred, capped at 10, the array's capacity.
    /// </summary>
    public byte bTestInnerMetaSize;
    public TestInnerMeta[] astTestInnerMeta = new TestInnerMeta[10];   /* [size = 10] */

    /// <summary>
    /// Fills all 10 nested slots so pack, unpack and load can call methods on any slot without a
    /// null check.
    /// </summary>
    public TestMeta()
    {
      int i0;
      for (i0 = 0; i0 < 10; ++i0)
      {
        astTestInnerMeta[i0] = new TestInnerMeta();
      }

    }

    /// <summary>
    /// Performs no initialisation and always reports success.
    /// </summary>
    public TdrError.ErrorType construct()
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      return ret;
    }

    /// <summary>
    /// A size larger than the array is rejected before any writing. buffer and usedSize are written
    /// back only on success, so after a failure the caller's values are left as they were.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
      TdrError.ErrorType ret = pack(ref destBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR == ret)
      {
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }
      return ret;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      // With both constants at 1, cutVer 0 or 5 becomes 1 and cutVer 1 stays 1, so every value
      // passes the BASEVERSION check here.
      if(0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
        return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
      }

      // The count is written before its range check, so a failing check leaves it in the writer;
      // the byte[] overload then reports no usedSize.
      ret = destBuf.writeUInt8(bTestCharArraySize);
      if(TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      if (50 < bTestCharArraySize)
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_REF_COUNT;
      }
      {
        int i;
        // Only the first count elements are written; with a count of 3, slots 3 to 49 are never
        // sent.
        for(i = 0; i < bTestCharArraySize; ++i)
        {
          ret = destBuf.writeInt8(szTestCharArray[i]);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
            return ret;
          }
        }
      }
      ret = destBuf.writeInt32(iTestInt);
      if(TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      ret = destBuf.writeInt8(chTestSringSize);
      if(TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      // When the flag is 1 the string is encoded as a uint length prefix followed by its bytes and
      // a zero terminator.
      if (1 == chTestSringSize)
      {
        // Records where the prefix goes and reserves sizeof(uint) = 4 bytes for it, because the
        // length is only known after the string is written.
        int __pos1 = destBuf.getUsedSize();
        ret = destBuf.reserve(((int)sizeof(uint)));
        if(TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }
        int __pos2 = destBuf.getUsedSize();
        // cstrlen counts bytes before the first zero; a result of 50 or more is rejected so the
        // string plus terminator never exceeds the 50-byte array.
        int __len = TdrTypeUtil.cstrlen(szTestString);
        if (50 <= __len)
        {
          return TdrError.ErrorType.TDR_ERR_CSTR_EXCEED_MAX_LEN;
        }
        ret = destBuf.writeCString(szTestString, __len);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }
        // The terminator is written explicitly because writeCString is given only the __len bytes
        // before it.
        ret = destBuf.writeUInt8((byte)0);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }

        // Back-fills the reserved prefix with the bytes written after it, terminator included; for
        // "abc" the prefix becomes 4.
        int __str_framework_len1 = destBuf.getUsedSize() - __pos2;
        ret = destBuf.writeUInt32((uint)__str_framework_len1, __pos1);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }

      }

      ret = destBuf.writeUInt8(bTestArraySize);
      if(TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      if (50 < bTestArraySize)
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_REF_COUNT;
      }
      {
        int i;
        for(i = 0; i < bTestArraySize; ++i)
        {
          // As with the char array, only the first bTestArraySize values are written.
          ret = destBuf.writeUInt64(TestArray[i]);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
            return ret;
          }
        }
      }
      ret = destBuf.writeUInt8(bTestInnerMetaSize);
      if(TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      if (10 < bTestInnerMetaSize)
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_REF_COUNT;
      }
      {
        int i;
        for(i = 0; i < bTestInnerMetaSize; ++i)
        {
          // Each nested record packs itself into the same writer with the already-clamped cutVer.
          ret = astTestInnerMeta[i].pack(ref destBuf, cutVer);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
            return ret;
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// usedSize is set even when unpacking fails, reporting how far the reader got.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return ret;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if(0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
        return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
      }

      ret = srcBuf.readUInt8(ref bTestCharArraySize);
      if(TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      // The count is checked right after reading and before the loop, so a value above 50 can
      // never index past szTestCharArray.
      if (50 < bTestCharArraySize)
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_REF_COUNT;
      }
      {
        int i;
        for(i = 0; i < bTestCharArraySize; ++i)
        {
          ret = srcBuf.readInt8(ref szTestCharArray[i]);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
            return ret;
          }
        }
      }
      ret = srcBuf.readInt32(ref iTestInt);
      if(TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      ret = srcBuf.readInt8(ref chTestSringSize);
      if(TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      // The string is read only when the flag just read is 1, mirroring pack.
      if (1 == chTestSringSize)
      {
        uint str_framework_len1 = 0;
        ret = srcBuf.readUInt32(ref str_framework_len1);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }
        // A prefix claiming more bytes than remain in the reader is rejected before any string
        // bytes are read.
        if (str_framework_len1 > srcBuf.getLeftSize())
        {
          return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        // The prefix counts the terminator, so lengths up to 50 fit the array and 51 or more are
        // rejected.
        if (szTestString.GetLength(0) < (int)str_framework_len1)
        {
          return TdrError.ErrorType.TDR_ERR_CSTR_EXCEED_MAX_LEN;
        }
        // A length of 0 would leave no room for a terminator and would make the index
        // str_framework_len1 - 1 below invalid.
        if (1 > str_framework_len1)
        {
          return TdrError.ErrorType.TDR_ERR_WRONG_STRING_LEN;
        }
        ret = srcBuf.readCString(ref szTestString, (int)str_framework_len1);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }

        // The last byte covered by the prefix must be zero, so the string is terminated exactly at
        // its declared end.
        if (0 != szTestString[str_framework_len1-(uint)1])
        {
          return TdrError.ErrorType.TDR_ERR_STR_NOT_CLOSE;
        }
        // Rejects an earlier zero inside the declared bytes: prefix 4 with bytes "ab\0\0" gives
        // cstrlen 2, plus 1 is 3, not 4.
        int __strlen = TdrTypeUtil.cstrlen(szTestString) + 1;
        if (str_framework_len1 != __strlen)
        {
          return TdrError.ErrorType.TDR_ERR_STR_NOT_CLOSE;
        }

      }

      ret = srcBuf.readUInt8(ref bTestArraySize);
      if(TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      // Checked before the loop for the same reason as the char array count: it bounds the indexes
      // into TestArray.
      if (50 < bTestArraySize)
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_REF_COUNT;
      }
      {
        int i;
        for(i = 0; i < bTestArraySize; ++i)
        {
          ret = srcBuf.readUInt64(ref TestArray[i]);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
            return ret;
          }
        }
      }
      ret = srcBuf.readUInt8(ref bTestInnerMetaSize);
      if(TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      // Keeps the loop within the 10 constructed nested records.
      if (10 < bTestInnerMetaSize)
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_REF_COUNT;
      }
      {
        int i;
        for(i = 0; i < bTestInnerMetaSize; ++i)
        {
          ret = astTestInnerMeta[i].unpack(ref srcBuf, cutVer);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
            return ret;
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// Same parameter checks as unpack, and usedSize is likewise set whether or not loading
    /// succeeds.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType ret = load(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return ret;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
      // disableEndian is called on the shared reader before any field is read, and the nested load
      // calls below receive that same reader.
      srcBuf.disableEndian();
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if(0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
        return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
      }

      // Unlike unpack, the stored count does not bound the loop: all 50 slots are always read, and
      // the count is kept as data only.
      ret = srcBuf.readUInt8(ref bTestCharArraySize);
      if(TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      {
        int i;
        for(i = 0; i < 50; ++i)
        {
          ret = srcBuf.readInt8(ref szTestCharArray[i]);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
            return ret;
          }
        }
      }
      ret = srcBuf.readInt32(ref iTestInt);
      if(TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      // The flag is read but not consulted; load always reads the string field.
      ret = srcBuf.readInt8(ref chTestSringSize);
      if(TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      {
        // The string is read with a fixed maximum of 50 and no length prefix, so this layout
        // differs from the one pack writes.
        int __maxSize = 50;
        ret = srcBuf.readCString(ref szTestString, __maxSize);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }
      }
      ret = srcBuf.readUInt8(ref bTestArraySize);
      if(TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      {
        int i;
        // All 50 ulong slots are read whatever bTestArraySize holds.
        for(i = 0; i < 50; ++i)
        {
          ret = srcBuf.readUInt64(ref TestArray[i]);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
            return ret;
          }
        }
      }
      ret = srcBuf.readUInt8(ref bTestInnerMetaSize);
      if(TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      {
        int i;
        // All 10 nested records are loaded whatever bTestInnerMetaSize holds.
        for(i = 0; i < 10; ++i)
        {
          ret = astTestInnerMeta[i].load(ref srcBuf, cutVer);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
            return ret;
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// buffer receives whatever text was built, even when visualize stops early with an error.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
      TdrVisualBuf destBuf = new TdrVisualBuf();
      TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return ret;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTestCharArraySize]", "0x{0:x2}", bTestCharArraySize);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      // The count is printed first and then range-checked, so an out-of-range count appears in the
      // text before the error is returned.
      if (50 < bTestCharArraySize)
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_REF_COUNT;
      }
      ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szTestCharArray]", bTestCharArraySize);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      {
        int __i;
        for(__i = 0; __i < bTestCharArraySize; ++__i)
        {
          // Elements are appended one after another on the line that printArray started.
          ret = destBuf.sprintf("0x{0:x2}", szTestCharArray[__i]);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
            return ret;
          }
        }
      }
      // Appends the separator after the last element, ending the array line.
      ret = destBuf.sprintf("{0}", separator);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTestInt]", "{0:d}", iTestInt);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chTestSringSize]", "0x{0:x2}", chTestSringSize);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      // The string is printed only when the flag is 1, matching what pack would encode.
      if (1 == chTestSringSize)
      {
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTestString]", szTestString);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }
      }
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTestArraySize]", "0x{0:x2}", bTestArraySize);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      if (50 < bTestArraySize)
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_REF_COUNT;
      }
      ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[TestArray]", bTestArraySize);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      {
        int __i;
        for(__i = 0; __i < bTestArraySize; ++__i)
        {
          ret = destBuf.sprintf(" {0:d}", TestArray[__i]);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
            return ret;
          }
        }
      }
      ret = destBuf.sprintf("{0}", separator);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTestInnerMetaSize]", "0x{0:x2}", bTestInnerMetaSize);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
      if (10 < bTestInnerMetaSize)
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_REF_COUNT;
      }
      {
        int __i;
        for(__i = 0; __i < bTestInnerMetaSize; ++__i)
        {
          // Null slots are skipped; the constructor fills every slot, so this applies only if an
          // entry is later set to null.
          if(null == astTestInnerMeta[__i])
          {
            continue;
          }
          ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTestInnerMeta]", __i, true);
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
            return ret;
          }
          // A negative indent is passed through unchanged to nested records; otherwise each
          // nesting level adds 1.
          if (0 > indent)
          {
            ret = astTestInnerMeta[__i].visualize(ref destBuf, indent, separator);
          }
          else
          {
            ret = astTestInnerMeta[__i].visualize(ref destBuf, indent + 1, separator);
          }
          if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
            return ret;
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// Only validates the buffer arguments; with valid arguments the result comes from the overload
    /// below.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
      if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
      return ret;

    }

    /// <summary>
    /// Always returns TDR_ERR_USER_SIZEOF_ENTRY_UNSUPPORT and never changes sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      return TdrError.ErrorType.TDR_ERR_USER_SIZEOF_ENTRY_UNSUPPORT;
    }

  }
}
