/*
 * Holds one record of level and stage progress and converts it to and from a versioned byte stream
 * through the TDR library. Each byte[] entry point checks the buffer, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and hands off to an overload that walks the fields in one fixed order, calling the
 * same method on each nested record. A cut version chosen by the caller decides which later fields
 * take part: fields newer than it are skipped on writing and, except for LevelCountEx, set to zero
 * or re-constructed on reading. pack and unpack move only the counted prefix of each array, while
 * load reads every slot of the fixed-size arrays. visualize renders the same fields as indented
 * text.
 */
using tsf4g_tdr_csharp;


namespace PkgCS {
/// <summary>
/// The arrays sized in the constructor act as fixed capacities of 300 levels, 10 areas, 3 extra
/// counters and 30 pure areas; each count field says how many leading entries hold data.
/// </summary>
public class LevelStageData: tsf4g_csharp_interface {
    public uint dwBestScore;
    public uint dwHistroyBestScore;
    public uint dwLTNtimestamp;
    /// <summary>
    /// Number of leading astLevelList entries that pack, unpack and visualize process; these
    /// methods reject values above 300 with TDR_ERR_INVALID_REFER_COUNT.
    /// </summary>
    public ushort wLevelCount;
    public OneLevelStage[] astLevelList;
    /// <summary>
    /// Number of leading astAreaList entries that pack, unpack and visualize process, limited to 10
    /// in the same way.
    /// </summary>
    public ushort wAreaNum;
    public AreaData[] astAreaList;
    public EndLessData stEndLessData;
    public HideStageData stHideStageData;
    /// <summary>
    /// Always three entries with no count field; pack, unpack and load move them only when the cut
    /// version is at least VERSION_LevelCountEx.
    /// </summary>
    public ushort[] LevelCountEx;
    public uint dwEverBestScore;
    /// <summary>
    /// Number of leading astPureAreaList entries that pack, unpack and visualize process, limited
    /// to 30.
    /// </summary>
    public ushort wPureAreaNum;
    public PureAreaData[] astPureAreaList;
    public ushort wPureModeKeyMax;
    public ushort wPureModeKeyCur;
    public StageSelectTowerData stStageSelectTowerInfo;
    /// <summary>
    /// Single byte, written with writeUInt8 and shown by visualize as two hex digits.
    /// </summary>
    public byte bPureModeUnlock;

    /// <summary>
    /// Every array slot gets a new object, so the serialisation methods can call into any index up
    /// to capacity without null checks. If a capacity here changes, the matching limits in pack,
    /// unpack, load and visualize have to change with it, or their loops can index past the array.
    /// </summary>
    public LevelStageData() {
		astLevelList = new OneLevelStage[300]; 
        for( int i = 0; i<300; ++i ) {
            astLevelList[i] = new OneLevelStage();
        }
        astAreaList = new AreaData[10]; 
        for( int i = 0; i<10; ++i ) {
            astAreaList[i] = new AreaData();
        }
        stEndLessData = new EndLessData();
        stHideStageData = new HideStageData();
        LevelCountEx = new ushort[3]; 
        astPureAreaList = new PureAreaData[30]; 
        for( int i = 0; i<30; ++i ) {
            astPureAreaList[i] = new PureAreaData();
        }
        stStageSelectTowerInfo = new StageSelectTowerData();

    }

	/// <summary>
	/// Returns TDR_NO_ERROR and changes no field, so calling it resets nothing on this record.
	/// </summary>
	public TdrError.ErrorType construct() {
		TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;
		return errCode;
	}

	/// <summary>
	/// Rejects a null or empty buffer, or a size larger than the array, then packs into a
	/// TdrWriteBuf limited to size bytes. buffer and usedSize are updated only on success; on
	/// failure usedSize keeps the caller's value.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (null == buffer || 0==buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType ret = pack(ref destBuf, cutVer);

        if( ret == TdrError.ErrorType.TDR_NO_ERROR )
        {
            buffer = destBuf.getBeginPtr();
		    usedSize = destBuf.getUsedSize();
        }

        return ret;
    }

