/*
 * Serializes one record, made of six scalar fields and two bounded arrays, to and from TDR
 * buffers, and renders it as indented text. Each byte-array overload checks its arguments, wraps
 * the array in a TDR read or write buffer and delegates to the buffer overload, which does the
 * field-by-field work. pack and unpack share one layout: the six scalars, then bTowerCnt tower
 * entries, then bStepCnt, then bStepCnt step entries, each entry handled by its own method with
 * the same cutVer. load instead walks every preallocated slot of both arrays, so it relies on the
 * constructor having filled them.
 */
namespace PkgCS
{
    public class ExpeditionInfo : tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills both arrays with fresh elements so pack, unpack and load can call into any slot
        /// directly; the lengths 256 and 29 are the capacities that the count checks and the load
        /// loops assume.
        /// </summary>
        public ExpeditionInfo()
        {
            astHistoryTowers = new ExpeditionTowerItem[256];
            for (int i = 0; i < 256; ++i)
            {
                astHistoryTowers[i] = new ExpeditionTowerItem();
            }

            astStepInfo = new ExpeditionSlotInfo[29];
            for (int i = 0; i < 29; ++i)
            {
                astStepInfo[i] = new ExpeditionSlotInfo();
            }
        }

        /// <summary>
        /// Does no work and reports success, so every field keeps whatever value it already holds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array before any buffer is
            // built; a size of zero on a nonempty array still passes.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize are replaced only on success, so after a failed pack the
            // caller's usedSize keeps its old value.
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Normalizes the requested version: 0 or anything above CURRVERSION becomes
            // CURRVERSION. With both constants at 1, a cutVer of 0, 1 or 7 all end as 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            // A cutVer below BASEVERSION has no matching layout, so the call stops before writing
            // anything.
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_MISMATCH;
            }

            // The write order here is the wire layout; unpack and load read the same fields in the
            // same order, so any reordering must be made in all three.
            iRet = destBuf.writeUInt32(dwResID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwResetTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bResetPoint);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bDiffLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bCurrentStep);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bTowerCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Only the first bTowerCnt entries are written. As a byte, the count is at most 255,
            // which stays inside the 256-slot array.
            for (int i=0; i<bTowerCnt; ++i)
            {
                iRet = astHistoryTowers[i].pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // The count byte is written before the limit check below. With bStepCnt at 30, the
            // count goes out and the call then returns ARRAY_OVERFLOW without writing any step.
            iRet = destBuf.writeUInt8(bStepCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (29 < bStepCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
            }

            // Each step entry is packed with the same normalized cutVer, so nested types see the
            // version this record settled on.
            for (int i=0; i<bStepCnt; ++i)
            {
                iRet = astStepInfo[i].pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set whether or not unpacking succeeded, so after an error it reflects
            // how much of the buffer was consumed before the failure.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_MISMATCH;
            }

            // Values are read straight into the fields, so a failure partway leaves the earlier
            // fields overwritten and the later ones unchanged.
            iRet = srcBuf.readUInt32(ref dwResID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwResetTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bResetPoint);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bDiffLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bCurrentStep);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bTowerCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The tower count comes from the stream, and its byte range keeps the index below 256.
            for (int i=0; i<bTowerCnt; ++i)
            {
                iRet = astHistoryTowers[i].unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            iRet = srcBuf.readUInt8(ref bStepCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The step count is checked right after it is read and before any step is read. A
            // stream value of 30 returns ARRAY_OVERFLOW with bStepCnt already holding 30.
            if (29 < bStepCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
            }

            for (int i=0; i<bStepCnt; ++i)
            {
                iRet = astStepInfo[i].unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(
                    ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(
                        ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Switches off the read buffer's endian handling before any field is read, so every
            // read below, including the nested loads, runs in that mode.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_MISMATCH;
            }

            iRet = srcBuf.readUInt32(ref dwResID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwResetTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bResetPoint);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bDiffLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bCurrentStep);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bTowerCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // Unlike unpack, this loop ignores bTowerCnt and loads all 256 slots, so the source
            // must hold a full fixed-size tower array.
            for (int i = 0; i < 256; ++i) {
                iRet = astHistoryTowers[i].load(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
            }


            // bStepCnt is read but not checked against 29 here, because the loop below always
            // loads all 29 step slots regardless of the count.
            iRet = srcBuf.readUInt8(ref bStepCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            for(int i = 0; i < 29; ++i) {
                iRet = astStepInfo[i].load(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                    return iRet;
                }
            }


            return iRet;
        }

        /// <summary>
        /// The text is built in a fresh visual buffer, and buffer receives it even when visualizing
        /// fails, so on error it holds the lines produced up to that point.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
            ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        
            // 32-bit fields print in decimal and byte fields as two hex digits. For example, a
            // bDiffLevel of 10 prints as 0x0a.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
                        ref destBuf, indent, separator, "[dwResID]", "{0:d}", dwResID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
                        ref destBuf, indent, separator, "[dwResetTime]", "{0:d}", dwResetTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
                        ref destBuf, indent, separator, "[bResetPoint]", "0x{0:x2}", bResetPoint);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
                        ref destBuf, indent, separator, "[bDiffLevel]", "0x{0:x2}", bDiffLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
                        ref destBuf, indent, separator, "[bCurrentStep]", "0x{0:x2}", bCurrentStep);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
                        ref destBuf, indent, separator, "[bTowerCnt]", "0x{0:x2}", bTowerCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // For each tower, an index header line is printed at the current indent, and then the
            // element itself is printed one level deeper.
            for (int i = 0; i < bTowerCnt; ++i)
            {
                if (null == astHistoryTowers[i])
                {
                    continue;
                }
                
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
                            ref destBuf, indent, separator, "[astHistoryTowers]", i, true);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // A negative indent is passed through unchanged, while a non-negative one grows by
                // one. An indent of 2 prints the element at 3, and -1 stays -1.
                if (0 > indent) {
                    iRet = astHistoryTowers[i].visualize(ref destBuf, indent, separator);
                } else {
                    iRet = astHistoryTowers[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
                        ref destBuf, indent, separator, "[bStepCnt]", "0x{0:x2}", bStepCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count line is printed before this check, so an out-of-range bStepCnt leaves the
            // count in the text and then stops before any step.
            if (29 < bStepCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
            }

            for (int i = 0; i < bStepCnt; ++i)
            {
                // Slots that were set to null are skipped without a header, so index numbers in
                // the output can have gaps.
                if (null == astStepInfo[i])
                {
                    continue;
                }
                
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
                            ref destBuf, indent, separator, "[astStepInfo]", i, true);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                if (0 > indent) {
                    iRet = astStepInfo[i].visualize(ref destBuf, indent, separator);
                } else {
                    iRet = astStepInfo[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Wraps the array in a read buffer and defers to the overload below, which returns the
        /// same error for every input.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // The record's length depends on bTowerCnt and bStepCnt, so no fixed size can be read
            // from a header. The call always reports the variable-struct error.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_NOT_DEFINED_FOR_VARIABLE_STRUCT;
        }

        /// <summary>
        /// Bounds for cutVer. pack, unpack and load clamp the requested version to CURRVERSION and
        /// reject anything below BASEVERSION.
        /// </summary>
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;
        
        public System.UInt32 dwResID;
        public System.UInt32 dwResetTime;
        public System.Byte bResetPoint;
        public System.Byte bDiffLevel;
        public System.Byte bCurrentStep;
        /// <summary>
        /// The number of leading astHistoryTowers entries that pack, unpack and visualize handle.
        /// load ignores it for the array itself.
        /// </summary>
        public System.Byte bTowerCnt;
        public ExpeditionTowerItem[] astHistoryTowers;
        /// <summary>
        /// The number of leading astStepInfo entries that pack, unpack and visualize handle. Values
        /// above 29 make those methods return ARRAY_OVERFLOW.
        /// </summary>
        public System.Byte bStepCnt;
        public ExpeditionSlotInfo[] astStepInfo;
    }  // public class ExpeditionInfo
}
