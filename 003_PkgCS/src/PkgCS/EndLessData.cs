/*
 * Holds one endless-mode record and converts it to and from a versioned binary stream, and also
 * dumps it as text. The byte[] overloads of pack, unpack and load check the buffer, wrap it in a
 * TdrWriteBuf or TdrReadBuf and pass it to the buffer overloads. Those overloads walk the fields
 * in one fixed order and return the first error code they meet. Every field after the first three
 * has a version constant, and it is written or read only when that constant is at most the
 * effective cut version. pack and unpack bound each array by the count field that precedes it,
 * while load always walks the whole array.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class EndLessData : tsf4g_csharp_interface
{
    public uint dwScore;
    public uint dwBestScore;
    public uint dwFightNum;
    /// <summary>
    /// Number of leading astStageDataList entries that pack, unpack and visualize process; any
    /// value above 20 makes them return a count-out-of-range error.
    /// </summary>
    public uint dwStageDataCnt;
    /// <summary>
    /// Always 20 slots, allocated in the constructor; only the first dwStageDataCnt slots are
    /// serialized by pack and unpack.
    /// </summary>
    public PkgCS.EndLessOneStageData[] astStageDataList;
    public PkgCS.EndLessSaveTowerUid stEndLessSaveTowerUid;
    public uint dwUpdatetime;
    public uint dwEverWinCount;
    public uint dwLastWeekMaxScore;
    /// <summary>
    /// Number of leading astEndlessDailyAward entries that pack, unpack and visualize process; the
    /// byte type allows up to 255, but anything above 30 is rejected.
    /// </summary>
    public byte bEndlessDailyAwardCnt;
    /// <summary>
    /// Always 30 slots, allocated in the constructor and bounded by bEndlessDailyAwardCnt when
    /// packing and unpacking.
    /// </summary>
    public PkgCS.EndlessDailyAward[] astEndlessDailyAward;
    public ulong ullEndlessDailyAwardUpdateTime;
    public PkgCS.EndlessDailyAward stLastOneDailyAward;

    /// <summary>
    /// Fills every array slot and nested object so pack, unpack and load can call into any index
    /// without null checks; visualize skips null slots, but the other methods would throw on one.
    /// </summary>
    public EndLessData()
    {
        astStageDataList = new PkgCS.EndLessOneStageData[20];
        for (int i = 0; i < 20; ++i)
        {
            astStageDataList[i] = new PkgCS.EndLessOneStageData();
        }
        stEndLessSaveTowerUid = new PkgCS.EndLessSaveTowerUid();
        astEndlessDailyAward = new PkgCS.EndlessDailyAward[30];
        for (int i = 0; i < 30; ++i)
        {
            astEndlessDailyAward[i] = new PkgCS.EndlessDailyAward();
        }
        stLastOneDailyAward = new PkgCS.EndlessDailyAward();
	}

	/// <summary>
	/// Returns TDR_NO_ERROR without touching any field; unpack and load call construct on nested
	/// objects whose field is absent at the cut version.
	/// </summary>
	public TdrError.ErrorType construct()
	{
	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	return iRet;
	}

/// <summary>
/// Rejects a null or empty array and a size larger than the array. On success, buffer is reassigned
/// from the write buffer's begin pointer and usedSize receives the bytes written; on failure, both
/// are left as the caller passed them.
/// </summary>
public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = hostBuf.getBeginPtr();
            usedSize = hostBuf.getUsedSize();
        }
        return iRet;
    }

/// <summary>
/// A cutVer of 0 or above CURRVERSION is replaced by CURRVERSION (204), so every field is written;
/// for example, cutVer 100 keeps fields up to version 88 and omits the daily-award fields (202,
/// 204).
/// </summary>
public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (EndLessData.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_WRONG_VERSION_TO_CUTOFF;
        }

        // The first three fields have no version guard and are written at every accepted cut
        // version.
        iRet = destBuf.writeUInt32(dwScore);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt32(dwBestScore);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt32(dwFightNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The count goes out before the array so a reader knows how many entries follow.
        if (EndLessData.VERSION_dwStageDataCnt <= cutVer)
        {
            iRet = destBuf.writeUInt32(dwStageDataCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        if (EndLessData.VERSION_astStageDataList <= cutVer)
        {
            // This check runs after the count has already been written, so on failure destBuf
            // holds a partial record.
            if (20 < dwStageDataCnt)
            {
                return TdrError.ErrorType.TDR_ERR_PACK_COUNT_OUT_OF_ARRAY_RANG;
            }
            // Only the leading entries are written; with a count of 3, entries 0 to 2 are packed
            // and the other 17 slots add no bytes.
            for (int i = 0; i < dwStageDataCnt; ++i)
            {
                iRet = astStageDataList[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        }

        if (EndLessData.VERSION_stEndLessSaveTowerUid <= cutVer)
        {
            // Nested objects get the same cutVer, so they trim their own fields by the same
            // version.
            iRet = stEndLessSaveTowerUid.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        if (EndLessData.VERSION_dwUpdatetime <= cutVer)
        {
            iRet = destBuf.writeUInt32(dwUpdatetime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        if (EndLessData.VERSION_dwEverWinCount <= cutVer)
        {
            iRet = destBuf.writeUInt32(dwEverWinCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        if (EndLessData.VERSION_dwLastWeekMaxScore <= cutVer)
        {
            iRet = destBuf.writeUInt32(dwLastWeekMaxScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        if (EndLessData.VERSION_bEndlessDailyAwardCnt <= cutVer)
        {
            // This count is a single byte on the wire, unlike the four-byte stage count.
            iRet = destBuf.writeUInt8(bEndlessDailyAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        if (EndLessData.VERSION_astEndlessDailyAward <= cutVer)
        {
            // The bound matches the 30-slot array allocated in the constructor.
            if (30 < bEndlessDailyAwardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_PACK_COUNT_OUT_OF_ARRAY_RANG;
            }
            for (int i = 0; i < bEndlessDailyAwardCnt; ++i)
            {
                iRet = astEndlessDailyAward[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        }

        if (EndLessData.VERSION_ullEndlessDailyAwardUpdateTime <= cutVer)
        {
            // The award update time is written as 64 bits.
            iRet = destBuf.writeUInt64(ullEndlessDailyAwardUpdateTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        if (EndLessData.VERSION_stLastOneDailyAward <= cutVer)
        {
            iRet = stLastOneDailyAward.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        // Reaching this point means every write succeeded, so iRet is TDR_NO_ERROR.
        return iRet;
    }
    /// <summary>
    /// Same parameter checks as the pack wrapper, but usedSize is set even when unpacking fails, so
    /// it reports how far reading got.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
/// <summary>
/// Reads fields in exactly the order pack writes them, and nothing in the stream records which
/// fields are present. A stream packed at one cut version must therefore be unpacked at the same
/// one, or every later field is read from the wrong bytes.
/// </summary>
public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (EndLessData.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_WRONG_VERSION_TO_CUTOFF;
        }

        iRet = srcBuf.readUInt32(ref dwScore);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32(ref dwBestScore);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32(ref dwFightNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (EndLessData.VERSION_dwStageDataCnt <= cutVer)
        {
            iRet = srcBuf.readUInt32(ref dwStageDataCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            // A field absent at this cut version is zeroed, so it does not keep a value from an
            // earlier unpack.
            dwStageDataCnt = 0;
        }
        if (EndLessData.VERSION_astStageDataList <= cutVer)
        {
            // The count is checked before any element is read; slots beyond the count keep
            // whatever they held before.
            if (20 < dwStageDataCnt)
            {
                return TdrError.ErrorType.TDR_ERR_PACK_COUNT_OUT_OF_ARRAY_RANG;
            }
            for (int i = 0; i < dwStageDataCnt; ++i)
            {
                iRet = astStageDataList[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        }
        else
        {
            // The count and the list both start at version 2, so on this path the count was just
            // set to 0 and the loop constructs nothing.
            if (20 < dwStageDataCnt)
            {
                return TdrError.ErrorType.TDR_ERR_UNPACK_COUNT_OUT_OF_ARRAY_RANG;
            }
            for (int i = 0; i < dwStageDataCnt; ++i)
            {
                iRet = astStageDataList[i].construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        }
        if (EndLessData.VERSION_stEndLessSaveTowerUid <= cutVer)
        {
            iRet = stEndLessSaveTowerUid.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            // The nested object is absent at this cut version, so construct is called instead of
            // reading from the stream.
            iRet = stEndLessSaveTowerUid.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        if (EndLessData.VERSION_dwUpdatetime <= cutVer)
        {
            iRet = srcBuf.readUInt32(ref dwUpdatetime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            dwUpdatetime = 0;
        }
        if (EndLessData.VERSION_dwEverWinCount <= cutVer)
        {
            iRet = srcBuf.readUInt32(ref dwEverWinCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            dwEverWinCount = 0;
        }
        if (EndLessData.VERSION_dwLastWeekMaxScore <= cutVer)
        {
            iRet = srcBuf.readUInt32(ref dwLastWeekMaxScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            dwLastWeekMaxScore = 0;
        }
        if (EndLessData.VERSION_bEndlessDailyAwardCnt <= cutVer)
        {
            // The award count is one byte here, to match pack.
            iRet = srcBuf.readUInt8(ref bEndlessDailyAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            bEndlessDailyAwardCnt = 0;
        }
        if (EndLessData.VERSION_astEndlessDailyAward <= cutVer)
        {
            // Same upper bound as pack, checked before any award entry is read.
            if (30 < bEndlessDailyAwardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_PACK_COUNT_OUT_OF_ARRAY_RANG;
            }
            for (int i = 0; i < bEndlessDailyAwardCnt; ++i)
            {
                iRet = astEndlessDailyAward[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        }
        else
        {
            // The award count and list share version 202, so on this path the count is 0 and the
            // loop does nothing.
            if (30 < bEndlessDailyAwardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_UNPACK_COUNT_OUT_OF_ARRAY_RANG;
            }
            for (int i = 0; i < bEndlessDailyAwardCnt; ++i)
            {
                iRet = astEndlessDailyAward[i].construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        }
        if (EndLessData.VERSION_ullEndlessDailyAwardUpdateTime <= cutVer)
        {
            iRet = srcBuf.readUInt64(ref ullEndlessDailyAwardUpdateTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            ullEndlessDailyAwardUpdateTime = 0;
        }
        if (EndLessData.VERSION_stLastOneDailyAward <= cutVer)
        {
            iRet = stLastOneDailyAward.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            // The last daily award exists only from version 204; below that, construct stands in
            // for reading it.
            iRet = stLastOneDailyAward.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }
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
/// Reads the same fields as unpack, but each array is walked over its full length instead of its
/// count.
/// </summary>
public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Called before any read, so every read below, including the nested loads that share
        // srcBuf, runs in that buffer mode.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (EndLessData.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_WRONG_VERSION_TO_CUTOFF;
        }

        iRet = srcBuf.readUInt32(ref dwScore);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32(ref dwBestScore);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32(ref dwFightNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The count is still read and kept, but it does not bound the array loop that follows.
        if (EndLessData.VERSION_dwStageDataCnt <= cutVer)
        {
            iRet = srcBuf.readUInt32(ref dwStageDataCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            dwStageDataCnt = 0;
        }
        if (EndLessData.VERSION_astStageDataList <= cutVer)
        {
            // Always reads all 20 stage entries, whatever dwStageDataCnt says; with a count of 3,
            // unpack reads 3 entries while load reads 20, so the two layouts differ.
            for (int i = 0; i < 20; ++i)
            {
                iRet = astStageDataList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        }
        else
        {
            // Below version 2 every one of the 20 slots goes through construct, not only the
            // counted ones.
            for (int i = 0; i < 20; ++i)
            {
                iRet = astStageDataList[i].construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        }
        if (EndLessData.VERSION_stEndLessSaveTowerUid <= cutVer)
        {
            iRet = stEndLessSaveTowerUid.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            iRet = stEndLessSaveTowerUid.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        if (EndLessData.VERSION_dwUpdatetime <= cutVer)
        {
            iRet = srcBuf.readUInt32(ref dwUpdatetime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            dwUpdatetime = 0;
        }
        if (EndLessData.VERSION_dwEverWinCount <= cutVer)
        {
            iRet = srcBuf.readUInt32(ref dwEverWinCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            dwEverWinCount = 0;
        }
        if (EndLessData.VERSION_dwLastWeekMaxScore <= cutVer)
        {
            iRet = srcBuf.readUInt32(ref dwLastWeekMaxScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            dwLastWeekMaxScore = 0;
        }
        if (EndLessData.VERSION_bEndlessDailyAwardCnt <= cutVer)
        {
            iRet = srcBuf.readUInt8(ref bEndlessDailyAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            bEndlessDailyAwardCnt = 0;
        }
        if (EndLessData.VERSION_astEndlessDailyAward <= cutVer)
        {
            // Likewise, all 30 award slots are loaded regardless of bEndlessDailyAwardCnt.
            for (int i = 0; i < 30; ++i)
            {
                iRet = astEndlessDailyAward[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        }
        else
        {
            // Below version 202 construct is called on all 30 award slots.
            for (int i = 0; i < 30; ++i)
            {
                iRet = astEndlessDailyAward[i].construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        }
        if (EndLessData.VERSION_ullEndlessDailyAwardUpdateTime <= cutVer)
        {
            iRet = srcBuf.readUInt64(ref ullEndlessDailyAwardUpdateTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            ullEndlessDailyAwardUpdateTime = 0;
        }
        if (EndLessData.VERSION_stLastOneDailyAward <= cutVer)
        {
            // The last daily award is loaded only at cut version 204 or higher.
            iRet = stLastOneDailyAward.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            iRet = stLastOneDailyAward.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }

    /// <summary>
    /// buffer is assigned the text gathered so far even when visualize fails partway.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf hostVisual = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref hostVisual, indent, separator);
        buffer = hostVisual.getVisualBuf();
        return iRet;
    }
/// <summary>
/// Prints every field in pack order with no version checks, so fields newer than any given cut
/// version still appear.
/// </summary>
public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwScore]", "{0:d}", dwScore);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBestScore]", "{0:d}", dwBestScore);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFightNum]", "{0:d}", dwFightNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStageDataCnt]", "{0:d}", dwStageDataCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // This check follows the print, so on an out-of-range count the text already holds the
        // count line before the error is returned.
        if (20 < dwStageDataCnt)
        {
            return TdrError.ErrorType.TDR_ERR_VISUALIZE_COUNT_OUT_OF_ARRAY_RANG;
        }
        for (int i = 0; i < dwStageDataCnt; ++i)
        {
            // Null slots are skipped, so neither their header nor their body is printed.
            if (null == astStageDataList[i]) { continue; }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStageDataList]", i, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A negative indent is passed to nested objects unchanged, keeping them at the same
            // level; otherwise they print one level deeper, so indent 2 becomes 3.
            if (0 > indent)
            {
                iRet = astStageDataList[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = astStageDataList[i].visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEndLessSaveTowerUid]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (0 > indent)
        {
            iRet = stEndLessSaveTowerUid.visualize(ref destBuf, indent, separator);
        }
        else
        {
            iRet = stEndLessSaveTowerUid.visualize(ref destBuf, indent + 1, separator);
        }
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUpdatetime]", "{0:d}", dwUpdatetime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEverWinCount]", "{0:d}", dwEverWinCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastWeekMaxScore]", "{0:d}", dwLastWeekMaxScore);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Printed as two hex digits, so a count of 12 shows as 0x0c.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEndlessDailyAwardCnt]", "0x{0:x2}", bEndlessDailyAwardCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // As with the stage list, the count line is already printed when this range check fails.
        if (30 < bEndlessDailyAwardCnt)
        {
            return TdrError.ErrorType.TDR_ERR_VISUALIZE_COUNT_OUT_OF_ARRAY_RANG;
        }
        for (int i = 0; i < bEndlessDailyAwardCnt; ++i)
        {
            if (null == astEndlessDailyAward[i]) { continue; }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astEndlessDailyAward]", i, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = astEndlessDailyAward[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = astEndlessDailyAward[i].visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullEndlessDailyAwardUpdateTime]", "{0:d}", ullEndlessDailyAwardUpdateTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Each nested object gets a header line at the current indent, and its own fields follow
        // at the adjusted indent.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLastOneDailyAward]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (0 > indent)
        {
            iRet = stLastOneDailyAward.visualize(ref destBuf, indent, separator);
        }
        else
        {
            iRet = stLastOneDailyAward.visualize(ref destBuf, indent + 1, separator);
        }
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// Checks only the array length and size against the array, then wraps the array for the buffer
    /// overload.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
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
    /// Returns TDR_NO_ERROR_STOP without reading srcBuf or assigning sizeInfo, so callers get
    /// sizeInfo back unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {

        return TdrError.ErrorType.TDR_NO_ERROR_STOP;
    }
    /// <summary>
    /// The lowest cut version pack, unpack and load accept; lower values return
    /// TDR_ERR_WRONG_VERSION_TO_CUTOFF.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// Default and ceiling for cutVer in pack, unpack and load.
    /// </summary>
    public static readonly uint CURRVERSION = 204;
    /// <summary>
    /// The stage count and stage list share version 2, which the unpack and load branches depend
    /// on.
    /// </summary>
    public static readonly uint VERSION_dwStageDataCnt = 2;
    public static readonly uint VERSION_astStageDataList = 2;
    /// <summary>
    /// Each VERSION_ constant is the lowest cut version at which its field is serialized.
    /// </summary>
    public static readonly uint VERSION_stEndLessSaveTowerUid = 20;
    public static readonly uint VERSION_dwUpdatetime = 72;
    public static readonly uint VERSION_dwEverWinCount = 88;
    public static readonly uint VERSION_dwLastWeekMaxScore = 88;
    /// <summary>
    /// The award count, award list and award update time all start at 202, so cutVer 203 includes
    /// them but not stLastOneDailyAward, which needs 204.
    /// </summary>
    public static readonly uint VERSION_bEndlessDailyAwardCnt = 202;
    public static readonly uint VERSION_astEndlessDailyAward = 202;
    public static readonly uint VERSION_ullEndlessDailyAwardUpdateTime = 202;
    public static readonly uint VERSION_stLastOneDailyAward = 204;

}
}
