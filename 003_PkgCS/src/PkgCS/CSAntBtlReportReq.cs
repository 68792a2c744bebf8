/*
 * Holds the fields of a battle report request and moves them between this object and TDR byte
 * buffers, and also renders them as indented text. The constructor allocates a fixed 2048-slot
 * monster array and the nested records, and construct() resets every field to its default. pack
 * writes the fields in one fixed order, and unpack and load read them back in that same order.
 * Fields added at versions 228 and 230 are written or read only when the cut version reaches them;
 * when reading below that version they are reset to defaults. Every method stops at the first
 * non-success code and returns it, so later fields stay untouched.
 */
using tsf4g_tdr_csharp;
using System.Xml.Serialization;


namespace PkgCS
{
	/// <summary>
	/// A version-aware record: CURRVERSION 230 is the newest layout, and a caller's cut version
	/// selects an older, shorter layout.
	/// </summary>
	public class CSAntBtlReportReq : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION=1;
		public static readonly uint CURRVERSION=230;
		/// <summary>
		/// Each VERSION_ constant is the lowest cut version whose layout contains that field. For
		/// example, cut version 229 includes stLastStairsHeroState but neither of the two fields
		/// tagged 230.
		/// </summary>
		public static readonly uint VERSION_stLastStairsHeroState=228;
		public static readonly uint VERSION_wUseHeroSkillTimes=230;
		public static readonly uint VERSION_bUseHeroFeverTimes=230;
		public ushort wLevel;
		public ushort wEndBatch;
		/// <summary>
		/// Number of leading astAntMonsterData entries that pack, unpack and visualize handle;
		/// those methods reject a value above 2048 with TDR_ERR_COMMON_BASE_MIN_ERROR.
		/// </summary>
		public ushort wMonsterDataCnt;
		public AntMonsterData[] astAntMonsterData;
		public ushort wLastStairsBatch;
		public ushort wLastStairsLuoBo;
		public CSSecEndData stCSSecEndData;
		public int iCrystalSteal;
		public int iCrystalBack;
		public int iNewModeEnemyHpMax;
		public int iNewModeEnemyHpMin;
		public HeroStateArray stLastStairsHeroState;
		public ushort wUseHeroSkillTimes;
		public byte bUseHeroFeverTimes;
		public CSAntBtlReportReq()
		{
			// Capacity 2048 matches the bound checks below. Every slot is filled so construct,
			// load and the count-driven loops can call into any entry without meeting null.
			astAntMonsterData = new AntMonsterData[2048];
			for(int i=0;i<2048;++i)
			{
				astAntMonsterData[i] = new AntMonsterData();
			}
			stCSSecEndData = new CSSecEndData();
			stLastStairsHeroState = new HeroStateArray();
		}
		/// <summary>
		/// Resets fields in declaration order. A nested construct failure returns at once and
		/// leaves the later fields with their previous values.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			wLevel = 0;
			wEndBatch = 0;
			wMonsterDataCnt = 0;
			for( int i = 0; i < 2048; ++ i )
			{
			iRet = astAntMonsterData[i].construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			}
			wLastStairsBatch = 0;
			wLastStairsLuoBo = 0;
			iRet = stCSSecEndData.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iCrystalSteal = (int)(0);
			iCrystalBack = (int)(0);
			// Both enemy HP bounds default to 207 rather than 0.
			iNewModeEnemyHpMax = (int)(207);
			iNewModeEnemyHpMin = (int)(207);
			iRet = stLastStairsHeroState.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			wUseHeroSkillTimes = 0;
			bUseHeroFeverTimes = 0;
			return iRet;
		}
		/// <summary>
		/// Rejects a size larger than the array. On success it reassigns buffer to the writer's
		/// start and sets usedSize to the bytes written; on failure both keep the values the caller
		/// passed in.
		/// </summary>
		public TdrError.ErrorType pack(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		/// <summary>
		/// Writes fields in declaration order, and unpack and load depend on exactly this order.
		/// Moving or inserting a field here without the same change there breaks decoding.
		/// </summary>
		public TdrError.ErrorType pack(
			ref TdrWriteBuf destBuf,
			uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Zero or any value above 230 means "newest". For example, cutVer 0 or 500 becomes
			// 230, while 228 stays 228.
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
				return TdrError.ErrorType.TDR_ERR_INVALID_CUT_VERSION;
			iRet = destBuf.writeUInt16(wLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = destBuf.writeUInt16(wEndBatch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = destBuf.writeUInt16(wMonsterDataCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			// The count is checked only after it has been written, so on this error the buffer
			// already holds wLevel, wEndBatch and the count.
			if( 2048 < wMonsterDataCnt )
				return TdrError.ErrorType.TDR_ERR_COMMON_BASE_MIN_ERROR;
			// Only the first wMonsterDataCnt entries go on the wire; for example, a count of 3
			// writes entries 0 to 2 and none of the other 2045.
			for( int i = 0; i < wMonsterDataCnt; ++ i )
			{
			iRet = astAntMonsterData[i].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			}
			iRet = destBuf.writeUInt16(wLastStairsBatch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = destBuf.writeUInt16(wLastStairsLuoBo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = stCSSecEndData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = destBuf.writeInt32(iCrystalSteal);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = destBuf.writeInt32(iCrystalBack);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = destBuf.writeInt32(iNewModeEnemyHpMax);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = destBuf.writeInt32(iNewModeEnemyHpMin);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			// With cutVer 228 this block runs but the two blocks tagged 230 do not; with cutVer
			// 227 none of the three run and the output ends after iNewModeEnemyHpMin.
			if (VERSION_stLastStairsHeroState <= cutVer)
			{
				iRet = stLastStairsHeroState.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
					return iRet;
			}
			if (VERSION_wUseHeroSkillTimes <= cutVer)
			{
				iRet = destBuf.writeUInt16(wUseHeroSkillTimes);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
					return iRet;
			}
			if (VERSION_bUseHeroFeverTimes <= cutVer)
			{
				iRet = destBuf.writeUInt8(bUseHeroFeverTimes);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
					return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// usedSize is set even when unpacking fails, so it shows how far reading got before the
		/// error.
		/// </summary>
		public TdrError.ErrorType unpack(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			TdrReadBuf srcBuf  = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType unpack(
			ref TdrReadBuf srcBuf,
			uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Same clamping as pack, so both sides agree on the layout when given the same cut
			// version.
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
				return TdrError.ErrorType.TDR_ERR_INVALID_CUT_VERSION;
			iRet = srcBuf.readUInt16(ref wLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = srcBuf.readUInt16(ref wEndBatch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = srcBuf.readUInt16(ref wMonsterDataCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			// The count is validated before any entry is read, which keeps the loop inside the
			// 2048-slot array. Entries past the count keep whatever they held before.
			if( 2048 < wMonsterDataCnt )
				return TdrError.ErrorType.TDR_ERR_COMMON_BASE_MIN_ERROR;
			for( int i = 0; i < wMonsterDataCnt; ++ i )
			{
			iRet = astAntMonsterData[i].unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wLastStairsBatch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = srcBuf.readUInt16(ref wLastStairsLuoBo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = stCSSecEndData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = srcBuf.readInt32(ref iCrystalSteal);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = srcBuf.readInt32(ref iCrystalBack);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = srcBuf.readInt32(ref iNewModeEnemyHpMax);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = srcBuf.readInt32(ref iNewModeEnemyHpMin);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			if (VERSION_stLastStairsHeroState <= cutVer)
			{
				iRet = stLastStairsHeroState.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
					return iRet;
			}
			else
			{
			// When the stream predates version 228, the field is reset through construct so no
			// value from an earlier message survives; its result is checked just below.
			iRet = stLastStairsHeroState.construct();
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			if (VERSION_wUseHeroSkillTimes <= cutVer)
			{
				iRet = srcBuf.readUInt16(ref wUseHeroSkillTimes);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
					return iRet;
			}
			else
			{
			// Absent in layouts before 230, so it is zeroed to match the construct default rather
			// than keeping an old value.
			wUseHeroSkillTimes = 0;
			}
			if (VERSION_bUseHeroFeverTimes <= cutVer)
			{
				iRet = srcBuf.readUInt8(ref bUseHeroFeverTimes);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
					return iRet;
			}
			else
			{
			bUseHeroFeverTimes = 0;
			}
			return iRet;
		}
		/// <summary>
		/// Same argument checks and usedSize behaviour as the unpack wrapper, but it decodes
		/// through load.
		/// </summary>
		public TdrError.ErrorType load(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			TdrReadBuf srcBuf  = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Differs from unpack in two ways: it calls disableEndian on the buffer before reading,
		/// and it reads the monster array as a fixed block.
		/// </summary>
		public TdrError.ErrorType load(
			ref TdrReadBuf srcBuf,
			uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
				return TdrError.ErrorType.TDR_ERR_INVALID_CUT_VERSION;
			iRet = srcBuf.readUInt16(ref wLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = srcBuf.readUInt16(ref wEndBatch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = srcBuf.readUInt16(ref wMonsterDataCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
				// Reads all 2048 slots whatever wMonsterDataCnt says, so the expected input has
				// room for every slot and the count is not checked against 2048 here.
				for( int i = 0; i < 2048; ++ i )
			{
			iRet = astAntMonsterData[i].load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wLastStairsBatch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = srcBuf.readUInt16(ref wLastStairsLuoBo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = stCSSecEndData.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = srcBuf.readInt32(ref iCrystalSteal);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = srcBuf.readInt32(ref iCrystalBack);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = srcBuf.readInt32(ref iNewModeEnemyHpMax);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = srcBuf.readInt32(ref iNewModeEnemyHpMin);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			if (VERSION_stLastStairsHeroState <= cutVer)
			{
				iRet = stLastStairsHeroState.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
					return iRet;
			}
			else
			{
			// Same reset as in unpack for layouts older than 228.
			iRet = stLastStairsHeroState.construct();
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			if (VERSION_wUseHeroSkillTimes <= cutVer)
			{
				iRet = srcBuf.readUInt16(ref wUseHeroSkillTimes);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
					return iRet;
			}
			else
			{
			wUseHeroSkillTimes = 0;
			}
			if (VERSION_bUseHeroFeverTimes <= cutVer)
			{
				iRet = srcBuf.readUInt8(ref bUseHeroFeverTimes);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
					return iRet;
			}
			else
			{
			bUseHeroFeverTimes = 0;
			}
			return iRet;
		}
		/// <summary>
		/// Assigns the text to buffer even on failure, so a partial dump can still be inspected.
		/// </summary>
		public TdrError.ErrorType visualize(
			ref string buffer,
			int indent,
			char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		/// <summary>
		/// Prints every field in pack order, regardless of version, including fields a given cut
		/// version would omit.
		/// </summary>
		public TdrError.ErrorType visualize(
			ref TdrVisualBuf destBuf,
			int indent,
			char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEndBatch]", "{0:d}", wEndBatch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMonsterDataCnt]", "{0:d}", wMonsterDataCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			// The count is printed first and then checked, so an out-of-range count ends the dump
			// right after its own line instead of indexing past the array.
			if( 2048 < wMonsterDataCnt )
				return TdrError.ErrorType.TDR_ERR_COMMON_BASE_MIN_ERROR;
			for( int i = 0; i < wMonsterDataCnt; ++ i )
			{
			// Null slots are skipped without output, and the index label for such a slot is not
			// printed.
			if (null == astAntMonsterData[i])
				continue;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAntMonsterData]", i, true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			// A negative indent is passed on unchanged, while a non-negative one is increased by
			// one so nested records print one level deeper.
			if( 0 > indent )
			{
				iRet = astAntMonsterData[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astAntMonsterData[i].visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLastStairsBatch]", "{0:d}", wLastStairsBatch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLastStairsLuoBo]", "{0:d}", wLastStairsLuoBo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSSecEndData]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			if( 0 > indent )
			{
				iRet = stCSSecEndData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stCSSecEndData.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCrystalSteal]", "{0:d}", iCrystalSteal);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCrystalBack]", "{0:d}", iCrystalBack);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNewModeEnemyHpMax]", "{0:d}", iNewModeEnemyHpMax);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNewModeEnemyHpMin]", "{0:d}", iNewModeEnemyHpMin);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLastStairsHeroState]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			if( 0 > indent )
			{
				iRet = stLastStairsHeroState.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stLastStairsHeroState.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wUseHeroSkillTimes]", "{0:d}", wUseHeroSkillTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			// The byte is printed as two hex digits, for example 10 appears as 0x0a.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUseHeroFeverTimes]", "0x{0:x2}", bUseHeroFeverTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
				return iRet;
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(
			byte[] buffer,
			int size,
			ref uint sizeInfo)
		{
			// Checks the lengths and then delegates to the overload below.
			if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			TdrReadBuf srcBuf  = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(
			TdrReadBuf srcBuf,
			ref uint sizeInfo)
		{
			// Always returns TDR_ERR_METALIB_NET_PACKAGE_NO_SIZEINFO and leaves sizeInfo
			// unchanged, whatever the buffer holds.
			return TdrError.ErrorType.TDR_ERR_METALIB_NET_PACKAGE_NO_SIZEINFO;
		}
	}
}
