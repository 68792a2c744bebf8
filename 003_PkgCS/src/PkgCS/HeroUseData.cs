/*
 * Holds three 16-bit values (wHeroId, wSkillID and wUseCount) and moves them between object fields
 * and TDR buffers, or into readable text. Raw-array entry points check their arguments, wrap the
 * array in a TdrWriteBuf or TdrReadBuf and call the matching buffer overload. Those overloads
 * normalise cutVer, then write or read the three fields in declaration order and return the first
 * non-success code. Both version constants are 1, so the layout is the same for every cutVer.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
   public class HeroUseData : tsf4g_csharp_interface
   {
      public HeroUseData ()
      {
      }

      public static readonly UInt32 BASEVERSION = 1;
      /// <summary>
      /// Any cutVer, including 0 and values above 1, is turned into 1, so no field is version
      /// gated.
      /// </summary>
      public static readonly UInt32 CURRVERSION = 1;


      /// <summary>
      /// The three UInt16 fields travel in declaration order; reordering them in pack but not in
      /// unpack and load would swap values on the read side.
      /// </summary>
      public UInt16 wHeroId; 

      public UInt16 wSkillID; 

      public UInt16 wUseCount; 

      /// <summary>
      /// Returns success without resetting the fields.
      /// </summary>
      public TdrError.ErrorType construct()
      {
         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
         return iRet;
      }

      /// <summary>
      /// Only null, an empty array and a size beyond the array length are rejected; buffer and
      /// usedSize are written back only on success.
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



         // The first failing write ends packing, and the three writes go in sequence through one
         // TdrWriteBuf.
         iRet = destBuf.writeUInt16(this.wHeroId);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = destBuf.writeUInt16(this.wSkillID);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = destBuf.writeUInt16(this.wUseCount);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         return iRet;
      }

      /// <summary>
      /// usedSize is set from the read buffer in every case, including after a failed read.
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



         // A failure partway leaves earlier fields updated and later ones untouched.
         iRet = srcBuf.readUInt16(ref this.wHeroId);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = srcBuf.readUInt16(ref this.wSkillID);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = srcBuf.readUInt16(ref this.wUseCount);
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
      /// Identical to unpack except that disableEndian is called on srcBuf before reading.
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



         iRet = srcBuf.readUInt16(ref this.wHeroId);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = srcBuf.readUInt16(ref this.wSkillID);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = srcBuf.readUInt16(ref this.wUseCount);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         return iRet;
      }

      /// <summary>
      /// The output string is replaced by whatever the TdrVisualBuf holds, even after an error.
      /// </summary>
      public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
      {
         TdrVisualBuf destBuf = new TdrVisualBuf();

         TdrError.ErrorType info = this.visualize(ref destBuf, indent, separator);

         buffer = destBuf.getVisualBuf();

         return info;
      }

      /// <summary>
      /// Prints each field in decimal as its own entry, named in brackets.
      /// </summary>
      public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
      {
         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;



         iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeroId]", "{0:d}", wHeroId);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSkillID]", "{0:d}", wSkillID);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wUseCount]", "{0:d}", wUseCount);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

         return iRet;
      }

      /// <summary>
      /// Only length and size are checked before delegating.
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
      /// Always returns TDR_ERR_UNION_ENTRY_UNDEFINE; sizeInfo is not set.
      /// </summary>
      public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
      {
         return TdrError.ErrorType.TDR_ERR_UNION_ENTRY_UNDEFINE;
      }
   }
}
