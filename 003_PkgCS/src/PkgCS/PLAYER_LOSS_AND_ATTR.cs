/*
 * Serializes a player record made of two fixed-capacity C strings, a nested PosData and three
 * counters, using the TDR buffer classes. pack writes each string as a four-byte length prefix,
 * then its bytes and a zero terminator, then hands off to stPos and writes the numbers. unpack
 * reads the same sequence and checks each prefix and terminator. load reads a fixed-width layout
 * instead, taking 20 and 64 raw string bytes with no prefix. The array-based overloads wrap a byte
 * array in a read or write buffer and call the buffer-based overload, and all three paths read or
 * write the members in the same order.
 */
using System;
using tsf4g_tdr_csharp;


namespace PkgCS
{
  /// <summary>
  /// Every serialization method returns a TdrError code and stops at the first failing step, so
  /// bytes written or fields read before the failure stay as they are.
  /// </summary>
  public class PLAYER_LOSS_AND_ATTR : tsf4g_csharp_interface
  {
    /// <summary>
    /// The array sizes 20 and 64 are the capacities that pack, unpack and load check against.
    /// construct is not called here, so the numeric fields keep their default of zero.
    /// </summary>
    public PLAYER_LOSS_AND_ATTR()
    {
      this.szGangName = new byte[20];
      this.szName = new byte[64];
      this.stPos = new PosData();
    }

