/*
 * Holds a notice text as a zero-terminated byte string in a fixed 256-byte array, and converts it
 * to and from a byte buffer. pack writes a 4-byte length prefix, then the text and its terminator.
 * unpack reads that layout back and rejects a length or terminator that does not match. load
 * instead reads a raw 256-byte block, and visualize renders the field as text. Each byte[]
 * overload wraps the array in a TdrWriteBuf or TdrReadBuf and forwards to the overload that takes
 * that buffer, so an enclosing message can call the inner overloads directly.
 */
using System;

namespace PkgCS
{
   public class CSGangSetNoticeReq : tsf4g_csharp_interface
   {
    /// <summary>
    /// The text ends at the first zero byte, so at most 255 bytes of text fit alongside the
    /// terminator.
    /// </summary>
    public byte[] szNotice;
    public CSGangSetNoticeReq()
    {
      szNotice = new byte[256];
    }

    /// <summary>
    /// With BASEVERSION and CURRVERSION both 1, every cutVer given to pack, unpack or load ends up
    /// as 1 after clamping.
    /// </summary>
    public static readonly uint BASEVERSION = 1;

    public static readonly uint CURRVERSION = 1;

    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
      tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      return error;
    }

    /// <summary>
    /// Rejects a null or empty buffer, or a size larger than the array. buffer and usedSize are
    /// replaced only when the inner pack succeeds, so on failure the caller's values stay as they
    /// were.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)) )
      {
         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }

      tsf4g_tdr_csharp.TdrWriteBuf hostBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

      tsf4g_tdr_csharp.TdrError.ErrorType error = this.pack(ref hostBuf, cutVer);
      if (error == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        buffer = hostBuf.getBeginPtr();
        usedSize = hostBuf.getUsedSize();
      }

      return error;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType hostRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      // A cutVer of 0, or one above CURRVERSION, means the current version: 0 and 7 both become 1.
      if ((0 == cutVer) || (CURRVERSION < cutVer))
      {
          cutVer = CURRVERSION;
      }


      if (BASEVERSION > cutVer)
      {
         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE;
      }

      //pack count reserved.
      int countOrgPos = destBuf.getUsedSize();

      // The 4-byte length slot is reserved before the text because the length is known only after
      // the text is written; countOrgPos records where the slot starts, so it can be filled in
      // afterwards.
      hostRet = destBuf.reserve(sizeof(UInt32));
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != hostRet)
      {
           return hostRet;
      }


      int iusedSizeOrg = destBuf.getUsedSize();
      //pack field szNotice, cstring, len 256
      int iSrclenOfszNotice = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szNotice);
      // cstrlen counts the bytes before the first zero, so 256 means the array holds no terminator
      // at all; the longest text accepted is 255 bytes.
      if (iSrclenOfszNotice >= 256)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_GT_CSTR_MAX_SIZE;
      }
      hostRet = destBuf.writeCString(szNotice, iSrclenOfszNotice);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != hostRet)
      {
        return hostRet;
      }

      //pack end mark of cstring
      hostRet = destBuf.writeUInt8(0);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != hostRet)
      {
        return hostRet;
      }

      // The prefix counts the text plus its terminator: "abc" gives 3 + 1 = 4, so the record is 4
      // length bytes followed by 4 string bytes.
      int iLenFieldOfszNotice = destBuf.getUsedSize() - iusedSizeOrg;

      //pack count
      UInt32 count;
      count = (UInt32)(iLenFieldOfszNotice);
      hostRet = destBuf.writeUInt32(count, countOrgPos);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != hostRet)
      {
          return hostRet;
      }
      return hostRet;
    }


    /// <summary>
    /// Unlike pack, this sets usedSize even when unpacking fails, showing how far the reader got.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)) )
      {
         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }

      tsf4g_tdr_csharp.TdrReadBuf hostBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

      tsf4g_tdr_csharp.TdrError.ErrorType error = this.unpack(ref hostBuf, cutVer);
      usedSize = hostBuf.getUsedSize();

      return error;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType hostRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      if ((0 == cutVer) || (CURRVERSION < cutVer))
      {
          cutVer = CURRVERSION;
      }


      if (BASEVERSION > cutVer)
      {
         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE;
      }

      //unpack count
      UInt32 count = 0;
      hostRet = srcBuf.readUInt32(ref count);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != hostRet)
      {
          return hostRet;
      }

      // The declared length must fit in the unread bytes and must not exceed the 256-byte array.
      // It must also be at least 1 so that a terminator can be present.
      if (count > srcBuf.getLeftSize())
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_ENOUGH_DATA_TO_SUPPORT;
      }

      //unpack field szNotice, cstring, len 256
      int iSrclenOfszNotice = (int)(count);
      if (iSrclenOfszNotice > szNotice.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_GT_CSTR_MAX_SIZE;
      }

      if (1 > iSrclenOfszNotice)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ACTUAL_STR_LEN_IS_ZERO;
      }

      hostRet = srcBuf.readCString(ref szNotice, iSrclenOfszNotice);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != hostRet)
      {
        return hostRet;
      }

      // The last byte read must be zero, and cstrlen + 1 must equal count so that no earlier zero
      // cuts the text short: count 4 with bytes "ab\0\0" gives 2 + 1 = 3, which is rejected.
      if (0 != szNotice[iSrclenOfszNotice - 1])
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOST_OF_STR_TERMINATED_SYMBOL;
      }

      Int32 iRealSrclenOfszNotice = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szNotice) + 1;
      if ((Int32)(count) != iRealSrclenOfszNotice)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOST_OF_STR_TERMINATED_SYMBOL;
      }
      return hostRet;

    }

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)) )
      {
         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }

      tsf4g_tdr_csharp.TdrReadBuf hostBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

      tsf4g_tdr_csharp.TdrError.ErrorType error = this.load(ref hostBuf, cutVer);
      usedSize = hostBuf.getUsedSize();

      return error;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)
    {
      // Reads a fixed 256-byte block with byte-order conversion off, with no length prefix and no
      // terminator check.
      srcBuf.disableEndian();
      tsf4g_tdr_csharp.TdrError.ErrorType hostRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      if ((0 == cutVer) || (CURRVERSION < cutVer))
      {
          cutVer = CURRVERSION;
      }


      if (BASEVERSION > cutVer)
      {
         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE;
      }

      //load field szNotice, cstring, len 256
      int iSrclenOfszNotice = 256;
      hostRet = srcBuf.readCString(ref szNotice, iSrclenOfszNotice);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != hostRet)
      {
        return hostRet;
      }
      return hostRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
      tsf4g_tdr_csharp.TdrVisualBuf hostBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

      tsf4g_tdr_csharp.TdrError.ErrorType error = this.visualize(ref hostBuf, indent, separator);
      buffer = hostBuf.getVisualBuf();

      return error;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType hostRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      //visualize field szNotice, cstring, len 256
      hostRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szNotice]", szNotice);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != hostRet)
      {
        return hostRet;
      }

      return hostRet;
    }

    /// <summary>
    /// Checks only length and size; the inner overload returns TDR_ERR_NOT_IMPLEMENT for any input,
    /// so sizeInfo is never set.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
      if (((0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)) )
      {
         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }

      tsf4g_tdr_csharp.TdrReadBuf hostBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

      tsf4g_tdr_csharp.TdrError.ErrorType error = this.getSizeInfo(hostBuf, ref sizeInfo);

      return error;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENT;
    }
 }
}
