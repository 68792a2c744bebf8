/*
 * Holds a result record and converts it to and from bytes using the tsf4g TDR buffers. The record
 * is four signed and eleven unsigned 32-bit values, a one-byte bStar and a nested BattleEndAward.
 * Each byte-array entry point checks its arguments, wraps the array in a TdrWriteBuf or
 * TdrReadBuf, and hands off to an overload that walks the fields in one fixed order. That overload
 * passes the nested award, with the same cutVer, to the award's method of the same name. pack,
 * unpack and load share that order, so what pack writes is what unpack and load read. visualize
 * prints the same fields as text.
 */
using System;
using tsf4g_tdr_csharp;


using PkgCS;

namespace PkgCS
{

    /// <summary>
    /// Every operation returns a TdrError.ErrorType rather than throwing for a bad field, and stops
    /// at the first code other than TDR_NO_ERROR, passing that exact code back to the caller.
    /// </summary>
    public class CSProvingBtlReportRes : tsf4g_csharp_interface
    {
        public CSProvingBtlReportRes()
        {
            // The nested award is created here so that pack, unpack, load and visualize can call
            // into it straight away; the numeric fields start at zero, so a fresh instance packs
            // as all-zero scores followed by whatever a new BattleEndAward packs.
            stBattleEndAward = new BattleEndAward();
        }

        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer used by pack, unpack and load. A cutVer of
        /// 0, or one above CURRVERSION, is replaced by CURRVERSION, so with both constants at 1,
        /// cutVer values 0, 1 and 7 all become 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// The fields from here down to stBattleEndAward are written and read in exactly this
        /// declaration order. Moving one or changing its type changes the byte layout, and the
        /// change must be mirrored in pack, unpack, load and visualize together.
        /// </summary>
        public int iResult;
        public int iCntBD;
        public int iScore;
        public int iBestScore;
        public UInt32 dwKillMonsterScore;
        public UInt32 dwLuoBoBloodScore;
        public UInt32 dwClearAllScore;
        public UInt32 dwCrystalConsumeScore;
        public UInt32 dwTimeConsumeScore;
        public UInt32 dwLuoBoMoveScore;
        public UInt32 dwLuoAccPlaceMonsterScore;
        public UInt32 dwFortScore;
        public UInt32 dwAvgAbilityAdditionScore;
        public UInt32 dwStarAdditionScore;
        public UInt32 dwHeroAdditionScore;
        public byte bStar;
        /// <summary>
        /// Serialized last, after bStar, by delegating to its own pack, unpack or load, which
        /// receives the already adjusted cutVer.
        /// </summary>
        public BattleEndAward stBattleEndAward;
        /// <summary>
        /// Does no work and always returns TDR_NO_ERROR; it does not reset any field to zero.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;

        }


        /// <summary>
        /// On success, usedSize receives the number of bytes written, and buffer is set to the
        /// write buffer's begin pointer. On failure, usedSize is not assigned, so a caller must
        /// check the return code before trusting it.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {

            // The preconditions are a non-null, non-empty array and a size no larger than its
            // length. For example, a 64-byte array with size 100 is rejected before any writing
            // starts.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            // Only the first size bytes of the array are offered to the writer, even when the
            // array is longer.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // These assignments happen only when every field, including the nested award, was
                // written successfully.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes the fields in declaration order and aborts at the first writer error, leaving any
        /// bytes already written in destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // This clamping happens before the low-version check, so the check sees the adjusted
            // value, never the caller's 0.
            if ((0 == cutVer) || ((CURRVERSION) < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // Because the clamp leaves cutVer at least 1, this branch can only be taken if
            // BASEVERSION is raised above 1.
            if ((BASEVERSION) > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTOFINFO_VERSION_IS_TOO_LOW_FOR_META;
            }


            // Layout: four int32 values (iResult, iCntBD, iScore, iBestScore), then eleven uint32
            // scores, then the byte bStar. At four bytes per 32-bit value, that is 16 + 44 + 1 =
            // 61 bytes before the award begins.
            iRet = destBuf.writeInt32(iResult);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iCntBD);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iBestScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwKillMonsterScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwLuoBoBloodScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwClearAllScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwCrystalConsumeScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwTimeConsumeScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwLuoBoMoveScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwLuoAccPlaceMonsterScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwFortScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwAvgAbilityAdditionScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwStarAdditionScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwHeroAdditionScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // bStar takes a single byte, so the award that follows starts at an odd offset (61)
            // rather than on a four-byte boundary.
            iRet = destBuf.writeUInt8(bStar);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The award is written last; any error it returns is passed through unchanged.
            iRet = stBattleEndAward.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize whether or not decoding succeeded, so after a failure it
        /// shows how far the reader got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {

            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            // The reader is limited to the first size bytes; a size shorter than the 61 bytes plus
            // the award makes one of the reads below fail.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        /// <summary>
        /// Reads directly into this instance's fields. If a read fails midway, the fields before it
        /// already hold new values and the later ones keep their old values, so the object can be
        /// left partly updated.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || ((CURRVERSION) < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if ((BASEVERSION) > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTOFINFO_VERSION_IS_TOO_LOW_FOR_META;
            }


