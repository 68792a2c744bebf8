/*
 * Reads one level configuration record from a TDR read buffer into the fields of this partial
 * class, using a fixed field order that is also the byte layout of the record. The method first
 * settles the version to read: zero or anything above CURRVERSION becomes CURRVERSION, and
 * anything below BASEVERSION is refused before any byte is consumed. It then reads plain integers
 * and a float, zero-terminated strings each preceded by a uint32 byte count, fixed-length arrays,
 * and count-prefixed arrays whose counts are bounded before their elements are read. Nested
 * records are handed the same buffer and the same settled version through their own unpack calls.
 * The first failing read or check returns its error at once, so fields read earlier keep their new
 * values and later fields keep whatever they held before.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public partial class ResLevelConfig: tsf4g_csharp_interface
	{
		/// <summary>
		/// The buffer is passed by ref so every read, including those inside nested unpack calls,
		/// advances one shared read position; the success code is returned only after the last
		/// field, szLevelIcon, has been read and validated.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer ) 
		{
			// Every read below overwrites iRet and every non-success value returns immediately, so
			// the value that reaches the final return is always TDR_NO_ERROR.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// 当输入的版本号为0或者大于本机版本的时候，设置为本机版本号
			if ((0 == (cutVer)) || ((CURRVERSION) < (cutVer)))
			{
				// Example: cutVer 0 or CURRVERSION + 1 both become CURRVERSION, while a value
				// between BASEVERSION and CURRVERSION is kept unchanged and passed on to the
				// nested unpack calls.
				cutVer = CURRVERSION;
			}
			// 要读的版本小于最低支持的版本
			if (BASEVERSION > cutVer)
			{
				// After the clamp above cutVer is at most CURRVERSION, so this fires only for a
				// nonzero request below BASEVERSION; nothing has been read yet, so the buffer
				// position is unchanged on this error.
				return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_CUTVER_SMALL_THAN_BASEVER);
			}
			// Unpack机器无关信息
			
			iRet = srcBuf.readUInt16(ref wArea);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wSceneTileIndex);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wMonstDataLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// 变长数组szBGM
			{
				// Each string block follows the same pattern: a uint32 count that includes the
				// terminating zero, then that many bytes, then two checks that the text ends
				// exactly at the counted byte.
				uint szBGM_Num = 0;
				iRet = srcBuf.readUInt32(ref szBGM_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// Checked against the bytes still left before touching the array, so an oversized
				// count fails without reading any string bytes; the four count bytes themselves
				// have already been consumed.
				if ((int)szBGM_Num > srcBuf.getLeftSize())
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_HIT_MAX_OCCUR_NUM_OF_SIZE_INDICATOR);
				}
				// Second bound: the count may not exceed the fixed length of the destination
				// array, e.g. a 40-byte count into a 32-element array is refused here.
				if ((int)szBGM_Num > szBGM.GetLength(0))
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW_DEFINED_ELE_NUM);
				}
				// A count of zero is refused, so even an empty string occupies one byte on the
				// wire: count 1 followed by a single zero byte.
				if (((uint)1) > szBGM_Num)
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRLEN_LESS_THAN_LOW_LIMIT);
				}
				// Reads into the existing array rather than a new one; bytes past the count keep
				// their previous contents, which the terminator checks below make harmless.
				iRet = srcBuf.readCString(ref szBGM, (int)szBGM_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// The checks above guarantee 1 <= count <= array length, so this index is always
				// in range; the counted bytes must end with a zero.
				if (0 != szBGM[szBGM_Num - 1])
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
				// Example: "abc" plus a zero has count 4, cstrlen gives 3, plus one is 4 and it
				// passes; bytes "ab", zero, "c", zero have count 5 but give 2 + 1 = 3 and are
				// refused even though the last byte is zero.
				int szBGM_actualLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szBGM) + 1; // 计算实际长度 add terminated zero
				if (szBGM_Num != szBGM_actualLen)																 // 和变长数组指示长度不匹配
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
			}
			// 变长数组szSceneName
			{
				// Same count, bound, terminator and length rules as the szBGM block, applied to
				// szSceneName.
				uint szSceneName_Num = 0;
				iRet = srcBuf.readUInt32(ref szSceneName_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if ((int)szSceneName_Num > srcBuf.getLeftSize())
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_HIT_MAX_OCCUR_NUM_OF_SIZE_INDICATOR);
				}
				if ((int)szSceneName_Num > szSceneName.GetLength(0))
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW_DEFINED_ELE_NUM);
				}
				if (((uint)1) > szSceneName_Num)
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRLEN_LESS_THAN_LOW_LIMIT);
				}
				// On success the count bytes and szSceneName_Num string bytes have been consumed,
				// leaving the buffer at the count of szDisplayName.
				iRet = srcBuf.readCString(ref szSceneName, (int)szSceneName_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 != szSceneName[szSceneName_Num - 1])
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
				int szSceneName_actualLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szSceneName) + 1; // 计算实际长度 add terminated zero
				if (szSceneName_Num != szSceneName_actualLen)																 // 和变长数组指示长度不匹配
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
			}
			// 变长数组szDisplayName
			{
				// Same validation pattern as szBGM; any of its four checks returning an error
				// leaves szDisplayName partly or fully unchanged.
				uint szDisplayName_Num = 0;
				iRet = srcBuf.readUInt32(ref szDisplayName_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if ((int)szDisplayName_Num > srcBuf.getLeftSize())
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_HIT_MAX_OCCUR_NUM_OF_SIZE_INDICATOR);
				}
				if ((int)szDisplayName_Num > szDisplayName.GetLength(0))
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW_DEFINED_ELE_NUM);
				}
				if (((uint)1) > szDisplayName_Num)
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRLEN_LESS_THAN_LOW_LIMIT);
				}
				iRet = srcBuf.readCString(ref szDisplayName, (int)szDisplayName_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 != szDisplayName[szDisplayName_Num - 1])
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
				int szDisplayName_actualLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szDisplayName) + 1; // 计算实际长度 add terminated zero
				if (szDisplayName_Num != szDisplayName_actualLen)																 // 和变长数组指示长度不匹配
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
			}
			// A single uint16 sits between two strings, so its position depends on the exact
			// lengths of the strings before it.
			iRet = srcBuf.readUInt16(ref wGameMode);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// 变长数组szTutorial
			{
				// szTutorial string block, validated by the same rules as szBGM.
				uint szTutorial_Num = 0;
				iRet = srcBuf.readUInt32(ref szTutorial_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if ((int)szTutorial_Num > srcBuf.getLeftSize())
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_HIT_MAX_OCCUR_NUM_OF_SIZE_INDICATOR);
				}
				if ((int)szTutorial_Num > szTutorial.GetLength(0))
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW_DEFINED_ELE_NUM);
				}
				if (((uint)1) > szTutorial_Num)
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRLEN_LESS_THAN_LOW_LIMIT);
				}
				iRet = srcBuf.readCString(ref szTutorial, (int)szTutorial_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 != szTutorial[szTutorial_Num - 1])
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
				int szTutorial_actualLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szTutorial) + 1; // 计算实际长度 add terminated zero
				if (szTutorial_Num != szTutorial_actualLen)																 // 和变长数组指示长度不匹配
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
			}
			// No count is stored on the wire for TowerInfo: exactly 8 uint16 values, 16 bytes, are
			// always read, so the array must have at least 8 elements.
			for (int i = 0; i < 8; i++) { 
			iRet = srcBuf.readUInt16(ref TowerInfo[i]);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			// uint32 read directly into dwStartCoin.
			iRet = srcBuf.readUInt32(ref dwStartCoin);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// 变长数组szGuardingMesh
			{
				// szGuardingMesh string block with the same count and terminator checks as szBGM.
				uint szGuardingMesh_Num = 0;
				iRet = srcBuf.readUInt32(ref szGuardingMesh_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if ((int)szGuardingMesh_Num > srcBuf.getLeftSize())
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_HIT_MAX_OCCUR_NUM_OF_SIZE_INDICATOR);
				}
				if ((int)szGuardingMesh_Num > szGuardingMesh.GetLength(0))
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW_DEFINED_ELE_NUM);
				}
				if (((uint)1) > szGuardingMesh_Num)
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRLEN_LESS_THAN_LOW_LIMIT);
				}
				iRet = srcBuf.readCString(ref szGuardingMesh, (int)szGuardingMesh_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 != szGuardingMesh[szGuardingMesh_Num - 1])
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
				int szGuardingMesh_actualLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szGuardingMesh) + 1; // 计算实际长度 add terminated zero
				if (szGuardingMesh_Num != szGuardingMesh_actualLen)																 // 和变长数组指示长度不匹配
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
			}
			// The only float field in the record, read with readFloat.
			iRet = srcBuf.readFloat(ref fScale);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// uint16 followed by three uint32 fields read in sequence.
			iRet = srcBuf.readUInt16(ref wStartLuoboHp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwClearBaseScore);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwBaseExp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwFailExp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// One-byte field; the next field, a uint32, starts directly after it with no padding
			// between reads.
			iRet = srcBuf.readUInt8(ref bRandomTower);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Two uint32 values follow, then the szBossIcon string.
			iRet = srcBuf.readUInt32(ref dwRandomTowerCost);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwMaxTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// 变长数组szBossIcon
			{
				// szBossIcon string block; a bad terminator or mismatched length returns
				// TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED like the others.
				uint szBossIcon_Num = 0;
				iRet = srcBuf.readUInt32(ref szBossIcon_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if ((int)szBossIcon_Num > srcBuf.getLeftSize())
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_HIT_MAX_OCCUR_NUM_OF_SIZE_INDICATOR);
				}
				if ((int)szBossIcon_Num > szBossIcon.GetLength(0))
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW_DEFINED_ELE_NUM);
				}
				if (((uint)1) > szBossIcon_Num)
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRLEN_LESS_THAN_LOW_LIMIT);
				}
				iRet = srcBuf.readCString(ref szBossIcon, (int)szBossIcon_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 != szBossIcon[szBossIcon_Num - 1])
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
				int szBossIcon_actualLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szBossIcon) + 1; // 计算实际长度 add terminated zero
				if (szBossIcon_Num != szBossIcon_actualLen)																 // 和变长数组指示长度不匹配
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
			}
			// Two uint32 fields precede the fixed ItemHpAddition array.
			iRet = srcBuf.readUInt32(ref dwMonsterHpAddition);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwMonsterAtkAddition);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Fixed array with no count on the wire: always 3 uint32 values, 12 bytes, so
			// ItemHpAddition must hold at least 3 elements.
			for (int i = 0; i < 3; i++) { 
			iRet = srcBuf.readUInt32(ref ItemHpAddition[i]);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			// Three uint32 values then two uint16 values, read in order.
			iRet = srcBuf.readUInt32(ref dwPathLength);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwFortBaseScore);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwFortScoreDecRate);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wTipTowerID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wNewTowerId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// 变长数组szLevelTarget
			{
				// szLevelTarget string block, same rules as szBGM.
				uint szLevelTarget_Num = 0;
				iRet = srcBuf.readUInt32(ref szLevelTarget_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if ((int)szLevelTarget_Num > srcBuf.getLeftSize())
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_HIT_MAX_OCCUR_NUM_OF_SIZE_INDICATOR);
				}
				if ((int)szLevelTarget_Num > szLevelTarget.GetLength(0))
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW_DEFINED_ELE_NUM);
				}
				if (((uint)1) > szLevelTarget_Num)
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRLEN_LESS_THAN_LOW_LIMIT);
				}
				iRet = srcBuf.readCString(ref szLevelTarget, (int)szLevelTarget_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 != szLevelTarget[szLevelTarget_Num - 1])
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
				int szLevelTarget_actualLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szLevelTarget) + 1; // 计算实际长度 add terminated zero
				if (szLevelTarget_Num != szLevelTarget_actualLen)																 // 和变长数组指示长度不匹配
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
			}
			// uint16, then a byte, then two signed 32-bit integers read with readInt32.
			iRet = srcBuf.readUInt16(ref wTreasurePrefabIndex);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bIsHaveHero);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iEvaluateParam2);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iEvaluateParam3);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// 定长数组astDifficultyCfg
			for (int i = 0; i < 3; ++i)
			{
				// Fixed count of 3 nested records: each element's own unpack reads from the same
				// shared buffer position with the same settled cutVer, so the array and its three
				// elements must already exist before this call.
				iRet = astDifficultyCfg[i].unpack(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			// One-byte count that governs how many astInnerBuyInfo records follow in the buffer.
			iRet = srcBuf.readUInt8(ref bInnerBuyCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Counts up to 3 are accepted, e.g. 4 is refused; the rejected value has already been
			// stored in bInnerBuyCount when this returns.
			if (3 < bInnerBuyCount)
			{
				return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_PROC_ARRAY_REFER_TO_ILLEGAL_VAR);
			}
			// 变长数组astInnerBuyInfo
			for (int i = 0; i < bInnerBuyCount; ++i)
			{
				// Only the first bInnerBuyCount elements are read; elements past the count are not
				// touched and keep their earlier contents.
				iRet = astInnerBuyInfo[i].unpack(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			// Two uint32 values and one uint16 value are read before the run of one-byte fields.
			iRet = srcBuf.readUInt32(ref dwDropMpRate);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwDropMpMax);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wClearBlockAwardType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Seven consecutive single-byte fields, each read with readUInt8.
			iRet = srcBuf.readUInt8(ref bHeroSkillCanUseNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bHeroCanUseFever);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bHeroCanUseFriend);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bHeroCanDrag);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bHeroCanCharge);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bAdviceMinLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bAdviceMaxLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// uint16 read just before the szSuccessVideo string.
			iRet = srcBuf.readUInt16(ref wMinPlayerLv);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// 变长数组szSuccessVideo
			{
				// szSuccessVideo string block, same count and terminator rules as szBGM.
				uint szSuccessVideo_Num = 0;
				iRet = srcBuf.readUInt32(ref szSuccessVideo_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if ((int)szSuccessVideo_Num > srcBuf.getLeftSize())
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_HIT_MAX_OCCUR_NUM_OF_SIZE_INDICATOR);
				}
				if ((int)szSuccessVideo_Num > szSuccessVideo.GetLength(0))
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW_DEFINED_ELE_NUM);
				}
				if (((uint)1) > szSuccessVideo_Num)
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRLEN_LESS_THAN_LOW_LIMIT);
				}
				iRet = srcBuf.readCString(ref szSuccessVideo, (int)szSuccessVideo_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 != szSuccessVideo[szSuccessVideo_Num - 1])
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
				int szSuccessVideo_actualLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szSuccessVideo) + 1; // 计算实际长度 add terminated zero
				if (szSuccessVideo_Num != szSuccessVideo_actualLen)																 // 和变长数组指示长度不匹配
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
			}
			// uint16 then two one-byte fields.
			iRet = srcBuf.readUInt16(ref wNewNeutralHouseId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bUseChoosedTower);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bIsPureMode);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A run of signed 32-bit fields interrupted by one byte, bIsSmall, so the four-byte
			// fields after it are not aligned to four-byte offsets in the stream.
			iRet = srcBuf.readInt32(ref iDifficultyLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bIsSmall);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iCopyDifficulty);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iHeroExp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// This count is a signed int32, unlike the byte counts elsewhere, so it needs a lower
			// bound as well as an upper one.
			iRet = srcBuf.readInt32(ref iMonsterCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 > iMonsterCount)
			{
				// Negative counts are refused before any astMonsterList element is read.
				return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_INDICATED_NUM_BIGGER_THAN_ARRAY_MIN);
			}
			// Counts 0 to 5 pass, e.g. 6 is refused with the same error code the byte counts use.
			if (5 < iMonsterCount)
			{
				return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_PROC_ARRAY_REFER_TO_ILLEGAL_VAR);
			}
			// 变长数组astMonsterList
			for (int i = 0; i < iMonsterCount; ++i)
			{
				// Reads iMonsterCount nested records with the shared buffer and cutVer; a count of
				// 0 reads nothing and leaves the list untouched.
				iRet = astMonsterList[i].unpack(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			// Three uint16 fields follow the monster list.
			iRet = srcBuf.readUInt16(ref wBeforeCheck);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wAfterCheck);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wEnergyConsumption);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Three signed 32-bit fields, then the szAccordingDrop string.
			iRet = srcBuf.readInt32(ref iClearExperience);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iClearGold);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iChallengesNumber);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// 变长数组szAccordingDrop
			{
				// szAccordingDrop string block, validated like szBGM.
				uint szAccordingDrop_Num = 0;
				iRet = srcBuf.readUInt32(ref szAccordingDrop_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if ((int)szAccordingDrop_Num > srcBuf.getLeftSize())
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_HIT_MAX_OCCUR_NUM_OF_SIZE_INDICATOR);
				}
				if ((int)szAccordingDrop_Num > szAccordingDrop.GetLength(0))
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW_DEFINED_ELE_NUM);
				}
				if (((uint)1) > szAccordingDrop_Num)
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRLEN_LESS_THAN_LOW_LIMIT);
				}
				iRet = srcBuf.readCString(ref szAccordingDrop, (int)szAccordingDrop_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 != szAccordingDrop[szAccordingDrop_Num - 1])
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
				int szAccordingDrop_actualLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAccordingDrop) + 1; // 计算实际长度 add terminated zero
				if (szAccordingDrop_Num != szAccordingDrop_actualLen)																 // 和变长数组指示长度不匹配
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
			}
			// uint16 placed between two strings.
			iRet = srcBuf.readUInt16(ref wWipeItemId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// 变长数组szChapterName
			{
				// szChapterName string block, same four checks and length match as szBGM.
				uint szChapterName_Num = 0;
				iRet = srcBuf.readUInt32(ref szChapterName_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if ((int)szChapterName_Num > srcBuf.getLeftSize())
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_HIT_MAX_OCCUR_NUM_OF_SIZE_INDICATOR);
				}
				if ((int)szChapterName_Num > szChapterName.GetLength(0))
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW_DEFINED_ELE_NUM);
				}
				if (((uint)1) > szChapterName_Num)
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRLEN_LESS_THAN_LOW_LIMIT);
				}
				iRet = srcBuf.readCString(ref szChapterName, (int)szChapterName_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 != szChapterName[szChapterName_Num - 1])
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
				int szChapterName_actualLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szChapterName) + 1; // 计算实际长度 add terminated zero
				if (szChapterName_Num != szChapterName_actualLen)																 // 和变长数组指示长度不匹配
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
			}
			// Two uint16 fields, then the szConversationBegin string.
			iRet = srcBuf.readUInt16(ref wHeartMonsterID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wWallMonsterID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// 变长数组szConversationBegin
			{
				// szConversationBegin string block, same rules as szBGM.
				uint szConversationBegin_Num = 0;
				iRet = srcBuf.readUInt32(ref szConversationBegin_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if ((int)szConversationBegin_Num > srcBuf.getLeftSize())
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_HIT_MAX_OCCUR_NUM_OF_SIZE_INDICATOR);
				}
				if ((int)szConversationBegin_Num > szConversationBegin.GetLength(0))
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW_DEFINED_ELE_NUM);
				}
				if (((uint)1) > szConversationBegin_Num)
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRLEN_LESS_THAN_LOW_LIMIT);
				}
				iRet = srcBuf.readCString(ref szConversationBegin, (int)szConversationBegin_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 != szConversationBegin[szConversationBegin_Num - 1])
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
				int szConversationBegin_actualLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szConversationBegin) + 1; // 计算实际长度 add terminated zero
				if (szConversationBegin_Num != szConversationBegin_actualLen)																 // 和变长数组指示长度不匹配
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
			}
			// Signed int32 between the two conversation strings.
			iRet = srcBuf.readInt32(ref iConversationDelay);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// 变长数组szConversationOver
			{
				// szConversationOver string block, same rules as szBGM.
				uint szConversationOver_Num = 0;
				iRet = srcBuf.readUInt32(ref szConversationOver_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if ((int)szConversationOver_Num > srcBuf.getLeftSize())
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_HIT_MAX_OCCUR_NUM_OF_SIZE_INDICATOR);
				}
				if ((int)szConversationOver_Num > szConversationOver.GetLength(0))
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW_DEFINED_ELE_NUM);
				}
				if (((uint)1) > szConversationOver_Num)
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRLEN_LESS_THAN_LOW_LIMIT);
				}
				iRet = srcBuf.readCString(ref szConversationOver, (int)szConversationOver_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 != szConversationOver[szConversationOver_Num - 1])
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
				int szConversationOver_actualLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szConversationOver) + 1; // 计算实际长度 add terminated zero
				if (szConversationOver_Num != szConversationOver_actualLen)																 // 和变长数组指示长度不匹配
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
			}
			// Four signed 32-bit fields read in order before the assist tower count.
			iRet = srcBuf.readInt32(ref iBsDelay);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iCdDelay);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iCmDelay);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iIsBoss);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// One-byte count for the astAssistInTowers records that follow.
			iRet = srcBuf.readUInt8(ref bAssistInTowerNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Counts up to 5 accepted, e.g. 6 refused before any element is read; the rejected
			// count stays in bAssistInTowerNum.
			if (5 < bAssistInTowerNum)
			{
				return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_PROC_ARRAY_REFER_TO_ILLEGAL_VAR);
			}
			// 变长数组astAssistInTowers
			for (int i = 0; i < bAssistInTowerNum; ++i)
			{
				// Each of the first bAssistInTowerNum elements reads its own record from the
				// shared buffer with the same cutVer.
				iRet = astAssistInTowers[i].unpack(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			// Two uint16 fields then a uint32 are read before the path effect count.
			iRet = srcBuf.readUInt16(ref wFitFightScore);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wFitFightScoreRit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwMaxCoin);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// One-byte count that decides how many uint32 EffectPaths values follow.
			iRet = srcBuf.readUInt8(ref bPathEffectNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Counts up to 5 accepted; a larger value returns here before any EffectPaths element
			// is read.
			if (5 < bPathEffectNum)
			{
				return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_PROC_ARRAY_REFER_TO_ILLEGAL_VAR);
			}
			// 变长数组EffectPaths
			for (int i = 0; i < bPathEffectNum; ++i)
			{ 
			// Reads bPathEffectNum uint32 values; a count of 0 reads none and leaves EffectPaths
			// unchanged.
			iRet = srcBuf.readUInt32(ref EffectPaths[i]);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			// 变长数组szLevelIcon
			{
				// szLevelIcon is the final field of the record and uses the same string checks as
				// szBGM.
				uint szLevelIcon_Num = 0;
				iRet = srcBuf.readUInt32(ref szLevelIcon_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if ((int)szLevelIcon_Num > srcBuf.getLeftSize())
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_HIT_MAX_OCCUR_NUM_OF_SIZE_INDICATOR);
				}
				if ((int)szLevelIcon_Num > szLevelIcon.GetLength(0))
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW_DEFINED_ELE_NUM);
				}
				if (((uint)1) > szLevelIcon_Num)
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRLEN_LESS_THAN_LOW_LIMIT);
				}
				iRet = srcBuf.readCString(ref szLevelIcon, (int)szLevelIcon_Num);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 != szLevelIcon[szLevelIcon_Num - 1])
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
				// A mismatch here fails the whole unpack even though every earlier field has
				// already been stored.
				int szLevelIcon_actualLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szLevelIcon) + 1; // 计算实际长度 add terminated zero
				if (szLevelIcon_Num != szLevelIcon_actualLen)																 // 和变长数组指示长度不匹配
				{
					return(tsf4g_tdr_csharp.TdrError.ErrorType)(TdrError.ErrorType.TDR_ERR_STRNLEN_GREAT_THAN_MAX_BUT_NO_ZERO_ENDED);
				}
			}
			// Reached only when every read and check succeeded, so iRet here is TDR_NO_ERROR and
			// the buffer sits just past the record.
			return iRet;
		}
	}
}
