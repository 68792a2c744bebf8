/*
 * Holds one battle report request and converts it between object fields and the TDR binary format,
 * and can also dump it as text. pack writes the fields in a fixed order to a TdrWriteBuf, and
 * unpack reads them back in that same order. load reads a fixed-size layout in which every array
 * slot and the full 64-byte string are present, whatever the counts say. All three first clamp
 * cutVer into 1..177 and then use the VERSION_ constants to decide which trailing fields exist, so
 * writer and reader must agree on cutVer. Nested structures are handled by calling their own pack,
 * unpack, load, visualize or construct with the same buffer and cutVer.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	/// <summary>
	/// Implements tsf4g_csharp_interface. Every method returns a TdrError.ErrorType and stops at
	/// the first result other than NO_ERROR from any write, read, print or nested call, passing
	/// that code back unchanged.
	/// </summary>
	public class CSBattleReportReq : tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates every array at its largest size (256 batch entries, 5 quest IDs, 32 card
		/// entries, 64 string bytes) and creates each nested object. This lets unpack and load fill
		/// slots by index without allocating. The count fields start at zero and say how many slots
		/// are in use.
		/// </summary>
		public CSBattleReportReq ()
		{
			astBatchLiveTime = new BatchMonsterLiveTime[256];
			for (int i = 0; i < 256;i++ )
			{
				astBatchLiveTime[i] = new BatchMonsterLiveTime();
			}
			QuestID = new uint[5];
			stBossModeData = new BossModeData();
			stFortModeData = new FortModeData();
			stEndlessModeData = new EndlessModeData();
			astWearTowerCardInfo = new WearTowerCardInfo[32];
			for (int i = 0; i < 32;i++ )
			{
				astWearTowerCardInfo[i] = new WearTowerCardInfo();
			}
			szHeroHelpFriendOpenID = new byte[64];
			stSecRoundEndData = new SecRoundEndData();
		}

		/// <summary>
		/// Returns NO_ERROR without touching any field; it resets no counts or arrays, so a reused
		/// object keeps its current values.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array, before any writing
		/// starts. buffer and usedSize are updated only when packing succeeds. On any error the
		/// caller's usedSize keeps its old value, even if some bytes were already written.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if ( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			// The writer is built over the caller's array and the given size, and the inner pack
			// works only through this writer.
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if ( TdrError.ErrorType.TDR_NO_ERROR == ret )
			{
				// The caller's reference is replaced with the array that getBeginPtr returns, and
				// usedSize becomes the number of bytes written.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}

		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means the newest layout, and anything above CURRVERSION is lowered to
			// it. For example, 0 or 200 becomes 177, while 30 stays 30.
			if ( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}

			// After the clamp cutVer is at least 1, so with BASEVERSION at 1 this return can fire
			// only if BASEVERSION is raised.
			if ( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			{
				// Fixed header: iBattleid and the four 16-bit values come first for every version.
				// unpack and load read them in this same order, so any reordering here must be
				// matched in both.
				ret = destBuf.writeInt32(  iBattleid );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = destBuf.writeUInt16(  wLevel );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = destBuf.writeUInt16(  wLifevalue );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = destBuf.writeUInt16(  wSuccessBatchCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = destBuf.writeUInt16(  wTotalBatchCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				// bBatchCount is a byte, so at most 255 entries follow, which always fits the
				// 256-slot array. Only the first bBatchCount entries are packed.
				ret = destBuf.writeUInt8(  bBatchCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{
				for ( int i0=0; i0 < bBatchCount; ++i0 )
				{
					ret = astBatchLiveTime[i0].pack(ref destBuf, cutVer);
					if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
					{
						return ret;
					}
				}
			}

			{	
				ret = destBuf.writeUInt16(  wHeroUseCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				// bComQuestNum and bClearAll are both written before the quest count is checked
				// against 5, so on the wire the count comes before the QuestID values.
				ret = destBuf.writeUInt8(  bComQuestNum );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{	
				ret = destBuf.writeUInt8(  bClearAll );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			// QuestID holds 5 slots. A count of 6 or more returns REFER_SURPASS_COUNT after bytes
			// have already gone into destBuf, and the byte[] overload then leaves usedSize
			// untouched.
			if ( 5 < bComQuestNum )
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			{
				// Only the first bComQuestNum IDs are written. With a count of 2, eight bytes
				// follow and slots 2 to 4 are not sent.
				for ( int i0=0; i0 < bComQuestNum; ++i0 )
				{
					ret = destBuf.writeUInt32(  QuestID[i0] );
					if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
					{
						return ret;
					}
				}
			}

			{
				// The three mode structures are always packed, in this order, each with the same
				// cutVer so that their own version-gated fields line up.
				ret = stBossModeData.pack(ref destBuf, cutVer);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = stFortModeData.pack(ref destBuf, cutVer);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = stEndlessModeData.pack(ref destBuf, cutVer);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				// chManualQuit and chCompleteType are signed bytes (sbyte), unlike the other
				// single-byte fields, which are unsigned.
				ret = destBuf.writeInt8(  chManualQuit );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{	
				ret = destBuf.writeUInt8(  bFeverUseCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{	
				ret = destBuf.writeUInt16(  wTotalHinderCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = destBuf.writeUInt16(  wClearHinderCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = destBuf.writeUInt16(  wMagicDropCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = destBuf.writeInt8(  chCompleteType );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{	
				ret = destBuf.writeUInt16(  wHeroDeadTimes );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = destBuf.writeUInt16(  wClearAllTime );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				// The card count is 16-bit, so values up to 65535 can be written, but the check
				// that follows caps the entries at the 32-slot array.
				ret = destBuf.writeUInt16(  wWearTowerCardCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			// As with the quests, the count is already on the wire before this bound is tested. A
			// count of 33 cards returns REFER_SURPASS_COUNT.
			if ( 32 < wWearTowerCardCount )
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			{
				for ( int i0=0; i0 < wWearTowerCardCount; ++i0 )
				{
					ret = astWearTowerCardInfo[i0].pack(ref destBuf, cutVer);
					if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
					{
						return ret;
					}
				}
			}

			// From here on, each field is written only when cutVer is at least its VERSION_
			// constant, so a reader using a lower cutVer never expects it. For example, cutVer 20
			// includes the five hero-help fields and the string (all version 4) but stops before
			// tClientEndTime (version 25).
			if ( cutVer >= VERSION_wUseHeroHelpFightNum )
			{
				ret = destBuf.writeUInt16(  wUseHeroHelpFightNum );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			if ( cutVer >= VERSION_wHeroHelpFightID )
			{
				ret = destBuf.writeUInt16(  wHeroHelpFightID );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			if ( cutVer >= VERSION_wHeroHelpFightLv )
			{
				ret = destBuf.writeUInt16(  wHeroHelpFightLv );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			if ( cutVer >= VERSION_bHeroHelpFightStar )
			{
				ret = destBuf.writeUInt8(  bHeroHelpFightStar );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			if ( cutVer >= VERSION_wHeroHelpFightStrengthLv )
			{
				ret = destBuf.writeUInt16(  wHeroHelpFightStrengthLv );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			// The string goes out as a 4-byte length, then the bytes, then a terminating zero. The
			// length slot is reserved first and filled in afterwards at RefOff, once the written
			// size is known.
			if ( cutVer >= VERSION_szHeroHelpFriendOpenID )
			{
				int RefOff_szHeroHelpFriendOpenID = destBuf.getUsedSize();
				ret = destBuf.reserve(4);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
				int PreUsedSize = destBuf.getUsedSize();

				// cstrlen counts bytes up to the first zero. 63 characters plus the terminator
				// fill the 64-byte array, so a length of 64 or more is rejected.
				int curSize = TdrTypeUtil.cstrlen( szHeroHelpFriendOpenID );
				if ( curSize >= 64 )
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				ret = destBuf.writeCString(szHeroHelpFriendOpenID,curSize);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
				// The terminator is written explicitly, so the stored length always includes it.
				ret = destBuf.writeUInt8((byte)0);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
				
				// DstLen is the byte count written after the reserved slot. For "abc", curSize is
				// 3, the terminator adds 1, and 4 is patched into the length slot. unpack later
				// requires that value to equal cstrlen + 1.
				int DstLen = destBuf.getUsedSize() - PreUsedSize;
				ret = destBuf.writeUInt32((UInt32)DstLen,RefOff_szHeroHelpFriendOpenID);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			// tClientEndTime is a 64-bit value; visualize prints it as a TDR date-time.
			if ( cutVer >= VERSION_tClientEndTime )
			{
				ret = destBuf.writeUInt64(  tClientEndTime );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			// stSecRoundEndData is on the wire only from version 25. Below that version, unpack
			// and load call its construct instead of reading it.
			if ( cutVer >= VERSION_stSecRoundEndData )
			{
				ret = stSecRoundEndData.pack(ref destBuf, cutVer);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			// Three fields arrive at version 162 and wStageTotalDis at 164. So cutVer 163 writes
			// dwCrystalTotalConsume, dwGameLeftTime and wLuoBoTotalDis, but not wStageTotalDis.
			if ( cutVer >= VERSION_dwCrystalTotalConsume )
			{
				ret = destBuf.writeUInt32(  dwCrystalTotalConsume );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			if ( cutVer >= VERSION_dwGameLeftTime )
			{
				ret = destBuf.writeUInt32(  dwGameLeftTime );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			if ( cutVer >= VERSION_wLuoBoTotalDis )
			{
				ret = destBuf.writeUInt16(  wLuoBoTotalDis );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			if ( cutVer >= VERSION_wStageTotalDis )
			{
				ret = destBuf.writeUInt16(  wStageTotalDis );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			// ret is NO_ERROR here, because every failure above has already returned.
			return ret;

		}

		/// <summary>
		/// Same buffer checks as pack. usedSize is set from the read buffer whether or not unpack
		/// succeeds, so on failure it shows how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if ( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;	
			}

			// The reader covers only the first size bytes of the caller's array.
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Same clamp as pack. The reader must use the cutVer the writer used, or the
			// version-gated tail is read from the wrong offsets.
			if ( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			{
				ret = srcBuf.readInt32( ref iBattleid );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt16( ref wLevel );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt16( ref wLifevalue );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt16( ref wSuccessBatchCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt16( ref wTotalBatchCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				// The array has 256 slots and the byte count is at most 255, so the loop that
				// follows stays inside it. Slots beyond the count are not read and keep their
				// earlier contents.
				ret = srcBuf.readUInt8( ref bBatchCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{
				for ( int i0=0; i0 < bBatchCount; ++i0 )
				{
					// Each nested entry reads with the same cutVer, so its own gated fields follow
					// the same version as this structure.
					ret = astBatchLiveTime[i0].unpack(ref srcBuf,cutVer);
					if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
					{
						return ret;
					}
				}
			}

			{	
				ret = srcBuf.readUInt16( ref wHeroUseCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt8( ref bComQuestNum );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt8( ref bClearAll );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			// The count is checked only after bClearAll is read, matching the order in which pack
			// writes them. A count above 5 stops here, before any QuestID is read.
			if ( 5 < bComQuestNum )
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			{
				for ( int i0=0; i0 < bComQuestNum; ++i0 )
				{
					ret = srcBuf.readUInt32( ref QuestID[i0] );
					if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
					{
						return ret;
					}
				}
			}

			{
				// The mode structures are read unconditionally and in the same order pack writes
				// them.
				ret = stBossModeData.unpack(ref srcBuf,cutVer);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = stFortModeData.unpack(ref srcBuf,cutVer);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = stEndlessModeData.unpack(ref srcBuf,cutVer);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readInt8( ref chManualQuit );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt8( ref bFeverUseCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt16( ref wTotalHinderCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt16( ref wClearHinderCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt16( ref wMagicDropCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt8( ref chCompleteType );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt16( ref wHeroDeadTimes );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt16( ref wClearAllTime );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt16( ref wWearTowerCardCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			// A card count above 32 stops here with REFER_SURPASS_COUNT, before any card entry is
			// read.
			if ( 32 < wWearTowerCardCount )
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			{
				for ( int i0=0; i0 < wWearTowerCardCount; ++i0 )
				{
					ret = astWearTowerCardInfo[i0].unpack(ref srcBuf,cutVer);
					if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
					{
						return ret;
					}
				}
			}

			// For each gated numeric field, a lower cutVer sets the field to 0 instead of reading
			// it, so no value is left over from an earlier unpack into the same object.
			if ( cutVer >= VERSION_wUseHeroHelpFightNum )
			{
				ret = srcBuf.readUInt16( ref wUseHeroHelpFightNum );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}
			else
			{
				wUseHeroHelpFightNum = 0;
			}

			if ( cutVer >= VERSION_wHeroHelpFightID )
			{
				ret = srcBuf.readUInt16( ref wHeroHelpFightID );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}
			else
			{
				wHeroHelpFightID = 0;
			}

			if ( cutVer >= VERSION_wHeroHelpFightLv )
			{
				ret = srcBuf.readUInt16( ref wHeroHelpFightLv );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}
			else
			{
				wHeroHelpFightLv = 0;
			}

			if ( cutVer >= VERSION_bHeroHelpFightStar )
			{
				ret = srcBuf.readUInt8( ref bHeroHelpFightStar );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}
			else
			{
				bHeroHelpFightStar = 0;
			}

			if ( cutVer >= VERSION_wHeroHelpFightStrengthLv )
			{
				ret = srcBuf.readUInt16( ref wHeroHelpFightStrengthLv );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}
			else
			{
				wHeroHelpFightStrengthLv = 0;
			}

			// Unlike the numeric fields, this block has no else branch. When cutVer is below 4,
			// the 64-byte array keeps whatever it held.
			if ( cutVer >= VERSION_szHeroHelpFriendOpenID )
			{
				uint szHeroHelpFriendOpenID_srcDataLen = 0;
				ret = srcBuf.readUInt32( ref szHeroHelpFriendOpenID_srcDataLen );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}

				// The declared length must fit both what is left in srcBuf and the 64-byte array.
				// It must also be at least 1, leaving room for the terminator.
				if ( (int)szHeroHelpFriendOpenID_srcDataLen > srcBuf.getLeftSize() )
				{	
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}

				if ( (int)szHeroHelpFriendOpenID_srcDataLen > szHeroHelpFriendOpenID.GetLength(0) )
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				if (  (1> szHeroHelpFriendOpenID_srcDataLen) )
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				 
				ret = srcBuf.readCString( ref szHeroHelpFriendOpenID, (int)szHeroHelpFriendOpenID_srcDataLen );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
				// The last copied byte must be the terminator, and cstrlen + 1 must equal the
				// length, so a zero inside the string is rejected. Example: length 4 with bytes
				// a,0,b,0 gives cstrlen 1, and 2 != 4 returns STR_LEN_CONFLICT.
				if ( 0 != szHeroHelpFriendOpenID[szHeroHelpFriendOpenID_srcDataLen - 1] )
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				int strLen = TdrTypeUtil.cstrlen(szHeroHelpFriendOpenID) + 1;
				if ( (int)szHeroHelpFriendOpenID_srcDataLen != strLen )
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}

			if ( cutVer >= VERSION_tClientEndTime )
			{
				ret = srcBuf.readUInt64( ref tClientEndTime );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}
			else
			{
				tClientEndTime = 0;
			}

			if ( cutVer >= VERSION_stSecRoundEndData )
			{
				ret = stSecRoundEndData.unpack(ref srcBuf,cutVer);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}
			else
			{
				// Below version 25 the nested structure is not on the wire, so construct is called
				// on it in place of a read.
				ret = stSecRoundEndData.construct();
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			if ( cutVer >= VERSION_dwCrystalTotalConsume )
			{
				ret = srcBuf.readUInt32( ref dwCrystalTotalConsume );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}
			else
			{
				dwCrystalTotalConsume = 0;
			}

			if ( cutVer >= VERSION_dwGameLeftTime )
			{
				ret = srcBuf.readUInt32( ref dwGameLeftTime );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}
			else
			{
				dwGameLeftTime = 0;
			}

			if ( cutVer >= VERSION_wLuoBoTotalDis )
			{
				ret = srcBuf.readUInt16( ref wLuoBoTotalDis );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}
			else
			{
				wLuoBoTotalDis = 0;
			}

			if ( cutVer >= VERSION_wStageTotalDis )
			{
				ret = srcBuf.readUInt16( ref wStageTotalDis );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}
			else
			{
				wStageTotalDis = 0;
			}

			return ret;
		}

		/// <summary>
		/// Same checks and usedSize handling as the unpack wrapper, but it calls load, which reads
		/// the fixed-size layout.
		/// </summary>
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if ( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer );
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}

		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
		{
			// disableEndian is set on srcBuf before any read. The nested load calls further down
			// receive this same srcBuf, so they run with that setting too.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			{
				ret = srcBuf.readInt32( ref iBattleid );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt16( ref wLevel );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt16( ref wLifevalue );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt16( ref wSuccessBatchCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt16( ref wTotalBatchCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				// The count is stored but does not limit the following loop; load always reads all
				// 256 batch entries.
				ret = srcBuf.readUInt8( ref bBatchCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{
				for ( int i0=0; i0 < 256; ++i0 )
				{
					ret = astBatchLiveTime[i0].load(ref srcBuf,cutVer);
					if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
					{
						return ret;
					}
				}
			}

			{	
				ret = srcBuf.readUInt16( ref wHeroUseCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt8( ref bComQuestNum );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt8( ref bClearAll );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{
				// All 5 QuestID slots are read regardless of bComQuestNum. There is no bound check
				// here, because the loop never uses the count.
				for ( int i0=0; i0 < 5; ++i0 )
				{
					ret = srcBuf.readUInt32( ref QuestID[i0] );
					if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
					{
						return ret;
					}
				}
			}

			{
				ret = stBossModeData.load(ref srcBuf,cutVer);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = stFortModeData.load(ref srcBuf,cutVer);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = stEndlessModeData.load(ref srcBuf,cutVer);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readInt8( ref chManualQuit );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt8( ref bFeverUseCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt16( ref wTotalHinderCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt16( ref wClearHinderCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt16( ref wMagicDropCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt8( ref chCompleteType );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt16( ref wHeroDeadTimes );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{	
				ret = srcBuf.readUInt16( ref wClearAllTime );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt16( ref wWearTowerCardCount );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{
				// All 32 card slots are read, whatever wWearTowerCardCount holds.
				for ( int i0=0; i0 < 32; ++i0 )
				{
					ret = astWearTowerCardInfo[i0].load(ref srcBuf,cutVer);
					if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
					{
						return ret;
					}
				}
			}

			if ( cutVer >= VERSION_wUseHeroHelpFightNum )
			{
				ret = srcBuf.readUInt16( ref wUseHeroHelpFightNum );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}
			else
			{
				wUseHeroHelpFightNum = 0;
			}

			if ( cutVer >= VERSION_wHeroHelpFightID )
			{
				ret = srcBuf.readUInt16( ref wHeroHelpFightID );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}
			else
			{
				wHeroHelpFightID = 0;
			}

			if ( cutVer >= VERSION_wHeroHelpFightLv )
			{
				ret = srcBuf.readUInt16( ref wHeroHelpFightLv );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}
			else
			{
				wHeroHelpFightLv = 0;
			}

			if ( cutVer >= VERSION_bHeroHelpFightStar )
			{
				ret = srcBuf.readUInt8( ref bHeroHelpFightStar );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}
			else
			{
				bHeroHelpFightStar = 0;
			}

			if ( cutVer >= VERSION_wHeroHelpFightStrengthLv )
			{
				ret = srcBuf.readUInt16( ref wHeroHelpFightStrengthLv );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}
			else
			{
				wHeroHelpFightStrengthLv = 0;
			}

			if ( cutVer >= VERSION_szHeroHelpFriendOpenID )
			{
				// The string is read as a fixed 64-byte field, with none of the length-prefix or
				// terminator checks that unpack applies.
				int szHeroHelpFriendOpenID_srcDataLen = 64;
				ret = srcBuf.readCString( ref szHeroHelpFriendOpenID, szHeroHelpFriendOpenID_srcDataLen);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			if ( cutVer >= VERSION_tClientEndTime )
			{
				ret = srcBuf.readUInt64( ref tClientEndTime );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}
			else
			{
				tClientEndTime = 0;
			}

			if ( cutVer >= VERSION_stSecRoundEndData )
			{
				ret = stSecRoundEndData.load(ref srcBuf,cutVer);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}
			else
			{
				// As in unpack, construct is called in place of a read when cutVer is below 25.
				ret = stSecRoundEndData.construct();
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			if ( cutVer >= VERSION_dwCrystalTotalConsume )
			{
				ret = srcBuf.readUInt32( ref dwCrystalTotalConsume );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}
			else
			{
				dwCrystalTotalConsume = 0;
			}

			if ( cutVer >= VERSION_dwGameLeftTime )
			{
				ret = srcBuf.readUInt32( ref dwGameLeftTime );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}
			else
			{
				dwGameLeftTime = 0;
			}

			if ( cutVer >= VERSION_wLuoBoTotalDis )
			{
				ret = srcBuf.readUInt16( ref wLuoBoTotalDis );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}
			else
			{
				wLuoBoTotalDis = 0;
			}

			if ( cutVer >= VERSION_wStageTotalDis )
			{
				ret = srcBuf.readUInt16( ref wStageTotalDis );
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}
			else
			{
				wStageTotalDis = 0;
			}

			return ret;

		}

		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf and copies it into buffer even when printing
		/// fails part way. The caller then gets a partial dump along with the error code.
		/// </summary>
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}

		/// <summary>
		/// Prints every field, including the version-gated ones, because no cutVer is involved.
		/// Each line uses the given indent and separator.
		/// </summary>
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleid]", "{0:d}", iBattleid);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLifevalue]", "{0:d}", wLifevalue);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSuccessBatchCount]", "{0:d}", wSuccessBatchCount);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTotalBatchCount]", "{0:d}", wTotalBatchCount);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				// Byte and sbyte fields are printed as two-digit hex, such as 0x0a for 10; wider
				// fields are printed in decimal.
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBatchCount]", "0x{0:x2}", bBatchCount);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{
				// Only the first bBatchCount entries are printed, and a null slot is skipped
				// instead of stopping the loop.
				for ( int i0=0; i0 < bBatchCount; ++i0 )
				{
					if ( null == astBatchLiveTime[i0] )
						continue;

					ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBatchLiveTime]", i0, true);
					if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
					{
						return ret;
					}
					// A negative indent is passed unchanged to nested structures, while zero or
					// more is raised by one. Nesting therefore deepens the indent only when
					// indenting is in use.
					if ( 0 > indent)
					{
						ret = astBatchLiveTime[i0].visualize(ref destBuf, indent, separator);
					}
					else
					{
						ret = astBatchLiveTime[i0].visualize(ref destBuf, indent + 1, separator);
					}
					if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
					{
						return ret;
					}
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeroUseCount]", "{0:d}", wHeroUseCount);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bComQuestNum]", "0x{0:x2}", bComQuestNum);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bClearAll]", "0x{0:x2}", bClearAll);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			// The quest count is checked before the array is printed. A count of 6 or more returns
			// REFER_SURPASS_COUNT with the earlier fields already in destBuf.
			if ( 5 < bComQuestNum )
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			{
				// printArray writes the label with the count, then each ID follows after a space,
				// and the separator ends the line. A count of 2 with IDs 7 and 9 yields " 7 9"
				// followed by the separator.
				ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[QuestID]", (long)bComQuestNum);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
				for ( int i0=0; i0 < bComQuestNum; ++i0 )
				{
					ret = destBuf.sprintf(" {0:d}",QuestID[i0]);
					if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
					{
						return ret;
					}
				}
				ret = destBuf.sprintf("{0}",separator);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{
				// Each nested structure gets a header line for its field name, followed by its own
				// fields printed through its visualize.
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBossModeData]", true);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
				if ( 0 > indent)
				{
					ret = stBossModeData.visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = stBossModeData.visualize(ref destBuf, indent + 1, separator);
				}
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFortModeData]", true);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
				if ( 0 > indent)
				{
					ret = stFortModeData.visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = stFortModeData.visualize(ref destBuf, indent + 1, separator);
				}
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEndlessModeData]", true);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
				if ( 0 > indent)
				{
					ret = stEndlessModeData.visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = stEndlessModeData.visualize(ref destBuf, indent + 1, separator);
				}
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chManualQuit]", "0x{0:x2}", chManualQuit);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFeverUseCount]", "0x{0:x2}", bFeverUseCount);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTotalHinderCount]", "{0:d}", wTotalHinderCount);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wClearHinderCount]", "{0:d}", wClearHinderCount);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMagicDropCount]", "{0:d}", wMagicDropCount);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chCompleteType]", "0x{0:x2}", chCompleteType);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeroDeadTimes]", "{0:d}", wHeroDeadTimes);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wClearAllTime]", "{0:d}", wClearAllTime);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wWearTowerCardCount]", "{0:d}", wWearTowerCardCount);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			// A card count above 32 returns REFER_SURPASS_COUNT before any card is printed.
			if ( 32 < wWearTowerCardCount )
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			{
				// As with the batches, only the first wWearTowerCardCount slots are printed, and
				// null ones are skipped.
				for ( int i0=0; i0 < wWearTowerCardCount; ++i0 )
				{
					if ( null == astWearTowerCardInfo[i0] )
						continue;

					ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astWearTowerCardInfo]", i0, true);
					if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
					{
						return ret;
					}
					if ( 0 > indent)
					{
						ret = astWearTowerCardInfo[i0].visualize(ref destBuf, indent, separator);
					}
					else
					{
						ret = astWearTowerCardInfo[i0].visualize(ref destBuf, indent + 1, separator);
					}
					if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
					{
						return ret;
					}
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wUseHeroHelpFightNum]", "{0:d}", wUseHeroHelpFightNum);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeroHelpFightID]", "{0:d}", wHeroHelpFightID);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeroHelpFightLv]", "{0:d}", wHeroHelpFightLv);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroHelpFightStar]", "0x{0:x2}", bHeroHelpFightStar);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret  )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeroHelpFightStrengthLv]", "{0:d}", wHeroHelpFightStrengthLv);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				// The whole 64-byte array is handed to printString.
				if ( TdrError.ErrorType.TDR_NO_ERROR != (ret= TdrBufUtil.printString(ref destBuf, indent, separator, "[szHeroHelpFriendOpenID]", szHeroHelpFriendOpenID) ) )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printTdrDateTime(ref destBuf, indent, separator, "[tClientEndTime]", tClientEndTime);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSecRoundEndData]", true);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
				if ( 0 > indent)
				{
					ret = stSecRoundEndData.visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = stSecRoundEndData.visualize(ref destBuf, indent + 1, separator);
				}
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCrystalTotalConsume]", "{0:d}", dwCrystalTotalConsume);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGameLeftTime]", "{0:d}", dwGameLeftTime);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLuoBoTotalDis]", "{0:d}", wLuoBoTotalDis);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStageTotalDis]", "{0:d}", wStageTotalDis);
				if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}

			// Reached only when every print above succeeded.
			return ret;

		}

		/// <summary>
		/// Checks the buffer length against size, then forwards to the TdrReadBuf overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref UInt32 sizeInfo )
		{
			if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}

		/// <summary>
		/// Returns HAVE_NOT_SET_SIZEINFO for any input without reading, so sizeInfo is never
		/// changed.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref UInt32 sizeInfo )
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}



		/// <summary>
		/// BASEVERSION and CURRVERSION bound cutVer. Each VERSION_ constant is the lowest cutVer at
		/// which that field is packed, unpacked or loaded.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 177;
		public static readonly uint VERSION_wUseHeroHelpFightNum = 4;
		public static readonly uint VERSION_wHeroHelpFightID = 4;
		public static readonly uint VERSION_wHeroHelpFightLv = 4;
		public static readonly uint VERSION_bHeroHelpFightStar = 4;
		public static readonly uint VERSION_wHeroHelpFightStrengthLv = 4;
		public static readonly uint VERSION_szHeroHelpFriendOpenID = 4;
		public static readonly uint VERSION_tClientEndTime = 25;
		public static readonly uint VERSION_stSecRoundEndData = 25;
		public static readonly uint VERSION_dwCrystalTotalConsume = 162;
		public static readonly uint VERSION_dwGameLeftTime = 162;
		public static readonly uint VERSION_wLuoBoTotalDis = 162;
		public static readonly uint VERSION_wStageTotalDis = 164;
		public Int32 iBattleid;
		public UInt16 wLevel;
		public UInt16 wLifevalue;
		public UInt16 wSuccessBatchCount;
		public UInt16 wTotalBatchCount;
		/// <summary>
		/// bBatchCount, bComQuestNum and wWearTowerCardCount set how many slots of
		/// astBatchLiveTime, QuestID and astWearTowerCardInfo pack, unpack and visualize use; load
		/// ignores them.
		/// </summary>
		public byte bBatchCount;
		public BatchMonsterLiveTime[] astBatchLiveTime;
		public UInt16 wHeroUseCount;
		public byte bComQuestNum;
		public byte bClearAll;
		public UInt32[] QuestID;
		public BossModeData stBossModeData;
		public FortModeData stFortModeData;
		public EndlessModeData stEndlessModeData;
		public sbyte chManualQuit;
		public byte bFeverUseCount;
		public UInt16 wTotalHinderCount;
		public UInt16 wClearHinderCount;
		public UInt16 wMagicDropCount;
		public sbyte chCompleteType;
		public UInt16 wHeroDeadTimes;
		public UInt16 wClearAllTime;
		public UInt16 wWearTowerCardCount;
		public WearTowerCardInfo[] astWearTowerCardInfo;
		public UInt16 wUseHeroHelpFightNum;
		public UInt16 wHeroHelpFightID;
		public UInt16 wHeroHelpFightLv;
		public byte bHeroHelpFightStar;
		public UInt16 wHeroHelpFightStrengthLv;
		/// <summary>
		/// Zero-terminated byte string in a 64-byte array, holding at most 63 bytes of text.
		/// </summary>
		public byte[] szHeroHelpFriendOpenID;
		public UInt64 tClientEndTime;
		public SecRoundEndData stSecRoundEndData;
		public UInt32 dwCrystalTotalConsume;
		public UInt32 dwGameLeftTime;
		public UInt16 wLuoBoTotalDis;
		public UInt16 wStageTotalDis;
	} // public class CSBattleReportReq
} // namespace PkgCS
