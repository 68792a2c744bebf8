/*
 * Holds a tower bag record (skill points, refresh and purchase times, up to 3 shown tower ids and
 * up to 256 CardItem entries) and converts it to and from TDR byte buffers and a text dump. Each
 * byte-array or string overload wraps the caller's array in a TdrWriteBuf, TdrReadBuf or
 * TdrVisualBuf and delegates to the matching buffer-object overload. That overload handles fields
 * in a fixed order and stops at the first result that is not TDR_NO_ERROR. pack and unpack move
 * only the counted elements, while load reads every slot with endian conversion disabled.
 */
using System;

using tsf4g_tdr_csharp;
using ErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;

namespace PkgCS
{
public class COMDT_TOWER_BAG : tsf4g_csharp_interface
{
    /// <summary>
    /// Lower bound for cutVer. With the value 1, the clamp already turns 0 into CURRVERSION, so the
    /// BASEVERSION check can only reject anything if this is raised.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// A cutVer of 0 or above this value is replaced by it before any field is handled, so 0 means
    /// "newest layout".
    /// </summary>
    public static readonly uint CURRVERSION = 44;
   public ushort  wSkillPoint;
   public uint  dwFreshTime;
   public ushort  wPurchaseCount;
   public uint  dwPurchaseTime;
   public byte  bShowCount;
   /// <summary>
   /// Always 3 slots; bShowCount says how many of them pack, unpack and visualize touch.
   /// </summary>
   public ulong [] ShowTower ; //Array Size [3]
   public ushort  wCnt;
   /// <summary>
   /// Always 256 preallocated slots; wCnt says how many are counted.
   /// </summary>
   public CardItem [] astTower ; //Array Size [256]
   /// <summary>
   /// Every CardItem is created up front, so unpack and load can call into any slot without a null
   /// check.
   /// </summary>
   public COMDT_TOWER_BAG ()
   { 
      ShowTower = new ulong [3];
      astTower = new CardItem [256];
      for (int i=0; i<256; ++i)
      {
         astTower [i] = new CardItem();
      }
   }
   /// <summary>
   /// Resets nothing; existing field values stay as they are.
   /// </summary>
   public ErrorType construct()
   {
      ErrorType ret = ErrorType.TDR_NO_ERROR;
      return ret;
   }
   public ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
   {
      // A size larger than the array is rejected here so that the write buffer cannot run past it.
      if (buffer == null || buffer.GetLength(0)==0 || (size>buffer.GetLength(0)))
      {
         return ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY;
      }

      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

      ErrorType ret = pack(ref destBuf, cutVer);
      if (ErrorType.TDR_NO_ERROR == ret)
      {
          // buffer and usedSize are updated only on success; on failure both keep the caller's
          // values.
          buffer = destBuf.getBeginPtr();
          usedSize = destBuf.getUsedSize();
      }
      return ret;

   }

   public ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
   {
      ErrorType ret = ErrorType.TDR_NO_ERROR;

      // Example: cutVer 0 or 50 becomes 44, while 10 stays 10 and is also passed to each CardItem.
      if (cutVer == 0 || (CURRVERSION<cutVer))
      {
          cutVer = CURRVERSION;
      }
      if (BASEVERSION>cutVer )
      {
          return ErrorType.TDR_ERR_LESS_THAN_MIN_VERSION_TO_CUT;
      }

      // The fixed header is 2+4+2+4+1 = 13 bytes. With bShowCount 2 and wCnt 0 the record packs to
      // 13+16+2 = 31 bytes.
      ret = destBuf.writeUInt16(wSkillPoint);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }

      ret = destBuf.writeUInt32(dwFreshTime);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }

