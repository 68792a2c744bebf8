/*
 * Holds one record of numeric settings plus five nested drop entries, and converts it to and from
 * binary buffers and to readable text through the TDR library. pack writes three int32 fields,
 * eight uint32 fields, three more int32 fields, then each astDrop entry. unpack and load read the
 * same sequence back, so all three methods must keep the same order and types. The byte[]
 * overloads check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer
 * overloads, which stop at the first error. load differs from unpack only by calling disableEndian
 * on the read buffer before reading.
 */
using tsf4g_tdr_csharp;


namespace RESINFO
{
    /// <summary>
    /// Implements tsf4g_csharp_interface. Its scalar fields are declared in the same order in which
    /// pack, unpack, load and visualize process them.
    /// </summary>
    public class ResLevelDifficultyConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// pack, unpack and load clamp cutVer to the range BASEVERSION..CURRVERSION. A cutVer of 0,
        /// or any value above CURRVERSION, becomes CURRVERSION. While both constants are 1, every
        /// cutVer ends up as 1, so the too-small check passes.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Fields of type int go through writeInt32/readInt32 and fields of type uint go through
        /// writeUInt32/readUInt32. The 14 scalar fields take 14 × 4 = 56 bytes before the nested
        /// drop entries begin.
        /// </summary>
        public int iBattAbility;
        public int iAntiStar;
        public int iDisplayBattAbility;
        public uint dwFirstStarAward1;
        public uint dwFirstStarAward2;
        public uint dwFirstStarAward3;
        public uint dwBaseAward;
        public uint dwBaseGold;
        public uint dwLotteryCost;
        public uint dwThroughCount;
        public uint dwHeartCost;
        public int iFirstClearBlockAward;
        public int iClearBlockAward;
        public int iRaidsDoneCost;
        /// <summary>
        /// Always exactly five entries: the constructor and every loop use the literal 5. Changing
        /// the array length without changing those loops would either skip entries or index out of
        /// range.
        /// </summary>
        public LevelDifficultyDropItem[] astDrop;
        public ResLevelDifficultyConfig()
        {
            // Allocates all five entries up front, so pack, unpack and load can call members on
            // them without null checks. unpack and load then fill these existing objects in place
            // rather than creating new ones.
            astDrop = new LevelDifficultyDropItem[5];
            for (int i=0; i<5; ++i)
            {
                astDrop[i] = new LevelDifficultyDropItem();
            }
        }

