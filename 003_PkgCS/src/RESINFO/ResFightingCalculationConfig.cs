/*
 * Holds one fixed-layout record of six scalar values plus exactly six EquipmentFightingData
 * entries, and moves it between the object and TDR buffers. pack writes the six scalars in
 * declaration order and then has each equipment entry pack itself. unpack and load read back in
 * that same order, so the three sequences must stay in step. The byte-array overloads check the
 * buffer, wrap it in a TdrWriteBuf or TdrReadBuf and hand off to the buffer overloads. visualize
 * renders the same fields as labelled text, and getSizeInfo only reports an error code.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// Fighting calculation factors of one tower at one enhance level, with its six equipment slots.
    /// </summary>
    public class ResFightingCalculationConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both version constants are 1, so the clamp at the top of pack, unpack and load turns any
        /// cutVer into 1; for example 0 becomes 1 and 7 becomes 1. That value is then passed on to
        /// each equipment entry.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public uint dwTowerId;
        public uint dwBaseFighting;
        public float fLevelFactor;
        public float fLevelAccumulate;
        public uint dwEnhanceLevel;
        public float fEnhanceFactor;
        /// <summary>
        /// The literal 6 in the constructor and in every loop below assumes this length. An
        /// assigned array that is shorter makes those loops throw IndexOutOfRangeException, and one
        /// that is longer has its extra entries ignored.
        /// </summary>
        public EquipmentFightingData[] astEquipment = new EquipmentFightingData[6];

        public ResFightingCalculationConfig()
        {
            // Filling every slot here lets pack, unpack, load and visualize call methods on each
            // entry without a null check. An entry later set to null would throw
            // NullReferenceException in those loops.
            for (int i = 0; i < 6; i++) astEquipment[i] = new EquipmentFightingData();
        }

        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty buffer, or a size larger than the array, is rejected before any
            // wrapper is built, so nothing is written and usedSize keeps its old value.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize are updated only on success. After a failed pack, the caller's
            // usedSize keeps whatever it held before the call.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // This write order (tower id, base fighting, level factor, level accumulate, enhance
            // level, enhance factor, then the six entries) is the layout that unpack and load read
            // back, so any reordering must be made in all three methods.
            iRet = destBuf.writeUInt32(dwTowerId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt32(dwBaseFighting);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeFloat(fLevelFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeFloat(fLevelAccumulate);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt32(dwEnhanceLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeFloat(fEnhanceFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            for (int i = 0; i < 6; i++)
            {
                iRet = astEquipment[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }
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
            // Unlike pack, usedSize is set even when unpacking fails, to whatever the read buffer
            // reports as used at the point where it stopped.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A failed read returns at once. Fields before the failure then hold new values, while
            // later fields and entries keep the values they had before the call.
            iRet = srcBuf.readUInt32(ref dwTowerId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt32(ref dwBaseFighting);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fLevelFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fLevelAccumulate);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt32(ref dwEnhanceLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fEnhanceFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            for (int i = 0; i < 6; i++)
            {
                iRet = astEquipment[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }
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
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the same layout as unpack and differs only in calling disableEndian first. That
        /// call acts on the caller's own srcBuf, which is passed by ref.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Table files keep the stored byte order.
            srcBuf.disableEndian();
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = srcBuf.readUInt32(ref dwTowerId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt32(ref dwBaseFighting);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fLevelFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fLevelAccumulate);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readUInt32(ref dwEnhanceLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fEnhanceFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            for (int i = 0; i < 6; i++)
            {
                // Each entry is read with its own load rather than unpack, so the nested records
                // follow the same load path.
                iRet = astEquipment[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // buffer receives the text even when a field fails to print, so a failure yields the
            // output built up to that field.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Unsigned integers print with {0:d} and the three floats with {0:g}; for example 100
            // shows as 100 and 1.5 as 1.5.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTowerId]", "{0:d}", dwTowerId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBaseFighting]", "{0:d}", dwBaseFighting);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fLevelFactor]", "{0:g}", fLevelFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fLevelAccumulate]", "{0:g}", fLevelAccumulate);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEnhanceLevel]", "{0:d}", dwEnhanceLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEnhanceFactor]", "{0:g}", fEnhanceFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            for (int i = 0; i < 6; i++)
            {
                // Each entry gets an index line labelled with i before its own fields are printed.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astEquipment]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
                // A negative indent is passed through unchanged; otherwise it grows by one. Indent
                // 2 gives the entries indent 3, while -1 stays -1.
                iRet = astEquipment[i].visualize(ref destBuf, (0 > indent) ? indent : indent + 1, separator);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // This overload has no null test, so a null buffer throws NullReferenceException at
            // GetLength instead of returning an error code.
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
            // Always returns this code and never touches sizeInfo, so callers cannot get a record
            // length from it.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
