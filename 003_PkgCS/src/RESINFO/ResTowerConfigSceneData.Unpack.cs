/*
 * Reads one tower configuration record out of a TDR read buffer and stores it into this object's
 * fields, in one fixed order that has to match how the record was written. First the requested cut
 * version is clamped to the range this type supports. Then the method reads fixed-width numbers,
 * four length-prefixed NUL-terminated strings, and a counted array of nested records that are
 * given the same clamped version. It stops at the first failing read or check and returns that
 * error code. Fields read before the failure keep their new values, and fields after it keep
 * whatever they held before.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public partial class ResTowerConfigSceneData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Returns TDR_NO_ERROR when every field was read and validated, and otherwise the first
        /// error met. Values arrive only in field order, with no names or tags in between, so a
        /// field added, removed or resized here has to match the writer byte for byte. Otherwise
        /// every later field is read from the wrong offset.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means "use the current version", and anything newer than CURRVERSION
            // is lowered to it. For example, with CURRVERSION 5, a cutVer of 0 or 9 becomes 5,
            // while 3 stays 3.
            if( cutVer == 0 || CURRVERSION < cutVer){
                cutVer = CURRVERSION;
            }

            // This check runs before any byte is read, so a rejected version leaves the buffer
            // untouched. With BASEVERSION 2, a cutVer of 1 fails here. Inside this method no field
            // depends on cutVer beyond this check; the value is only passed on to the nested phase
            // records.
            if( BASEVERSION > cutVer){
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Each read writes straight into its field through ref. The read method picks the
            // width (Int8, Int16, Int32, Float), so changing one call's type shifts every field
            // after it.
            iRet = srcBuf.readInt32(ref this.iTowerID);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            // Fields with the ch prefix are read as signed 8-bit values.
            iRet = srcBuf.readInt8(ref this.chTowerLevel);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt8(ref this.chLookLikeIndex);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iAttackPoint);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iSplashDamagePoint);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt16(ref this.nAttackDistance);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            // This is a float read placed among the integer reads, and it has to stay in this
            // position to keep the layout aligned.
            iRet = srcBuf.readFloat(ref this.fDeterrenceRatio);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt16(ref this.nAttackBlindDistance);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iAttackIntervalMS);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt16(ref this.nRotationSpeedDegree);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iPreAttackTimeMS);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iBuildCost);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iUpgradeCost);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iSellWorth);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            // Fields with the b prefix are read as unsigned 8-bit values. Nothing here checks
            // their range, so any byte value 0 to 255 is accepted.
            iRet = srcBuf.readUInt8(ref this.bIsOneKill);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref this.bDirection);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            // The dw field is read as an unsigned 32-bit value, unlike the signed i fields around
            // it.
            iRet = srcBuf.readUInt32(ref this.dwBuffID);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iEStatus);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref this.bStatusDataIndex);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStatusProbability);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            // The three fire-point offsets are read as X, Y, Z, each as a signed 16-bit value.
            iRet = srcBuf.readInt16(ref this.nFirePointOffsetX);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt16(ref this.nFirePointOffsetY);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt16(ref this.nFirePointOffsetZ);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            // These bullet settings are read as a run of 16-bit and 32-bit values. Their widths
            // differ from field to field, for example iBulletSize is 32-bit and nBulletAoeRage is
            // 16-bit.
            iRet = srcBuf.readInt16(ref this.nBulletCountPerShoot);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt16(ref this.nBulletShootDegree);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt16(ref this.nBulletSpeed);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt16(ref this.nBulletAngularSpeed);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iBulletSize);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt16(ref this.nBulletAoeRage);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iBulletMaxLifeMS);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt16(ref this.nBulletPrefebIndex);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref this.bBulletDeadWhenHit);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iIncreaseBulletTimeMs);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt16(ref this.nMaxBulletCount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt16(ref this.nThrowTimes);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            // This is the last fixed-width field before the first string block.
            iRet = srcBuf.readUInt8(ref this.bRotateWhenMove);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }

            // Each string is stored as a uint32 byte count followed by that many bytes, and the
            // count includes the terminating NUL. For example, "ab" is stored as a count of 3
            // followed by 'a', 'b', 0. The count is checked against the bytes left in the buffer,
            // then against the capacity of the fixed char array, then against a minimum of 1, and
            // only then are the bytes copied.
            uint stTowerIconNameSize = 0;
            iRet = srcBuf.readUInt32(ref stTowerIconNameSize);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // Comparing the count with getLeftSize before copying turns a truncated buffer into
            // TDR_ERR_SHORT_BUF_FOR_READ, so the copy never runs past the end of the buffer.
            if( stTowerIconNameSize > srcBuf.getLeftSize()) {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // GetLength(0) is the capacity of the preallocated array. A count larger than the
            // array is rejected without reading anything, so the array is never overrun.
            if( stTowerIconNameSize > this.szTowerIconName.GetLength(0) ) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            // A count of zero has to be rejected here. The NUL check below indexes at count-1, and
            // for an unsigned 0 that index would wrap around to a huge value.
            if( 1 > stTowerIconNameSize ){
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref this.szTowerIconName, (int)stTowerIconNameSize);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ){
                return iRet;
            }
            
            // The last copied byte has to be the terminator. A stream whose final byte is not 0 is
            // rejected, even when the count itself fits.
            if( 0 != this.szTowerIconName[stTowerIconNameSize-1] ){
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // cstrlen stops at the first NUL, so this check also rejects NULs inside the string.
            // For example, a count of 4 with the bytes 'a', 0, 'b', 0 passes the last-byte test,
            // but cstrlen gives 1 and 1+1=2 is not 4, so the result is TDR_ERR_STR_LEN_CONFLICT.
            int cStrLenszTowerIconName = TdrTypeUtil.cstrlen(this.szTowerIconName) + 1; /*其中加上NULL字符*/
            if (stTowerIconNameSize != cStrLenszTowerIconName) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
    

            // The tower name uses the same length-prefixed layout and the same four checks as the
            // icon name above, against the capacity of szTowerName.
            uint stTowerNameSize = 0;
            iRet = srcBuf.readUInt32(ref stTowerNameSize);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            if( stTowerNameSize > srcBuf.getLeftSize()) {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if( stTowerNameSize > this.szTowerName.GetLength(0) ) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if( 1 > stTowerNameSize ){
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref this.szTowerName, (int)stTowerNameSize);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ){
                return iRet;
            }
            
            if( 0 != this.szTowerName[stTowerNameSize-1] ){
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int cStrLenszTowerName = TdrTypeUtil.cstrlen(this.szTowerName) + 1; /*其中加上NULL字符*/
            if (stTowerNameSize != cStrLenszTowerName) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
    

            // The prefab path follows the same pattern. Its count has to fit the bytes left in the
            // buffer and the capacity of szPrefabPath, be at least 1, and match the NUL-terminated
            // length.
            uint stPrefabPathSize = 0;
            iRet = srcBuf.readUInt32(ref stPrefabPathSize);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            if( stPrefabPathSize > srcBuf.getLeftSize()) {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if( stPrefabPathSize > this.szPrefabPath.GetLength(0) ) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if( 1 > stPrefabPathSize ){
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref this.szPrefabPath, (int)stPrefabPathSize);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ){
                return iRet;
            }
            
            if( 0 != this.szPrefabPath[stPrefabPathSize-1] ){
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int cStrLenszPrefabPath = TdrTypeUtil.cstrlen(this.szPrefabPath) + 1; /*其中加上NULL字符*/
            if (stPrefabPathSize != cStrLenszPrefabPath) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
    
            // These three interval settings are read as unsigned 32-bit values, so they can never
            // be negative after reading.
            iRet = srcBuf.readUInt32(ref this.dwShortenAttackIntervalDurationMS);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwShortenAttackIntervalDeltaMS);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwShortenAttackIntervalMaxMS);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            // These two fields are read as signed 32-bit values again.
            iRet = srcBuf.readInt32(ref this.iBulletDotHitIntervalMS);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iFanTheta);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            // The element count of the phase array is read as a single byte before its elements,
            // and it controls how many nested records follow in the stream.
            iRet = srcBuf.readUInt8(ref this.bSavePhaseNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }

            // Counts above 4 are rejected before any element is read. For example, a count of 5
            // returns TDR_ERR_REFER_SURPASS_COUNT and leaves the buffer positioned right after the
            // count byte. The 4 is the limit written here, and the indexing below relies on it.
            if( (int)4 < this.bSavePhaseNum ){
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Only entries 0 through bSavePhaseNum-1 of astSavePhaseCfg are overwritten, and later
            // entries keep their earlier contents. With a count of 2, entries 0 and 1 are unpacked
            // and entries 2 and 3 are left as they were. Each element reads its own bytes from the
            // same buffer, using the already clamped cutVer.
            for(int i0=0; i0<this.bSavePhaseNum; ++i0){
                // A failure inside any element stops the whole record at that point. Elements
                // before it keep their new values.
                iRet = astSavePhaseCfg[i0].unpack(ref srcBuf, cutVer);
                if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                    return iRet;
                }
            }


            // The description string comes after the phase array in the stream. It uses the same
            // count, capacity, minimum and terminator checks as the other three strings.
            uint stTowerDescriptionSize = 0;
            iRet = srcBuf.readUInt32(ref stTowerDescriptionSize);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            if( stTowerDescriptionSize > srcBuf.getLeftSize()) {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if( stTowerDescriptionSize > this.szTowerDescription.GetLength(0) ) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if( 1 > stTowerDescriptionSize ){
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref this.szTowerDescription, (int)stTowerDescriptionSize);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ){
                return iRet;
            }
            
            if( 0 != this.szTowerDescription[stTowerDescriptionSize-1] ){
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int cStrLenszTowerDescription = TdrTypeUtil.cstrlen(this.szTowerDescription) + 1; /*其中加上NULL字符*/
            if (stTowerDescriptionSize != cStrLenszTowerDescription) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
    
            // From here to the end, the method reads only fixed-width values: a block of 32-bit
            // integers and floats, with no more strings or arrays.
            iRet = srcBuf.readInt32(ref this.iCategory);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iTypeId);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            // The two range fields and the three growth fields further down are floats, while the
            // attribute values between them are 32-bit integers.
            iRet = srcBuf.readFloat(ref this.fAlertRange);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readFloat(ref this.fAttackRange);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStrength);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iAgility);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iIntellect);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readFloat(ref this.fStrengthIncrease);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readFloat(ref this.fAgilityIncrease);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readFloat(ref this.fIntellectIncrease);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            // The attack points are read as nine consecutive int32 values, followed by eight
            // penetration values in a similar order. They are laid out back to back, so their
            // positions in the stream depend only on the order of these calls.
            iRet = srcBuf.readInt32(ref this.iChaosAttackPoint);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iPhysicalAttackPoint);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iMagicAttackPoint);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iFlameAttackPoint);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iIceAttackPoint);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStormAttackPoint);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iFlashAttackPoint);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iPureAttackPoint);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iPoisonAttackPoint);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iPhysicalPenetration);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iMagicPenetration);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iFlamePenetration);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iIcePenetration);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStormPenetration);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iFlashPenetration);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iPurePenetration);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iPoisonPenetration);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            // The two crit values and the nine damage values are read as plain int32s. Nothing
            // here checks their range.
            iRet = srcBuf.readInt32(ref this.iPhysicalCrit);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iMagicCrit);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iDamageToHuman);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iDamageToAngel);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iDamageToDemon);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iDamageToElf);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iDamageToDragon);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iDamageToUndead);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iDamageToBird);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iDamageToGround);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iDamageToElement);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            // These defense fields are further int32 values, read in the same strict sequence.
            iRet = srcBuf.readInt32(ref this.iBuffHit);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStunDefense);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iSleepDefense);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iFearDefense);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iBindDefense);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iFrozenDefense);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iSilenceDefense);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            // fScale is read as a float, placed between the defense integers and the skill
            // integers.
            iRet = srcBuf.readFloat(ref this.fScale);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            // The five skill fields are read as int32 values in index order, 0 to 4, and they are
            // the last bytes of the record.
            iRet = srcBuf.readInt32(ref this.iSkill0);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iSkill1);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iSkill2);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iSkill3);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iSkill4);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet){
                return iRet;
            }

            // Every failure path has already returned, so at this point iRet holds the success
            // code from the last read.
            return iRet;
        }
    }
}
