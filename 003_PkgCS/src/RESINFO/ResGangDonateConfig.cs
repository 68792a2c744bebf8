/*
 * Holds a record of sixteen unsigned 32-bit values and converts it to and from a byte stream
 * through the TDR buffer types, and also prints it as readable text. The byte-array overloads of
 * pack, unpack, load and getSizeInfo check their arguments, wrap the array in a TdrWriteBuf or
 * TdrReadBuf, and pass it to the buffer overloads, which do the work. pack, unpack, load and
 * visualize all walk the fields in the same fixed order, and no tags or lengths are written, so
 * adding or moving a field means changing all four together. Every step stops at the first
 * non-success code and returns it.
 */
using System;
using tsf4g_tdr_csharp;
namespace RESINFO
{
/// <summary>
/// Implements tsf4g_csharp_interface so generic TDR code can construct, serialise and print it. The
/// public instance fields are the source for pack and the destination for unpack and load.
/// </summary>
public class ResGangDonateConfig : tsf4g_csharp_interface
{
   /// <summary>
   /// Every field starts at zero, and construct does not change them.
   /// </summary>
   public ResGangDonateConfig()
   {
   }

#region Method of tsf4g_csharp_interface

   /// <summary>
   /// Does no work and reports success, so fields keep whatever values they already hold; it does
   /// not reset them to zero.
   /// </summary>
   public TdrError.ErrorType construct()
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      return iRet;
   }

   /// <summary>
   /// Rejects a null or empty array and a size larger than the array, e.g. a 64-byte array with
   /// size 100 gives TDR_ERR_INVALID_PARAMETER. A size of 0 with a non-empty array passes this
   /// check. size is handed to TdrWriteBuf as the length it works with.
   /// </summary>
   public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
   {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }

      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

