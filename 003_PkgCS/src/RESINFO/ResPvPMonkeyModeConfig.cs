/*
 * Holds one row of seventeen numeric settings, three as int and fourteen as short, and moves it
 * between fields, TDR buffers and a text dump. pack writes each field, in declaration order, with
 * the write call that matches its type. unpack and load read the fields back with the matching
 * calls in that same order. load differs from unpack only in first calling disableEndian on the
 * reader. visualize prints every field as a bracketed name with a decimal value, and the
 * byte-array overloads validate the array, build the buffer object and delegate to the buffer
 * overloads.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// PVP monkey mode settings (ResPvPMonkeyModeConfig.bin).
    /// </summary>
    public class ResPvPMonkeyModeConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both bounds are 1, so the clamp in pack, unpack and load turns any cutVer into 1: 0
        /// becomes CURRVERSION, 3 is above CURRVERSION and becomes 1, and the BASEVERSION check
        /// never sees less.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Each field's C# type decides its call pair, writeInt32/readInt32 for int and
        /// writeInt16/readInt16 for short; changing a type without changing both calls in pack,
        /// unpack and load misaligns every later field.
        /// </summary>
        public int iIncomeInterval;
        /// <summary>
        /// The short fields hold only values from -32768 to 32767, and they are stored at that
        /// width.
        /// </summary>
        public short nPushMonsterBack;
        public short nPushMonsterListSize;
        public short nOriginIncome;
        public short nGlobalSlowIncRatio;
        public short nGlobalSlowDecRatio;
        public short nGlobalSlowWeightInc;
        public short nGlobalSlowWeightDec;
        /// <summary>
        /// iGoldMax and iIncomeMax come after seven shorts and before seven more, so the stream
        /// switches width twice; their place in this list fixes their place in every stored row.
        /// </summary>
        public int iGoldMax;
        public int iIncomeMax;
        public short nPushMonNeedMonNum;
        /// <summary>
        /// nAIRandomIDMin and nAIRandomIDMax are stored and transferred independently; nothing in
        /// this class compares them or checks their order.
        /// </summary>
        public short nAIRandomIDMin;
        public short nAIRandomIDMax;
        public short nTutorialAI;
        public short nTutorialLevelId;
        public short nTutorialOppLevel;
        /// <summary>
        /// Last field in the stream; a new field added after it is also read last, so rows stored
        /// before the change end before it.
        /// </summary>
        public short nCDTime;

        public ResPvPMonkeyModeConfig()
        {
        }

        /// <summary>
        /// Leaves every field at its default, so a new instance holds zeros until unpack or load
        /// fills it.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array; a size equal to the
            // array length passes.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize change only on success, so after a failed pack the caller's
            // array reference and usedSize keep their earlier values.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            // Example: cutVer 0 becomes CURRVERSION, which is 1; no field depends on the version,
            // so the value only passes this check.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // First of seventeen writes; each returns at the first non-success code, so on failure
            // the earlier values are already in destBuf and the later ones were never written.
            iRet = destBuf.writeInt32(iIncomeInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeInt16(nPushMonsterBack);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeInt16(nPushMonsterListSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeInt16(nOriginIncome);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeInt16(nGlobalSlowIncRatio);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeInt16(nGlobalSlowDecRatio);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeInt16(nGlobalSlowWeightInc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeInt16(nGlobalSlowWeightDec);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The width switches back to Int32 here for two fields and to Int16 again after
            // iIncomeMax; this order of calls must match unpack and load exactly.
            iRet = destBuf.writeInt32(iGoldMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeInt32(iIncomeMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeInt16(nPushMonNeedMonNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeInt16(nAIRandomIDMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeInt16(nAIRandomIDMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeInt16(nTutorialAI);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeInt16(nTutorialLevelId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeInt16(nTutorialOppLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Last write; if it succeeds, iRet still holds the no-error code that the method
            // returns.
            iRet = destBuf.writeInt16(nCDTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set from the reader whether unpack succeeded or not, unlike pack, which
            // leaves it untouched on failure.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Reads mirror the pack order and widths; a failed read returns at once, leaving the
            // earlier fields already read and the later ones not read.
            iRet = srcBuf.readInt32(ref iIncomeInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nPushMonsterBack);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nPushMonsterListSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nOriginIncome);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nGlobalSlowIncRatio);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nGlobalSlowDecRatio);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nGlobalSlowWeightInc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nGlobalSlowWeightDec);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The two Int32 reads sit in the same position as the writes in pack, so both methods
            // must be edited together when fields change.
            iRet = srcBuf.readInt32(ref iGoldMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt32(ref iIncomeMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nPushMonNeedMonNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nAIRandomIDMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nAIRandomIDMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nTutorialAI);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nTutorialLevelId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nTutorialOppLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nCDTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            // usedSize is taken from the reader even when load fails.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Table files keep the stored byte order.
            srcBuf.disableEndian();
            // This clamp runs after disableEndian has been called on the reader, so that call
            // takes place even on the rejected-version path.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Same order and widths as unpack; if the two bodies drifted apart, load and unpack
            // would give different fields for the same bytes.
            iRet = srcBuf.readInt32(ref iIncomeInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nPushMonsterBack);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nPushMonsterListSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nOriginIncome);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nGlobalSlowIncRatio);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nGlobalSlowDecRatio);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nGlobalSlowWeightInc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nGlobalSlowWeightDec);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt32(ref iGoldMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt32(ref iIncomeMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nPushMonNeedMonNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nAIRandomIDMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nAIRandomIDMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nTutorialAI);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nTutorialLevelId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nTutorialOppLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt16(ref nCDTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The text is returned even when a print failed, so a partial listing can come back
            // with an error code.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Each field is printed as its bracketed name with the {0:d} decimal format, which
            // serves both int and short, stopping at the first failing print.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIncomeInterval]", "{0:d}", iIncomeInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPushMonsterBack]", "{0:d}", nPushMonsterBack);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPushMonsterListSize]", "{0:d}", nPushMonsterListSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nOriginIncome]", "{0:d}", nOriginIncome);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nGlobalSlowIncRatio]", "{0:d}", nGlobalSlowIncRatio);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nGlobalSlowDecRatio]", "{0:d}", nGlobalSlowDecRatio);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nGlobalSlowWeightInc]", "{0:d}", nGlobalSlowWeightInc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nGlobalSlowWeightDec]", "{0:d}", nGlobalSlowWeightDec);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGoldMax]", "{0:d}", iGoldMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIncomeMax]", "{0:d}", iIncomeMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPushMonNeedMonNum]", "{0:d}", nPushMonNeedMonNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nAIRandomIDMin]", "{0:d}", nAIRandomIDMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nAIRandomIDMax]", "{0:d}", nAIRandomIDMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTutorialAI]", "{0:d}", nTutorialAI);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTutorialLevelId]", "{0:d}", nTutorialLevelId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTutorialOppLevel]", "{0:d}", nTutorialOppLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Last field printed; unlike pack and unpack, visualize takes no cutVer and always
            // prints all seventeen fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCDTime]", "{0:d}", nCDTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Only emptiness and a size larger than the array are checked before the reader is
            // built.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return getSizeInfo(srcBuf, ref sizeInfo);
        }

        // The row carries no size prefix.
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns this code for every input and never assigns sizeInfo, so the caller's value
            // is unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
