/*
 * Holds one fixed-layout record of 42 numeric settings, converts it to and from a flat byte stream
 * through the TDR buffer types, and renders it as readable text. pack writes the fields in
 * declaration order, and unpack and load read them back in that same order straight into the
 * public fields. The field sequence is therefore the wire format, and all four member sequences
 * must change together. The byte-array overloads check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, delegate to the buffer overloads and report the used size. Every step returns the
 * first non-success error at once, so later fields or bytes are left as they were.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// The instance itself is the only state. unpack and load overwrite its fields in place, and
    /// pack and visualize only read them. An instance is refilled by calling unpack or load again,
    /// because construct resets nothing.
    /// </summary>
    public class ResPvPAIConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Lowest accepted cut version. pack, unpack and load return TDR_ERR_CUTVER_TOO_SMALL when
        /// the clamped cutVer is below it. It is static readonly rather than const, so its value is
        /// read from this class at run time instead of being copied into callers.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Highest cut version: a cutVer of 0, or any cutVer above this, is replaced by it. With
        /// both constants at 1, every cutVer ends up as 1. No field is left out for a lower
        /// version, and the too-small branch cannot be reached with the current constants.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// First byte of the record at offset 0, written with writeUInt8. visualize prints it as
        /// two hex digits, so an ID of 10 shows as 0x0a.
        /// </summary>
        public byte bID;
        /// <summary>
        /// Start of the 23 ushort fields, which sit back to back from offset 1 to offset 46 at two
        /// bytes each; this one takes offsets 1 and 2. Each value ranges from 0 to 65535 and is
        /// copied through unchanged, with no scaling or range check in this class.
        /// </summary>
        public ushort wEarlyBuildingKeyTime;
        public ushort wEarlyBuildingTime;
        /// <summary>
        /// Offsets 5 and 6. The Early fields come in KeyTime and Time pairs, and like every field
        /// here they are stored independently, with no relation between them enforced.
        /// </summary>
        public ushort wEarlyHarassmentKeyTime;
        public ushort wEarlyHarassmentTime;
        /// <summary>
        /// This Min and the Max after it fill offsets 9 to 12. Nothing in this class compares them,
        /// so a record with Min above Max packs and unpacks without error.
        /// </summary>
        public ushort wGlobalAttackKeyTimeMin;
        public ushort wGlobalAttackKeyTimeMax;
        /// <summary>
        /// Offsets 13 and 14, directly after the Min and Max pair it is named with.
        /// </summary>
        public ushort wGlobalAttackTime;
        /// <summary>
        /// Offsets 15 to 18 hold this pair. As with the global pair, no ordering between Min and
        /// Max is checked here.
        /// </summary>
        public ushort wNextAttackKeyTimeMin;
        public ushort wNextAttackKeyTimeMax;
        public ushort wPreSaveMoneyTime;
        /// <summary>
        /// Offsets 21 and 22. This field, wBuildingTime and wDangerTime together fill offsets 21 to
        /// 26.
        /// </summary>
        public ushort wIdleTime;
        public ushort wBuildingTime;
        public ushort wDangerTime;
        /// <summary>
        /// Offsets 27 and 28. Like the PathPercent pair after it, the Warning and Danger levels are
        /// two separate values, with no check that one exceeds the other.
        /// </summary>
        public ushort wWarningCritLv;
        public ushort wDangerCritLv;
        /// <summary>
        /// Although named as a percent, this is a plain ushort at offsets 31 and 32. Nothing here
        /// caps it at 100, so a value of 250 round-trips as 250.
        /// </summary>
        public ushort wWarningPathPercent;
        public ushort wDangerPathPercent;
        /// <summary>
        /// First of six ActionStep ushorts at offsets 35 to 46. wSaveStateActionStep, the sixth, is
        /// the last two-byte field before the one-byte block begins at offset 47.
        /// </summary>
        public ushort wIdleActionStep;
        public ushort wBuildingActionStep;
        public ushort wHarassmentActionStep;
        public ushort wAttackActionStep;
        public ushort wDangerActionStep;
        public ushort wSaveStateActionStep;
        /// <summary>
        /// Start of the 18 byte fields at offsets 47 to 64, in six groups of three: Idle, Building,
        /// Harassment, Attack, Danger and Save. The whole record is therefore 1 + 23*2 + 18 = 65
        /// bytes. Each field holds 0 to 255, and visualize prints it in hex, so 50 appears as 0x32.
        /// </summary>
        public byte bIdleBuildActionProp;
        public byte bIdlePushMonsterActionProp;
        public byte bIdleSaveMoneyActionProp;
        /// <summary>
        /// Offset 50, the first of the Building group's three bytes at offsets 50 to 52.
        /// </summary>
        public byte bBuildingBuildActionProp;
        public byte bBuildingPushMonsterActionProp;
        public byte bBuildingSaveMoneyActionProp;
        /// <summary>
        /// Offset 53; the Harassment group fills offsets 53 to 55.
        /// </summary>
        public byte bHarassmentBuildActionProp;
        public byte bHarassmentPushMonsterActionProp;
        public byte bHarassmentSaveMoneyActionProp;
        /// <summary>
        /// Offset 56; the Attack group fills offsets 56 to 58.
        /// </summary>
        public byte bAttackBuildActionProp;
        public byte bAttackPushMonsterActionProp;
        public byte bAttackSaveMoneyActionProp;
        /// <summary>
        /// Offset 59; the Danger group fills offsets 59 to 61.
        /// </summary>
        public byte bDangerBuildActionProp;
        public byte bDangerPushMonsterActionProp;
        public byte bDangerSaveMoneyActionProp;
        /// <summary>
        /// Offset 62; the last group fills offsets 62 to 64. Its third member is named
        /// bSaveStateMoneyActionProp rather than following the SaveMoney pattern of the other
        /// groups.
        /// </summary>
        public byte bSaveBuildActionProp;
        public byte bSavePushMonsterActionProp;
        /// <summary>
        /// Last field, at offset 64. It closes every sequence in pack, unpack, load and visualize.
        /// A field added after it must be appended at the same place in all four, or the two sides
        /// of the format will disagree.
        /// </summary>
        public byte bSaveStateMoneyActionProp;

        #region tsf4g_csharp_interface members
        /// <summary>
        /// Returns success without touching any field, so it neither zeroes nor defaults the
        /// record. A new instance starts with every field at the C# default of 0, and a reused
        /// instance keeps its previous values.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Packs into a caller-supplied array. The check rejects a null or empty array, and a size
        /// larger than the array, such as a 64-byte array with size 100. A size smaller than the
        /// array is accepted and becomes the limit for the write buffer.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // destBuf is built over buffer with size as its limit, and every write below goes
            // through it.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize change only on success. On any error, usedSize keeps the
                // caller's old value. With one byte per writeUInt8 and two per writeUInt16, a full
                // record reports 65 here.
                buffer = destBuf.getBeginPtr() ;
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }// pack

        /// <summary>
        /// Writes each field with the width of its type, in declaration order, and stops at the
        /// first failed write, returning that error. Bytes already written stay in destBuf. unpack
        /// and load read in exactly this sequence, so reordering or inserting a field here without
        /// the same change there shifts every later field. cutVer is normalised first but selects
        /// no fields.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Clamp: 0 means the current version, and anything above CURRVERSION is lowered to it.
            // For example, cutVer 0 becomes 1, cutVer 7 becomes 1, and cutVer 1 stays 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            // Runs after the clamp, so it can only catch a positive cutVer below BASEVERSION. With
            // both constants at 1, no such cutVer exists.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Offset 0. Each write below is followed by the same check, so the first failing write
            // decides the returned error.
            ret = destBuf.writeUInt8(bID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The ushort block begins at offset 1, directly after the single ID byte, with no
            // alignment padding added by this code.
            ret = destBuf.writeUInt16(wEarlyBuildingKeyTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wEarlyBuildingTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wEarlyHarassmentKeyTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wEarlyHarassmentTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wGlobalAttackKeyTimeMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wGlobalAttackKeyTimeMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wGlobalAttackTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wNextAttackKeyTimeMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wNextAttackKeyTimeMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wPreSaveMoneyTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wIdleTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wBuildingTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // wDangerTime ends at offset 26. If this write fails, the bytes for bID through
            // wBuildingTime are already in destBuf.
            ret = destBuf.writeUInt16(wDangerTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wWarningCritLv);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wDangerCritLv);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wWarningPathPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wDangerPathPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wIdleActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wBuildingActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wHarassmentActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wAttackActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wDangerActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wSaveStateActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The byte block begins at offset 47, after the 23 two-byte writes.
            ret = destBuf.writeUInt8(bIdleBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bIdlePushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bIdleSaveMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bBuildingBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bBuildingPushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bBuildingSaveMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bHarassmentBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bHarassmentPushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bHarassmentSaveMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bAttackBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bAttackPushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bAttackSaveMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bDangerBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bDangerPushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bDangerSaveMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bSaveBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bSavePushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Last write, offset 64.
            ret = destBuf.writeUInt8(bSaveStateMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Reached only when all 42 writes succeed, so ret is TDR_NO_ERROR here.
            return ret;
        }// pack

        /// <summary>
        /// Applies the same argument checks as pack, then reads through a TdrReadBuf over buffer,
        /// limited to size. Unlike pack, it assigns usedSize whether or not the read succeeds.
        /// After a failure, usedSize holds whatever the read buffer reports as used up to the
        /// failing read, not a full record.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // srcBuf is limited to size bytes of buffer.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // Assigned unconditionally, unlike in the pack wrapper.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }// unpack

        /// <summary>
        /// Reads into this instance's fields in pack's order. Each field is overwritten as soon as
        /// it is read, so a failure partway leaves earlier fields with new values and later ones
        /// with their old values. A caller that needs all-or-nothing can unpack into a spare
        /// instance and copy it only on success.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Same clamp and floor check as pack, so a cutVer of 0 reads a full version-1 record.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // ref lets readUInt8 store directly into the field, so bID is the first field to
            // change.
            ret = srcBuf.readUInt8(ref bID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wEarlyBuildingKeyTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wEarlyBuildingTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wEarlyHarassmentKeyTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wEarlyHarassmentTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wGlobalAttackKeyTimeMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wGlobalAttackKeyTimeMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wGlobalAttackTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wNextAttackKeyTimeMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wNextAttackKeyTimeMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wPreSaveMoneyTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wIdleTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wBuildingTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // If this read fails, for example because the source ends before offset 26,
            // wDangerTime and every later field keep their previous values, while bID through
            // wBuildingTime already hold the new ones.
            ret = srcBuf.readUInt16(ref wDangerTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wWarningCritLv);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wDangerCritLv);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wWarningPathPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wDangerPathPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wIdleActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wBuildingActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wHarassmentActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wAttackActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wDangerActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wSaveStateActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // After 1 + 23*2 = 47 bytes, reading switches to single bytes for the 18 action props.
            ret = srcBuf.readUInt8(ref bIdleBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bIdlePushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bIdleSaveMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bBuildingBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bBuildingPushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bBuildingSaveMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bHarassmentBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bHarassmentPushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bHarassmentSaveMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bAttackBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bAttackPushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bAttackSaveMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bDangerBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bDangerPushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bDangerSaveMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bSaveBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bSavePushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bSaveStateMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // All 42 reads succeeded; a complete record spans 65 bytes of the source.
            return ret;
        }// unpack

        /// <summary>
        /// Mirrors the unpack wrapper, including setting usedSize after a failed read, but
        /// delegates to the load overload.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }// load

        /// <summary>
        /// Uses the same field order, clamp and early returns as unpack. The only difference is the
        /// disableEndian call on srcBuf before any read, so every two-byte field is read under that
        /// buffer setting. The one-byte fields come out the same either way, since a single byte
        /// has no byte order.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Acts on the caller's own srcBuf, which is passed by ref. It runs before the version
            // checks, so it applies even when load then returns TDR_ERR_CUTVER_TOO_SMALL.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Offset 0 again. From here the sequence matches unpack read for read, so a change to
            // the field list must be made in pack, unpack and load alike.
            ret = srcBuf.readUInt8(ref bID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wEarlyBuildingKeyTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wEarlyBuildingTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wEarlyHarassmentKeyTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wEarlyHarassmentTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wGlobalAttackKeyTimeMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wGlobalAttackKeyTimeMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wGlobalAttackTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wNextAttackKeyTimeMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wNextAttackKeyTimeMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wPreSaveMoneyTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wIdleTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wBuildingTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Offsets 25 and 26. As in unpack, a failure here leaves the fields from this one
            // onward unchanged and those before it overwritten.
            ret = srcBuf.readUInt16(ref wDangerTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wWarningCritLv);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wDangerCritLv);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wWarningPathPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wDangerPathPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wIdleActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wBuildingActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wHarassmentActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wAttackActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wDangerActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wSaveStateActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Byte block from offset 47. The disableEndian setting makes no difference to these
            // single-byte reads.
            ret = srcBuf.readUInt8(ref bIdleBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bIdlePushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bIdleSaveMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bBuildingBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bBuildingPushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bBuildingSaveMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bHarassmentBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bHarassmentPushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bHarassmentSaveMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bAttackBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bAttackPushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bAttackSaveMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bDangerBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bDangerPushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bDangerSaveMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bSaveBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bSavePushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Last read, offset 64.
            ret = srcBuf.readUInt8(ref bSaveStateMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Success after all 42 reads. An earlier failure leaves the same partial update as in
            // unpack.
            return ret;
        }// load

        /// <summary>
        /// Builds a new TdrVisualBuf, fills it through the buffer overload and copies its text into
        /// buffer. buffer is assigned even when an error is returned, so in that case it holds the
        /// entries printed before the failing field.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }// visualize

        /// <summary>
        /// Appends one entry per field in pack's order. Each entry is labelled with the field name
        /// in brackets, and indent and separator are passed through unchanged. Byte fields use
        /// 0x{0:x2} and ushort fields use {0:d}, so a bID of 255 prints as 0xff and a wIdleTime of
        /// 1200 as 1200. Stops at the first printVariable error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // For any byte value the x2 format gives exactly two hex digits, from 0x00 to 0xff.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bID]", "0x{0:x2}", bID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Decimal for all 23 ushort fields, without padding, so printed widths vary from 1 to
            // 5 digits.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEarlyBuildingKeyTime]", "{0:d}", wEarlyBuildingKeyTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEarlyBuildingTime]", "{0:d}", wEarlyBuildingTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEarlyHarassmentKeyTime]", "{0:d}", wEarlyHarassmentKeyTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEarlyHarassmentTime]", "{0:d}", wEarlyHarassmentTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGlobalAttackKeyTimeMin]", "{0:d}", wGlobalAttackKeyTimeMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGlobalAttackKeyTimeMax]", "{0:d}", wGlobalAttackKeyTimeMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGlobalAttackTime]", "{0:d}", wGlobalAttackTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wNextAttackKeyTimeMin]", "{0:d}", wNextAttackKeyTimeMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wNextAttackKeyTimeMax]", "{0:d}", wNextAttackKeyTimeMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPreSaveMoneyTime]", "{0:d}", wPreSaveMoneyTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // wIdleTime prints in decimal like the other ushorts; a value of 0 appears as 0, not
            // as an empty entry.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wIdleTime]", "{0:d}", wIdleTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBuildingTime]", "{0:d}", wBuildingTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDangerTime]", "{0:d}", wDangerTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wWarningCritLv]", "{0:d}", wWarningCritLv);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDangerCritLv]", "{0:d}", wDangerCritLv);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wWarningPathPercent]", "{0:d}", wWarningPathPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDangerPathPercent]", "{0:d}", wDangerPathPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wIdleActionStep]", "{0:d}", wIdleActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBuildingActionStep]", "{0:d}", wBuildingActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHarassmentActionStep]", "{0:d}", wHarassmentActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAttackActionStep]", "{0:d}", wAttackActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDangerActionStep]", "{0:d}", wDangerActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSaveStateActionStep]", "{0:d}", wSaveStateActionStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Back to hex for the 18 byte props. A value of 100 reads as 0x64 here, not 100, so
            // compare these entries in hex.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIdleBuildActionProp]", "0x{0:x2}", bIdleBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIdlePushMonsterActionProp]", "0x{0:x2}", bIdlePushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIdleSaveMoneyActionProp]", "0x{0:x2}", bIdleSaveMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBuildingBuildActionProp]", "0x{0:x2}", bBuildingBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBuildingPushMonsterActionProp]", "0x{0:x2}", bBuildingPushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBuildingSaveMoneyActionProp]", "0x{0:x2}", bBuildingSaveMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHarassmentBuildActionProp]", "0x{0:x2}", bHarassmentBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHarassmentPushMonsterActionProp]", "0x{0:x2}", bHarassmentPushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHarassmentSaveMoneyActionProp]", "0x{0:x2}", bHarassmentSaveMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttackBuildActionProp]", "0x{0:x2}", bAttackBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttackPushMonsterActionProp]", "0x{0:x2}", bAttackPushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttackSaveMoneyActionProp]", "0x{0:x2}", bAttackSaveMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDangerBuildActionProp]", "0x{0:x2}", bDangerBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDangerPushMonsterActionProp]", "0x{0:x2}", bDangerPushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDangerSaveMoneyActionProp]", "0x{0:x2}", bDangerSaveMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSaveBuildActionProp]", "0x{0:x2}", bSaveBuildActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSavePushMonsterActionProp]", "0x{0:x2}", bSavePushMonsterActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Last entry, matching the last field written by pack.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSaveStateMoneyActionProp]", "0x{0:x2}", bSaveStateMoneyActionProp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Success only if every printVariable call succeeded.
            return iRet;
        }// visualize

        /// <summary>
        /// Rejects an empty array or a size beyond its length, then wraps buffer in a TdrReadBuf
        /// and asks the buffer overload. Because that overload returns a fixed code, any call that
        /// passes the checks returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as the
        /// caller set it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }// getSizeInfo

        /// <summary>
        /// Reads nothing from srcBuf and never writes sizeInfo; it returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input. The record's length follows from the
        /// field layout, 65 bytes, rather than from this call.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            return Ret;
        }// getSizeInfo
        #endregion
    }// ResPvPAIConfig

}// RESINFO
