/*
 * Serializes one tower scene configuration record into a TDR write buffer as a fixed sequence of
 * binary fields, stopping at the first write that reports an error and returning that error code.
 * The method first settles the version to pack against, then writes integers, floats and single
 * bytes, four length-prefixed strings, and a counted group of nested phase records that are packed
 * with the same version. For each string, a 4-byte slot is reserved, the text and a zero byte are
 * written, and the slot is then filled with the byte count. The order of the writes defines the
 * byte layout, so any reader has to consume the fields in exactly this order.
 */
using tsf4g_tdr_csharp;
namespace RESINFO
{
 //塔的场景相关的配置数据
 public partial class ResTowerConfigSceneData : tsf4g_csharp_interface
 {
  /// <summary>
  /// Writes every field in the order it appears below and returns TDR_NO_ERROR only if each write
  /// succeeded. Nothing is rolled back on failure, so after an error destBuf still holds whatever
  /// bytes were written before the failing step.
  /// </summary>
  public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
  {
   // Starts as the success code so that the final return reports success when every check along
   // the way passed.
   TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
   // Normalizes the requested version: a cutVer of 0, or one newer than CURRVERSION, is replaced
   // by CURRVERSION, and any other value is kept. For example, passing 0 packs at the current
   // version, while passing a value between BASEVERSION and CURRVERSION keeps that value.
   cutVer = ( cutVer == 0 || CURRVERSION < cutVer ) ? CURRVERSION : cutVer;
   // A version older than BASEVERSION is rejected before any byte is written, so on this error the
   // buffer is left untouched.
   if ( BASEVERSION > cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
    // From here on, each field is written and its result checked straight away; the first failure,
    // such as the buffer running out of room, ends packing with that code and skips all later
    // fields.
    iRet = destBuf.writeInt32(iTowerID);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    // chTowerLevel and chLookLikeIndex are written as signed single bytes, so each takes one byte
    // in the stream, unlike the 4-byte integers around them.
    iRet = destBuf.writeInt8(chTowerLevel);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt8(chLookLikeIndex);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iAttackPoint);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iSplashDamagePoint);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    // Fields with an n prefix are written as 16-bit values, which makes their width in the stream
    // two bytes; changing a field's write method shifts every later offset.
    iRet = destBuf.writeInt16(nAttackDistance);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    // Floats are written through writeFloat, so their encoding is whatever the TDR buffer uses for
    // single-precision values.
    iRet = destBuf.writeFloat(fDeterrenceRatio);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt16(nAttackBlindDistance);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iAttackIntervalMS);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt16(nRotationSpeedDegree);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iPreAttackTimeMS);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iBuildCost);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iUpgradeCost);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iSellWorth);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    // These b-prefixed fields, like bIsOneKill and bDirection, go out as unsigned single bytes.
    iRet = destBuf.writeUInt8(bIsOneKill);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeUInt8(bDirection);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeUInt32(dwBuffID);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iEStatus);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeUInt8(bStatusDataIndex);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iStatusProbability);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt16(nFirePointOffsetX);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt16(nFirePointOffsetY);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt16(nFirePointOffsetZ);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt16(nBulletCountPerShoot);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt16(nBulletShootDegree);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt16(nBulletSpeed);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt16(nBulletAngularSpeed);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iBulletSize);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt16(nBulletAoeRage);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iBulletMaxLifeMS);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt16(nBulletPrefebIndex);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeUInt8(bBulletDeadWhenHit);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iIncreaseBulletTimeMs);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt16(nMaxBulletCount);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt16(nThrowTimes);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeUInt8(bRotateWhenMove);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    // Records the offset where the length prefix for szTowerIconName will go, before the 4-byte
    // slot is reserved, so the prefix can be written back into that spot later.
    int usedSizeTmp_szTowerIconName = destBuf.getUsedSize( );
    iRet = destBuf.reserve(sizeof(uint));
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
     return iRet;
    }
    // The position after the reserved slot marks where the string bytes begin; the length is
    // measured from here.
    int arraySizeTmp_szTowerIconName = destBuf.getUsedSize();
    // Measures the C-style length of the icon name, so the count excludes any terminator or
    // trailing buffer space.
    int iStrRealLen_szTowerIconName = TdrTypeUtil.cstrlen(szTowerIconName);
    // A length of 32 or more is rejected, so at most 31 characters are allowed, which together
    // with the zero byte written below fits in 32 bytes. At this point the 4-byte slot has already
    // been reserved.
    if( iStrRealLen_szTowerIconName >= 32 )
    {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    }
    iRet =  destBuf.writeCString(szTowerIconName, iStrRealLen_szTowerIconName );
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    // Adds the zero terminator after the characters, so the terminator is part of the counted
    // bytes.
    iRet =  destBuf.writeUInt8(0);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    // The byte count is everything written since the slot: the characters plus the terminator. If
    // writeCString writes one byte per character, a 5-character icon name gives a count of 6.
    int iCountLen_szTowerIconName = destBuf.getUsedSize() - arraySizeTmp_szTowerIconName;
    // Writes the count into the reserved slot at its recorded offset instead of at the current end
    // of the buffer, so later fields continue right after the terminator.
    iRet = destBuf.writeUInt32((uint)iCountLen_szTowerIconName, usedSizeTmp_szTowerIconName);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    // szTowerName follows the same reserve, measure, write, terminate and back-fill pattern as the
    // icon name, with the same limit of 31 characters.
    int usedSizeTmp_szTowerName = destBuf.getUsedSize( );
    iRet = destBuf.reserve(sizeof(uint));
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
     return iRet;
    }
    int arraySizeTmp_szTowerName = destBuf.getUsedSize();
    int iStrRealLen_szTowerName = TdrTypeUtil.cstrlen(szTowerName);
    if( iStrRealLen_szTowerName >= 32 )
    {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    }
    iRet =  destBuf.writeCString(szTowerName, iStrRealLen_szTowerName );
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet =  destBuf.writeUInt8(0);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    int iCountLen_szTowerName = destBuf.getUsedSize() - arraySizeTmp_szTowerName;
    iRet = destBuf.writeUInt32((uint)iCountLen_szTowerName, usedSizeTmp_szTowerName);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    // szPrefabPath uses the same length-prefixed layout but allows up to 127 characters, because
    // the rejection starts at a length of 128.
    int usedSizeTmp_szPrefabPath = destBuf.getUsedSize( );
    iRet = destBuf.reserve(sizeof(uint));
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
     return iRet;
    }
    int arraySizeTmp_szPrefabPath = destBuf.getUsedSize();
    int iStrRealLen_szPrefabPath = TdrTypeUtil.cstrlen(szPrefabPath);
    if( iStrRealLen_szPrefabPath >= 128 )
    {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    }
    iRet =  destBuf.writeCString(szPrefabPath, iStrRealLen_szPrefabPath );
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet =  destBuf.writeUInt8(0);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    int iCountLen_szPrefabPath = destBuf.getUsedSize() - arraySizeTmp_szPrefabPath;
    iRet = destBuf.writeUInt32((uint)iCountLen_szPrefabPath, usedSizeTmp_szPrefabPath);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    // These three interval settings are written as unsigned 32-bit values, unlike the signed
    // 32-bit interval fields earlier in the record.
    iRet = destBuf.writeUInt32(dwShortenAttackIntervalDurationMS);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeUInt32(dwShortenAttackIntervalDeltaMS);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeUInt32(dwShortenAttackIntervalMaxMS);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iBulletDotHitIntervalMS);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iFanTheta);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    // The phase count goes into the stream before it is validated, so a rejected count still
    // leaves this byte in the buffer.
    iRet = destBuf.writeUInt8(bSavePhaseNum);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    // More than 4 phases is refused with TDR_ERR_REFER_SURPASS_COUNT, so the count written to the
    // stream and the number of packed entries stay within 4.
    if(4 < bSavePhaseNum)
    {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    }
    // Packs exactly bSavePhaseNum entries from the start of astSavePhaseCfg, so a count of 0
    // writes no phase data. That array has to hold a non-null element at each index below the
    // count.
    for(int i0=0;i0<bSavePhaseNum;i0++)
    {
        // Each phase record packs itself into the same buffer right after the previous one and
        // gets the already-normalized cutVer, so nested records follow the same version choice as
        // this record.
        iRet = astSavePhaseCfg[i0].pack( ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
    }
    // szTowerDescription uses the length-prefixed layout with the 127-character limit and comes
    // right after the last phase record.
    int usedSizeTmp_szTowerDescription = destBuf.getUsedSize( );
    iRet = destBuf.reserve(sizeof(uint));
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
     return iRet;
    }
    int arraySizeTmp_szTowerDescription = destBuf.getUsedSize();
    int iStrRealLen_szTowerDescription = TdrTypeUtil.cstrlen(szTowerDescription);
    if( iStrRealLen_szTowerDescription >= 128 )
    {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    }
    iRet =  destBuf.writeCString(szTowerDescription, iStrRealLen_szTowerDescription );
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet =  destBuf.writeUInt8(0);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    int iCountLen_szTowerDescription = destBuf.getUsedSize() - arraySizeTmp_szTowerDescription;
    iRet = destBuf.writeUInt32((uint)iCountLen_szTowerDescription, usedSizeTmp_szTowerDescription);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    // Everything from here to the end is fixed-width, with no counts or strings, so the rest of
    // the record has a constant size.
    iRet = destBuf.writeInt32(iCategory);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iTypeId);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeFloat(fAlertRange);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeFloat(fAttackRange);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iStrength);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iAgility);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iIntellect);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeFloat(fStrengthIncrease);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeFloat(fAgilityIncrease);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeFloat(fIntellectIncrease);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iChaosAttackPoint);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iPhysicalAttackPoint);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iMagicAttackPoint);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iFlameAttackPoint);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iIceAttackPoint);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iStormAttackPoint);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iFlashAttackPoint);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iPureAttackPoint);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iPoisonAttackPoint);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    // The penetration values follow the attack points, and the order matters to the reader just as
    // it does for every other field.
    iRet = destBuf.writeInt32(iPhysicalPenetration);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iMagicPenetration);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iFlamePenetration);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iIcePenetration);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iStormPenetration);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iFlashPenetration);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iPurePenetration);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iPoisonPenetration);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iPhysicalCrit);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iMagicCrit);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iDamageToHuman);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iDamageToAngel);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iDamageToDemon);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iDamageToElf);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iDamageToDragon);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iDamageToUndead);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iDamageToBird);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iDamageToGround);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iDamageToElement);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iBuffHit);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iStunDefense);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iSleepDefense);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iFearDefense);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iBindDefense);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iFrozenDefense);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iSilenceDefense);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    // fScale is the only float between the defense values and the skill fields.
    iRet = destBuf.writeFloat(fScale);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    // The five skill fields are written as separate 32-bit values, iSkill0 through iSkill4, and
    // this order is fixed in the stream.
    iRet = destBuf.writeInt32(iSkill0);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iSkill1);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iSkill2);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iSkill3);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    iRet = destBuf.writeInt32(iSkill4);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
   // Reached only if the last write succeeded, so at this point iRet holds TDR_NO_ERROR.
   return iRet;
  }

 }
}
