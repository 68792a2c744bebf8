/*
 * Reads one skill record from a TDR read buffer into the fields of ResSkillData, one value at a
 * time in a fixed sequence. load first normalizes the requested cut version against CURRVERSION
 * and rejects it when it falls below BASEVERSION. It then reads unsigned and signed integers,
 * floats and capacity-bounded C strings straight into the instance's fields through ref
 * parameters. Every read returns a TdrError code, and the first code other than TDR_NO_ERROR is
 * returned at once, so the record fills front to back and stops at the first failing read.
 */
namespace RESINFO {
    public partial class ResSkillData : tsf4g_csharp_interface {
        /// <summary>
        /// Returns TDR_ERR_CUTVER_TOO_SMALL when the normalized cut version is below BASEVERSION,
        /// the first error any read reports, or TDR_NO_ERROR once every field has been read. Each
        /// read takes the next value from srcBuf, so the order of the calls below is the order of
        /// the record's values in the buffer.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            // Called before any read, so this buffer setting is in force for every field in the
            // record rather than for only some of them.
            srcBuf.disableEndian();
            // _error starts as success and is overwritten by each read; it is checked right after
            // every assignment, so it never holds a failure past the next line.
            tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 is handled like a value above CURRVERSION: both become CURRVERSION, so
            // cutVer never exceeds CURRVERSION after this block. For example, with CURRVERSION at
            // 5, cutVer 0 becomes 5, cutVer 9 becomes 5, and cutVer 3 stays 3.
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }
            // This check runs after clamping, so cutVer 0 has already been replaced by CURRVERSION
            // when it is compared. Only a nonzero cutVer below BASEVERSION can fail here, for
            // example cutVer 1 with BASEVERSION 2. No field has been written at this point, so a
            // rejected call leaves the instance unchanged.
            if (BASEVERSION > cutVer) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // From here on, each read writes straight into a field through ref and is followed by
            // a check that returns the failing code. An early return leaves the fields already
            // read with their new values and every later field with whatever it held before, so a
            // failed load can leave the record partly updated.
            _error = srcBuf.readUInt32(ref dwSkillId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            // The sequence of reads defines the record layout. Adding, removing or reordering a
            // read changes which bytes every later field is taken from.
            _error = srcBuf.readUInt32(ref dwGroupId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            {
                // The number passed to readCString is the capacity allowed for this string. The
                // braces only scope the local that holds it, and the same pattern repeats for
                // every string field below.
                int bufferForszSkillName = 128;
                // A failure here returns before iSkillLevel is read, so dwSkillId and dwGroupId
                // stay updated while the name and everything after it keep their earlier values.
                _error = srcBuf.readCString(ref szSkillName, bufferForszSkillName);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            // iSkillLevel is read as a signed value, unlike the two unsigned identifiers above.
            // Each field must keep the reader it has now, or its value and the position of every
            // later field will come out wrong.
            _error = srcBuf.readInt32(ref iSkillLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            {
                // The description has the largest capacity in the record, 256, which is twice the
                // name's 128.
                int bufferForszSkillDescription = 256;
                _error = srcBuf.readCString(ref szSkillDescription, bufferForszSkillDescription);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                // The icon name and the action string further down share the smallest string
                // capacity in the record, 32.
                int bufferForszSkillIconName = 32;
                _error = srcBuf.readCString(ref szSkillIconName, bufferForszSkillIconName);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            // Numeric reads resume here, directly after the icon string. The layout interleaves
            // strings and numbers instead of grouping them by type.
            _error = srcBuf.readInt32(ref iSkillType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            // nSkillKind is the only field read with readInt16. Keep that reader unless the stored
            // layout changes as well.
            _error = srcBuf.readInt16(ref nSkillKind);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iSkillFunc);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            // Each readInt32 call from here through iReplaceSkillId stops the load on its own
            // error. No default is put in place and no retry is made, so the field that failed
            // keeps its previous value.
            _error = srcBuf.readInt32(ref iMaxValidPoint);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iValidTarget);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iWorkTarget);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iFilter);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iCategoryFilter);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iSectorAngle);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iReplaceSkillId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            {
                // szAction sits between iReplaceSkillId and fSendDistance in the layout. Moving
                // this block would shift every later field.
                int bufferForszAction = 32;
                _error = srcBuf.readCString(ref szAction, bufferForszAction);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            // This is the first float in the record. Floats and ints alternate through the
            // distance, timing and area fields that follow, each read with its own reader in its
            // exact slot.
            _error = srcBuf.readFloat(ref fSendDistance);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iActionTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iCooldown);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            // The float and int reads from here to fSplashPercent are stored exactly as read.
            // Nothing in this method checks their sign or range, so a negative distance or
            // cooldown passes through unchanged.
            _error = srcBuf.readFloat(ref fAttackDistance);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iAttackPointType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readFloat(ref fAttackPointDistance);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readFloat(ref fAttackBlindDistance);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readFloat(ref fAoeDistance);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iAoeMaxNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            // chNumLimitType is the only field read with readInt8, and it sits between an int and
            // a float.
            _error = srcBuf.readInt8(ref chNumLimitType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            // fSplashPercent is kept as read. Nothing here scales it or compares it against a
            // range.
            _error = srcBuf.readFloat(ref fSplashPercent);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iLinkSkillId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            // The cost and worth values are plain signed reads. A negative value in the buffer
            // becomes a negative field with no error.
            _error = srcBuf.readInt32(ref iBuildCost);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iUpgradeCost);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iSellWorth);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            // The three child fields are separate reads. A failure on iChildMaxNum leaves iChildId
            // already updated and iChildCooldown untouched.
            _error = srcBuf.readInt32(ref iChildId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iChildMaxNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iChildCooldown);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            {
                // From szBuffHit to the end of the string fields, every string capacity in this
                // method is 64.
                int bufferForszBuffHit = 64;
                _error = srcBuf.readCString(ref szBuffHit, bufferForszBuffHit);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            // iStatusProbability and the buff fields that follow are stored as read. Nothing here
            // checks that a probability or a level lies inside any range.
            _error = srcBuf.readInt32(ref iStatusProbability);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iBuffID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iBuffLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iTriggerTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            // These three percent values arrive as floats, while the stat blocks that follow
            // arrive as strings of capacity 64.
            _error = srcBuf.readFloat(ref fPhysicalPercent);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readFloat(ref fMagicPercent);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readFloat(ref fAttackPercent);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            {
                // The long run of 64-capacity strings starts here and ends at szBanishDefense.
                // Each one follows the same read-then-check pattern, so a new field of this kind
                // must be inserted at the exact position it occupies in the buffer.
                int bufferForszStrength = 64;
                _error = srcBuf.readCString(ref szStrength, bufferForszStrength);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszAgility = 64;
                _error = srcBuf.readCString(ref szAgility, bufferForszAgility);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszIntellect = 64;
                _error = srcBuf.readCString(ref szIntellect, bufferForszIntellect);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszHp = 64;
                _error = srcBuf.readCString(ref szHp, bufferForszHp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                // The attack point strings are read in the order chaos, physical, magic, flame,
                // ice, storm, flash, pure, poison.
                int bufferForszChaosAttackPoint = 64;
                _error = srcBuf.readCString(ref szChaosAttackPoint, bufferForszChaosAttackPoint);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszPhysicalAttackPoint = 64;
                _error = srcBuf.readCString(ref szPhysicalAttackPoint, bufferForszPhysicalAttackPoint);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszMagicAttackPoint = 64;
                _error = srcBuf.readCString(ref szMagicAttackPoint, bufferForszMagicAttackPoint);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszFlameAttackPoint = 64;
                _error = srcBuf.readCString(ref szFlameAttackPoint, bufferForszFlameAttackPoint);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszIceAttackPoint = 64;
                _error = srcBuf.readCString(ref szIceAttackPoint, bufferForszIceAttackPoint);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszStormAttackPoint = 64;
                _error = srcBuf.readCString(ref szStormAttackPoint, bufferForszStormAttackPoint);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszFlashAttackPoint = 64;
                _error = srcBuf.readCString(ref szFlashAttackPoint, bufferForszFlashAttackPoint);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszPureAttackPoint = 64;
                _error = srcBuf.readCString(ref szPureAttackPoint, bufferForszPureAttackPoint);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszPoisonAttackPoint = 64;
                _error = srcBuf.readCString(ref szPoisonAttackPoint, bufferForszPoisonAttackPoint);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                // The penetration strings are read in the order physical, magic, chaos, flame,
                // ice, storm, flash, pure, poison. This differs from the attack point group at its
                // start, so the two groups cannot be read in one shared loop over the same order
                // without changing the layout.
                int bufferForszPhysicalPenetration = 64;
                _error = srcBuf.readCString(ref szPhysicalPenetration, bufferForszPhysicalPenetration);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszMagicPenetration = 64;
                _error = srcBuf.readCString(ref szMagicPenetration, bufferForszMagicPenetration);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszChaosPenetration = 64;
                _error = srcBuf.readCString(ref szChaosPenetration, bufferForszChaosPenetration);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszFlamePenetration = 64;
                _error = srcBuf.readCString(ref szFlamePenetration, bufferForszFlamePenetration);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszIcePenetration = 64;
                _error = srcBuf.readCString(ref szIcePenetration, bufferForszIcePenetration);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszStormPenetration = 64;
                _error = srcBuf.readCString(ref szStormPenetration, bufferForszStormPenetration);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszFlashPenetration = 64;
                _error = srcBuf.readCString(ref szFlashPenetration, bufferForszFlashPenetration);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszPurePenetration = 64;
                _error = srcBuf.readCString(ref szPurePenetration, bufferForszPurePenetration);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszPoisonPenetration = 64;
                _error = srcBuf.readCString(ref szPoisonPenetration, bufferForszPoisonPenetration);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                // The defence group is split in two. Physical and magic defence come first, then
                // the two crit strings, then chaos through poison defence, so the crit fields sit
                // inside the defence sequence.
                int bufferForszPhysicalDefence = 64;
                _error = srcBuf.readCString(ref szPhysicalDefence, bufferForszPhysicalDefence);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszMagicDefence = 64;
                _error = srcBuf.readCString(ref szMagicDefence, bufferForszMagicDefence);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                // The crit strings are read between szMagicDefence and szChaosDefence. Their place
                // is set by that position and not by any grouping of names.
                int bufferForszPhysicalCrit = 64;
                _error = srcBuf.readCString(ref szPhysicalCrit, bufferForszPhysicalCrit);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszMagicCrit = 64;
                _error = srcBuf.readCString(ref szMagicCrit, bufferForszMagicCrit);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszChaosDefence = 64;
                _error = srcBuf.readCString(ref szChaosDefence, bufferForszChaosDefence);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszFlameDefence = 64;
                _error = srcBuf.readCString(ref szFlameDefence, bufferForszFlameDefence);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszIceDefence = 64;
                _error = srcBuf.readCString(ref szIceDefence, bufferForszIceDefence);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszStormDefence = 64;
                _error = srcBuf.readCString(ref szStormDefence, bufferForszStormDefence);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszFlashDefence = 64;
                _error = srcBuf.readCString(ref szFlashDefence, bufferForszFlashDefence);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszPureDefence = 64;
                _error = srcBuf.readCString(ref szPureDefence, bufferForszPureDefence);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszPoisonDefence = 64;
                _error = srcBuf.readCString(ref szPoisonDefence, bufferForszPoisonDefence);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                // szHaste and szFasterCastRate use the same reader and the same 64 capacity as the
                // stat strings around them.
                int bufferForszHaste = 64;
                _error = srcBuf.readCString(ref szHaste, bufferForszHaste);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszFasterCastRate = 64;
                _error = srcBuf.readCString(ref szFasterCastRate, bufferForszFasterCastRate);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                // The damage-to strings follow in a fixed order from human through element. Only
                // their position in this sequence decides which buffer value each one receives.
                int bufferForszDamageToHuman = 64;
                _error = srcBuf.readCString(ref szDamageToHuman, bufferForszDamageToHuman);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszDamageToAngel = 64;
                _error = srcBuf.readCString(ref szDamageToAngel, bufferForszDamageToAngel);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszDamageToDemon = 64;
                _error = srcBuf.readCString(ref szDamageToDemon, bufferForszDamageToDemon);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszDamageToElf = 64;
                _error = srcBuf.readCString(ref szDamageToElf, bufferForszDamageToElf);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszDamageToDragon = 64;
                _error = srcBuf.readCString(ref szDamageToDragon, bufferForszDamageToDragon);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszDamageToUndead = 64;
                _error = srcBuf.readCString(ref szDamageToUndead, bufferForszDamageToUndead);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszDamageToBird = 64;
                _error = srcBuf.readCString(ref szDamageToBird, bufferForszDamageToBird);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszDamageToGround = 64;
                _error = srcBuf.readCString(ref szDamageToGround, bufferForszDamageToGround);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszDamageToElement = 64;
                _error = srcBuf.readCString(ref szDamageToElement, bufferForszDamageToElement);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                // These fields are spelled Defense, unlike the Defence group above. They are
                // separate fields with their own slots, read after the damage-to group.
                int bufferForszStunDefense = 64;
                _error = srcBuf.readCString(ref szStunDefense, bufferForszStunDefense);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszSlowDefense = 64;
                _error = srcBuf.readCString(ref szSlowDefense, bufferForszSlowDefense);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszSilenceDefense = 64;
                _error = srcBuf.readCString(ref szSilenceDefense, bufferForszSilenceDefense);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszConfusionDefense = 64;
                _error = srcBuf.readCString(ref szConfusionDefense, bufferForszConfusionDefense);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            {
                int bufferForszBanishDefense = 64;
                _error = srcBuf.readCString(ref szBanishDefense, bufferForszBanishDefense);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            }
            // Numeric reads resume after the last string. These eight readInt32 calls close the
            // record, and each one can still end the load early.
            _error = srcBuf.readInt32(ref iActiveChildSkill);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iFar);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iNear);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            // iMan and iWoman are independent signed reads. Nothing ties their values to each
            // other.
            _error = srcBuf.readInt32(ref iMan);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iWoman);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iRandom);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            _error = srcBuf.readInt32(ref iState);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            // iWeight is the last field read. Anything left in srcBuf after it is not consumed by
            // this method.
            _error = srcBuf.readInt32(ref iWeight);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _error) return _error;
            // This line is reached only after every read has succeeded, so it returns
            // TDR_NO_ERROR.
            return _error;
        }
    }
}
