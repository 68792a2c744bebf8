/*
 * Defines a request made of a single reserved byte, so pack, unpack and load each move exactly one
 * byte after clamping the version. The byte-array overloads check the caller's array, wrap it in a
 * TDR buffer and delegate to the buffer overloads. pack and unpack use the buffer's normal read
 * and write methods, while load first calls disableEndian. visualize prints the byte in
 * hexadecimal, and getSizeInfo always ends with an internal-error code.
 */
using System;

using tsf4g_tdr_csharp;

namespace PkgCS {
  public class CSDotaPVPBtlMatchReq : tsf4g_csharp_interface
  {
    public static readonly UInt32 BASEVERSION = 1;
    /// <summary>
    /// Only version 1 exists, so the clamping below maps every cutVer to 1.
    /// </summary>
    public static readonly UInt32 CURRVERSION = 1;

    /// <summary>
    /// The message's only field, written and read as one unsigned byte.
    /// </summary>
    public Byte bReserve;

    public CSDotaPVPBtlMatchReq()
    {
    }

    public TdrError.ErrorType construct()
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        // A null or empty array, or a size beyond its length, fails with
        // TDR_ERR_INVALID_INPUT_BUFFER.
        return TdrError.ErrorType.TDR_ERR_INVALID_INPUT_BUFFER;
      }
      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
      {
        // These out values change only on success; a successful pack leaves usedSize at 1 when the
        // buffer started empty.
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }

      return iRet;
    }


    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      // A cutVer of 0 or greater than 1 becomes 1, so the version check that follows sees 1.
      if (0 == cutVer || cutVer > CURRVERSION)
      {
        cutVer = CURRVERSION;
      }

      // 当前结构体的支持的最低版本大于当前的版本，则报错
      if (cutVer < BASEVERSION)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_MISMATCH;
      }


      // The whole encoded body is this one byte; with no length prefix, the reader must already
      // know the message type.
      iRet = destBuf.writeUInt8(bReserve);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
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
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
      // usedSize is reported even after a failed read, for example when the input has no bytes
      // left for bReserve.
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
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


      iRet = srcBuf.readUInt8(ref bReserve);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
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
      // disableEndian is called on the caller's buffer before anything else, including the version
      // check.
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


      // load reads the same single byte as unpack.
      iRet = srcBuf.readUInt8(ref bReserve);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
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

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      // The byte is formatted as two hex digits, so a value of 10 prints as 0x0a.
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", bReserve);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }


      return iRet;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
      // An empty array, or a size larger than its length, is rejected before a read buffer is
      // built.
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
      // Always returns TDR_ERR_INTERNAL_ERROR, so callers cannot take a message size from this
      // type.
      return TdrError.ErrorType.TDR_ERR_INTERNAL_ERROR;
    }


  }

}
