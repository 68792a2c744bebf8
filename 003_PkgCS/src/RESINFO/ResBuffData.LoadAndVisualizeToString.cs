/*
 * Reads a ResBuffData record from a binary buffer, field by field in a fixed order, and turns the
 * record into text. The byte-array load checks the caller's array, wraps it in a TdrReadBuf,
 * passes it to the reader-based load, and then reports how many bytes the reader consumed. The
 * reader-based load settles the cut version, then fills this instance's members one after another
 * and returns at the first read that fails. Members read before a failure keep their new values,
 * while later ones keep what they held before. visualize creates a fresh TdrVisualBuf, passes it
 * to the overload that takes one, and copies the resulting text into the caller's string.
 */
namespace RESINFO {
public partial class ResBuffData : tsf4g_csharp_interface
{
    /// <summary>
    /// Entry point for a raw byte array, where size is the number of bytes the caller wants parsed.
    /// It returns the reader-based load's result unchanged, and on that path it also sets usedSize
    /// from the reader.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Rejects a null or empty array, or a size larger than the array. For example, a 100-byte
        // array with size 120 fails here. On this early return no reader is built and usedSize is
        // left as the caller passed it.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        // The reader is built over the caller's array and given size as its length, so the parse
        // below works directly on that array.
        tsf4g_tdr_csharp.TdrReadBuf srcBuf =
                    new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

        // All field decoding happens in the reader-based overload, so both entry points share one
        // field order and one set of version checks.
        tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);

        // usedSize is set whether or not ret is an error. After a failure it reflects how far the
        // reader got, which helps locate the field that failed.
        usedSize = srcBuf.getUsedSize();

        return ret;
    }

    /// <summary>
    /// Decodes every field from a reader the caller already holds. The record is the reader's next
    /// bytes, and the reader is passed by ref so its position after the call is visible to the
    /// caller.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // Runs before the first read, so every integer and float read below decodes under the
        // reader's state after this call.
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // Treats a cut version of 0, or one newer than CURRVERSION, as CURRVERSION. For example,
        // cutVer 0 becomes CURRVERSION, and CURRVERSION + 3 is also lowered to CURRVERSION.
        if (cutVer == 0 || CURRVERSION < cutVer)
            cutVer = CURRVERSION;

        // After the clamp, a cut version below BASEVERSION is an error and nothing is read. Past
        // this check cutVer is not used again, so every field below is read whatever version was
        // asked for.
        if (BASEVERSION > cutVer)
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


        // From here on, the order of the reads is the binary layout of the record. Inserting,
        // removing or reordering a read shifts every later field and breaks the data that was
        // written in this order.
        iRet = srcBuf.readUInt32(ref dwBuffID);

        // Each read is followed by the same check. The first error is returned as it stands and
        // the rest of the record is left unread.
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iBuffLevel);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iBuffType);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        {
            // count is the limit handed to readCString for this string. The animation name uses
            // 32, the same limit as the bone name below.
            int count = 32;
            iRet = srcBuf.readCString(ref szAnimationName, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            // The prefab name has the largest string limit in the record, 128, against 32 or 64
            // for every other string.
            int count = 128;
            iRet = srcBuf.readCString(ref szPrefabName, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 32;
            iRet = srcBuf.readCString(ref szBoneName, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        // After the three leading strings, the record switches back to 32-bit signed integers.
        // These run from the level limit through the range field.
        iRet = srcBuf.readInt32(ref iMaxAddLevel);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iOverTime);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iEffectInterval);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iEffectValue1);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iEffectValue2);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iEffectValue3);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iEffectValue4);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iRange);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        // Three single-precision floats follow in a row, and they are the only float fields in the
        // record.
        iRet = srcBuf.readFloat(ref fPhysicalPercent);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readFloat(ref fMagicPercent);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readFloat(ref fAttackPercent);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        {
            // Starts a long run of strings that all use a limit of 64 and are read in this exact
            // order. Nothing separates them in the layout, so their order alone decides which
            // member receives which text.
            int count = 64;
            iRet = srcBuf.readCString(ref szStrength, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szAgility, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szIntellect, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szHp, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szCureAddition, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szProtect, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szChaosAttackPoint, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szPhysicalAttackPoint, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szMagicAttackPoint, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szFlameAttackPoint, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szIceAttackPoint, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szStormAttackPoint, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szFlashAttackPoint, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szPureAttackPoint, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szPoisonAttackPoint, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            // The penetration strings follow the attack-point strings in the same element order,
            // and the defence strings further down follow the same pattern.
            int count = 64;
            iRet = srcBuf.readCString(ref szPhysicalPenetration, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szMagicPenetration, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szChaosPentration, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szFlamePenetration, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szIcePenetration, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szStormPenetration, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szFlashPenetration, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szPurePenetration, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szPoisonPenetration, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szPhysicalDefence, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szMagicDefence, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szPhysicalCrit, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szMagicCrit, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szChaosDefence, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szFlameDefence, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szIceDefence, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szStormDefence, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szFlashDefence, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szPureDefence, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szPoisonDefence, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szHaste, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szFasterCastRate, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            // The damage-to strings continue the same run of 64-limit strings. Only their position
            // in the sequence links each one to its member.
            int count = 64;
            iRet = srcBuf.readCString(ref szDamageToHuman, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szDamageToAngel, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szDamageToDemon, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szDamageToElf, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szDamageToDragon, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szDamageToUndead, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szDamageToBird, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szDamageToGround, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szDamageToElement, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szBuffHit, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szStunDefense, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szSlowDefense, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szSilenceDefense, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szConfusionDefense, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            int count = 64;
            iRet = srcBuf.readCString(ref szBanishDefense, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        // After the long string run, the layout goes back to 32-bit signed integers, starting with
        // the three break fields.
        iRet = srcBuf.readInt32(ref iBreakSkillID);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iBreakTrigger);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iBreakCdn);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        // The five random-buff entries are stored interleaved as id then level for each slot (Id1,
        // Lv1, Id2, Lv2, and so on). The ids are not grouped ahead of the levels.
        iRet = srcBuf.readInt32(ref iRandBuffId1);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iRandBuffLv1);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iRandBuffId2);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iRandBuffLv2);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iRandBuffId3);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iRandBuffLv3);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iRandBuffId4);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iRandBuffLv4);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iRandBuffId5);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iRandBuffLv5);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        // This is the only single-byte field, read as an unsigned 8-bit value. It sits directly
        // before the show-content string.
        iRet = srcBuf.readUInt8(ref bIsShowLab);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        {
            // The show-content string uses the same limit of 64 as the stat strings above.
            int count = 64;
            iRet = srcBuf.readCString(ref szShowContent, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        // The last field is an unsigned 32-bit value. Reading it completes the record, and the
        // reader then sits just past this record's bytes.
        iRet = srcBuf.readUInt32(ref dwLabFormat);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        // Execution only reaches this point if every earlier read succeeded, so iRet is
        // TDR_NO_ERROR here.
        return iRet;
    }

    /// <summary>
    /// Produces a text form of the record, using indent and separator as they are passed to the
    /// TdrVisualBuf overload. It returns that overload's status and stores the text in buffer.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        // A new visual buffer is made on each call, so the text holds only this record and nothing
        // from earlier calls.
        tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

        // The actual formatting is done by the overload that writes into a TdrVisualBuf. This
        // method only sets up that buffer and collects its text.
        tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);

        // buffer is always replaced with whatever text the visual buffer holds, even when ret
        // reports an error. Callers should check ret before relying on the text.
        buffer = visualBuf.getVisualBuf();

        return ret;
    }
}
}
