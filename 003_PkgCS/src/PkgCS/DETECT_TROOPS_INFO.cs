/*
 * Holds one troop record of seven small numeric fields and moves it between the object's fields
 * and either a TDR byte stream or a readable text dump. The byte[] overloads of pack, unpack and
 * load check the array, wrap its first size bytes in a TdrWriteBuf or TdrReadBuf, and hand off to
 * the buffer overloads. Those overloads normalize cutVer and then write or read the fields one at
 * a time in a fixed order. unpack and load read the same layout; load only calls disableEndian on
 * the read buffer first. visualize walks the fields in the same order to build text, and
 * getSizeInfo reports that it is not supported.
 */
namespace PkgCS {
public class DETECT_TROOPS_INFO : tsf4g_csharp_interface
{
      /// <summary>
      /// Field widths drive the stream calls: the five byte fields go through writeUInt8/readUInt8
      /// and the two ushort fields (wHeroId, wArmyAmount) through writeUInt16/readUInt16, which is
      /// 9 bytes of C# field width in all. Changing a field's type means changing the matching call
      /// in pack, unpack and load together.
      /// </summary>
      public byte bNameIdx;        //主角名字索引，1xx
     public ushort wHeroId;        //英雄ID
     public byte bHeroStars;        //英雄星级
     public byte bHeroQuality;        //英雄品质:下绿黄红玩(1 2 3 4 5)
     public byte bHeroLv;        //英雄等级
     public byte bSoldierLv;        //部队等级
     public ushort wArmyAmount;        //部队数量
      /// <summary>
      /// BASEVERSION and CURRVERSION are both 1, so every cutVer that gets past normalization ends
      /// up as 1, and the same seven fields are written or read whatever version the caller passes.
      /// </summary>
      public static readonly uint BASEVERSION = 1;

      public static readonly uint CURRVERSION = 1;

      /// <summary>
      /// Only reports TDR_NO_ERROR and resets no field, so an instance keeps whatever values it
      /// already held.
      /// </summary>
      public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

      /// <summary>
      /// A null or empty array, or a size larger than the array, is rejected with
      /// TDR_ERR_INVALID_PARAMETER before anything is written; otherwise only the first size bytes
      /// of the array are handed to the write buffer.
      /// </summary>
      public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer,
                                               int size,
                                               ref int usedSize,
                                               uint cutVer)
        {
            if (null == buffer || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize are replaced only on success, with the write buffer's begin
            // pointer and used byte count; after any error the caller's usedSize keeps its old
            // value.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

      public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
                                               uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION such as 5, is treated as CURRVERSION (1); a
            // cutVer of 1 passes through unchanged.
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_VERSION;
            }

            // Each write returns at the first failure, so an error leaves the earlier fields
            // already in destBuf and the later ones unwritten. The order bNameIdx, wHeroId,
            // bHeroStars, bHeroQuality, bHeroLv, bSoldierLv, wArmyAmount must match unpack and
            // load exactly or every later field is misread.
            iRet = destBuf.writeUInt8(bNameIdx);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16(wHeroId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(bHeroStars);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(bHeroQuality);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(bHeroLv);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(bSoldierLv);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16(wArmyAmount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

      /// <summary>
      /// Unlike pack, this sets usedSize whether or not unpacking succeeds, so after an error it
      /// holds the count the read buffer reports at the point reading stopped.
      /// </summary>
      public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer,
                                                int size,
                                                ref int usedSize,
                                                uint cutVer)
        {
            if (null == buffer || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

      public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                                                uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_VERSION;
            }

            // Reads go straight into this object's fields. If one fails, the fields read before it
            // already hold new values while the fields after it keep their old ones, so a failed
            // unpack can leave a mixed record.
            iRet = srcBuf.readUInt8(ref bNameIdx);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wHeroId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bHeroStars);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bHeroQuality);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bHeroLv);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bSoldierLv);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wArmyAmount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
      /// <summary>
      /// Same argument checks as unpack; usedSize is likewise copied from the read buffer on both
      /// success and failure.
      /// </summary>
      public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer,
                                               int size,
                                               ref int usedSize,
                                               uint cutVer)
        {
            if (null == buffer || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                                                uint cutVer)
        {
            // disableEndian is applied to the caller's buffer before the version check and is not
            // undone here, so the setting stays on srcBuf even when this method returns an error.
            // Apart from this call, load reads exactly what unpack reads.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_VERSION;
            }

            // Same field order as pack and unpack; reordering these reads would assign bytes to
            // the wrong fields from that point on.
            iRet = srcBuf.readUInt8(ref bNameIdx);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wHeroId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bHeroStars);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bHeroQuality);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bHeroLv);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bSoldierLv);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wArmyAmount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

      /// <summary>
      /// buffer is assigned even when the buffer overload fails, so the caller gets the text
      /// collected in destBuf up to the failing field.
      /// </summary>
      public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer,
                                                    int indent,
                                                    char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

      public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
                                                   int indent,
                                                   char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Byte fields use 0x{0:x2}, which .NET composite formatting renders as two lowercase
            // hex digits: bHeroQuality 3 becomes 0x03 and bHeroLv 26 becomes 0x1a. The two ushort
            // fields use {0:d} and print in decimal, so wHeroId 1205 prints as 1205.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNameIdx]", "0x{0:x2}", bNameIdx);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeroId]", "{0:d}", wHeroId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroStars]", "0x{0:x2}", bHeroStars);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroQuality]", "0x{0:x2}", bHeroQuality);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroLv]", "0x{0:x2}", bHeroLv);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSoldierLv]", "0x{0:x2}", bSoldierLv);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wArmyAmount]", "{0:d}", wArmyAmount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

      /// <summary>
      /// Checks that the array is non-empty and that size fits, then builds a read buffer and
      /// defers to the other overload. Once the check passes, the result is always the
      /// not-supported code below, and sizeInfo is never assigned.
      /// </summary>
      public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,
                                                     int size,
                                                     ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }
      public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                                                     ref uint sizeInfo)
        {
            // Returns TDR_ERR_NOT_SUPPORT_FUNCTION_FOR_CURR_VERSION without reading srcBuf or
            // touching sizeInfo.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_FUNCTION_FOR_CURR_VERSION;
        }
};

}
