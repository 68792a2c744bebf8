/*
 * Converts a three-field record (wRemainTime, then dwBossHurtHp, then dwBossIdx) between object
 * form and TDR binary buffers, and renders it as indented text. The byte-array overloads validate
 * the array and size, wrap it in a read or write buffer and delegate to the buffer overloads.
 * Those overloads clamp cutVer, handle the fields in that fixed order and return the first error
 * code met. Since BASEVERSION and CURRVERSION are both 1, every cutVer resolves to 1 and the
 * layout never varies with it.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
   public class BossModeData : tsf4g_csharp_interface
   {
      public BossModeData ()
      {
      }

      public static readonly UInt32 BASEVERSION = 1;
      /// <summary>
      /// With CURRVERSION at 1, a cutVer of 0, 1 or anything higher resolves to version 1.
      /// </summary>
      public static readonly UInt32 CURRVERSION = 1;


      /// <summary>
      /// The 16-bit wRemainTime comes first on the wire, ahead of the two 32-bit fields; pack and
      /// both readers must keep this order.
      /// </summary>
      public UInt16 wRemainTime; 

      public UInt32 dwBossHurtHp; 

      public UInt32 dwBossIdx; 

      /// <summary>
      /// Reports success without touching the fields.
      /// </summary>
      public TdrError.ErrorType construct()
      {
         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
         return iRet;
      }

      /// <summary>
      /// buffer and usedSize change only when packing succeeds; a null or empty array, or a size
      /// past the array's end, fails before a TdrWriteBuf is made.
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
         if (BASEVERSION > cutVer)
            return TdrError.ErrorType.TDR_ERR_CUTVER_LESSTHEN_BASEVERSION;



         // A failed write returns at once, so later fields are not attempted and the array wrapper
         // leaves usedSize unchanged.
         iRet = destBuf.writeUInt16(this.wRemainTime);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = destBuf.writeUInt32(this.dwBossHurtHp);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = destBuf.writeUInt32(this.dwBossIdx);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         return iRet;
      }

      /// <summary>
      /// usedSize is taken from the read buffer whether or not the read succeeded.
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

      /// <summary>
      /// Fields read before a failure keep their new values, while later fields keep whatever the
      /// object held before.
      /// </summary>
      public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
      {
         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

         //Adjust cut version
         if (cutVer == 0 || CURRVERSION < cutVer)
            cutVer = CURRVERSION;

         if (BASEVERSION > cutVer)
            return TdrError.ErrorType.TDR_ERR_CUTVER_LESSTHEN_BASEVERSION;



         iRet = srcBuf.readUInt16(ref this.wRemainTime);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = srcBuf.readUInt32(ref this.dwBossHurtHp);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = srcBuf.readUInt32(ref this.dwBossIdx);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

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
      /// Reads the same three fields as unpack, after calling disableEndian on srcBuf; that call is
      /// the only difference between the two.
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



         iRet = srcBuf.readUInt16(ref this.wRemainTime);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = srcBuf.readUInt32(ref this.dwBossHurtHp);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = srcBuf.readUInt32(ref this.dwBossIdx);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         return iRet;
      }

      /// <summary>
      /// The string is replaced with the buffer's text even when printing stops on an error.
      /// </summary>
      public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
      {
         TdrVisualBuf destBuf = new TdrVisualBuf();

         TdrError.ErrorType info = this.visualize(ref destBuf, indent, separator);

         buffer = destBuf.getVisualBuf();

         return info;
      }

      /// <summary>
      /// Each field is printed in decimal under its bracketed name, using the same indent and
      /// separator.
      /// </summary>
      public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
      {
         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;



         iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wRemainTime]", "{0:d}", wRemainTime);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBossHurtHp]", "{0:d}", dwBossHurtHp);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBossIdx]", "{0:d}", dwBossIdx);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         return iRet;
      }

      /// <summary>
      /// Validates only length and size, then defers to the buffer overload.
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
      /// Returns TDR_ERR_UNION_ENTRY_UNDEFINE and leaves sizeInfo unchanged.
      /// </summary>
      public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
      {
         return TdrError.ErrorType.TDR_ERR_UNION_ENTRY_UNDEFINE;
      }
   }
}