            // The read order must match the write order in pack exactly, or every later field will
            // be decoded from the wrong offset.
            iRet = srcBuf.readInt32(ref iResult);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iCntBD);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBestScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwKillMonsterScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwLuoBoBloodScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwClearAllScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwCrystalConsumeScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwTimeConsumeScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwLuoBoMoveScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwLuoAccPlaceMonsterScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwFortScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwAvgAbilityAdditionScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwStarAdditionScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwHeroAdditionScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bStar);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The award is decoded from the same reader, continuing from the byte after bStar.
            iRet = stBattleEndAward.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }


        /// <summary>
        /// Has the same argument checks as unpack and the same rule that usedSize is set even on
        /// failure; it differs only in which reading overload it calls.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {

            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the same layout as unpack into the same fields, with the same partial-update
        /// behaviour on failure.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Called before the version check, so endian handling is already off on srcBuf even if
            // the method then returns the version error. This method does not turn it back on, and
            // the nested award's load continues on the same buffer.
            srcBuf.disableEndian();

            if ((0 == cutVer) || ((CURRVERSION) < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if ((BASEVERSION) > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTOFINFO_VERSION_IS_TOO_LOW_FOR_META;
            }


            iRet = srcBuf.readInt32(ref iResult);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iCntBD);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBestScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwKillMonsterScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwLuoBoBloodScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwClearAllScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwCrystalConsumeScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwTimeConsumeScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwLuoBoMoveScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwLuoAccPlaceMonsterScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwFortScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwAvgAbilityAdditionScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwStarAdditionScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwHeroAdditionScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bStar);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The nested award is read through its load, not its unpack, to stay consistent with
            // the mode chosen above.
            iRet = stBattleEndAward.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }


        /// <summary>
        /// Builds a fresh TdrVisualBuf on each call and returns its text through buffer.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // Assigned regardless of iRet, so after an error the caller still gets the text
            // produced up to the failing field.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Each line is labelled with the field name in square brackets. The numeric fields use
            // "{0:d}", so a value of 1200 prints as 1200.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iResult" + "]", "{0:d}", iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iCntBD" + "]", "{0:d}", iCntBD);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iScore" + "]", "{0:d}", iScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iBestScore" + "]", "{0:d}", iBestScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "dwKillMonsterScore" + "]", "{0:d}", dwKillMonsterScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "dwLuoBoBloodScore" + "]", "{0:d}", dwLuoBoBloodScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "dwClearAllScore" + "]", "{0:d}", dwClearAllScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "dwCrystalConsumeScore" + "]", "{0:d}", dwCrystalConsumeScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "dwTimeConsumeScore" + "]", "{0:d}", dwTimeConsumeScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "dwLuoBoMoveScore" + "]", "{0:d}", dwLuoBoMoveScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "dwLuoAccPlaceMonsterScore" + "]", "{0:d}", dwLuoAccPlaceMonsterScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "dwFortScore" + "]", "{0:d}", dwFortScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "dwAvgAbilityAdditionScore" + "]", "{0:d}", dwAvgAbilityAdditionScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "dwStarAdditionScore" + "]", "{0:d}", dwStarAdditionScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "dwHeroAdditionScore" + "]", "{0:d}", dwHeroAdditionScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // bStar is printed in two-digit hexadecimal instead of decimal; a value of 3 appears
            // as 0x03 and 255 as 0xff.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "bStar" + "]", "0x{0:x2}", bStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            // Prints a header entry for the nested award before its own fields are printed beneath
            // it.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "stBattleEndAward" + "]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A negative indent is passed through unchanged, for example -1 stays -1. Otherwise
            // the award's fields are indented one level deeper, so indent 2 becomes 3.
            if (0 > indent)
            {
                iRet = stBattleEndAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stBattleEndAward.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Checks that the array is non-empty and that size fits within it, then defers to the
        /// reader overload. sizeInfo is never assigned by either overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {

            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }
        /// <summary>
        /// Ignores srcBuf and always returns TDR_ERR_SERVICE_CLASS_DONOT_NEED_SIZE_INFO, so callers
        /// get that code rather than a length for this record.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {

            return TdrError.ErrorType.TDR_ERR_SERVICE_CLASS_DONOT_NEED_SIZE_INFO;
        }
    }




}
