/*
 * Serializes a notice whose whole body is one byte, bResetCDFlag. The byte-array overloads check
 * the array, wrap it in a TdrWriteBuf or TdrReadBuf and delegate to the buffer overloads. Those
 * overloads clamp cutVer and then write or read that single UInt8. visualize prints the byte in
 * hex, and getSizeInfo returns TDR_ERR_USER_DEFINE_ERROR_FOR_REFER instead of a size. pack only
 * reads the field, while unpack and load overwrite it.
 */
using System;
using tsf4g_tdr_csharp;
using TdrErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;

namespace PkgCS
{
  public class CSPvpRankInfoNtf : tsf4g_csharp_interface
  {
    public CSPvpRankInfoNtf()
    {
    }

    public TdrErrorType construct()
    {
      TdrErrorType iRet = TdrErrorType.TDR_NO_ERROR;
      return iRet;
    }

    public TdrErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      // Array problems here give TDR_ERR_INDEX_OUT_OF_RANGE, not the invalid-parameter code used
      // by the other messages, so callers that compare error values must expect this one.
      if (((buffer == null) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
      {
        return TdrErrorType.TDR_ERR_INDEX_OUT_OF_RANGE;
      }
      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
      TdrErrorType iRet = this.pack(ref destBuf, cutVer);
      // buffer and usedSize are updated from destBuf only on success.
      if (TdrErrorType.TDR_NO_ERROR == iRet)
      {
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }
      return iRet;
    }

    public TdrErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
      TdrErrorType iRet = TdrErrorType.TDR_NO_ERROR;
      // A cutVer of 0 or above CURRVERSION falls back to CURRVERSION, which is 1. A value below
      // BASEVERSION yields TDR_ERR_LESS_THEN_MIN_VERSION, this class's code for a too-small
      // version.
      if ((0 == cutVer) || (CSPvpRankInfoNtf.CURRVERSION < cutVer))
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return TdrErrorType.TDR_ERR_LESS_THEN_MIN_VERSION;
      }
      // This one UInt8 is the entire packed body. Any write error from destBuf is returned
      // unchanged.
      iRet = destBuf.writeUInt8((byte)this.bResetCDFlag);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      return iRet;
    }

    public TdrErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (((buffer == null) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
      {
        return TdrErrorType.TDR_ERR_INDEX_OUT_OF_RANGE;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrErrorType iRet = this.unpack(ref srcBuf, cutVer);
      // usedSize is taken from srcBuf even when reading the byte failed.
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }

    public TdrErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
      TdrErrorType iRet = TdrErrorType.TDR_NO_ERROR;
      if ((0 == cutVer) || (CSPvpRankInfoNtf.CURRVERSION < cutVer))
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return TdrErrorType.TDR_ERR_LESS_THEN_MIN_VERSION;
      }
      // The byte is read straight into the field, so a successful unpack replaces the value
      // bResetCDFlag held before.
      iRet = srcBuf.readUInt8(ref this.bResetCDFlag);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      return iRet;
    }

    public TdrErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (((buffer == null) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
      {
        return TdrErrorType.TDR_ERR_INDEX_OUT_OF_RANGE;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrErrorType iRet = this.load(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }

    public TdrErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
      // load matches unpack apart from this disableEndian call on srcBuf, which is made before the
      // version check.
      srcBuf.disableEndian();
      TdrErrorType iRet = TdrErrorType.TDR_NO_ERROR;
      if ((0 == cutVer) || (CSPvpRankInfoNtf.CURRVERSION < cutVer))
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return TdrErrorType.TDR_ERR_LESS_THEN_MIN_VERSION;
      }
      iRet = srcBuf.readUInt8(ref this.bResetCDFlag);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      return iRet;
    }

    public TdrErrorType visualize(ref string buffer, int indent, char separator)
    {
      TdrVisualBuf destBuf = new TdrVisualBuf();
      TdrErrorType iRet = visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return iRet;
    }

    public TdrErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
      TdrErrorType iRet = TdrErrorType.TDR_NO_ERROR;
      // The value is printed under the label [bResetCDFlag] with the format 0x{0:x2}. For example,
      // 5 shows as 0x05 and 200 as 0xc8.
      iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator, "[bResetCDFlag]","0x{0:x2}",this.bResetCDFlag);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      return iRet;
    }

    public TdrErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
      // An empty array, or a size past the array's end, returns TDR_ERR_INDEX_OUT_OF_RANGE.
      // Otherwise the result comes from the overload below.
      if (((buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
      {
        return TdrErrorType.TDR_ERR_INDEX_OUT_OF_RANGE;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
      return iRet;
    }

    public TdrErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      // This fixed code is returned without reading srcBuf, so sizeInfo is never assigned.
      return TdrErrorType.TDR_ERR_USER_DEFINE_ERROR_FOR_REFER;
    }


    /******************** VERSION *****************/
    
    public static readonly UInt32 BASEVERSION = 1;
    /// <summary>
    /// These are declared after the methods, but as static readonly fields they already hold 1
    /// before any method of the class runs.
    /// </summary>
    public static readonly UInt32 CURRVERSION = 1;

    /******************** ENTRY   *****************/
    public byte bResetCDFlag;
  }
}
