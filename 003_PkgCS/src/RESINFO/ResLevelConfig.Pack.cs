/*
 * Serializes one level-configuration record into a TdrWriteBuf as a fixed sequence of fields.
 * Numbers go in through typed write calls, and nested records pack themselves into the same
 * buffer. Each string is preceded by a 4-byte slot that is reserved first and filled in afterwards
 * with the byte count of the string and its terminator. Variable-length arrays write their count
 * before their elements, and that count must be within a fixed maximum. The first non-success
 * result ends packing and is returned, and bytes already written are left in the buffer.
 */
using tsf4g_tdr_csharp;
namespace RESINFO
{
public partial class ResLevelConfig  : tsf4g_csharp_interface
{
	/// <summary>
	/// Packs every field in declaration order and returns TDR_NO_ERROR only if all writes and limit
	/// checks pass. The field order and widths here are the wire layout, so changing either breaks
	/// whatever reads the bytes. cutVer is normalized here and then passed unchanged to every
	/// nested pack call. Apart from that and the early version check, this method does not use
	/// cutVer: each field below is written whatever its value. Fixed-size arrays must hold at least
	/// as many elements as their loops read, or indexing throws instead of returning an error code.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{

		// Holds the result of the latest write. It is checked after each step, so it is still
		// TDR_NO_ERROR when control reaches the final return.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0, or one newer than this type knows, means "pack at the current version".
		// For example, 0 becomes CURRVERSION, and any value above CURRVERSION is clamped down to
		// it.
		if( 0 == cutVer || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}