        /// <summary>
        /// Does no initialisation and always reports success, so the fields keep whatever values
        /// they already hold.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, and a size larger than the array, before any writing.
        /// size limits how much of the array the writer may use.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            // On failure, buffer and usedSize are left unchanged. Bytes written before the error
            // may still be in the array, but the caller is not told how many.
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer is replaced by whatever getBeginPtr returns. usedSize is the number of
                // bytes the writer used, 56 plus whatever the five drop entries wrote.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Writes directly into a writer that the caller may share with other records. Its position
        /// advances by this record's size.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Clamps cutVer before use, and the nested entries receive the clamped value. For
            // example, a cutVer of 7 makes every entry pack at version 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Each write is checked straight away and the first error is returned. A failed pack
            // can therefore leave a partial record in the writer.
            iRet = destBuf.writeInt32(iBattAbility);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iAntiStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iDisplayBattAbility);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // From here the eight unsigned fields use writeUInt32. A reader must use readUInt32 at
            // exactly these positions to decode them correctly.
            iRet = destBuf.writeUInt32(dwFirstStarAward1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(dwFirstStarAward2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(dwFirstStarAward3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(dwBaseAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(dwBaseGold);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(dwLotteryCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(dwThroughCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(dwHeartCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Back to signed int32 for the last three scalar fields, matching the readInt32 calls
            // in unpack and load.
            iRet = destBuf.writeInt32(iFirstClearBlockAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iClearBlockAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iRaidsDoneCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The drop entries follow the scalars in index order 0 to 4. Each writes its own
            // layout at the same clamped cutVer.
            for (int i=0; i<5; ++i)
            {
                iRet = astDrop[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        /// <summary>
        /// Validates the buffer the same way pack does, then reads at most size bytes from it.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

            // usedSize is set whether or not the read succeeded. After a failure it reports how
            // far the reader got before stopping.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Overwrites fields in place, in wire order. If a read fails partway, the earlier fields
        /// already hold new values while the later fields and entries keep their old ones.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iBattAbility);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iAntiStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iDisplayBattAbility);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwFirstStarAward1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwFirstStarAward2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwFirstStarAward3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwBaseAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwBaseGold);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwLotteryCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwThroughCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwHeartCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iFirstClearBlockAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iClearBlockAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iRaidsDoneCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Reads into the entries the constructor allocated. If an entry has been replaced with
            // null, this call throws instead of returning an error code.
            for (int i=0; i<5; ++i)
            {
                iRet = astDrop[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        /// <summary>
        /// Same wrapper as the byte[] unpack, but routed through load. usedSize is again set
        /// regardless of the result.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the same layout as unpack. The only difference is the disableEndian call on the
        /// read buffer.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
        {
            // Called before the version check, so it takes effect even when the method returns
            // early. Because srcBuf is passed by ref, the change also affects any further reads
            // the caller makes with it.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Same clamping as in pack and unpack, so a value written by pack at some cutVer can
            // be read back here with that same cutVer.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iBattAbility);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iAntiStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iDisplayBattAbility);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwFirstStarAward1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwFirstStarAward2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwFirstStarAward3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwBaseAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwBaseGold);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwLotteryCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwThroughCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwHeartCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iFirstClearBlockAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iClearBlockAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iRaidsDoneCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            for (int i=0; i<5; ++i)
            {
                // Nested entries are read with load rather than unpack, so they follow the same
                // path as this record.
                iRet = astDrop[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        /// <summary>
        /// Always starts from a fresh TdrVisualBuf. buffer is assigned even when iRet is an error,
        /// so the caller may receive partial text.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Writes one labelled line per scalar field using the format string "{0:d}", which works
        /// for both the int and uint fields. It stops at the first error, leaving the fields
        /// already printed in destBuf.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattAbility]", "{0:d}", iBattAbility);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAntiStar]", "{0:d}", iAntiStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDisplayBattAbility]", "{0:d}", iDisplayBattAbility);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFirstStarAward1]", "{0:d}", dwFirstStarAward1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFirstStarAward2]", "{0:d}", dwFirstStarAward2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFirstStarAward3]", "{0:d}", dwFirstStarAward3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBaseAward]", "{0:d}", dwBaseAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBaseGold]", "{0:d}", dwBaseGold);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLotteryCost]", "{0:d}", dwLotteryCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwThroughCount]", "{0:d}", dwThroughCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHeartCost]", "{0:d}", dwHeartCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirstClearBlockAward]", "{0:d}", iFirstClearBlockAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iClearBlockAward]", "{0:d}", iClearBlockAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRaidsDoneCost]", "{0:d}", iRaidsDoneCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            for (int i=0; i < 5; ++i)
            {
                 // Entries replaced with null are skipped and get no header line. Entries from the
                 // constructor are never null.
                 if(null == astDrop[i]) {continue;}
                 // Prints a header tagged "[astDrop]" with index i before the entry's own fields.
                 iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDrop]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed to the entry unchanged. Otherwise the entry is
                // indented one level deeper; for example, indent 2 prints the entry's fields at
                // indent 3.
                if(0 > indent)
                {
                    iRet = astDrop[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astDrop[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Checks the length and the size bound, then delegates. When those checks pass, the result
        /// is always TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Never reads from srcBuf and never writes sizeInfo. It always reports that no size
        /// information is set, so callers must not rely on sizeInfo after calling it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

}
