/*
 * Decodes one ResTowerInfo record from a TdrReadBuf into this instance's fields, and the byte
 * stream must list those fields in exactly the order the code reads them. The single unpack method
 * first settles which version to decode against. It then reads scalars with typed readers,
 * length-prefixed zero-terminated strings through one repeated validation pattern, and a counted
 * skill array whose elements decode themselves with the same version. All reads share srcBuf, so a
 * field's place in the stream depends entirely on the bytes consumed before it. The first failing
 * step returns its error code at once, so fields already written keep their new values and later
 * fields are left unchanged.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO {
public partial class ResTowerInfo : tsf4g_csharp_interface
{
/// <summary>
/// Returns TDR_NO_ERROR only after every field below has been read and checked; any other value is
/// the code from the step that failed. cutVer is normalized here and then passed unchanged to each
/// astSkill element, so the caller picks the decode version once for the whole record.
/// </summary>
public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
{
	// Starts as success so the variable is defined; each read below overwrites it before it is
	// tested.
	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
	// 检查切除版本
	if ((CURRVERSION < cutVer) || (cutVer == 0))
	{
		// A cutVer of 0 and a cutVer newer than CURRVERSION both mean decode at the current
		// version; for example, 0 becomes CURRVERSION, while a value between BASEVERSION and
		// CURRVERSION is kept as given.
		cutVer = CURRVERSION;
	}
	
	if (cutVer < BASEVERSION)
	{
		// This test runs after normalization, so only an explicit nonzero cutVer below BASEVERSION
		// can fail here, and in that case nothing is read from srcBuf.
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_LESS_VERSION; 
	}

	
	/* unpack field wId*/

	iRet = srcBuf.readUInt16(ref this.wId);
	// Every read below follows this pattern: the reader's status goes into iRet, and any code
	// other than success is returned at once, so no later field is attempted after a failure.
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/*unpack szName*/
	{
	
		// Each string is stored as a UInt32 length that counts the terminating zero, followed by
		// that many bytes; for example, "abc" travels as length 4 followed by the bytes a, b, c,
		// 0.
		UInt32 uiCstrLen = 0;
		
			
		// 读取长度
		iRet = srcBuf.readUInt32(ref uiCstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	
	
		// 检查输入缓冲区余量
		if (uiCstrLen > srcBuf.getLeftSize())
		{
			// Rejecting a length larger than the bytes that remain keeps readCString from being
			// asked for data the buffer does not hold.
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_UNPACK;
		}
	
		// 检查目标字符串缓冲区长度
		if (uiCstrLen > this.szName.GetLength(0))
		{
			// The length is compared against the destination array's first dimension, so the
			// string, including its terminator, must fit in the fixed-size field.
			return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_SIZE_ON_UNPACK;
		}
		
		// 检查最小长度
		if (uiCstrLen < 1)
		{
			// A zero length is refused before any indexing, because uiCstrLen - 1 on an unsigned
			// zero would wrap to 4294967295 and point far outside the array.
			return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_SIZE;
		}
	
		// The cast to int stays in range here, since uiCstrLen is already bounded by the array
		// length.
		iRet = srcBuf.readCString(ref this.szName, (int)uiCstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// 检查'\0'
		if(0 != this.szName[uiCstrLen - 1])
		{
			// The byte at uiCstrLen - 1 must be the terminator. This check runs after readCString
			// has filled szName, so a rejected string's bytes are already in the field.
			return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_UNPACK;
		}
		
		// cstrlen counts the bytes before the first zero. Because the previous check guaranteed a
		// zero at uiCstrLen - 1, cstrlen + 1 can never exceed uiCstrLen, so the next test can only
		// catch results that are too short.
		int iCstrLen = TdrTypeUtil.cstrlen(this.szName) + 1;
	
		// 定长CString一致性检查
		
		if (uiCstrLen != iCstrLen)
		{
			// A mismatch means a zero appears before the last byte; for example, the bytes a, 0,
			// c, 0 with prefix 4 give cstrlen 1, and 2 differs from 4, so the string is rejected.
			return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_UNPACK;
		}
	}
	
	/*unpack szTowerDescription*/
	{
	
		// szTowerDescription uses the same length-prefix layout and the same checks, in the same
		// order, as szName; only the destination array and its capacity differ.
		UInt32 uiCstrLen = 0;
		
			
		// 读取长度
		iRet = srcBuf.readUInt32(ref uiCstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	
	
		// 检查输入缓冲区余量
		if (uiCstrLen > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_UNPACK;
		}
	
		// 检查目标字符串缓冲区长度
		if (uiCstrLen > this.szTowerDescription.GetLength(0))
		{
			// A description longer than szTowerDescription's array fails here even when srcBuf
			// holds enough bytes for it.
			return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_SIZE_ON_UNPACK;
		}
		
		// 检查最小长度
		if (uiCstrLen < 1)
		{
			return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_SIZE;
		}
	
		iRet = srcBuf.readCString(ref this.szTowerDescription, (int)uiCstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// 检查'\0'
		if(0 != this.szTowerDescription[uiCstrLen - 1])
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_UNPACK;
		}
		
		int iCstrLen = TdrTypeUtil.cstrlen(this.szTowerDescription) + 1;
	
		// 定长CString一致性检查
		
		if (uiCstrLen != iCstrLen)
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_UNPACK;
		}
	}
	
	/* unpack field dwMaxLevel*/

	iRet = srcBuf.readUInt32(ref this.dwMaxLevel);
	// dwMaxLevel begins a run of fixed-width fields read with no tags or separators, so each one's
	// position depends on the exact lengths of the strings before it.
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field dwMaxHealth*/

	iRet = srcBuf.readUInt32(ref this.dwMaxHealth);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field dwStartingStarLevel*/

	iRet = srcBuf.readUInt32(ref this.dwStartingStarLevel);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field dwStartingStrengthLevel*/

	iRet = srcBuf.readUInt32(ref this.dwStartingStrengthLevel);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field dwMaxStarLevel*/

	iRet = srcBuf.readUInt32(ref this.dwMaxStarLevel);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field dwRank*/

	iRet = srcBuf.readUInt32(ref this.dwRank);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field dwPropertyType*/

	iRet = srcBuf.readUInt32(ref this.dwPropertyType);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iCategory*/

	iRet = srcBuf.readInt32(ref this.iCategory);
	// readInt32 keeps iCategory signed, unlike the readUInt32 calls just above, so negative values
	// are stored as read.
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field wOpenForUse*/

	iRet = srcBuf.readUInt16(ref this.wOpenForUse);
	// wOpenForUse is a 16-bit read, and szIconBig's length prefix begins right after it.
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/*unpack szIconBig*/
	{
	
		// szIconBig repeats the string pattern, so a prefix of 0, a missing terminator or an early
		// zero each end the unpack here.
		UInt32 uiCstrLen = 0;
		
			
		// 读取长度
		iRet = srcBuf.readUInt32(ref uiCstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	
	
		// 检查输入缓冲区余量
		if (uiCstrLen > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_UNPACK;
		}
	
		// 检查目标字符串缓冲区长度
		if (uiCstrLen > this.szIconBig.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_SIZE_ON_UNPACK;
		}
		
		// 检查最小长度
		if (uiCstrLen < 1)
		{
			return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_SIZE;
		}
	
		iRet = srcBuf.readCString(ref this.szIconBig, (int)uiCstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// 检查'\0'
		if(0 != this.szIconBig[uiCstrLen - 1])
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_UNPACK;
		}
		
		int iCstrLen = TdrTypeUtil.cstrlen(this.szIconBig) + 1;
	
		// 定长CString一致性检查
		
		if (uiCstrLen != iCstrLen)
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_UNPACK;
		}
	}
	
	/*unpack szPrefabPath*/
	{
	
		// szPrefabPath is checked against its own array capacity, which can differ from
		// szIconBig's even though the steps are identical.
		UInt32 uiCstrLen = 0;
		
			
		// 读取长度
		iRet = srcBuf.readUInt32(ref uiCstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	
	
		// 检查输入缓冲区余量
		if (uiCstrLen > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_UNPACK;
		}
	
		// 检查目标字符串缓冲区长度
		if (uiCstrLen > this.szPrefabPath.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_SIZE_ON_UNPACK;
		}
		
		// 检查最小长度
		if (uiCstrLen < 1)
		{
			return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_SIZE;
		}
	
		iRet = srcBuf.readCString(ref this.szPrefabPath, (int)uiCstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// 检查'\0'
		if(0 != this.szPrefabPath[uiCstrLen - 1])
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_UNPACK;
		}
		
		int iCstrLen = TdrTypeUtil.cstrlen(this.szPrefabPath) + 1;
	
		// 定长CString一致性检查
		
		if (uiCstrLen != iCstrLen)
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_UNPACK;
		}
	}
	
	/* unpack field dwWayToGetMask*/

	iRet = srcBuf.readUInt32(ref this.dwWayToGetMask);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field dwMatID*/

	iRet = srcBuf.readUInt32(ref this.dwMatID);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field dwMatCount*/

	iRet = srcBuf.readUInt32(ref this.dwMatCount);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field dwCallCount*/

	iRet = srcBuf.readUInt32(ref this.dwCallCount);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iBuildCost*/

	iRet = srcBuf.readInt32(ref this.iBuildCost);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iSellWorth*/

	iRet = srcBuf.readInt32(ref this.iSellWorth);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field fAlertRange*/

	iRet = srcBuf.readFloat(ref this.fAlertRange);
	// readFloat handles the f-prefixed fields. Like the integer readers, it returns a status and
	// writes the value through the ref argument.
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field fAttackRange*/

	iRet = srcBuf.readFloat(ref this.fAttackRange);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iStrength*/

	iRet = srcBuf.readInt32(ref this.iStrength);
	// The long block of Int32 reads from iStrength through iBanishDefense has no per-field
	// validation; any 32-bit value, negative ones included, is accepted as read.
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iAgility*/

	iRet = srcBuf.readInt32(ref this.iAgility);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iIntellect*/

	iRet = srcBuf.readInt32(ref this.iIntellect);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iHp*/

	iRet = srcBuf.readInt32(ref this.iHp);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iCureAddition*/

	iRet = srcBuf.readInt32(ref this.iCureAddition);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iChaosAttackPoint*/

	iRet = srcBuf.readInt32(ref this.iChaosAttackPoint);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iPhysicalAttackPoint*/

	iRet = srcBuf.readInt32(ref this.iPhysicalAttackPoint);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iMagicAttackPoint*/

	iRet = srcBuf.readInt32(ref this.iMagicAttackPoint);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iFlameAttackPoint*/

	iRet = srcBuf.readInt32(ref this.iFlameAttackPoint);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iIceAttackPoint*/

	iRet = srcBuf.readInt32(ref this.iIceAttackPoint);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iStormAttackPoint*/

	iRet = srcBuf.readInt32(ref this.iStormAttackPoint);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iFlashAttackPoint*/

	iRet = srcBuf.readInt32(ref this.iFlashAttackPoint);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iPureAttackPoint*/

	iRet = srcBuf.readInt32(ref this.iPureAttackPoint);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iPoisonAttackPoint*/

	iRet = srcBuf.readInt32(ref this.iPoisonAttackPoint);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iPhysicalPenetration*/

	iRet = srcBuf.readInt32(ref this.iPhysicalPenetration);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iMagicPenetration*/

	iRet = srcBuf.readInt32(ref this.iMagicPenetration);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iFlamePenetration*/

	iRet = srcBuf.readInt32(ref this.iFlamePenetration);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iIcePenetration*/

	iRet = srcBuf.readInt32(ref this.iIcePenetration);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iStormPenetration*/

	iRet = srcBuf.readInt32(ref this.iStormPenetration);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iFlashPenetration*/

	iRet = srcBuf.readInt32(ref this.iFlashPenetration);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iPurePenetration*/

	iRet = srcBuf.readInt32(ref this.iPurePenetration);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iPoisonPenetration*/

	iRet = srcBuf.readInt32(ref this.iPoisonPenetration);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iChaosPentration*/

	iRet = srcBuf.readInt32(ref this.iChaosPentration);
	// This read must stay between iPoisonPenetration and iPhysicalDefence, because moving any
	// scalar shifts every later field in the stream.
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iPhysicalDefence*/

	iRet = srcBuf.readInt32(ref this.iPhysicalDefence);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iMagicDefence*/

	iRet = srcBuf.readInt32(ref this.iMagicDefence);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iFlameDefence*/

	iRet = srcBuf.readInt32(ref this.iFlameDefence);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iIceDefence*/

	iRet = srcBuf.readInt32(ref this.iIceDefence);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iStormDefence*/

	iRet = srcBuf.readInt32(ref this.iStormDefence);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iFlashDefence*/

	iRet = srcBuf.readInt32(ref this.iFlashDefence);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iPureDefence*/

	iRet = srcBuf.readInt32(ref this.iPureDefence);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iPoisonDefence*/

	iRet = srcBuf.readInt32(ref this.iPoisonDefence);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iChaosDefence*/

	iRet = srcBuf.readInt32(ref this.iChaosDefence);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iPhysicalCrit*/

	iRet = srcBuf.readInt32(ref this.iPhysicalCrit);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iMagicCrit*/

	iRet = srcBuf.readInt32(ref this.iMagicCrit);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iDamageToHuman*/

	iRet = srcBuf.readInt32(ref this.iDamageToHuman);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iDamageToAngel*/

	iRet = srcBuf.readInt32(ref this.iDamageToAngel);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iDamageToDemon*/

	iRet = srcBuf.readInt32(ref this.iDamageToDemon);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iDamageToElf*/

	iRet = srcBuf.readInt32(ref this.iDamageToElf);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iDamageToDragon*/

	iRet = srcBuf.readInt32(ref this.iDamageToDragon);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iDamageToUndead*/

	iRet = srcBuf.readInt32(ref this.iDamageToUndead);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iDamageToBird*/

	iRet = srcBuf.readInt32(ref this.iDamageToBird);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iDamageToGround*/

	iRet = srcBuf.readInt32(ref this.iDamageToGround);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iDamageToElement*/

	iRet = srcBuf.readInt32(ref this.iDamageToElement);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iBuffHit*/

	iRet = srcBuf.readInt32(ref this.iBuffHit);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iStunDefense*/

	iRet = srcBuf.readInt32(ref this.iStunDefense);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iSlowDefense*/

	iRet = srcBuf.readInt32(ref this.iSlowDefense);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iSilenceDefense*/

	iRet = srcBuf.readInt32(ref this.iSilenceDefense);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iConfusionDefense*/

	iRet = srcBuf.readInt32(ref this.iConfusionDefense);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field iBanishDefense*/

	iRet = srcBuf.readInt32(ref this.iBanishDefense);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field fScale*/

	iRet = srcBuf.readFloat(ref this.fScale);
	// fScale is the last scalar before the skill data, and the wValidSkillCount read next decides
	// how many skill entries follow in the stream.
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field wValidSkillCount*/

	iRet = srcBuf.readUInt16(ref this.wValidSkillCount);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* refer field astSkill*/

	if (10 < this.wValidSkillCount)
	{
		// A count above 10 is rejected before any element is decoded; for example, 11 returns
		// TDR_ERR_ARRAY_OVERFLOW without reading any skill bytes, while 10 is accepted.
		return TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW; 
	}
	
	// Only the first wValidSkillCount entries are decoded, each by its own unpack with the same
	// srcBuf and cutVer. Entries past the count are not touched by this call, and a count of 0
	// goes straight on to iAtkFilter.
	for (int i = 0; i < this.wValidSkillCount; i++)
	{
		/* unpack array astSkill*/

		iRet = this.astSkill[i].unpack(ref srcBuf, cutVer);


		// A failure inside one element stops the loop, so earlier elements keep their newly
		// decoded values.
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}		
	}
	
	
	/* unpack field iAtkFilter*/

	iRet = srcBuf.readInt32(ref this.iAtkFilter);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/*unpack szRoleVoice1*/
	{
	
		// The five szRoleVoice strings are read back to back with identical validation, so a bad
		// prefix in any one of them ends the unpack before the later ones are read.
		UInt32 uiCstrLen = 0;
		
			
		// 读取长度
		iRet = srcBuf.readUInt32(ref uiCstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	
	
		// 检查输入缓冲区余量
		if (uiCstrLen > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_UNPACK;
		}
	
		// 检查目标字符串缓冲区长度
		if (uiCstrLen > this.szRoleVoice1.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_SIZE_ON_UNPACK;
		}
		
		// 检查最小长度
		if (uiCstrLen < 1)
		{
			return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_SIZE;
		}
	
		iRet = srcBuf.readCString(ref this.szRoleVoice1, (int)uiCstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// 检查'\0'
		if(0 != this.szRoleVoice1[uiCstrLen - 1])
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_UNPACK;
		}
		
		int iCstrLen = TdrTypeUtil.cstrlen(this.szRoleVoice1) + 1;
	
		// 定长CString一致性检查
		
		if (uiCstrLen != iCstrLen)
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_UNPACK;
		}
	}
	
	/*unpack szRoleVoice2*/
	{
	
		UInt32 uiCstrLen = 0;
		
			
		// 读取长度
		iRet = srcBuf.readUInt32(ref uiCstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	
	
		// 检查输入缓冲区余量
		if (uiCstrLen > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_UNPACK;
		}
	
		// 检查目标字符串缓冲区长度
		if (uiCstrLen > this.szRoleVoice2.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_SIZE_ON_UNPACK;
		}
		
		// 检查最小长度
		if (uiCstrLen < 1)
		{
			return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_SIZE;
		}
	
		iRet = srcBuf.readCString(ref this.szRoleVoice2, (int)uiCstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// 检查'\0'
		if(0 != this.szRoleVoice2[uiCstrLen - 1])
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_UNPACK;
		}
		
		int iCstrLen = TdrTypeUtil.cstrlen(this.szRoleVoice2) + 1;
	
		// 定长CString一致性检查
		
		if (uiCstrLen != iCstrLen)
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_UNPACK;
		}
	}
	
	/*unpack szRoleVoice3*/
	{
	
		// szRoleVoice3 is checked only against its own array length, so each voice string can have
		// a different capacity.
		UInt32 uiCstrLen = 0;
		
			
		// 读取长度
		iRet = srcBuf.readUInt32(ref uiCstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	
	
		// 检查输入缓冲区余量
		if (uiCstrLen > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_UNPACK;
		}
	
		// 检查目标字符串缓冲区长度
		if (uiCstrLen > this.szRoleVoice3.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_SIZE_ON_UNPACK;
		}
		
		// 检查最小长度
		if (uiCstrLen < 1)
		{
			return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_SIZE;
		}
	
		iRet = srcBuf.readCString(ref this.szRoleVoice3, (int)uiCstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// 检查'\0'
		if(0 != this.szRoleVoice3[uiCstrLen - 1])
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_UNPACK;
		}
		
		int iCstrLen = TdrTypeUtil.cstrlen(this.szRoleVoice3) + 1;
	
		// 定长CString一致性检查
		
		if (uiCstrLen != iCstrLen)
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_UNPACK;
		}
	}
	
	/*unpack szRoleVoice4*/
	{
	
		UInt32 uiCstrLen = 0;
		
			
		// 读取长度
		iRet = srcBuf.readUInt32(ref uiCstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	
	
		// 检查输入缓冲区余量
		if (uiCstrLen > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_UNPACK;
		}
	
		// 检查目标字符串缓冲区长度
		if (uiCstrLen > this.szRoleVoice4.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_SIZE_ON_UNPACK;
		}
		
		// 检查最小长度
		if (uiCstrLen < 1)
		{
			return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_SIZE;
		}
	
		iRet = srcBuf.readCString(ref this.szRoleVoice4, (int)uiCstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// 检查'\0'
		if(0 != this.szRoleVoice4[uiCstrLen - 1])
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_UNPACK;
		}
		
		int iCstrLen = TdrTypeUtil.cstrlen(this.szRoleVoice4) + 1;
	
		// 定长CString一致性检查
		
		if (uiCstrLen != iCstrLen)
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_UNPACK;
		}
	}
	
	/*unpack szRoleVoice5*/
	{
	
		UInt32 uiCstrLen = 0;
		
			
		// 读取长度
		iRet = srcBuf.readUInt32(ref uiCstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	
	
		// 检查输入缓冲区余量
		if (uiCstrLen > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_UNPACK;
		}
	
		// 检查目标字符串缓冲区长度
		if (uiCstrLen > this.szRoleVoice5.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_SIZE_ON_UNPACK;
		}
		
		// 检查最小长度
		if (uiCstrLen < 1)
		{
			return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_SIZE;
		}
	
		iRet = srcBuf.readCString(ref this.szRoleVoice5, (int)uiCstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// 检查'\0'
		if(0 != this.szRoleVoice5[uiCstrLen - 1])
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_UNPACK;
		}
		
		int iCstrLen = TdrTypeUtil.cstrlen(this.szRoleVoice5) + 1;
	
		// 定长CString一致性检查
		
		if (uiCstrLen != iCstrLen)
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_UNPACK;
		}
	}
	
	/* unpack field wSex*/

	iRet = srcBuf.readUInt16(ref this.wSex);
	// wSex and wFSMAI are 16-bit reads placed between the voice strings and szTowerTypeIcon.
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/* unpack field wFSMAI*/

	iRet = srcBuf.readUInt16(ref this.wFSMAI);
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	/*unpack szTowerTypeIcon*/
	{
	
		UInt32 uiCstrLen = 0;
		
			
		// 读取长度
		iRet = srcBuf.readUInt32(ref uiCstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	
	
		// 检查输入缓冲区余量
		if (uiCstrLen > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_UNPACK;
		}
	
		// 检查目标字符串缓冲区长度
		if (uiCstrLen > this.szTowerTypeIcon.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_SIZE_ON_UNPACK;
		}
		
		// 检查最小长度
		if (uiCstrLen < 1)
		{
			return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_SIZE;
		}
	
		iRet = srcBuf.readCString(ref this.szTowerTypeIcon, (int)uiCstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// 检查'\0'
		if(0 != this.szTowerTypeIcon[uiCstrLen - 1])
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_UNPACK;
		}
		
		// As with the earlier strings, the terminator already confirmed at uiCstrLen - 1 ensures
		// that cstrlen stops within the bytes just read.
		int iCstrLen = TdrTypeUtil.cstrlen(this.szTowerTypeIcon) + 1;
	
		// 定长CString一致性检查
		
		if (uiCstrLen != iCstrLen)
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_UNPACK;
		}
	}
	
	/* unpack field wArmyID*/

	iRet = srcBuf.readUInt16(ref this.wArmyID);
	// wArmyID is the final field; any bytes left in srcBuf after it are neither checked nor
	// consumed here.
	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	{
		return iRet;
	}
	
	
	// iRet holds TDR_NO_ERROR at this point, since the wArmyID read succeeded and every failure
	// returned earlier.
	return iRet;
}


}
}