    /// <summary>
    /// Resets stPos first and returns its error before the counters are zeroed. The string arrays
    /// are not cleared.
    /// </summary>
    public TdrError.ErrorType construct()
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      iRet = this.stPos.construct();
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }
      this.dwArmyAmount = (UInt32)(0);
      this.wEquipDurationLose = (UInt16)(0);
      this.wDestroyEquipCnt = (UInt16)(0);
      return iRet;
    }

    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
    /// updated only when packing succeeds, and on failure they keep the caller's values.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (buffer == null
        || buffer.GetLength(0) == 0
        || size > buffer.GetLength(0)) {
      	return TdrError.ErrorType.TDR_ERR_ERROR;
      }
      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
      TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
      if(iRet == TdrError.ErrorType.TDR_NO_ERROR) {
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }
      return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION. With both version constants
      // at 1, every input ends up as 1, so the base-version check below cannot trigger.
      if(cutVer == 0 || CURRVERSION < cutVer)
      {
      	cutVer = CURRVERSION;
      }
      if(BASEVERSION > cutVer)
      {
      	return (TdrError.ErrorType.TDR_ERR_SET_LESS_THAN_BASE_VERSION);
      }
      // Reserves a four-byte length slot and remembers where it is. The length is filled in after
      // the string is written, because it includes the terminator.
      int iSizePos = destBuf.getUsedSize();
      iRet = destBuf.reserve(4);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      int iCurBegin = destBuf.getUsedSize();
      int iStrLen = TdrTypeUtil.cstrlen(szGangName);  

      // The capacity of 20 leaves room for the terminator, so at most 19 characters are accepted.
      // For "abc", cstrlen gives 3, three bytes plus a zero are written, and the prefix becomes 4.
      if(iStrLen >= 20) 
      {
      	return (TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_SIZE);
      }

      iRet = destBuf.writeCString(szGangName, iStrLen);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }

      iRet = destBuf.writeUInt8(0);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }

      // Back-patches the slot at iSizePos with the number of bytes written since iCurBegin, which
      // excludes the prefix itself.
      int iCurUsedSize = destBuf.getUsedSize() - iCurBegin;
      iRet = destBuf.writeUInt32((UInt32)iCurUsedSize,iSizePos);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      int iSizePos1 = destBuf.getUsedSize();
      iRet = destBuf.reserve(4);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      int iCurBegin1 = destBuf.getUsedSize();
      int iStrLen1 = TdrTypeUtil.cstrlen(szName);  

      // Same scheme as szGangName but with capacity 64, so at most 63 characters are accepted.
      if(iStrLen1 >= 64) 
      {
      	return (TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_SIZE);
      }

      iRet = destBuf.writeCString(szName, iStrLen1);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }

      iRet = destBuf.writeUInt8(0);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }

      int iCurUsedSize1 = destBuf.getUsedSize() - iCurBegin1;
      iRet = destBuf.writeUInt32((UInt32)iCurUsedSize1,iSizePos1);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // The position goes between the names and the counters, and unpack and load read it at this
      // same point.
      iRet = this.stPos.pack(ref destBuf,cutVer);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }

      iRet = destBuf.writeUInt32(this.dwArmyAmount);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }

      iRet = destBuf.writeUInt16(this.wEquipDurationLose);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }

      iRet = destBuf.writeUInt16(this.wDestroyEquipCnt);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }

      return iRet;
    }

    /// <summary>
    /// Unlike pack, usedSize is set even when unpacking fails, so it reports how many bytes were
    /// consumed before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (buffer == null
        || buffer.GetLength(0) == 0
        || size > buffer.GetLength(0)) {
      	return TdrError.ErrorType.TDR_ERR_ERROR;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      if(cutVer == 0 || CURRVERSION < cutVer)
      {
      	cutVer = CURRVERSION;
      }

      if(BASEVERSION > cutVer)
      {
      	return (TdrError.ErrorType.TDR_ERR_SET_LESS_THAN_BASE_VERSION);
      }

      UInt32 iSize = 0;
      iRet = srcBuf.readUInt32(ref iSize);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      // The prefix must fit both the remaining input and the 20-byte array. It must also be at
      // least 1, because the terminator alone takes one byte.
      if((Int32)iSize > srcBuf.getLeftSize())
      {
      	return (TdrError.ErrorType.TDR_ERR_LES_SIZEINFO);
      }

      if((Int32)iSize > this.szGangName.GetLength(0)) 
      {
        return (TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_SIZE);
      }
      if(1 > iSize)
      {
        return (TdrError.ErrorType.TDR_ERR_LESS_THAN_ONE_BYTE);
      }
      Int64 iStrLen = 0;
      iRet = srcBuf.readCString(ref this.szGangName, (Int32)iSize);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }

      // Together these two checks require exactly one zero, placed at the end. For iSize 4 with
      // the bytes "ab\0\0", the last-byte test passes, but cstrlen gives 2 and 2 + 1 = 3 is not 4,
      // so unpacking fails.
      if(0 != this.szGangName[iSize - 1]) 
      {
       	return (TdrError.ErrorType.TDR_ERR_INVALID_CHAR_IN_STRING_END);
      }

      iStrLen = TdrTypeUtil.cstrlen(szGangName) + 1;

      if(iSize != iStrLen)
      {
       	return (TdrError.ErrorType.TDR_ERR_INVALID_CHAR_IN_STRING_END);
      }

      // iSize is reused for the second prefix, and the same range and terminator rules apply with
      // the 64-byte limit.
      iRet = srcBuf.readUInt32(ref iSize);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      if((Int32)iSize > srcBuf.getLeftSize())
      {
      	return (TdrError.ErrorType.TDR_ERR_LES_SIZEINFO);
      }

      if((Int32)iSize > this.szName.GetLength(0)) 
      {
        return (TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_SIZE);
      }
      if(1 > iSize)
      {
        return (TdrError.ErrorType.TDR_ERR_LESS_THAN_ONE_BYTE);
      }
      iRet = srcBuf.readCString(ref this.szName, (Int32)iSize);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }

      if(0 != this.szName[iSize - 1]) 
      {
       	return (TdrError.ErrorType.TDR_ERR_INVALID_CHAR_IN_STRING_END);
      }

      iStrLen = TdrTypeUtil.cstrlen(szName) + 1;

      if(iSize != iStrLen)
      {
       	return (TdrError.ErrorType.TDR_ERR_INVALID_CHAR_IN_STRING_END);
      }

      // stPos receives the cutVer that was already clamped above.
      iRet = this.stPos.unpack(ref srcBuf,cutVer);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }

      iRet = srcBuf.readUInt32(ref this.dwArmyAmount);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }

      iRet = srcBuf.readUInt16(ref this.wEquipDurationLose);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }

      iRet = srcBuf.readUInt16(ref this.wDestroyEquipCnt);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }

      return iRet;
    }

    /// <summary>
    /// Follows the same wrapper contract as the unpack overload, but reads the fixed-width layout
    /// through load.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (buffer == null
        || buffer.GetLength(0) == 0
        || size > buffer.GetLength(0)) {
      	return TdrError.ErrorType.TDR_ERR_ERROR;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
      // Called on the caller's buffer before any field is read.
      srcBuf.disableEndian();
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      if(cutVer == 0 || CURRVERSION < cutVer)
      {
      	cutVer = CURRVERSION;
      }

      if(BASEVERSION > cutVer)
      {
      	return (TdrError.ErrorType.TDR_ERR_SET_LESS_THAN_BASE_VERSION);
      }

      // Reads the full 20 and then 64 bytes with no length prefix and no terminator check, so the
      // input must contain the complete fixed-size arrays.
      int iStrLen = 20 ;
      iRet = srcBuf.readCString(ref this.szGangName,iStrLen);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }

      int iStrLen1 = 64 ;
      iRet = srcBuf.readCString(ref this.szName,iStrLen1);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }

      iRet = this.stPos.load(ref srcBuf,cutVer);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }

      iRet = srcBuf.readUInt32(ref this.dwArmyAmount);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }

      iRet = srcBuf.readUInt16(ref this.wEquipDurationLose);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }

      iRet = srcBuf.readUInt16(ref this.wDestroyEquipCnt);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }

      return iRet;
    }

    /// <summary>
    /// Renders into a fresh TdrVisualBuf and returns its text even when a step fails, so buffer can
    /// hold partial output.
    /// </summary>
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
      iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szGangName]",this.szGangName);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }
      iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szName]",this.szName);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }
      // Prints a heading line for stPos and then its members one level deeper. A negative indent
      // is passed through unchanged instead of being increased.
      iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stPos]", true);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }
      if(0 > indent)
      {
        iRet = this.stPos.visualize(ref destBuf, indent, separator);
      }
      else
      {
        iRet = this.stPos.visualize(ref destBuf, indent + 1, separator);
      }
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwArmyAmount]","{0:d}", this.dwArmyAmount);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wEquipDurationLose]","{0:d}", this.wEquipDurationLose);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wDestroyEquipCnt]","{0:d}", this.wDestroyEquipCnt);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
      	return iRet;
      }
      return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_ERROR for an empty array or a size beyond its length, and otherwise defers
    /// to the buffer overload.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {
      if (buffer.GetLength(0) == 0 ||
        size > buffer.GetLength(0)) {
        return TdrError.ErrorType.TDR_ERR_ERROR;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
      return iRet;
    }

    /// <summary>
    /// Always returns TDR_ERR_FIRST_MEMBER_OF_UNION_MUST_INTEGER without reading anything, and
    /// sizeInfo is left unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
      return TdrError.ErrorType.TDR_ERR_FIRST_MEMBER_OF_UNION_MUST_INTEGER;
    }

    /// <summary>
    /// Zero-terminated byte strings. Their lengths of 20 and 64 are set by the constructor and
    /// enforced by pack and unpack.
    /// </summary>
    public byte[] szGangName;
    public byte[] szName;
    public PosData stPos;
    public UInt32 dwArmyAmount;
    public UInt16 wEquipDurationLose;
    public UInt16 wDestroyEquipCnt;
    /// <summary>
    /// These bounds define the version window that pack, unpack and load use when clamping cutVer.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
  };
}