		// Once clamped, cutVer can only be too small. A request below BASEVERSION fails before
		// anything is written to the buffer.
		if( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		// From here on, every write is followed by the same check, which stops at the first
		// failure. Nothing written earlier is undone, so on error destBuf holds a partial record.
		iRet = destBuf.writeUInt16(wArea);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt16(wLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt16(wSceneTileIndex);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt16(wMonstDataLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		// Records the offset where the 4-byte length prefix for szBGM will go, so the length can
		// be written back there once the string's size is known.
		int iBegin_szBGM = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		// Taken after the reservation, this offset marks the start of the string bytes. The stored
		// length therefore excludes the 4 prefix bytes themselves.
		int iCur_szBGM = destBuf.getUsedSize();
		int strnlen_szBGM = TdrTypeUtil.cstrlen(szBGM);
		// The limit applies to the length without the terminator. With the terminator added below,
		// at most 32 bytes are stored: 31 characters plus one zero byte. A string of 32 or more
		// fails with nothing of it written, although the 4-byte slot is already reserved.
		if (strnlen_szBGM >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		// Writes exactly the counted characters. The terminating zero is added separately on the
		// next write, so it is always present regardless of what the string holds.
		iRet = destBuf.writeCString(szBGM, strnlen_szBGM);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		// The length is the number of bytes used since iCur_szBGM. For example, if the string and
		// terminator advance the buffer from 40 to 44, the stored length is 4.
		uint szBGMPackLen = (uint)(destBuf.getUsedSize() - iCur_szBGM);
		// Backpatches the reserved slot at iBegin_szBGM with the computed length rather than
		// appending. The prefix and string are written in this order because the length is known
		// only after the string has been written.
		iRet = destBuf.writeUInt32(szBGMPackLen, iBegin_szBGM);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		// Same reserve, write, terminate and backpatch sequence as szBGM. It is used for every
		// string field below, with only the length limit varying.
		int iBegin_szSceneName = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iCur_szSceneName = destBuf.getUsedSize();
		int strnlen_szSceneName = TdrTypeUtil.cstrlen(szSceneName);
		if (strnlen_szSceneName >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szSceneName, strnlen_szSceneName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		uint szSceneNamePackLen = (uint)(destBuf.getUsedSize() - iCur_szSceneName);
		iRet = destBuf.writeUInt32(szSceneNamePackLen, iBegin_szSceneName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iBegin_szDisplayName = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iCur_szDisplayName = destBuf.getUsedSize();
		int strnlen_szDisplayName = TdrTypeUtil.cstrlen(szDisplayName);
		if (strnlen_szDisplayName >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szDisplayName, strnlen_szDisplayName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		uint szDisplayNamePackLen = (uint)(destBuf.getUsedSize() - iCur_szDisplayName);
		iRet = destBuf.writeUInt32(szDisplayNamePackLen, iBegin_szDisplayName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt16(wGameMode);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iBegin_szTutorial = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iCur_szTutorial = destBuf.getUsedSize();
		int strnlen_szTutorial = TdrTypeUtil.cstrlen(szTutorial);
		if (strnlen_szTutorial >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szTutorial, strnlen_szTutorial);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		uint szTutorialPackLen = (uint)(destBuf.getUsedSize() - iCur_szTutorial);
		iRet = destBuf.writeUInt32(szTutorialPackLen, iBegin_szTutorial);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		// Writes all 8 entries of TowerInfo with no count prefix, so readers take the element
		// count from the layout. The array must have at least 8 elements.
		for (int i = 0; i < 8; i++)
		{
			iRet = destBuf.writeUInt16(TowerInfo[i]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
		}
		iRet = destBuf.writeUInt32(dwStartCoin);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iBegin_szGuardingMesh = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iCur_szGuardingMesh = destBuf.getUsedSize();
		int strnlen_szGuardingMesh = TdrTypeUtil.cstrlen(szGuardingMesh);
		if (strnlen_szGuardingMesh >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szGuardingMesh, strnlen_szGuardingMesh);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		uint szGuardingMeshPackLen = (uint)(destBuf.getUsedSize() - iCur_szGuardingMesh);
		iRet = destBuf.writeUInt32(szGuardingMeshPackLen, iBegin_szGuardingMesh);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		// Uses the buffer's float encoding, whose byte layout is decided by TdrWriteBuf and not by
		// this method.
		iRet = destBuf.writeFloat(fScale);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt16(wStartLuoboHp);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt32(dwClearBaseScore);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt32(dwBaseExp);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt32(dwFailExp);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt8(bRandomTower);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt32(dwRandomTowerCost);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt32(dwMaxTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iBegin_szBossIcon = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iCur_szBossIcon = destBuf.getUsedSize();
		int strnlen_szBossIcon = TdrTypeUtil.cstrlen(szBossIcon);
		if (strnlen_szBossIcon >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szBossIcon, strnlen_szBossIcon);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		uint szBossIconPackLen = (uint)(destBuf.getUsedSize() - iCur_szBossIcon);
		iRet = destBuf.writeUInt32(szBossIconPackLen, iBegin_szBossIcon);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt32(dwMonsterHpAddition);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt32(dwMonsterAtkAddition);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		// Fixed count of 3 with no prefix, as with TowerInfo. ItemHpAddition must have at least 3
		// elements.
		for (int i = 0; i < 3; i++)
		{
			iRet = destBuf.writeUInt32(ItemHpAddition[i]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
		}
		iRet = destBuf.writeUInt32(dwPathLength);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt32(dwFortBaseScore);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt32(dwFortScoreDecRate);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt16(wTipTowerID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt16(wNewTowerId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iBegin_szLevelTarget = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iCur_szLevelTarget = destBuf.getUsedSize();
		int strnlen_szLevelTarget = TdrTypeUtil.cstrlen(szLevelTarget);
		// This string allows up to 127 characters plus the terminator, so it uses a wider limit
		// than the 32-byte strings above.
		if (strnlen_szLevelTarget >= 128)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szLevelTarget, strnlen_szLevelTarget);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		uint szLevelTargetPackLen = (uint)(destBuf.getUsedSize() - iCur_szLevelTarget);
		iRet = destBuf.writeUInt32(szLevelTargetPackLen, iBegin_szLevelTarget);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt16(wTreasurePrefabIndex);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt8(bIsHaveHero);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeInt32(iEvaluateParam2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeInt32(iEvaluateParam3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		// Exactly 3 nested difficulty records are packed in place, each with the same normalized
		// cutVer. An error from any of them ends this pack call and is returned.
		for (int i = 0; i < 3; i++)
		{
			iRet = astDifficultyCfg[i].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
		}
		// The count byte is written before its bound is checked. A count above 3 therefore fails
		// with that byte already in the buffer.
		iRet = destBuf.writeUInt8(bInnerBuyCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
	
		// Limits the loop to the 3 entries allowed for this list. For example, bInnerBuyCount 4
		// returns TDR_ERR_REFER_SURPASS_COUNT, and 0 packs no elements.
		if (3 < bInnerBuyCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;        
		}
		// Only the first bInnerBuyCount entries are packed. Any later entries in astInnerBuyInfo
		// are not written.
		for (int i = 0; i < bInnerBuyCount; i++)
		{
			iRet = astInnerBuyInfo[i].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
		}

		iRet = destBuf.writeUInt32(dwDropMpRate);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt32(dwDropMpMax);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt16(wClearBlockAwardType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt8(bHeroSkillCanUseNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt8(bHeroCanUseFever);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt8(bHeroCanUseFriend);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt8(bHeroCanDrag);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt8(bHeroCanCharge);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt8(bAdviceMinLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt8(bAdviceMaxLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt16(wMinPlayerLv);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iBegin_szSuccessVideo = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iCur_szSuccessVideo = destBuf.getUsedSize();
		int strnlen_szSuccessVideo = TdrTypeUtil.cstrlen(szSuccessVideo);
		// This string and several below are limited to 63 characters plus the terminator, for 64
		// stored bytes at most.
		if (strnlen_szSuccessVideo >= 64)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szSuccessVideo, strnlen_szSuccessVideo);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		uint szSuccessVideoPackLen = (uint)(destBuf.getUsedSize() - iCur_szSuccessVideo);
		iRet = destBuf.writeUInt32(szSuccessVideoPackLen, iBegin_szSuccessVideo);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt16(wNewNeutralHouseId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt8(bUseChoosedTower);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt8(bIsPureMode);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeInt32(iDifficultyLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt8(bIsSmall);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeInt32(iCopyDifficulty);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeInt32(iHeroExp);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		// The monster count is a signed 32-bit value. It is written first and then checked at both
		// ends.
		iRet = destBuf.writeInt32(iMonsterCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		// A negative count is rejected with its own error code before the loop. Without this
		// check, a negative value would make the loop below run zero times and pass silently.
		if (0 > iMonsterCount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;        
		}
		// Caps the monster list at 5 entries. For example, iMonsterCount 6 fails here after its 4
		// bytes are already written.
		if (5 < iMonsterCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;        
		}
		// Each monster entry packs itself in place right after the count, so the reader sees the
		// count followed by that many entries.
		for (int i = 0; i < iMonsterCount; i++)
		{
			iRet = astMonsterList[i].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
		}

		iRet = destBuf.writeUInt16(wBeforeCheck);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt16(wAfterCheck);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt16(wEnergyConsumption);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeInt32(iClearExperience);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeInt32(iClearGold);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeInt32(iChallengesNumber);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iBegin_szAccordingDrop = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iCur_szAccordingDrop = destBuf.getUsedSize();
		int strnlen_szAccordingDrop = TdrTypeUtil.cstrlen(szAccordingDrop);
		if (strnlen_szAccordingDrop >= 64)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szAccordingDrop, strnlen_szAccordingDrop);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		uint szAccordingDropPackLen = (uint)(destBuf.getUsedSize() - iCur_szAccordingDrop);
		iRet = destBuf.writeUInt32(szAccordingDropPackLen, iBegin_szAccordingDrop);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt16(wWipeItemId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iBegin_szChapterName = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iCur_szChapterName = destBuf.getUsedSize();
		int strnlen_szChapterName = TdrTypeUtil.cstrlen(szChapterName);
		if (strnlen_szChapterName >= 128)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szChapterName, strnlen_szChapterName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		uint szChapterNamePackLen = (uint)(destBuf.getUsedSize() - iCur_szChapterName);
		iRet = destBuf.writeUInt32(szChapterNamePackLen, iBegin_szChapterName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt16(wHeartMonsterID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt16(wWallMonsterID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iBegin_szConversationBegin = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iCur_szConversationBegin = destBuf.getUsedSize();
		int strnlen_szConversationBegin = TdrTypeUtil.cstrlen(szConversationBegin);
		if (strnlen_szConversationBegin >= 64)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szConversationBegin, strnlen_szConversationBegin);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		uint szConversationBeginPackLen = (uint)(destBuf.getUsedSize() - iCur_szConversationBegin);
		iRet = destBuf.writeUInt32(szConversationBeginPackLen, iBegin_szConversationBegin);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeInt32(iConversationDelay);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iBegin_szConversationOver = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iCur_szConversationOver = destBuf.getUsedSize();
		int strnlen_szConversationOver = TdrTypeUtil.cstrlen(szConversationOver);
		if (strnlen_szConversationOver >= 64)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szConversationOver, strnlen_szConversationOver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		uint szConversationOverPackLen = (uint)(destBuf.getUsedSize() - iCur_szConversationOver);
		iRet = destBuf.writeUInt32(szConversationOverPackLen, iBegin_szConversationOver);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeInt32(iBsDelay);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeInt32(iCdDelay);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeInt32(iCmDelay);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeInt32(iIsBoss);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		// Follows the same write-then-check pattern as the other counted lists. The byte is
		// emitted and then tested against a maximum of 5.
		iRet = destBuf.writeUInt8(bAssistInTowerNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
	
		if (5 < bAssistInTowerNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;        
		}
		// Only the first bAssistInTowerNum nested records are packed, each with the normalized
		// cutVer.
		for (int i = 0; i < bAssistInTowerNum; i++)
		{
			iRet = astAssistInTowers[i].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
		}

		iRet = destBuf.writeUInt16(wFitFightScore);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt16(wFitFightScoreRit);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt32(dwMaxCoin);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		// Counts the EffectPaths entries that follow. Values above 5 are rejected after the count
		// byte is written.
		iRet = destBuf.writeUInt8(bPathEffectNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
	
		if (5 < bPathEffectNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;        
		}
		// Only the first bPathEffectNum 32-bit values are written. For example, a count of 2
		// writes 2 values and adds 8 bytes after the count byte.
		int j = 0;
		for (; j < bPathEffectNum; j++)
		{
			iRet = destBuf.writeUInt32(EffectPaths[j]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
		}

		// Last field: a length-prefixed string limited to 127 characters, packed with the same
		// reserve-and-backpatch sequence.
		int iBegin_szLevelIcon = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iCur_szLevelIcon = destBuf.getUsedSize();
		int strnlen_szLevelIcon = TdrTypeUtil.cstrlen(szLevelIcon);
		if (strnlen_szLevelIcon >= 128)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szLevelIcon, strnlen_szLevelIcon);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		uint szLevelIconPackLen = (uint)(destBuf.getUsedSize() - iCur_szLevelIcon);
		iRet = destBuf.writeUInt32(szLevelIconPackLen, iBegin_szLevelIcon);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		// Reached only when every step succeeded, so this always returns TDR_NO_ERROR.
		return iRet;
	}
}
}