	/// <summary>
	/// Writes fields in the order the readers expect. For example, cutVer 100 writes everything
	/// through dwEverBestScore (version 88) and stops before wPureAreaNum (version 152), so only a
	/// reader given the same cut version stays aligned with the stream.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
		TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;
	
		// A zero cut version means the current one, and anything newer is clamped down to it; for
		// example, cutVer 500 becomes 204.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	    
		if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_OVERFLOW_ERROR;
        }

        errCode = destBuf.writeUInt32(dwBestScore);
        if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return  errCode;
        }
        
        errCode = destBuf.writeUInt32(dwHistroyBestScore);
        if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return  errCode;
        }
        
        errCode = destBuf.writeUInt32(dwLTNtimestamp);
        if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return  errCode;
        }
        
        // The count goes into the buffer before its limit is tested, so a count over 300 returns
        // an error after two bytes have already been written.
        errCode = destBuf.writeUInt16(wLevelCount);
        if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return  errCode;
        }

		if ((ushort)300 < wLevelCount)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_REFER_COUNT;
        }

        // Only the first wLevelCount entries are written; the remaining slots leave nothing in the
        // stream.
        for(int i0=0; i0<wLevelCount; ++i0) 
        {
            errCode =astLevelList[i0].pack(ref destBuf, cutVer);
            if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return  errCode;
            }
        }

        errCode = destBuf.writeUInt16(wAreaNum);
        if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return  errCode;
        }

		if ((ushort)10 < wAreaNum)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_REFER_COUNT;
        }

        for(int i0=0; i0<wAreaNum; ++i0) 
        {
            errCode =astAreaList[i0].pack(ref destBuf, cutVer);
            if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return  errCode;
            }
        }
        
        // stEndLessData has no version gate and is written at every cut version.
        errCode =stEndLessData.pack(ref destBuf, cutVer);
        if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return  errCode;
        }

			// stHideStageData joins the stream from cut version 7 on; below that the stream goes
			// straight on to the next gated field.
			if (VERSION_stHideStageData <= cutVer)
			{
				errCode =stHideStageData.pack(ref destBuf, cutVer);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return  errCode;
				}
			}
		// The three extra counters are written back to back, six bytes in all, once the cut
		// version reaches 40.
		if (VERSION_LevelCountEx <= cutVer)
		{
        for(int i0=0; i0<3; ++i0) 
        {
            errCode = destBuf.writeUInt16(LevelCountEx[i0]);
            if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return  errCode;
            }
        }
		}
			if (VERSION_dwEverBestScore <= cutVer)
			{
				errCode = destBuf.writeUInt32(dwEverBestScore);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return  errCode;
				}
			}
			// wPureAreaNum and astPureAreaList share version 152, so a stream holds either both
			// the count and its entries or neither.
			if (VERSION_wPureAreaNum <= cutVer)
			{
				errCode = destBuf.writeUInt16(wPureAreaNum);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return  errCode;
				}
			}
			if (VERSION_astPureAreaList <= cutVer)
			{

				// As with the other arrays, the limit is checked only after the count has been
				// written.
				if ((ushort)30 < wPureAreaNum)
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_REFER_COUNT;
				}

				for(int i0=0; i0<wPureAreaNum; ++i0) 
				{
					errCode =astPureAreaList[i0].pack(ref destBuf, cutVer);
					if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
					{
						return  errCode;
					}
				}
			}
			if (VERSION_wPureModeKeyMax <= cutVer)
			{
				errCode = destBuf.writeUInt16(wPureModeKeyMax);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return  errCode;
				}
			}
			if (VERSION_wPureModeKeyCur <= cutVer)
			{
				errCode = destBuf.writeUInt16(wPureModeKeyCur);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return  errCode;
				}
			}
			if (VERSION_stStageSelectTowerInfo <= cutVer)
			{
				errCode =stStageSelectTowerInfo.pack(ref destBuf, cutVer);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return  errCode;
				}
			}
			// Last field of the layout; at cut version 168 or above it adds one byte to the end.
			if (VERSION_bPureModeUnlock <= cutVer)
			{
				errCode = destBuf.writeUInt8(bPureModeUnlock);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return  errCode;
				}
			}

		return errCode;
	}

	/// <summary>
	/// Unlike the pack wrapper, this sets usedSize even when unpacking fails, reporting how many
	/// bytes were consumed before the error.
	/// </summary>
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		
		usedSize = srcBuf.getUsedSize();

        return ret;
    }

	/// <summary>
	/// Reads in the same order and with the same version gates as pack. A field absent at the cut
	/// version gets a default instead: numbers become 0 and nested records get construct(). For
	/// example, cutVer 100 reads through dwEverBestScore, then sets wPureAreaNum, wPureModeKeyMax,
	/// wPureModeKeyCur and bPureModeUnlock to 0 and constructs stStageSelectTowerInfo.
	/// </summary>
	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;
	
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	    
		if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_OVERFLOW_ERROR;
        }

        errCode = srcBuf.readUInt32(ref dwBestScore);
        if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return  errCode;
        }
        
        errCode = srcBuf.readUInt32(ref dwHistroyBestScore);
        if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return  errCode;
        }
        
        errCode = srcBuf.readUInt32(ref dwLTNtimestamp);
        if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return  errCode;
        }
        
        errCode = srcBuf.readUInt16(ref wLevelCount);
        if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return  errCode;
        }

		// Tested before any element is touched, so a count above 300 from the stream stops the
		// read before indexing past astLevelList; the field itself keeps the out-of-range value it
		// read.
		if ((ushort)300 < wLevelCount)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_REFER_COUNT;
        }

        // Entries beyond wLevelCount keep whatever they held before the call.
        for(int i0=0; i0<wLevelCount; ++i0) 
        {
            errCode =astLevelList[i0].unpack(ref srcBuf, cutVer);
            if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return  errCode;
            }
        }

        errCode = srcBuf.readUInt16(ref wAreaNum);
        if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return  errCode;
        }

		if ((ushort)10 < wAreaNum)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_REFER_COUNT;
        }

        // Entries beyond wAreaNum keep their earlier contents, as with the level list.
        for(int i0=0; i0<wAreaNum; ++i0) 
        {
            errCode =astAreaList[i0].unpack(ref srcBuf, cutVer);
            if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return  errCode;
            }
        }
        
        errCode =stEndLessData.unpack(ref srcBuf, cutVer);
        if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return  errCode;
        }

			if (VERSION_stHideStageData <= cutVer)
			{
				errCode =stHideStageData.unpack(ref srcBuf, cutVer);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return  errCode;
				}
			}
			else
			{
				errCode = stHideStageData.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
				{
					return  errCode;
				}
			}
		// There is no else branch here, so when the cut version is below 40 LevelCountEx keeps its
		// previous values rather than being zeroed.
		if (VERSION_LevelCountEx <= cutVer)
		{
        for(int i0=0; i0<3; ++i0) 
        {
            errCode = srcBuf.readUInt16(ref LevelCountEx[i0]);
            if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return  errCode;
            }
        }
		}
			if (VERSION_dwEverBestScore <= cutVer)
			{
				errCode = srcBuf.readUInt32(ref dwEverBestScore);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return  errCode;
				}
			}
			else
			{
				dwEverBestScore = 0;
			}
			if (VERSION_wPureAreaNum <= cutVer)
			{
				errCode = srcBuf.readUInt16(ref wPureAreaNum);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return  errCode;
				}
			}
			else
			{
				wPureAreaNum = 0;
			}
			if (VERSION_astPureAreaList <= cutVer)
			{

				// The count was read just above under the same version, so this bounds a value
				// that came from the stream.
				if ((ushort)30 < wPureAreaNum)
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_REFER_COUNT;
				}

				for(int i0=0; i0<wPureAreaNum; ++i0) 
				{
					errCode =astPureAreaList[i0].unpack(ref srcBuf, cutVer);
					if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
					{
						return  errCode;
					}
				}
			}
			else
			{

				// Both pure-area gates are 152, so when this branch runs wPureAreaNum has just
				// been set to 0 and the loop constructs no entries.
				if ((ushort)30 < wPureAreaNum)
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_REFER_COUNT;
				}
				for(int i0=0; i0<wPureAreaNum; ++i0) 
				{
					errCode =astPureAreaList[i0].construct();
					if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
					{
						return  errCode;
					}
				}
			}
			if (VERSION_wPureModeKeyMax <= cutVer)
			{
				errCode = srcBuf.readUInt16(ref wPureModeKeyMax);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return  errCode;
				}
			}
			else
			{
				wPureModeKeyMax = 0;
			}
			if (VERSION_wPureModeKeyCur <= cutVer)
			{
				errCode = srcBuf.readUInt16(ref wPureModeKeyCur);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return  errCode;
				}
			}
			else
			{
				wPureModeKeyCur = 0;
			}
			if (VERSION_stStageSelectTowerInfo <= cutVer)
			{
				errCode =stStageSelectTowerInfo.unpack(ref srcBuf, cutVer);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return  errCode;
				}
			}
			else
			{
				errCode = stStageSelectTowerInfo.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
				{
					return  errCode;
				}
			}
			if (VERSION_bPureModeUnlock <= cutVer)
			{
				errCode = srcBuf.readUInt8(ref bPureModeUnlock);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return  errCode;
				}
			}
			else
			{
				bPureModeUnlock = 0;
			}

		return errCode;
	}

	/// <summary>
	/// Same checks as the unpack wrapper, and usedSize is likewise reported whether or not load
	/// succeeds.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

        return ret;
    }

	/// <summary>
	/// Same field order and version gates as unpack, with two differences. disableEndian is called
	/// on the read buffer before any read. The arrays are read over their full capacity (300, 10,
	/// 30) rather than their counts, so the counts are read but neither bounded nor used to stop
	/// the loops.
	/// </summary>
	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer) {
	    srcBuf.disableEndian();
		TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;
	
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	    
		if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_OVERFLOW_ERROR;
        }

        errCode = srcBuf.readUInt32(ref dwBestScore);
        if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return  errCode;
        }
        
        errCode = srcBuf.readUInt32(ref dwHistroyBestScore);
        if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return  errCode;
        }
        
        errCode = srcBuf.readUInt32(ref dwLTNtimestamp);
        if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return  errCode;
        }
        
        errCode = srcBuf.readUInt16(ref wLevelCount);
        if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return  errCode;
        }

        // All 300 entries are read whatever wLevelCount holds, so the stream must carry every
        // slot.
        for(int i0=0; i0<300; ++i0) 
        {
            errCode =astLevelList[i0].load(ref srcBuf, cutVer);
            if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return  errCode;
            }
        }

        errCode = srcBuf.readUInt16(ref wAreaNum);
        if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return  errCode;
        }

        // All 10 area slots are read, independent of wAreaNum.
        for(int i0=0; i0<10; ++i0) 
        {
            errCode =astAreaList[i0].load(ref srcBuf, cutVer);
            if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return  errCode;
            }
        }
        
        errCode =stEndLessData.load(ref srcBuf, cutVer);
        if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return  errCode;
        }

			if (VERSION_stHideStageData <= cutVer)
			{
				errCode =stHideStageData.load(ref srcBuf, cutVer);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return  errCode;
				}
			}
			else
			{
				errCode = stHideStageData.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
				{
					return  errCode;
				}
			}
		if (VERSION_LevelCountEx <= cutVer)
		{
        for(int i0=0; i0<3; ++i0) 
        {
            errCode = srcBuf.readUInt16(ref LevelCountEx[i0]);
            if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return  errCode;
            }
        }
		}
			if (VERSION_dwEverBestScore <= cutVer)
			{
				errCode = srcBuf.readUInt32(ref dwEverBestScore);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return  errCode;
				}
			}
			else
			{
				dwEverBestScore = 0;
			}
			if (VERSION_wPureAreaNum <= cutVer)
			{
				errCode = srcBuf.readUInt16(ref wPureAreaNum);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return  errCode;
				}
			}
			else
			{
				wPureAreaNum = 0;
			}
			if (VERSION_astPureAreaList <= cutVer)
			{
				// All 30 slots are read once the version reaches 152, independent of wPureAreaNum.
				for(int i0=0; i0<30; ++i0) 
				{
					errCode =astPureAreaList[i0].load(ref srcBuf, cutVer);
					if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
					{
						return  errCode;
					}
				}
			}
			else
			{
				// Below version 152, all 30 slots are constructed instead of read.
				for(int i0=0; i0<30; ++i0) 
				{
					errCode =astPureAreaList[i0].construct();
					if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
					{
						return  errCode;
					}
				}
			}
			if (VERSION_wPureModeKeyMax <= cutVer)
			{
				errCode = srcBuf.readUInt16(ref wPureModeKeyMax);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return  errCode;
				}
			}
			else
			{
				wPureModeKeyMax = 0;
			}
			if (VERSION_wPureModeKeyCur <= cutVer)
			{
				errCode = srcBuf.readUInt16(ref wPureModeKeyCur);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return  errCode;
				}
			}
			else
			{
				wPureModeKeyCur = 0;
			}
			if (VERSION_stStageSelectTowerInfo <= cutVer)
			{
				errCode =stStageSelectTowerInfo.load(ref srcBuf, cutVer);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return  errCode;
				}
			}
			else
			{
				errCode = stStageSelectTowerInfo.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
				{
					return  errCode;
				}
			}
			if (VERSION_bPureModeUnlock <= cutVer)
			{
				errCode = srcBuf.readUInt8(ref bPureModeUnlock);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return  errCode;
				}
			}
			else
			{
				bPureModeUnlock = 0;
			}

		return errCode;
	}

	/// <summary>
	/// Builds text in a fresh TdrVisualBuf and hands its contents back in buffer, even when an
	/// error stopped the output part way.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
		TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return ret;
    }

	/// <summary>
	/// Prints every field whatever its version, in binary-layout order. A negative indent is passed
	/// unchanged to nested records; otherwise each nesting level adds one. Each count limit is
	/// checked after the count is printed, so a bad count ends the output with
	/// TDR_ERR_INVALID_REFER_COUNT.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
		TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;

		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBestScore]", "{0:d}", dwBestScore);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return errCode;
		}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHistroyBestScore]", "{0:d}", dwHistroyBestScore);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return errCode;
		}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLTNtimestamp]", "{0:d}", dwLTNtimestamp);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return errCode;
		}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevelCount]", "{0:d}", wLevelCount);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return errCode;
		}

		if ((ushort)300 < wLevelCount)
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_REFER_COUNT;
		}

		for(int i0=0; i0<wLevelCount; ++i0) 
		{
			// Null slots are skipped without output; the constructor fills every slot, so this
			// matters only if an element was later replaced with null.
			if (null == astLevelList[i0]) 
			{
			} 
			else 
			{
				// The element label carries its index i0, and the nested record's fields follow
				// it.
				errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astLevelList]", i0, true);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return errCode;
				}


				// A negative indent is handed down as it is, so nested output stays at the same
				// depth.
				if (0 > indent)
				{
					errCode = astLevelList[i0].visualize(ref destBuf, indent, separator);
				}
				else
				{
					errCode = astLevelList[i0].visualize(ref destBuf, indent + 1, separator);
				}

				if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return errCode;
				}
			}
		}//end of for(int i0=0; i0<wLevelCount; ++i0) 
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAreaNum]", "{0:d}", wAreaNum);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return errCode;
		}

		if ((ushort)10 < wAreaNum)
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_REFER_COUNT;
		}

		for(int i0=0; i0<wAreaNum; ++i0) 
		{
			if (null == astAreaList[i0]) 
			{
			} 
			else 
			{
				errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAreaList]", i0, true);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return errCode;
				}


				if (0 > indent)
				{
					errCode = astAreaList[i0].visualize(ref destBuf, indent, separator);
				}
				else
				{
					errCode = astAreaList[i0].visualize(ref destBuf, indent + 1, separator);
				}

				if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return errCode;
				}
			}
		}//end of for(int i0=0; i0<wAreaNum; ++i0) 

		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEndLessData]", true);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return errCode;
		}

		if (0 > indent)
		{
			errCode = stEndLessData.visualize(ref destBuf, indent, separator);
		}
		else
		{
			errCode = stEndLessData.visualize(ref destBuf, indent + 1, separator);
		}

		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return errCode;
		}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHideStageData]", true);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return errCode;
		}

		if (0 > indent)
		{
			errCode = stHideStageData.visualize(ref destBuf, indent, separator);
		}
		else
		{
			errCode = stHideStageData.visualize(ref destBuf, indent + 1, separator);
		}

		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return errCode;
		}
		// The array elements are printed each after a space, and one separator closes the whole array.
		errCode = TdrBufUtil.printArray(ref destBuf, indent, separator, "[LevelCountEx]", 3);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return errCode;
		}
		for(int i0=0; i0<3; ++i0) 
        {
			errCode = destBuf.sprintf(" {0:d}",LevelCountEx[i0]);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return errCode;
			}
		}

		// The closing separator ends the run of numbers; for example, values 1, 2 and 3 give " 1 2
		// 3" followed by one separator.
		errCode = destBuf.sprintf("{0}",separator);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return errCode;
        }

		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEverBestScore]", "{0:d}", dwEverBestScore);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return errCode;
		}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPureAreaNum]", "{0:d}", wPureAreaNum);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return errCode;
		}

		if ((ushort)30 < wPureAreaNum)
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_REFER_COUNT;
		}

		// As with the other lists, only entries below the count are printed.
		for(int i0=0; i0<wPureAreaNum; ++i0) 
		{
			if (null == astPureAreaList[i0]) 
			{
			} 
			else 
			{
				errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPureAreaList]", i0, true);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return errCode;
				}


				if (0 > indent)
				{
					errCode = astPureAreaList[i0].visualize(ref destBuf, indent, separator);
				}
				else
				{
					errCode = astPureAreaList[i0].visualize(ref destBuf, indent + 1, separator);
				}

				if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return errCode;
				}
			}
		}//end of for(int i0=0; i0<wPureAreaNum; ++i0) 

		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPureModeKeyMax]", "{0:d}", wPureModeKeyMax);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return errCode;
		}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPureModeKeyCur]", "{0:d}", wPureModeKeyCur);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return errCode;
		}

		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stStageSelectTowerInfo]", true);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return errCode;
		}

		if (0 > indent)
		{
			errCode = stStageSelectTowerInfo.visualize(ref destBuf, indent, separator);
		}
		else
		{
			errCode = stStageSelectTowerInfo.visualize(ref destBuf, indent + 1, separator);
		}

		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return errCode;
		}
		// Printed as two-digit hex; for example, 5 appears as 0x05.
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPureModeUnlock]", "0x{0:x2}", bPureModeUnlock);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return errCode;
		}

		return errCode;
	}

	/// <summary>
	/// Checks the buffer length and size, wraps the buffer, and returns whatever the TdrReadBuf
	/// overload gives.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
    {
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType errCode = getSizeInfo(srcBuf, ref sizeInfo);

		return errCode;
	}

	/// <summary>
	/// Returns TDR_ERR_NOT_SUPPORT_GET_NET_INFO in every case and leaves sizeInfo unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_GET_NET_INFO;
	}


    /// <summary>
    /// BASEVERSION and CURRVERSION bound the cut version: pack, unpack and load turn 0, or anything
    /// over 204, into 204 and reject anything below 1.
    /// </summary>
    public readonly static uint BASEVERSION			= 	(uint)1;
    public readonly static uint CURRVERSION			= 	(uint)204;
        	/// <summary>
        	/// Each VERSION_ value is the lowest cut version at which its field is present. The
        	/// thresholds rise in field order from 7 to 168, so at this level a higher cut version
        	/// only adds fields after the ones already present.
        	/// </summary>
        	public readonly static uint VERSION_stHideStageData = 7;
	public readonly static uint VERSION_LevelCountEx = 40;
	public readonly static uint VERSION_dwEverBestScore = 88;
	public readonly static uint VERSION_wPureAreaNum = 152;
	public readonly static uint VERSION_astPureAreaList = 152;
	public readonly static uint VERSION_wPureModeKeyMax = 156;
	public readonly static uint VERSION_wPureModeKeyCur = 156;
	public readonly static uint VERSION_stStageSelectTowerInfo = 163;
	public readonly static uint VERSION_bPureModeUnlock = 168;
}


} //namespace PkgCS
