/*
 * Holds one hero's map record and moves it to and from the TDR binary form, field by field in
 * declaration order. pack writes wID, wLevel, bStar and wStrengLevel, then appends wEquipmentState
 * and bEquipmentLv only when the effective cutVer reaches their version constants. unpack and load
 * read in the same order and zero any gated field that was left out. load differs from unpack only
 * in turning off endian handling first. Every step returns the first non-success code at once, so
 * a failure can leave the fields or the buffer partly written.
 */
using System;
using tsf4g_tdr_csharp;
using TdrErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;

namespace PkgCS
{
  public class CSDotaPVPMapHeroData : tsf4g_csharp_interface
  {
    public CSDotaPVPMapHeroData()
    {
    }

    public TdrErrorType construct()
    {
      TdrErrorType iRet = TdrErrorType.TDR_NO_ERROR;
      return iRet;
    }

    public TdrErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (((buffer == null) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
      {
        // Null or empty arrays and a size past the array end all map to TDR_ERR_INDEX_OUT_OF_RANGE
        // here.
        return TdrErrorType.TDR_ERR_INDEX_OUT_OF_RANGE;
      }
      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
      TdrErrorType iRet = this.pack(ref destBuf, cutVer);
      if (TdrErrorType.TDR_NO_ERROR == iRet)
      {
        // The caller's buffer and usedSize are replaced only on success.
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }
      return iRet;
    }

    public TdrErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
      TdrErrorType iRet = TdrErrorType.TDR_NO_ERROR;
      // Normalizes cutVer: 0, or anything above 169, becomes 169, so both gated fields are written
      // by default.
      if ((0 == cutVer) || (CSDotaPVPMapHeroData.CURRVERSION < cutVer))
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return TdrErrorType.TDR_ERR_LESS_THEN_MIN_VERSION;
      }
      // Each cast narrows to the wire width: two bytes for each UInt16 and one for each byte, so
      // the four fields up to wStrengLevel take 7 bytes.
      iRet = destBuf.writeUInt16((UInt16)this.wID);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = destBuf.writeUInt16((UInt16)this.wLevel);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = destBuf.writeUInt8((byte)this.bStar);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = destBuf.writeUInt16((UInt16)this.wStrengLevel);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      // With cutVer 169 both gated fields follow, giving 7 + 2 + 1 = 10 bytes; with cutVer 100
      // neither is written and the record stays at 7 bytes.
      if (VERSION_wEquipmentState <= cutVer)
      {
        iRet = destBuf.writeUInt16((UInt16)this.wEquipmentState);
        if (TdrErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
      }
      if (VERSION_bEquipmentLv <= cutVer)
      {
        iRet = destBuf.writeUInt8((byte)this.bEquipmentLv);
        if (TdrErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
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
      // usedSize is written back even when unpack fails part way.
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }

    public TdrErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
      TdrErrorType iRet = TdrErrorType.TDR_NO_ERROR;
      if ((0 == cutVer) || (CSDotaPVPMapHeroData.CURRVERSION < cutVer))
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return TdrErrorType.TDR_ERR_LESS_THEN_MIN_VERSION;
      }
      iRet = srcBuf.readUInt16(ref this.wID);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = srcBuf.readUInt16(ref this.wLevel);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = srcBuf.readUInt8(ref this.bStar);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = srcBuf.readUInt16(ref this.wStrengLevel);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      // The reader must pass the same cutVer as the writer, or it will take the next bytes as
      // wEquipmentState or stop short of them.
      if (VERSION_wEquipmentState <= cutVer)
      {
        iRet = srcBuf.readUInt16(ref this.wEquipmentState);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      }
      else
      {
        // A layout older than 169 has no such field, so a stale value from an earlier unpack is
        // reset to 0.
        this.wEquipmentState = 0;
      }
      if (VERSION_bEquipmentLv <= cutVer)
      {
        iRet = srcBuf.readUInt8(ref this.bEquipmentLv);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      }
      else
      {
        this.bEquipmentLv = 0;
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
      // The only difference from unpack: endian handling on the read buffer is turned off before
      // any field is read.
      srcBuf.disableEndian();
      TdrErrorType iRet = TdrErrorType.TDR_NO_ERROR;
      if ((0 == cutVer) || (CSDotaPVPMapHeroData.CURRVERSION < cutVer))
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return TdrErrorType.TDR_ERR_LESS_THEN_MIN_VERSION;
      }
      iRet = srcBuf.readUInt16(ref this.wID);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = srcBuf.readUInt16(ref this.wLevel);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = srcBuf.readUInt8(ref this.bStar);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = srcBuf.readUInt16(ref this.wStrengLevel);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      if (VERSION_wEquipmentState <= cutVer)
      {
        iRet = srcBuf.readUInt16(ref this.wEquipmentState);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      }
      else
      {
        this.wEquipmentState = 0;
      }
      if (VERSION_bEquipmentLv <= cutVer)
      {
        iRet = srcBuf.readUInt8(ref this.bEquipmentLv);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      }
      else
      {
        this.bEquipmentLv = 0;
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
      // Fields print in wire order; word fields use decimal, while bStar and bEquipmentLv use
      // two-digit hex, so a bStar of 10 shows as 0x0a.
      iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator, "[wID]","{0:d}",this.wID);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator, "[wLevel]","{0:d}",this.wLevel);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator, "[bStar]","0x{0:x2}",this.bStar);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator, "[wStrengLevel]","{0:d}",this.wStrengLevel);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator, "[wEquipmentState]","{0:d}",this.wEquipmentState);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator, "[bEquipmentLv]","0x{0:x2}",this.bEquipmentLv);
      if (TdrErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      return iRet;
    }

    public TdrErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
      // Only the length checks are made here, unlike the other byte-array overloads.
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
      // Always answers TDR_ERR_USER_DEFINE_ERROR_FOR_REFER without reading srcBuf.
      return TdrErrorType.TDR_ERR_USER_DEFINE_ERROR_FOR_REFER;
    }


    /******************** VERSION *****************/
    
    public static readonly UInt32 BASEVERSION = 1;
    /// <summary>
    /// Version 169 is both the current layout and the first layout that carries the two equipment
    /// fields.
    /// </summary>
    public static readonly UInt32 CURRVERSION = 169;
    public static readonly UInt32 VERSION_wEquipmentState = 169;
    public static readonly UInt32 VERSION_bEquipmentLv = 169;

    /******************** ENTRY   *****************/
    public UInt16 wID;
    /// <summary>
    /// Serialized in this order: wID, wLevel, bStar, wStrengLevel, then the two version-gated
    /// equipment fields.
    /// </summary>
    public UInt16 wLevel;
    public byte bStar;
    public UInt16 wStrengLevel;
    public UInt16 wEquipmentState;
    public byte bEquipmentLv;
  }
}
