/*
 * Holds the result values of a PVP battle report response and converts them to and from the TDR
 * byte stream, writing and reading the fields one by one in a fixed order. Four fields are
 * versioned: each is written or read only when the effective cutVer is at least its VERSION_
 * constant, and when an older version is read they are set to 0 instead. pack, unpack and load
 * must keep the same field order and the same version checks, because the stream carries no field
 * names and any mismatch shifts every later field. The byte[] overloads wrap the array and call
 * the buffer-based overloads, and visualize prints every field regardless of version.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSPVPBtlReportRes : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION=1;
        /// <summary>
        /// Highest version understood. cutVer 0, or any value above 120, is clamped to 120, which
        /// includes all four versioned fields.
        /// </summary>
        public static readonly uint CURRVERSION=120;

        public short nResult;
        public byte bMyOldPVPLevel;
        public byte bMyOldPVPStar;
        public byte bMyPVPLevel;
        public byte bMyPVPStar;
        public uint dwMyDailyPvpNum;
        public uint dwMyPVPStroe;
        /// <summary>
        /// The two rank index fields are in the stream from version 32 on. At a cutVer of 31 or
        /// below they are skipped when writing and zeroed when reading.
        /// </summary>
        public static readonly uint VERSION_iMyOldPVPRankIndex = 32; 
        public Int32 iMyOldPVPRankIndex;
        public static readonly uint VERSION_iMyPVPRankIndex = 32; 
        public Int32 iMyPVPRankIndex;
        public uint dwServertime;
        /// <summary>
        /// Version 120 equals CURRVERSION, so these two trailing fields are written only when the
        /// effective cutVer is 120: that is, when cutVer is 0, 120 or higher.
        /// </summary>
        public static readonly uint VERSION_dwPVPRankIndexTimeStamp = 120; 
        public uint dwPVPRankIndexTimeStamp;
        public static readonly uint VERSION_bNextLevelAbilityLimit = 120; 
        public byte bNextLevelAbilityLimit;

    public CSPVPBtlReportRes()
        {
        }

        /// <summary>
        /// Returns success without touching any field, so all fields keep their C# default of zero.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }

            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);
            // On failure the caller's buffer and usedSize are left as they were.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Example: cutVer 0 becomes 120 and all fields are written. cutVer 40 keeps the rank
            // indexes but drops the timestamp and the ability limit.
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
            }


            // Each write returns at the first error, leaving the destination with a partial
            // message. The order of these writes is the wire order and must match unpack and load.
            iRet = destBuf.writeInt16(nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = destBuf.writeUInt8(bMyOldPVPLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = destBuf.writeUInt8(bMyOldPVPStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = destBuf.writeUInt8(bMyPVPLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = destBuf.writeUInt8(bMyPVPStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = destBuf.writeUInt32(dwMyDailyPvpNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = destBuf.writeUInt32(dwMyPVPStroe);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            // Byte count by version: nResult (2), four single bytes (4) and two 32-bit values (8)
            // give 14. The two rank indexes add 8 from version 32, dwServertime adds 4, and
            // version 120 adds 4 plus 1. So cutVer 31 yields 18 bytes, cutVer 32 yields 26 and
            // cutVer 120 yields 31.
            if (VERSION_iMyOldPVPRankIndex <= cutVer)
            {
                iRet = destBuf.writeInt32(iMyOldPVPRankIndex);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }

            if (VERSION_iMyPVPRankIndex <= cutVer)
            {
                iRet = destBuf.writeInt32(iMyPVPRankIndex);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }

            // dwServertime is unversioned but sits between versioned fields, so its offset depends
            // on cutVer: it starts at byte 14 below version 32 and at byte 22 from version 32.
            iRet = destBuf.writeUInt32(dwServertime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            if (VERSION_dwPVPRankIndexTimeStamp <= cutVer)
            {
                iRet = destBuf.writeUInt32(dwPVPRankIndexTimeStamp);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }

            if (VERSION_bNextLevelAbilityLimit <= cutVer)
            {
                iRet = destBuf.writeUInt8(bNextLevelAbilityLimit);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is reported even on failure, showing where reading stopped.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Same clamping as pack. Reader and writer must agree on cutVer, or every field after
            // the first versioned one is read from the wrong offset.
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
            }


            // Fields are read in exactly the order pack writes them. A read error returns at once,
            // leaving earlier fields filled and later ones unchanged.
            iRet = srcBuf.readInt16(ref nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt8(ref bMyOldPVPLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt8(ref bMyOldPVPStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt8(ref bMyPVPLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt8(ref bMyPVPStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt32(ref dwMyDailyPvpNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt32(ref dwMyPVPStroe);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            if (VERSION_iMyOldPVPRankIndex <= cutVer)
            {
                iRet = srcBuf.readInt32(ref iMyOldPVPRankIndex);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            else
            {
                // Set to 0 rather than left alone, so a reused object keeps no value from an
                // earlier message that was read at a newer version.
                iMyOldPVPRankIndex = 0;
            }

            if (VERSION_iMyPVPRankIndex <= cutVer)
            {
                iRet = srcBuf.readInt32(ref iMyPVPRankIndex);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            else
            {
                iMyPVPRankIndex = 0;
            }

            iRet = srcBuf.readUInt32(ref dwServertime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            if (VERSION_dwPVPRankIndexTimeStamp <= cutVer)
            {
                iRet = srcBuf.readUInt32(ref dwPVPRankIndexTimeStamp);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            else
            {
                // A stream older than version 120 has no bytes for this field, so it is set to 0
                // here, as the rank indexes are.
                dwPVPRankIndexTimeStamp = 0;
            }

            if (VERSION_bNextLevelAbilityLimit <= cutVer)
            {
                iRet = srcBuf.readUInt8(ref bNextLevelAbilityLimit);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            else
            {
                bNextLevelAbilityLimit = 0;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This call on the read buffer is the only difference from unpack, and the field
            // sequence that follows is the same. When adding a field, keep the two sequences in
            // step.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
            }


            iRet = srcBuf.readInt16(ref nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt8(ref bMyOldPVPLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt8(ref bMyOldPVPStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt8(ref bMyPVPLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt8(ref bMyPVPStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt32(ref dwMyDailyPvpNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt32(ref dwMyPVPStroe);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            if (VERSION_iMyOldPVPRankIndex <= cutVer)
            {
                iRet = srcBuf.readInt32(ref iMyOldPVPRankIndex);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            else
            {
                iMyOldPVPRankIndex = 0;
            }

            if (VERSION_iMyPVPRankIndex <= cutVer)
            {
                iRet = srcBuf.readInt32(ref iMyPVPRankIndex);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            else
            {
                iMyPVPRankIndex = 0;
            }

            iRet = srcBuf.readUInt32(ref dwServertime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            if (VERSION_dwPVPRankIndexTimeStamp <= cutVer)
            {
                iRet = srcBuf.readUInt32(ref dwPVPRankIndexTimeStamp);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            else
            {
                dwPVPRankIndexTimeStamp = 0;
            }

            if (VERSION_bNextLevelAbilityLimit <= cutVer)
            {
                iRet = srcBuf.readUInt8(ref bNextLevelAbilityLimit);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            else
            {
                bNextLevelAbilityLimit = 0;
            }

            return iRet;
        }
        /// <summary>
        /// Builds into a fresh TdrVisualBuf and copies its text out even when a field fails to
        /// print, so buffer may hold partial output.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        

            // Every field is printed, including the versioned ones, which show 0 after an older
            // stream was read. Multi-byte values are printed in decimal and single-byte fields in
            // two-digit hex; for example, a bMyPVPLevel of 10 prints as 0x0a.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResult]", "{0:d}", nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMyOldPVPLevel]", "0x{0:x2}", bMyOldPVPLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMyOldPVPStar]", "0x{0:x2}", bMyOldPVPStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMyPVPLevel]", "0x{0:x2}", bMyPVPLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMyPVPStar]", "0x{0:x2}", bMyPVPStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMyDailyPvpNum]", "{0:d}", dwMyDailyPvpNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMyPVPStroe]", "{0:d}", dwMyPVPStroe);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMyOldPVPRankIndex]", "{0:d}", iMyOldPVPRankIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMyPVPRankIndex]", "{0:d}", iMyPVPRankIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwServertime]", "{0:d}", dwServertime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPVPRankIndexTimeStamp]", "{0:d}", dwPVPRankIndexTimeStamp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNextLevelAbilityLimit]", "0x{0:x2}", bNextLevelAbilityLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks the same buffer arguments as pack before wrapping the array.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_USER;
        }
    }
}