      ret = destBuf.writeUInt16(wPurchaseCount);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }

      ret = destBuf.writeUInt32(dwPurchaseTime);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }

      ret = destBuf.writeUInt8(bShowCount);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }
      // The count byte has already been written when this returns, so the buffer holds a partial
      // record.
      if (3 < bShowCount)
      {
            return ErrorType.TDR_ERR_SIZE_INFO_ERROR;
      }
      for (int i=0; i<bShowCount; ++i)
      {
         ret = destBuf.writeUInt64(ShowTower[i]);
         if (ErrorType.TDR_NO_ERROR != ret)
         {
            return ret;
         }
      }

      ret = destBuf.writeUInt16(wCnt);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }
      // wCnt is checked against the array length only after it is written, for the same reason as
      // bShowCount.
      if (256 < wCnt)
      {
            return ErrorType.TDR_ERR_SIZE_INFO_ERROR;
      }
      for (int i=0; i<wCnt; ++i)
      {
         ret = astTower[i].pack(ref destBuf, cutVer);
         if (ErrorType.TDR_NO_ERROR != ret)
         {
            return ret;
         }
      }

      return ret;
   }

   /// <summary>
   /// usedSize is set even when unpacking fails, so it reports how far reading got before the
   /// error.
   /// </summary>
   public ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
   {
      if (buffer == null || buffer.GetLength(0)==0 || (size>buffer.GetLength(0)))
      {
         return ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

      ErrorType ret = unpack(ref srcBuf, cutVer);

      usedSize = srcBuf.getUsedSize();

      return ret;


   }

   public ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
   {
      ErrorType ret = ErrorType.TDR_NO_ERROR;

      if (cutVer == 0 || (CURRVERSION<cutVer))
      {
          cutVer = CURRVERSION;
      }
      if (BASEVERSION>cutVer)
      {
          return ErrorType.TDR_ERR_LESS_THAN_MIN_VERSION_TO_CUT;
      }

      ret = srcBuf.readUInt16(ref wSkillPoint);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }

      ret = srcBuf.readUInt32(ref dwFreshTime);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }

      ret = srcBuf.readUInt16(ref wPurchaseCount);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }

      ret = srcBuf.readUInt32(ref dwPurchaseTime);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }

      ret = srcBuf.readUInt8(ref bShowCount);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }
      // Each count is read from the input before it is checked. ShowTower slots at or beyond the
      // count keep their previous values.
      if (3 < bShowCount)
      {
            return ErrorType.TDR_ERR_SIZE_INFO_ERROR;
      }
      for (int i=0; i<bShowCount; ++i)
      {
         ret = srcBuf.readUInt64(ref ShowTower[i]);
         if (ErrorType.TDR_NO_ERROR != ret)
         {
            return ret;
         }
      }

      ret = srcBuf.readUInt16(ref wCnt);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }
      if (256 < wCnt)
      {
            return ErrorType.TDR_ERR_SIZE_INFO_ERROR;
      }
      // Slots from wCnt to 255 are not read and keep whatever they held before.
      for (int i=0; i<wCnt; ++i)
      {
         ret = astTower[i].unpack(ref srcBuf, cutVer);
         if (ErrorType.TDR_NO_ERROR != ret)
         {
            return ret;
         }
      }

      return ret;


   }

   public ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
   {
      if (buffer == null || buffer.GetLength(0)==0 || (size>buffer.GetLength(0)))
      {
         return ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

      ErrorType ret = load(ref srcBuf, cutVer);

      usedSize = srcBuf.getUsedSize();

      return ret;

   }

   /// <summary>
   /// Reads the fixed-size layout: all 3 ShowTower values and all 256 CardItem loads happen
   /// whatever the counts say, and the counts are not range-checked. The input must therefore hold
   /// 13+24+2 bytes plus 256 full CardItem records.
   /// </summary>
   public ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
   {
      // srcBuf is passed by ref, so endian conversion stays disabled on the caller's buffer after
      // this returns.
      srcBuf.disableEndian();

      ErrorType ret = ErrorType.TDR_NO_ERROR;

      if (cutVer == 0 || (CURRVERSION<cutVer))
      {
          cutVer = CURRVERSION;
      }
      if (BASEVERSION>cutVer)
      {
          return ErrorType.TDR_ERR_LESS_THAN_MIN_VERSION_TO_CUT;
      }

      ret = srcBuf.readUInt16(ref wSkillPoint);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }

      ret = srcBuf.readUInt32(ref dwFreshTime);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }

      ret = srcBuf.readUInt16(ref wPurchaseCount);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }

      ret = srcBuf.readUInt32(ref dwPurchaseTime);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }

      ret = srcBuf.readUInt8(ref bShowCount);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }
      for (int i=0; i<3; ++i)
      {
         ret = srcBuf.readUInt64(ref ShowTower[i]);
         if (ErrorType.TDR_NO_ERROR != ret)
         {
            return ret;
         }
      }

      ret = srcBuf.readUInt16(ref wCnt);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }
      for (int i=0; i<256; ++i)
      {
         ret = astTower[i].load(ref srcBuf, cutVer);
         if (ErrorType.TDR_NO_ERROR != ret)
         {
            return ret;
         }
      }

      return ret;

   }

   /// <summary>
   /// buffer receives the text gathered so far even when an error cuts the dump short.
   /// </summary>
   public ErrorType visualize(ref string buffer, int indent, char separator)
   {
      TdrVisualBuf destBuf = new TdrVisualBuf();

      ErrorType ret = visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return ret;


   }

   public ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
   {
      ErrorType ret = ErrorType.TDR_NO_ERROR;

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSkillPoint]", "{0:d}", wSkillPoint);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFreshTime]", "{0:d}", dwFreshTime);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPurchaseCount]", "{0:d}", wPurchaseCount);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPurchaseTime]", "{0:d}", dwPurchaseTime);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }
      // Only this count is printed in hex; the other scalars use decimal.
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bShowCount]", "0x{0:x2}", bShowCount);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }
      if (3 < bShowCount)
      {
            return ErrorType.TDR_ERR_SIZE_INFO_ERROR;
      }
      // printArray writes the header, then each element follows with a leading space, and the
      // separator closes the line.
      ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[ShowTower]", bShowCount);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }
      for (int i=0; i<bShowCount; ++i)
      {
         ret = destBuf.sprintf(" {0:d}", ShowTower[i]);
         if (ErrorType.TDR_NO_ERROR != ret)
         {
            return ret;
         }
      }
      ret = destBuf.sprintf("{0}", separator);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }
      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCnt]", "{0:d}", wCnt);
      if (ErrorType.TDR_NO_ERROR != ret)
      {
         return ret;
      }
      if (256 < wCnt)
      {
            return ErrorType.TDR_ERR_SIZE_INFO_ERROR;
      }
      for (int i=0; i<wCnt; ++i)
      {
          // The constructor fills every slot, so this skip applies only if a slot was later set to
          // null.
          if (null == astTower[i])
          {
              continue;
          }
          
         ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTower]", i, true);
         if (ErrorType.TDR_NO_ERROR != ret)
         {
            return ret;
         }
         // A negative indent is passed to nested items unchanged; otherwise each CardItem is
         // printed one level deeper.
         if (0 > indent)
         {
            ret = astTower[i].visualize(ref destBuf, indent, separator);
         }
         else
         {
            ret = astTower[i].visualize(ref destBuf, indent+1, separator);
         }   
         if (ErrorType.TDR_NO_ERROR != ret)
         {
            return ret;
         }
      }

      return ret;
   }

   /// <summary>
   /// Wraps the array in a read buffer and delegates to the overload below.
   /// </summary>
   public ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
   {
       if (buffer.GetLength(0)==0 || (size>buffer.GetLength(0)))
       {
           return ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY;
       }
       TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

       ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

       return ret;
   }

   /// <summary>
   /// Always reports TDR_ERR_USER_CHECK_SIZE_FAILED and never writes sizeInfo.
   /// </summary>
   public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
   {
       return ErrorType.TDR_ERR_USER_CHECK_SIZE_FAILED;
   }

}
}
