/*
 * Serializes a four-field record (dwIndex, dwTime, wMonsterNum, wAccPlaceTime) to and from TDR
 * buffers, and renders it as text. Each entry point that takes a raw byte array checks the array
 * and size, wraps it in a TdrWriteBuf or TdrReadBuf, and delegates to the overload that works on
 * that buffer. The buffer overloads clamp cutVer to the class's version range. They then process
 * the fields in one fixed order and stop at the first non-success code. wAccPlaceTime takes part
 * only when the clamped cutVer reaches VERSION_wAccPlaceTime, and pack, unpack and load must keep
 * the same field order or a packed record reads back into the wrong fields.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
   public class BatchMonsterLiveTime : tsf4g_csharp_interface
   {
      public BatchMonsterLiveTime ()
      {
      }

      public static readonly UInt32 BASEVERSION = 1;
      /// <summary>
      /// CURRVERSION equals VERSION_wAccPlaceTime, so the newest layout, which a cutVer of 0
      /// resolves to, includes wAccPlaceTime.
      /// </summary>
      public static readonly UInt32 CURRVERSION = 164;
      /// <summary>
      /// This is the lowest cutVer at which wAccPlaceTime is written and read; below it the record
      /// ends after wMonsterNum.
      /// </summary>
      public static readonly UInt32 VERSION_wAccPlaceTime = 164;


      public UInt32 dwIndex; 

      public UInt32 dwTime; 

      public UInt16 wMonsterNum; 

      public UInt16 wAccPlaceTime; 

      /// <summary>
      /// Leaves every field as it is and reports success; the record is not reset.
      /// </summary>
      public TdrError.ErrorType construct()
      {
         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
         return iRet;
      }

      /// <summary>
      /// A null or empty array, or a size larger than the array, is rejected before any writing.
      /// buffer and usedSize are updated only when the whole record packs without error, so on
      /// failure the caller's usedSize keeps its prior value.
      /// </summary>
      public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
      {
         if (buffer == null || buffer.GetLength(0) ==0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

         TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

         TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

         if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
         {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
         }

         return iRet;
      }

      public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
      {

         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

         //Adjust cut version
         if (cutVer == 0 || CURRVERSION < cutVer)
            cutVer = CURRVERSION;
         // By here a cutVer of 0 or anything above 164 has become 164, so a caller asking for
         // version 500 gets the current layout rather than an error.
         if (BASEVERSION > cutVer)
            return TdrError.ErrorType.TDR_ERR_CUTVER_LESSTHEN_BASEVERSION;



         iRet = destBuf.writeUInt32(this.dwIndex);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = destBuf.writeUInt32(this.dwTime);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = destBuf.writeUInt16(this.wMonsterNum);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         // Written only when cutVer is at least 164: cutVer 100 emits three fields and stops after
         // wMonsterNum, while cutVer 0, clamped to 164, emits all four.
         if (!(VERSION_wAccPlaceTime > cutVer))
         {
            iRet = destBuf.writeUInt16(this.wAccPlaceTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               return iRet;
         }

         return iRet;
      }

      /// <summary>
      /// Unlike pack, usedSize is set even when reading fails, so it shows how far the read got
      /// before the error.
      /// </summary>
      public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
      {
         if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

         TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

         TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

         usedSize = srcBuf.getUsedSize();

         return iRet;
      }

      public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
      {
         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

         //Adjust cut version
         if (cutVer == 0 || CURRVERSION < cutVer)
            cutVer = CURRVERSION;

         if (BASEVERSION > cutVer)
            return TdrError.ErrorType.TDR_ERR_CUTVER_LESSTHEN_BASEVERSION;



         iRet = srcBuf.readUInt32(ref this.dwIndex);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = srcBuf.readUInt32(ref this.dwTime);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = srcBuf.readUInt16(ref this.wMonsterNum);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         if (!(VERSION_wAccPlaceTime > cutVer))
         {
            iRet = srcBuf.readUInt16(ref this.wAccPlaceTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               return iRet;
         }
         else
         {
            // Zeroing the field when the older layout lacks it keeps a reused object from carrying
            // a value left by an earlier read.
            this.wAccPlaceTime= 0;
         }

         return iRet;
      }

      public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
      {
         if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

         TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

         TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

         usedSize = srcBuf.getUsedSize();

         return iRet;
      }

      /// <summary>
      /// Same field order and version gate as unpack; the difference is the disableEndian call on
      /// the read buffer before any field is read.
      /// </summary>
      public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
      {

         srcBuf.disableEndian();

         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

         //Adjust cut version
         if (cutVer == 0 || CURRVERSION < cutVer)
            cutVer = CURRVERSION;

         if (BASEVERSION > cutVer)
            return TdrError.ErrorType.TDR_ERR_CUTVER_LESSTHEN_BASEVERSION;



         iRet = srcBuf.readUInt32(ref this.dwIndex);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = srcBuf.readUInt32(ref this.dwTime);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = srcBuf.readUInt16(ref this.wMonsterNum);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         if (!(VERSION_wAccPlaceTime > cutVer))
         {
            iRet = srcBuf.readUInt16(ref this.wAccPlaceTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               return iRet;
         }
         else
         {
            this.wAccPlaceTime= 0;
         }

         return iRet;
      }

      /// <summary>
      /// Builds the text in a fresh TdrVisualBuf and copies it into buffer even if printing stopped
      /// on an error.
      /// </summary>
      public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
      {
         TdrVisualBuf destBuf = new TdrVisualBuf();

         TdrError.ErrorType info = this.visualize(ref destBuf, indent, separator);

         buffer = destBuf.getVisualBuf();

         return info;
      }

      /// <summary>
      /// Prints all four fields in decimal with the given indent and separator, with no cut version
      /// involved, so wAccPlaceTime appears even when an older-layout read set it to 0.
      /// </summary>
      public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
      {
         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;



         iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwIndex]", "{0:d}", dwIndex);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTime]", "{0:d}", dwTime);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMonsterNum]", "{0:d}", wMonsterNum);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAccPlaceTime]", "{0:d}", wAccPlaceTime);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         return iRet;
      }

      /// <summary>
      /// Checks only array length and size before wrapping the array; the result comes from the
      /// buffer overload.
      /// </summary>
      public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
      {
         if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

         TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

         TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

         return iRet;
      }

      /// <summary>
      /// Reports TDR_ERR_UNION_ENTRY_UNDEFINE without reading srcBuf or setting sizeInfo.
      /// </summary>
      public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
      {
         return TdrError.ErrorType.TDR_ERR_UNION_ENTRY_UNDEFINE;
      }
   }
}
