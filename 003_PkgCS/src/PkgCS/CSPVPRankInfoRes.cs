/*
 * Converts a PvP rank information response between object fields and a versioned binary form, and
 * renders it as readable text. Callers choose a version `cutVer`, and every field whose version
 * constant is above it is skipped when writing. When reading, such a field is reset to zero
 * instead. `pack` writes through a `TdrWriteBuf`. `unpack` reads back only the counted array
 * entries. `load` reads every array slot up to its fixed capacity. `visualize` prints all fields
 * through `TdrBufUtil`. The byte-array overloads wrap a caller's array in a buffer object and
 * delegate to the buffer-based overloads.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /// <summary>
    /// Holds one response record. All three serializers walk the fields in the same fixed order, so
    /// that order is the wire layout. Moving, adding or retyping a field means changing `pack`,
    /// `unpack`, `load` and `visualize` together, or data written by one will be misread by
    /// another.
    /// </summary>
    public class CSPVPRankInfoRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills every array slot up front, with 30 daily entries, 12 history entries and 20 card
        /// entries. Because of this, `pack`, `unpack`, `load` and `construct` loops can index any
        /// slot below capacity and call methods on it without first creating the element.
        /// </summary>
        public CSPVPRankInfoRes()
        {
            // The capacity 30 is repeated as a literal in the count checks of `pack`, `unpack` and
            // `visualize`, and as the loop bound in `load`. Changing the array size here without
            // changing those literals would let an index run past the array, or leave slots
            // unread.
            astHisDailyAwardList = new CSPVPHisDailyAward[30];
            for (int i = 0; i < 30; ++i)
            {
                astHisDailyAwardList[i] = new CSPVPHisDailyAward();
            }
            // Capacity 12 must agree with the `12 < wHisAwardCount` checks and the 12-slot loops
            // in `load`.
            astHisAwardList = new CSPVPHisAward[12];
            for (int i = 0; i < 12; ++i)
            {
                astHisAwardList[i] = new CSPVPHisAward();
            }
            // Capacity 20 must agree with the `20 < wAtkSelectCardInfoCnt` checks and the 20-slot
            // loops in `load`.
            astAtkSelectCardInfos = new PVPAtkSelectCardInfo[20];
            for (int i = 0; i < 20; ++i)
            {
                astAtkSelectCardInfos[i] = new PVPAtkSelectCardInfo();
            }
        }

        /// <summary>
        /// `BASEVERSION` is the oldest version accepted and `CURRVERSION` the newest. Requested
        /// versions of 0 or above 232 are clamped to 232 before any field is handled. Because
        /// `CURRVERSION` equals the highest field version here, a current-version message carries
        /// every field.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 232;
        /// <summary>
        /// Each `VERSION_` value is the first `cutVer` at which the named field exists on the wire.
        /// A field is written or read when its constant is less than or equal to `cutVer`. For
        /// example, at `cutVer` 40, `iPVPRankIndex` (32) is present but `iDailyAwardEndtime` (48)
        /// is not.
        /// </summary>
        public static readonly uint VERSION_iPVPRankIndex = 32;
        public static readonly uint VERSION_iDailyAwardEndtime = 48;
        public static readonly uint VERSION_dwPVPRankIndexTimeStamp = 120;
        /// <summary>
        /// A count and its list share version 120. In every version, the count is therefore on the
        /// wire exactly when the list is. When the list is absent, `unpack` and `load` have already
        /// set the count to 0 first.
        /// </summary>
        public static readonly uint VERSION_wHisDailyAwardCount = 120;
        public static readonly uint VERSION_astHisDailyAwardList = 120;
        public static readonly uint VERSION_wHisAwardCount = 120;
        public static readonly uint VERSION_astHisAwardList = 120;
        public static readonly uint VERSION_iNextLevelAbilityRequire = 120;
        /// <summary>
        /// `bIsCanAward_SumWin` and `bPVPSumWinNum` both start at 136, so a `cutVer` from 120 to
        /// 135 stops just after `iNextLevelAbilityRequire`.
        /// </summary>
        public static readonly uint VERSION_bIsCanAward_SumWin = 136;
        public static readonly uint VERSION_bPVPSumWinNum = 136;
        /// <summary>
        /// The card count and card list both start at 138, so `cutVer` 136 or 137 carries the two
        /// sum-win bytes but no card data.
        /// </summary>
        public static readonly uint VERSION_wAtkSelectCardInfoCnt = 138;
        public static readonly uint VERSION_astAtkSelectCardInfos = 138;
        /// <summary>
        /// Fields at 145, 149 and 153 are appended in that order after the card list. A `cutVer`
        /// such as 150 writes the 145 and 149 fields and stops before `dwNextBtlIntervalTime`.
        /// </summary>
        public static readonly uint VERSION_bIsNeedBtlForAward_Daily = 145;
        public static readonly uint VERSION_bIsNeedBtlForAward_Act = 145;
        public static readonly uint VERSION_bLastDailyPVPLevel = 149;
        public static readonly uint VERSION_bLastDailyPVPStar = 149;
        public static readonly uint VERSION_dwNextBtlIntervalTime = 153;
        /// <summary>
        /// The two award ID fields exist only at version 232, the current maximum. Any explicit
        /// `cutVer` from 1 to 231 omits them, while 0 or anything above 232 includes them.
        /// </summary>
        public static readonly uint VERSION_dwLastDailyAwardID = 232;
        public static readonly uint VERSION_dwLastMonthAwardID = 232;

        /// <summary>
        /// Always the first value on the wire, written and read as `Int16` in every version. It is
        /// printed in decimal by `visualize`.
        /// </summary>
        public Int16 nResult;

        /// <summary>
        /// From here through `dwAllDailyPvpNum` every field is unconditional. Each is written or
        /// read at every accepted version, in this declared order, with the width given by its
        /// type.
        /// </summary>
        public byte bPVPLevel;

        public byte bPVPStar;

        public byte bPVPHistoryLevel;

        public byte bPVPHistoryStar;

        /// <summary>
        /// The name is used exactly as spelled. The field is carried as a `UInt32` and shown in
        /// decimal, not hex.
        /// </summary>
        public UInt32 dwPVPHistoryStroe;

        public UInt32 dwPVPStroe;

        /// <summary>
        /// Byte-sized fields such as this one are shown by `visualize` as two-digit hex, for
        /// example `0x01`, rather than in decimal.
        /// </summary>
        public byte bIsCanAward_Act;

        public byte bIsCanAward_Daily;

        public UInt32 dwDailyPvpNum;

        public UInt32 dwAllDailyPvpNum;

        /// <summary>
        /// Present only when `cutVer` is 32 or more. `unpack` and `load` set it to 0 for older
        /// versions, so a value from an earlier message never survives a read.
        /// </summary>
        public Int32 iPVPRankIndex;

        /// <summary>
        /// Declared and serialized after `iPVPRankIndex` but carries no version check. It is on the
        /// wire even at `cutVer` 1, between `iPVPRankIndex`'s slot and `dwServertime`.
        /// </summary>
        public Int32 iActEndtime;


        /// <summary>
        /// Also unconditional, like `iActEndtime`. With `cutVer` 20, the values written are the
        /// eleven leading fields plus `iActEndtime` and `dwServertime`, thirteen in all.
        /// </summary>
        public UInt32 dwServertime;

        /// <summary>
        /// Present from version 48. At `cutVer` 100, the written values are the thirteen
        /// unconditional ones plus `iPVPRankIndex` and this field, fifteen in all.
        /// </summary>
        public Int32 iDailyAwardEndtime;

        public UInt32 dwPVPRankIndexTimeStamp;

        /// <summary>
        /// Tells `pack` and `unpack` how many leading entries of `astHisDailyAwardList` are on the
        /// wire. It must not exceed 30, or those methods and `visualize` return
        /// `TDR_ERR_INDEX_OUT_OF_ARRAY`.
        /// </summary>
        public UInt16 wHisDailyAwardCount;
        /// <summary>
        /// Always 30 elements long after construction. Only the first `wHisDailyAwardCount` entries
        /// are meaningful for `pack` and `unpack`, while `load` reads all 30.
        /// </summary>
        public CSPVPHisDailyAward[] astHisDailyAwardList;

        /// <summary>
        /// Limits how many `astHisAwardList` entries `pack` and `unpack` handle. Values above 12
        /// are rejected with `TDR_ERR_INDEX_OUT_OF_ARRAY`.
        /// </summary>
        public UInt16 wHisAwardCount;
        public CSPVPHisAward[] astHisAwardList;

        public Int32 iNextLevelAbilityRequire;

        public byte bIsCanAward_SumWin;

        public byte bPVPSumWinNum;

        /// <summary>
        /// Limits how many `astAtkSelectCardInfos` entries `pack` and `unpack` handle. Values above
        /// 20 are rejected. For example, a count of 3 writes elements 0 to 2 and leaves the other
        /// 17 slots untouched.
        /// </summary>
        public UInt16 wAtkSelectCardInfoCnt;
        public PVPAtkSelectCardInfo[] astAtkSelectCardInfos;

        public byte bIsNeedBtlForAward_Daily;

        public byte bIsNeedBtlForAward_Act;

        public byte bLastDailyPVPLevel;

        public byte bLastDailyPVPStar;

        public UInt32 dwNextBtlIntervalTime;

        /// <summary>
        /// The last two fields on the wire. Being at version 232, they are the first to be dropped
        /// when an older `cutVer` is requested.
        /// </summary>
        public UInt32 dwLastDailyAwardID;
        public UInt32 dwLastMonthAwardID;
        /// <summary>
        /// Returns success without touching any field. It is the per-element call used when a
        /// list's version is above `cutVer`, so for this type it leaves existing values as they
        /// are.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        /// <summary>
        /// Serializes into a caller-provided array. `size` is the number of bytes the writer may
        /// use and must not exceed the array length. On success, `usedSize` receives the bytes
        /// written. On failure, neither `buffer` nor `usedSize` is assigned here.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null array, an empty array, or a `size` larger than the array before any
            // writing begins, returning `TDR_ERR_ARG_BUF_NOT_ENOUGH`.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }
            // The writer is limited to `size` bytes of the array. A write that would pass that
            // limit fails inside `TdrWriteBuf`, and that error is returned unchanged by the
            // buffer-based `pack`.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            // `buffer` is reassigned to what the writer reports as its start, and `usedSize` to
            // its byte count, only when every field succeeded.
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = (int)destBuf.getUsedSize();
            }
            return ret;
        }
        /// <summary>
        /// Writes each field in declared order, skipping any whose version is above `cutVer`. It
        /// stops at the first failing write and returns that error, so a failed call leaves a
        /// partly written buffer. List elements receive the same `cutVer`, so nested records follow
        /// the same version.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Clamps the requested version. 0 means current, and any number above 232 is treated
            // as 232. For example, `cutVer` 500 packs exactly like 232, and `cutVer` 0 packs every
            // field.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            // After clamping, only a `cutVer` below `BASEVERSION` is refused, returning
            // `TDR_ERR_INVALID_ARGUMENT` before anything is written.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_ARGUMENT;
            }
            // Each write is checked immediately. Continuing after a failure would put later fields
            // at wrong offsets or past the buffer limit.
            ret = destBuf.writeInt16(nResult);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(bPVPLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(bPVPStar);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(bPVPHistoryLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(bPVPHistoryStar);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(dwPVPHistoryStroe);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(dwPVPStroe);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(bIsCanAward_Act);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(bIsCanAward_Daily);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(dwDailyPvpNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(dwAllDailyPvpNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The first version-gated field. Below version 32, the bytes for `iActEndtime` follow
            // `dwAllDailyPvpNum` directly.
            if (VERSION_iPVPRankIndex <= cutVer)
            {
                ret = destBuf.writeInt32(iPVPRankIndex);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            // Written with no version check, so it appears at every accepted `cutVer`.
            ret = destBuf.writeInt32(iActEndtime);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(dwServertime);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            if (VERSION_iDailyAwardEndtime <= cutVer)
            {
                ret = destBuf.writeInt32(iDailyAwardEndtime);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            if (VERSION_dwPVPRankIndexTimeStamp <= cutVer)
            {
                ret = destBuf.writeUInt32(dwPVPRankIndexTimeStamp);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            if (VERSION_wHisDailyAwardCount <= cutVer)
            {
                ret = destBuf.writeUInt16(wHisDailyAwardCount);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            // The list is written only from version 120, right after its count, so a reader can
            // take the count first and then that many elements.
            if (VERSION_astHisDailyAwardList <= cutVer)
            {

                // Checked before the loop so that a count of, say, 31 never indexes past the
                // 30-slot array. The count itself has already been written when this error is
                // returned.
                if (30 < wHisDailyAwardCount)
                {
                    return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY;
                }
                // Only the counted prefix is written. A count of 0 writes the count field and no
                // elements.
                for (int i = 0; i < wHisDailyAwardCount; i++)
                {
                    // Each element packs itself into the same writer with the same `cutVer`. The
                    // element's layout and length come from its own `pack`.
                    ret = astHisDailyAwardList[i].pack(ref destBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
            }
            if (VERSION_wHisAwardCount <= cutVer)
            {
                ret = destBuf.writeUInt16(wHisAwardCount);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            if (VERSION_astHisAwardList <= cutVer)
            {

                // Same bound rule as the daily list, with capacity 12. A count of 13 returns
                // `TDR_ERR_INDEX_OUT_OF_ARRAY` after the count is written.
                if (12 < wHisAwardCount)
                {
                    return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY;
                }
                for (int i = 0; i < wHisAwardCount; i++)
                {
                    ret = astHisAwardList[i].pack(ref destBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
            }
            // Present from version 120, following the history award list.
            if (VERSION_iNextLevelAbilityRequire <= cutVer)
            {
                ret = destBuf.writeInt32(iNextLevelAbilityRequire);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            if (VERSION_bIsCanAward_SumWin <= cutVer)
            {
                ret = destBuf.writeUInt8(bIsCanAward_SumWin);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            if (VERSION_bPVPSumWinNum <= cutVer)
            {
                ret = destBuf.writeUInt8(bPVPSumWinNum);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            // From version 138 the card count precedes the card list, mirroring the two history
            // lists.
            if (VERSION_wAtkSelectCardInfoCnt <= cutVer)
            {
                ret = destBuf.writeUInt16(wAtkSelectCardInfoCnt);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            if (VERSION_astAtkSelectCardInfos <= cutVer)
            {

                // Capacity 20. A count of 21 or more is refused before any card element is
                // written.
                if (20 < wAtkSelectCardInfoCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY;
                }
                for (int i = 0; i < wAtkSelectCardInfoCnt; i++)
                {
                    ret = astAtkSelectCardInfos[i].pack(ref destBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
            }
            // Fields from version 145 onward are single values appended after the card list. Each
            // depends only on its own version constant.
            if (VERSION_bIsNeedBtlForAward_Daily <= cutVer)
            {
                ret = destBuf.writeUInt8(bIsNeedBtlForAward_Daily);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            if (VERSION_bIsNeedBtlForAward_Act <= cutVer)
            {
                ret = destBuf.writeUInt8(bIsNeedBtlForAward_Act);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            if (VERSION_bLastDailyPVPLevel <= cutVer)
            {
                ret = destBuf.writeUInt8(bLastDailyPVPLevel);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            if (VERSION_bLastDailyPVPStar <= cutVer)
            {
                ret = destBuf.writeUInt8(bLastDailyPVPStar);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            if (VERSION_dwNextBtlIntervalTime <= cutVer)
            {
                ret = destBuf.writeUInt32(dwNextBtlIntervalTime);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            // Written only at version 232.
            if (VERSION_dwLastDailyAwardID <= cutVer)
            {
                ret = destBuf.writeUInt32(dwLastDailyAwardID);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            if (VERSION_dwLastMonthAwardID <= cutVer)
            {
                ret = destBuf.writeUInt32(dwLastMonthAwardID);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            // Reaching this point means every write succeeded, so `ret` holds `TDR_NO_ERROR`.
            return ret;
        }
        /// <summary>
        /// Reads from a caller array of which `size` bytes are available. `usedSize` is set from
        /// the reader even when decoding fails, so a caller can see how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Refuses a null array, an empty array or a `size` beyond the array length with
            // `TDR_ERR_ARG_BUF_NOT_ENOUGH`, before any field is changed.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // Set whatever `ret` is, unlike `pack`'s wrapper, which assigns `usedSize` only on
            // success.
            usedSize = (int)srcBuf.getUsedSize();
            return ret;
        }
        /// <summary>
        /// Mirrors `pack`'s order and version gates exactly. A field below `cutVer` is read, and
        /// one above it is reset to 0. On the first read failure it returns at once, so earlier
        /// fields hold new values while later ones keep whatever the object held before the call.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Same clamping as `pack`. Reader and writer must use the same effective version, or
            // fields will be read at shifted positions.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_ARGUMENT;
            }
            // Reads in exactly the order `pack` wrote, starting with the `Int16` result.
            ret = srcBuf.readInt16(ref nResult);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref bPVPLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref bPVPStar);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref bPVPHistoryLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref bPVPHistoryStar);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwPVPHistoryStroe);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwPVPStroe);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref bIsCanAward_Act);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref bIsCanAward_Daily);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwDailyPvpNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwAllDailyPvpNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // When the message version includes this field, it is read. Otherwise the `else`
            // branch zeroes it so stale data from a previous use of this object does not remain.
            if (VERSION_iPVPRankIndex <= cutVer)
            {
                ret = srcBuf.readInt32(ref iPVPRankIndex);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                iPVPRankIndex = 0;
            }
            // Read unconditionally, as `pack` writes it unconditionally.
            ret = srcBuf.readInt32(ref iActEndtime);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwServertime);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            if (VERSION_iDailyAwardEndtime <= cutVer)
            {
                ret = srcBuf.readInt32(ref iDailyAwardEndtime);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                iDailyAwardEndtime = 0;
            }
            if (VERSION_dwPVPRankIndexTimeStamp <= cutVer)
            {
                ret = srcBuf.readUInt32(ref dwPVPRankIndexTimeStamp);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                dwPVPRankIndexTimeStamp = 0;
            }
            // Below version 120 the count is zeroed. The following list branch then also takes its
            // older-version path, since both share version 120.
            if (VERSION_wHisDailyAwardCount <= cutVer)
            {
                ret = srcBuf.readUInt16(ref wHisDailyAwardCount);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                wHisDailyAwardCount = 0;
            }
            // The count was just read from the buffer. The bound check below must run before
            // indexing so a count above 30 in incoming data returns an error instead of
            // overrunning the array.
            if (VERSION_astHisDailyAwardList <= cutVer)
            {

                if (30 < wHisDailyAwardCount)
                {
                    return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY;
                }
                // Only the counted elements are overwritten. Slots at or beyond the count keep
                // their previous contents.
                for (int i = 0; i < wHisDailyAwardCount; i++)
                {
                    ret = astHisDailyAwardList[i].unpack(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
            }
            else
            {

                // This branch runs only when the version is below 120. The count was then set to 0
                // above, so the `construct` loop runs zero times.
                if (30 < wHisDailyAwardCount)
                {
                    return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY;
                }
                for (int i = 0; i < wHisDailyAwardCount; i++)
                {
                    ret = astHisDailyAwardList[i].construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
            }
            // History award count, read from version 120 and zeroed before it.
            if (VERSION_wHisAwardCount <= cutVer)
            {
                ret = srcBuf.readUInt16(ref wHisAwardCount);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                wHisAwardCount = 0;
            }
            if (VERSION_astHisAwardList <= cutVer)
            {

                // The same guard as in `pack`. A count above 12 from the wire returns
                // `TDR_ERR_INDEX_OUT_OF_ARRAY` with earlier fields already updated.
                if (12 < wHisAwardCount)
                {
                    return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY;
                }
                for (int i = 0; i < wHisAwardCount; i++)
                {
                    ret = astHisAwardList[i].unpack(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
            }
            else
            {

                if (12 < wHisAwardCount)
                {
                    return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY;
                }
                for (int i = 0; i < wHisAwardCount; i++)
                {
                    ret = astHisAwardList[i].construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
            }
            // Zeroed for versions below 120, like the other gated scalars.
            if (VERSION_iNextLevelAbilityRequire <= cutVer)
            {
                ret = srcBuf.readInt32(ref iNextLevelAbilityRequire);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                iNextLevelAbilityRequire = 0;
            }
            if (VERSION_bIsCanAward_SumWin <= cutVer)
            {
                ret = srcBuf.readUInt8(ref bIsCanAward_SumWin);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                bIsCanAward_SumWin = 0;
            }
            if (VERSION_bPVPSumWinNum <= cutVer)
            {
                ret = srcBuf.readUInt8(ref bPVPSumWinNum);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                bPVPSumWinNum = 0;
            }
            // For a `cutVer` of 137 or lower, the card count becomes 0 and the card list path
            // below reads nothing.
            if (VERSION_wAtkSelectCardInfoCnt <= cutVer)
            {
                ret = srcBuf.readUInt16(ref wAtkSelectCardInfoCnt);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                wAtkSelectCardInfoCnt = 0;
            }
            if (VERSION_astAtkSelectCardInfos <= cutVer)
            {

                // A count from the wire above 20 stops decoding here, before any card element is
                // read.
                if (20 < wAtkSelectCardInfoCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY;
                }
                for (int i = 0; i < wAtkSelectCardInfoCnt; i++)
                {
                    ret = astAtkSelectCardInfos[i].unpack(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
            }
            else
            {

                // Reached only below version 138. The count was zeroed just above, so no element
                // is constructed.
                if (20 < wAtkSelectCardInfoCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY;
                }
                for (int i = 0; i < wAtkSelectCardInfoCnt; i++)
                {
                    ret = astAtkSelectCardInfos[i].construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
            }
            if (VERSION_bIsNeedBtlForAward_Daily <= cutVer)
            {
                ret = srcBuf.readUInt8(ref bIsNeedBtlForAward_Daily);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                bIsNeedBtlForAward_Daily = 0;
            }
            if (VERSION_bIsNeedBtlForAward_Act <= cutVer)
            {
                ret = srcBuf.readUInt8(ref bIsNeedBtlForAward_Act);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                bIsNeedBtlForAward_Act = 0;
            }
            if (VERSION_bLastDailyPVPLevel <= cutVer)
            {
                ret = srcBuf.readUInt8(ref bLastDailyPVPLevel);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                bLastDailyPVPLevel = 0;
            }
            if (VERSION_bLastDailyPVPStar <= cutVer)
            {
                ret = srcBuf.readUInt8(ref bLastDailyPVPStar);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                bLastDailyPVPStar = 0;
            }
            if (VERSION_dwNextBtlIntervalTime <= cutVer)
            {
                ret = srcBuf.readUInt32(ref dwNextBtlIntervalTime);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                dwNextBtlIntervalTime = 0;
            }
            // The two version-232 fields are read last. For any older `cutVer`, both are zeroed.
            if (VERSION_dwLastDailyAwardID <= cutVer)
            {
                ret = srcBuf.readUInt32(ref dwLastDailyAwardID);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                dwLastDailyAwardID = 0;
            }
            if (VERSION_dwLastMonthAwardID <= cutVer)
            {
                ret = srcBuf.readUInt32(ref dwLastMonthAwardID);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                dwLastMonthAwardID = 0;
            }
            // All reads succeeded, so `ret` is `TDR_NO_ERROR`. `usedSize` is set by the byte-array
            // wrapper, not here.
            return ret;
        }
        /// <summary>
        /// Same argument checks and `usedSize` handling as `unpack`'s wrapper, but delegates to
        /// `load`, which expects fixed-capacity arrays rather than counted ones.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = (int)srcBuf.getUsedSize();
            return ret;
        }
        /// <summary>
        /// Reads the same fields in the same order as `unpack`, with two differences. It switches
        /// the reader out of its endian handling first. It also reads every array slot up to
        /// capacity instead of only the counted entries, so its input must hold all 30, 12 and 20
        /// elements.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Called before any read so that every value in this call, and in the nested element
            // `load` calls on the same reader, is taken without the endian handling `unpack` uses.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_ARGUMENT;
            }
            ret = srcBuf.readInt16(ref nResult);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref bPVPLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref bPVPStar);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref bPVPHistoryLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref bPVPHistoryStar);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwPVPHistoryStroe);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwPVPStroe);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref bIsCanAward_Act);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref bIsCanAward_Daily);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwDailyPvpNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwAllDailyPvpNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            if (VERSION_iPVPRankIndex <= cutVer)
            {
                ret = srcBuf.readInt32(ref iPVPRankIndex);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                iPVPRankIndex = 0;
            }
            ret = srcBuf.readInt32(ref iActEndtime);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwServertime);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            if (VERSION_iDailyAwardEndtime <= cutVer)
            {
                ret = srcBuf.readInt32(ref iDailyAwardEndtime);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                iDailyAwardEndtime = 0;
            }
            if (VERSION_dwPVPRankIndexTimeStamp <= cutVer)
            {
                ret = srcBuf.readUInt32(ref dwPVPRankIndexTimeStamp);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                dwPVPRankIndexTimeStamp = 0;
            }
            // The count is read and stored, but in this method it does not control how many
            // elements follow.
            if (VERSION_wHisDailyAwardCount <= cutVer)
            {
                ret = srcBuf.readUInt16(ref wHisDailyAwardCount);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                wHisDailyAwardCount = 0;
            }
            if (VERSION_astHisDailyAwardList <= cutVer)
            {

                // Always reads 30 elements when the version includes the list, regardless of
                // `wHisDailyAwardCount`. For example, a count of 2 still consumes 30 element
                // records.
                for (int i = 0; i < 30; i++)
                {
                    ret = astHisDailyAwardList[i].load(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
            }
            else
            {

                // Below version 120, `construct` is called on all 30 slots, not a counted number.
                for (int i = 0; i < 30; i++)
                {
                    ret = astHisDailyAwardList[i].construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
            }
            if (VERSION_wHisAwardCount <= cutVer)
            {
                ret = srcBuf.readUInt16(ref wHisAwardCount);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                wHisAwardCount = 0;
            }
            if (VERSION_astHisAwardList <= cutVer)
            {

                // Reads all 12 history award slots whenever the list is in the version.
                for (int i = 0; i < 12; i++)
                {
                    ret = astHisAwardList[i].load(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
            }
            else
            {

                for (int i = 0; i < 12; i++)
                {
                    ret = astHisAwardList[i].construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
            }
            if (VERSION_iNextLevelAbilityRequire <= cutVer)
            {
                ret = srcBuf.readInt32(ref iNextLevelAbilityRequire);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                iNextLevelAbilityRequire = 0;
            }
            if (VERSION_bIsCanAward_SumWin <= cutVer)
            {
                ret = srcBuf.readUInt8(ref bIsCanAward_SumWin);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                bIsCanAward_SumWin = 0;
            }
            if (VERSION_bPVPSumWinNum <= cutVer)
            {
                ret = srcBuf.readUInt8(ref bPVPSumWinNum);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                bPVPSumWinNum = 0;
            }
            if (VERSION_wAtkSelectCardInfoCnt <= cutVer)
            {
                ret = srcBuf.readUInt16(ref wAtkSelectCardInfoCnt);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                wAtkSelectCardInfoCnt = 0;
            }
            if (VERSION_astAtkSelectCardInfos <= cutVer)
            {

                // Reads all 20 card slots whenever the version is 138 or more, independent of
                // `wAtkSelectCardInfoCnt`.
                for (int i = 0; i < 20; i++)
                {
                    ret = astAtkSelectCardInfos[i].load(ref srcBuf, cutVer);

                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
            }
            else
            {

                // For versions below 138, all 20 card slots are passed to `construct`.
                for (int i = 0; i < 20; i++)
                {
                    ret = astAtkSelectCardInfos[i].construct();

                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
            }
            // From here on, `load` handles the single-value fields exactly as `unpack` does: read
            // when present, zero otherwise.
            if (VERSION_bIsNeedBtlForAward_Daily <= cutVer)
            {
                ret = srcBuf.readUInt8(ref bIsNeedBtlForAward_Daily);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                bIsNeedBtlForAward_Daily = 0;
            }
            if (VERSION_bIsNeedBtlForAward_Act <= cutVer)
            {
                ret = srcBuf.readUInt8(ref bIsNeedBtlForAward_Act);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                bIsNeedBtlForAward_Act = 0;
            }
            if (VERSION_bLastDailyPVPLevel <= cutVer)
            {
                ret = srcBuf.readUInt8(ref bLastDailyPVPLevel);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                bLastDailyPVPLevel = 0;
            }
            if (VERSION_bLastDailyPVPStar <= cutVer)
            {
                ret = srcBuf.readUInt8(ref bLastDailyPVPStar);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                bLastDailyPVPStar = 0;
            }
            if (VERSION_dwNextBtlIntervalTime <= cutVer)
            {
                ret = srcBuf.readUInt32(ref dwNextBtlIntervalTime);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                dwNextBtlIntervalTime = 0;
            }
            if (VERSION_dwLastDailyAwardID <= cutVer)
            {
                ret = srcBuf.readUInt32(ref dwLastDailyAwardID);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                dwLastDailyAwardID = 0;
            }
            if (VERSION_dwLastMonthAwardID <= cutVer)
            {
                ret = srcBuf.readUInt32(ref dwLastMonthAwardID);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                dwLastMonthAwardID = 0;
            }
            // Every read succeeded and `ret` is `TDR_NO_ERROR`.
            return ret;
        }
        /// <summary>
        /// Builds a fresh text buffer and returns its contents through `buffer`. The string is
        /// assigned even when `visualize` fails partway, so it may hold only the fields printed
        /// before the error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, Char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }
        /// <summary>
        /// Prints every field, with no version gating, in the same order as serialization. Each
        /// line is built by `TdrBufUtil.printVariable` with the field's bracketed name. It stops at
        /// the first failing print and returns that error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, Char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Integer fields use the decimal format `{0:d}`.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResult]", "{0:d}", nResult);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Byte fields use `0x{0:x2}`, so a value of 10 prints as `0x0a`.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPVPLevel]", "0x{0:x2}", bPVPLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPVPStar]", "0x{0:x2}", bPVPStar);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPVPHistoryLevel]", "0x{0:x2}", bPVPHistoryLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPVPHistoryStar]", "0x{0:x2}", bPVPHistoryStar);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPVPHistoryStroe]", "{0:d}", dwPVPHistoryStroe);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPVPStroe]", "{0:d}", dwPVPStroe);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsCanAward_Act]", "0x{0:x2}", bIsCanAward_Act);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsCanAward_Daily]", "0x{0:x2}", bIsCanAward_Daily);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDailyPvpNum]", "{0:d}", dwDailyPvpNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAllDailyPvpNum]", "{0:d}", dwAllDailyPvpNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Printed even if the message version lacked it. After an older-version `unpack` or
            // `load` it shows the zero that was assigned.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPRankIndex]", "{0:d}", iPVPRankIndex);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActEndtime]", "{0:d}", iActEndtime);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwServertime]", "{0:d}", dwServertime);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDailyAwardEndtime]", "{0:d}", iDailyAwardEndtime);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPVPRankIndexTimeStamp]", "{0:d}", dwPVPRankIndexTimeStamp);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHisDailyAwardCount]", "{0:d}", wHisDailyAwardCount);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The same bound as in `pack`. A count above 30 returns `TDR_ERR_INDEX_OUT_OF_ARRAY`
            // after the count line has already been printed.
            if (30 < wHisDailyAwardCount)
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY;
            }
            for (int i = 0; i < wHisDailyAwardCount; i++)
            {
                // A null slot is skipped without printing its index line, and the loop moves on to
                // the next entry.
                if (null == astHisDailyAwardList[i])
                {
                    continue;
                }

                // Prints an index header for element `i` before the element's own fields.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astHisDailyAwardList]", i, true);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                // A negative indent is passed to the element unchanged, while a non-negative one
                // is deepened by one. For example, indent 2 prints element fields at indent 3.
                if (0 > indent)
                {
                    ret = astHisDailyAwardList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = astHisDailyAwardList[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            // History award count and its list follow the same pattern as the daily list, with
            // bound 12.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHisAwardCount]", "{0:d}", wHisAwardCount);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Printing stops with `TDR_ERR_INDEX_OUT_OF_ARRAY` if the count is above 12.
            if (12 < wHisAwardCount)
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY;
            }
            for (int i = 0; i < wHisAwardCount; i++)
            {
                if (null == astHisAwardList[i])
                {
                    continue;
                }

                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astHisAwardList]", i, true);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                if (0 > indent)
                {
                    ret = astHisAwardList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = astHisAwardList[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            // Scalar printing resumes after the history list, matching the wire order.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNextLevelAbilityRequire]", "{0:d}", iNextLevelAbilityRequire);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsCanAward_SumWin]", "0x{0:x2}", bIsCanAward_SumWin);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPVPSumWinNum]", "0x{0:x2}", bPVPSumWinNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The card count is printed before the bound check, so an invalid count still appears
            // in the output.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAtkSelectCardInfoCnt]", "{0:d}", wAtkSelectCardInfoCnt);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Bound 20. Larger counts end the output here with an error.
            if (20 < wAtkSelectCardInfoCnt)
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY;
            }
            for (int i = 0; i < wAtkSelectCardInfoCnt; i++)
            {
                if (null == astAtkSelectCardInfos[i])
                {
                    continue;
                }

                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAtkSelectCardInfos]", i, true);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                if (0 > indent)
                {
                    ret = astAtkSelectCardInfos[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = astAtkSelectCardInfos[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            // The remaining single fields print as hex bytes or decimal integers according to
            // their type.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsNeedBtlForAward_Daily]", "0x{0:x2}", bIsNeedBtlForAward_Daily);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsNeedBtlForAward_Act]", "0x{0:x2}", bIsNeedBtlForAward_Act);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLastDailyPVPLevel]", "0x{0:x2}", bLastDailyPVPLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLastDailyPVPStar]", "0x{0:x2}", bLastDailyPVPStar);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNextBtlIntervalTime]", "{0:d}", dwNextBtlIntervalTime);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastDailyAwardID]", "{0:d}", dwLastDailyAwardID);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The last field printed. Every field in the class appears in the output.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastMonthAwardID]", "{0:d}", dwLastMonthAwardID);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Checks only that the array is non-empty and that `size` fits within it. It then wraps
        /// the array and asks the reader-based overload for the size.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }
            TdrReadBuf rBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(rBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Returns `TDR_ERR_REFUNION_REFER_TYPE_NOT_FOUND` without reading `srcBuf` or assigning
        /// `sizeInfo`, so callers receive that error whenever the wrapper's argument check passes.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_REFUNION_REFER_TYPE_NOT_FOUND;
        }
    }
}