      // buffer and usedSize are written back only on success; after a failure both keep the
      // caller's values, so usedSize means nothing unless the result is TDR_NO_ERROR.
      TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
      {
         buffer = destBuf.getBeginPtr();
         usedSize = destBuf.getUsedSize();
      }
      return iRet;
   }

   public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      // Normalises the requested version: 0 means current, and anything newer is clamped down, so
      // with CURRVERSION 1 a cutVer of 0 or 7 both become 1.
      if (cutVer == 0 || CURRVERSION < cutVer)
      {
         cutVer = CURRVERSION;
      }

      // Runs after clamping so it sees the final value, and returns before any byte is written, so
      // destBuf is untouched on this error.
      if (BASEVERSION > cutVer)
      {
         return TdrError.ErrorType.TDR_ERR_UNSUPPORTED_VERSION;
      }

      // One writeUInt32 per field in declaration order, at 4 bytes each, so a complete record
      // takes 64 bytes. unpack and load read back in exactly this order.
      iRet = destBuf.writeUInt32(dwTechnologyClass);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         // Returning at the first failure leaves the earlier fields already in destBuf, so a
         // failed pack can leave a partial record behind.
         return iRet;
      }

      iRet = destBuf.writeUInt32(dwNormalDonateCostMaterial);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = destBuf.writeUInt32(dwNormalDonateGainExp);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = destBuf.writeUInt32(dwNormalDonateGainExploit);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = destBuf.writeUInt32(dwMediumDonateChanceOdds);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = destBuf.writeUInt32(dwMediumDonateCostDiamondOdds);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = destBuf.writeUInt32(dwMediumDonateCostMaterial);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = destBuf.writeUInt32(dwMediumDonateCostDiamond);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = destBuf.writeUInt32(dwMediumDonateGainExp);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = destBuf.writeUInt32(dwMediumDonateGainExploit);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = destBuf.writeUInt32(dwHighDonateChanceOdds);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = destBuf.writeUInt32(dwHighDonateCostDiamondOdds);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = destBuf.writeUInt32(dwHighDonateCostMaterial);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = destBuf.writeUInt32(dwHighDonateCostDiamond);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = destBuf.writeUInt32(dwHighDonateGainExp);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = destBuf.writeUInt32(dwHighDonateGainExploit);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      // Reached only when every write succeeded, so iRet is TDR_NO_ERROR here.
      return iRet;
   }

   /// <summary>
   /// Same argument checks as pack; the first size bytes of the array are wrapped in a TdrReadBuf
   /// for reading.
   /// </summary>
   public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
   {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

      TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
      // usedSize is set even when unpacking fails and gives how far the reader got, e.g. 12 after
      // three good fields if the fourth read fails.
      usedSize = srcBuf.getUsedSize();
      return iRet;
   }

   /// <summary>
   /// Reads straight into this instance in the order pack writes. If the two orders differ, every
   /// value after the first difference lands in the wrong field.
   /// </summary>
   public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      // Same clamping as pack. cutVer has no further effect here, because every field is read
      // whatever its value.
      if (cutVer == 0 || CURRVERSION < cutVer)
      {
         cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
         return TdrError.ErrorType.TDR_ERR_UNSUPPORTED_VERSION;
      }

      iRet = srcBuf.readUInt32(ref dwTechnologyClass);
      // If a read fails, for example on a short buffer, the method returns at once: fields read
      // before that point keep their new values and the rest keep their old ones, so the object
      // can be left half updated.
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwNormalDonateCostMaterial);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwNormalDonateGainExp);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwNormalDonateGainExploit);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwMediumDonateChanceOdds);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwMediumDonateCostDiamondOdds);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwMediumDonateCostMaterial);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwMediumDonateCostDiamond);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwMediumDonateGainExp);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwMediumDonateGainExploit);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwHighDonateChanceOdds);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwHighDonateCostDiamondOdds);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwHighDonateCostMaterial);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwHighDonateCostDiamond);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwHighDonateGainExp);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwHighDonateGainExploit);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      return iRet;
   }

   /// <summary>
   /// Same checks and usedSize reporting as the unpack byte-array overload, but routes to load.
   /// </summary>
   public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
   {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

      TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
   }

   /// <summary>
   /// Differs from unpack only by the disableEndian call on srcBuf before any read; version
   /// clamping, field order and early return are the same. Edit pack, unpack and load together.
   /// </summary>
   public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
   {
      srcBuf.disableEndian();
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

      if (cutVer == 0 || CURRVERSION < cutVer)
      {
         cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
         return TdrError.ErrorType.TDR_ERR_UNSUPPORTED_VERSION;
      }

      iRet = srcBuf.readUInt32(ref dwTechnologyClass);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwNormalDonateCostMaterial);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwNormalDonateGainExp);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwNormalDonateGainExploit);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwMediumDonateChanceOdds);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwMediumDonateCostDiamondOdds);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwMediumDonateCostMaterial);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwMediumDonateCostDiamond);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwMediumDonateGainExp);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwMediumDonateGainExploit);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwHighDonateChanceOdds);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwHighDonateCostDiamondOdds);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwHighDonateCostMaterial);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwHighDonateCostDiamond);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwHighDonateGainExp);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      iRet = srcBuf.readUInt32(ref dwHighDonateGainExploit);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }

      return iRet;
   }

   /// <summary>
   /// Always assigns buffer, even after an error, so on failure it holds the lines printed before
   /// the failing field.
   /// </summary>
   public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
   {
      TdrVisualBuf destBuf = new TdrVisualBuf();

      TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return iRet;
   }

   /// <summary>
   /// Prints one entry per field: the name in brackets and the value in decimal through "{0:d}",
   /// with indent and separator passed unchanged to printVariable. The order matches the byte
   /// order, so the dump lists fields as they sit in a packed record.
   /// </summary>
   public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTechnologyClass]", "{0:d}", dwTechnologyClass);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNormalDonateCostMaterial]", "{0:d}", dwNormalDonateCostMaterial);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNormalDonateGainExp]", "{0:d}", dwNormalDonateGainExp);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNormalDonateGainExploit]", "{0:d}", dwNormalDonateGainExploit);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMediumDonateChanceOdds]", "{0:d}", dwMediumDonateChanceOdds);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMediumDonateCostDiamondOdds]", "{0:d}", dwMediumDonateCostDiamondOdds);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMediumDonateCostMaterial]", "{0:d}", dwMediumDonateCostMaterial);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMediumDonateCostDiamond]", "{0:d}", dwMediumDonateCostDiamond);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMediumDonateGainExp]", "{0:d}", dwMediumDonateGainExp);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMediumDonateGainExploit]", "{0:d}", dwMediumDonateGainExploit);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHighDonateChanceOdds]", "{0:d}", dwHighDonateChanceOdds);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHighDonateCostDiamondOdds]", "{0:d}", dwHighDonateCostDiamondOdds);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHighDonateCostMaterial]", "{0:d}", dwHighDonateCostMaterial);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHighDonateCostDiamond]", "{0:d}", dwHighDonateCostDiamond);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHighDonateGainExp]", "{0:d}", dwHighDonateGainExp);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHighDonateGainExploit]", "{0:d}", dwHighDonateGainExploit);
      if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
         return iRet;
      }
      return iRet;
   }

   /// <summary>
   /// Checks for an empty array and a size beyond the array, then defers to the buffer overload, so
   /// even input that passes these checks gets that overload's fixed result.
   /// </summary>
   public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
   {
      if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
         return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }

      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

      TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
      return iRet;
   }

   /// <summary>
   /// Returns TDR_ERR_VERSION_ERR for every input and never assigns sizeInfo, so the caller gets
   /// back the value it passed in.
   /// </summary>
   public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
   {
      return TdrError.ErrorType.TDR_ERR_VERSION_ERR;
   }

#endregion

   /// <summary>
   /// Both bounds are 1, so the clamping in pack, unpack and load turns every cutVer into 1 and the
   /// record has a single layout.
   /// </summary>
   public static readonly UInt32 BASEVERSION = 1;
   public static readonly UInt32 CURRVERSION = 1;
   
   /// <summary>
   /// Each field holds 0 to 4294967295 and is public, so callers fill and read it directly. The
   /// order of these declarations matches the serialised order.
   /// </summary>
   public uint dwTechnologyClass;
   public uint dwNormalDonateCostMaterial;
   public uint dwNormalDonateGainExp;
   public uint dwNormalDonateGainExploit;
   /// <summary>
   /// Values are stored and serialised as plain integers: nothing here scales the odds fields or
   /// checks them against each other or any range.
   /// </summary>
   public uint dwMediumDonateChanceOdds;
   public uint dwMediumDonateCostDiamondOdds;
   public uint dwMediumDonateCostMaterial;
   public uint dwMediumDonateCostDiamond;
   public uint dwMediumDonateGainExp;
   public uint dwMediumDonateGainExploit;
   public uint dwHighDonateChanceOdds;
   public uint dwHighDonateCostDiamondOdds;
   public uint dwHighDonateCostMaterial;
   public uint dwHighDonateCostDiamond;
   public uint dwHighDonateGainExp;
   public uint dwHighDonateGainExploit;
}
}
