/*
 * Holds one record of named numeric fields and converts it to and from bytes and text through the
 * tsf4g TDR buffer classes. pack writes a compact form: a 4-byte length, the null-terminated
 * szOpenid, each scalar, and for each list its count followed by only that many entries. unpack
 * reads that same form back and rejects any length or count that does not fit the arrays. load
 * instead reads a fixed layout in which every array slot is present and byte-order conversion is
 * disabled. visualize renders the fields as labelled text. The byte[] overloads check the buffer,
 * wrap it and call the buffer overload of the same name.
 */
namespace PkgCS
{
//包定义
public class CSRTPvpCallMonsterRes : tsf4g_csharp_interface
{
    /// <summary>
    /// Allocates every array at its full capacity: 64 bytes of text, 9 entries for each of the
    /// three point lists and 5 for resistances. Every count check and the fixed loops in load
    /// assume these lengths, so changing one here means changing the matching constants below.
    /// </summary>
    public CSRTPvpCallMonsterRes()
    {
        // unpack compares its incoming length prefix against this length, so 64 is also the
        // largest string it accepts, terminator included.
        szOpenid = new byte[64];
        AttackPoints = new uint[9];
        DefendPoints = new uint[9];
        AttackPenetration = new uint[9];
        Resistances = new uint[5];
    }
//变量定义
    public byte[] szOpenid;       /* size:64 szType:char */
    /// <summary>
    /// Scalars from here to iMagicCrit are each written and read as 4 bytes, with no check on their
    /// values.
    /// </summary>
    public uint dwTowerId;       /* 塔id */
    public int iMonsterId;       /* 怪物id */
    public int iHp;       /* hp */
    public int iPhysicalCrit;       /* 物理攻击暴击几率 */
    public int iMagicCrit;       /* 魔法暴击几率 */
    /// <summary>
    /// Number of leading AttackPoints entries that are in use; pack, unpack and visualize refuse
    /// any value above 9.
    /// </summary>
    public uint dwAtkCount;       /* 攻击强度数量 */
    public uint[] AttackPoints;       /* size:9 */
    /// <summary>
    /// Number of leading DefendPoints entries in use; capped at 9 in the same way as dwAtkCount.
    /// </summary>
    public uint dwDefendCount;       /* 防御强度数量 */
    public uint[] DefendPoints;       /* size:9 */
    /// <summary>
    /// Number of leading AttackPenetration entries in use; capped at 9.
    /// </summary>
    public uint dwAtkPenetrationCount;       /* 攻击穿透数量 */
    public uint[] AttackPenetration;       /* size:9 */
    public int iBuffHit;       /* buff命中 */
    /// <summary>
    /// Number of leading Resistances entries in use; capped at 5 rather than 9 because that array
    /// holds only 5.
    /// </summary>
    public uint dwResistanceCount;       /* 抵抗强度数量 */
    public uint[] Resistances;       /* size:5 */
    public int iSkill;       /* 技能id */

    /// <summary>
    /// Lowest and highest cut version accepted; with both set to 1, every requested cutVer ends up
    /// as 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// Leaves every field as it is and reports success, so it does not reset a reused instance.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written if buffer is null,
    /// empty or shorter than size.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer,
                                          int size, ref  int usedSize, uint cutVer)
    {
        if ((null == buffer) || (0 == buffer.GetLength(0)) || ((int)size > buffer.GetLength(0)))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        // The write buffer is limited to size bytes, not to the array's full length.
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // buffer and usedSize change only on success; after a failure usedSize keeps whatever
            // the caller passed in.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    /// <summary>
    /// Writes fields in declaration order and stops at the first error, so on failure destBuf may
    /// already hold part of the record.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet;

        // A cutVer of 0 or above CURRVERSION is taken as CURRVERSION; e.g. 0 or 7 both become 1.
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        // After the clamp above, cutVer is at least 1, so with BASEVERSION 1 this check passes for
        // every input.
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // Remembers where the 4-byte length prefix goes so it can be filled in once the string's
        // size is known.
        int pUsedSize = destBuf.getUsedSize();

        // Skips 4 bytes now; they are written at offset pUsedSize after the string.
        iRet = destBuf.reserve(4);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        // The string's byte count is measured from here, just past the reserved prefix.
        int pUsedSizeForCalcSize = destBuf.getUsedSize();

        {
            int iSzLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid);

            // Up to 63 text bytes are allowed so that, with the terminator added below, the
            // payload fits the 64 bytes unpack accepts.
            if(iSzLen >= 64)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;

            // Writes the text bytes and then a single 0, so the encoded length is always the text
            // length plus one.
            iRet = destBuf.writeCString(szOpenid, iSzLen);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeUInt8((byte)0);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        {
            // Worked example: szOpenid holding "abc" gives cstrlen 3, three bytes plus the 0 make
            // 4, and 4 is written into the reserved prefix.
            int tmpSizeValue = destBuf.getUsedSize() - pUsedSizeForCalcSize;
            // This write targets the earlier offset pUsedSize instead of appending.
            iRet = destBuf.writeUInt32((uint)tmpSizeValue, pUsedSize);
        }
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        // Scalars are written one after another with no padding, in the same order unpack and load
        // read them.
        iRet = destBuf.writeUInt32(dwTowerId); /* 塔id */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = destBuf.writeInt32(iMonsterId); /* 怪物id */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = destBuf.writeInt32(iHp); /* hp */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = destBuf.writeInt32(iPhysicalCrit); /* 物理攻击暴击几率 */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = destBuf.writeInt32(iMagicCrit); /* 魔法暴击几率 */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        // The count is written before it is checked, and the check must come before the loop so
        // AttackPoints[index] stays inside its 9 slots.
        iRet = destBuf.writeUInt32(dwAtkCount); /* 攻击强度数量 */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        if (9 < dwAtkCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // Only the first dwAtkCount entries are sent; e.g. a count of 3 takes 4 bytes for the
        // count plus 12 for the entries, and slots 3 to 8 are not written.
        for (int index = 0; index < (int)dwAtkCount; ++index)
        {

            iRet = destBuf.writeUInt32(AttackPoints[index]);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        // Same count-then-entries pattern as AttackPoints, with the same limit of 9.
        iRet = destBuf.writeUInt32(dwDefendCount); /* 防御强度数量 */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        if (9 < dwDefendCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        for (int index = 0; index < (int)dwDefendCount; ++index)
        {

            iRet = destBuf.writeUInt32(DefendPoints[index]);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        // Same pattern again for AttackPenetration, limit 9.
        iRet = destBuf.writeUInt32(dwAtkPenetrationCount); /* 攻击穿透数量 */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        if (9 < dwAtkPenetrationCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        for (int index = 0; index < (int)dwAtkPenetrationCount; ++index)
        {

            iRet = destBuf.writeUInt32(AttackPenetration[index]);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        iRet = destBuf.writeInt32(iBuffHit); /* buff命中 */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        // Resistances follows the same pattern but with a limit of 5 to match its array.
        iRet = destBuf.writeUInt32(dwResistanceCount); /* 抵抗强度数量 */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        // Any count of 6 or more fails here; e.g. 6 would otherwise index Resistances[5], which
        // does not exist.
        if (5 < dwResistanceCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        for (int index = 0; index < (int)dwResistanceCount; ++index)
        {

            iRet = destBuf.writeUInt32(Resistances[index]);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        // Last field; its status is the method's result.
        iRet = destBuf.writeInt32(iSkill); /* 技能id */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        return iRet;
    }

    /// <summary>
    /// Unlike pack, usedSize is set after the call whether or not decoding succeeded, so a caller
    /// can see how far reading got.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref  int usedSize, uint cutVer)
    {
        // Rejects a null, empty or too-short buffer before any read.
        if ((null == buffer) || (0 == buffer.GetLength(0)) || ((int)size > buffer.GetLength(0)))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Reads the layout written by pack, field by field in the same order. Fields read before an
    /// error keep their new values, so after a failure the object can hold a mix of old and new
    /// data.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet;

        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // The first 4 bytes are the string's length, terminator included, as written by pack.
        uint byRefCount = 0;
        iRet = srcBuf.readUInt32(ref byRefCount);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        // The claimed length must fit in the bytes still unread.
        if ((int)byRefCount > srcBuf.getLeftSize())
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        // The length must fit the 64-byte szOpenid array.
        if ((int)byRefCount > szOpenid.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        // A length of 0 is refused because at least the terminator byte must be present; this also
        // keeps byRefCount-1 below from going negative.
        if (1 > byRefCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        // Copies exactly byRefCount bytes into szOpenid; bytes past that position keep their
        // earlier contents.
        iRet = srcBuf.readCString(ref szOpenid, (int)byRefCount);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        // The last byte received must be the terminator.
        if (0 != szOpenid[byRefCount-1])
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }


        // The first 0 must also be the last byte. Example: length 4 with "abc" and 0 gives 3+1 = 4
        // and passes; length 4 with "a", 0, "c", 0 gives 1+1 = 2 and fails.
        int iSzLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid) + 1;
        if ((int)byRefCount != iSzLen)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        // Scalars are read in the same order and width pack wrote them.
        iRet = srcBuf.readUInt32(ref dwTowerId); /* 塔id */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iMonsterId); /* 怪物id */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iHp); /* hp */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iPhysicalCrit); /* 物理攻击暴击几率 */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iMagicCrit); /* 魔法暴击几率 */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        // Each count is read and checked against its array capacity before any entries are read
        // into the array.
        iRet = srcBuf.readUInt32(ref dwAtkCount); /* 攻击强度数量 */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        if (9 < dwAtkCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        // Only the first dwAtkCount slots are filled; the remaining slots keep values from before
        // the call.
        for (int index = 0; index < (int)dwAtkCount; ++index)
        {

            iRet = srcBuf.readUInt32(ref AttackPoints[index]);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        iRet = srcBuf.readUInt32(ref dwDefendCount); /* 防御强度数量 */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        if (9 < dwDefendCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for (int index = 0; index < (int)dwDefendCount; ++index)
        {

            iRet = srcBuf.readUInt32(ref DefendPoints[index]);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        iRet = srcBuf.readUInt32(ref dwAtkPenetrationCount); /* 攻击穿透数量 */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        if (9 < dwAtkPenetrationCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for (int index = 0; index < (int)dwAtkPenetrationCount; ++index)
        {

            iRet = srcBuf.readUInt32(ref AttackPenetration[index]);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        iRet = srcBuf.readInt32(ref iBuffHit); /* buff命中 */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        // Resistances count is checked against 5, matching pack.
        iRet = srcBuf.readUInt32(ref dwResistanceCount); /* 抵抗强度数量 */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        if (5 < dwResistanceCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for (int index = 0; index < (int)dwResistanceCount; ++index)
        {

            iRet = srcBuf.readUInt32(ref Resistances[index]);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        // Last field; a short buffer here still leaves the earlier fields decoded.
        iRet = srcBuf.readInt32(ref iSkill); /* 技能id */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        return iRet;
    }

    /// <summary>
    /// Same buffer checks as unpack; usedSize is likewise set even when loading fails.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref  int usedSize, uint cutVer)
    {
        if ((null == buffer) || (0 == buffer.GetLength(0)) || ((int)size > buffer.GetLength(0)))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Reads a fixed-size layout rather than pack's compact one: the string and every array slot
    /// occupy their full space whatever the counts say. Counts are stored as read and are not
    /// compared with the array capacities here.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // Integers are read without byte-order conversion.
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet;

        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // The full 64-byte string area is always read, with no length prefix and no check for a
        // terminator.
        int iSzLen = 64;

        // With each field at fixed size the layout totals 236 bytes: 64 for the string, 20 for the
        // five scalars, 40 for each of the three count-plus-9 lists, 4 for iBuffHit, 24 for the
        // count-plus-5 list and 4 for iSkill.
        iRet = srcBuf.readCString(ref szOpenid, iSzLen);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readUInt32(ref dwTowerId); /* 塔id */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iMonsterId); /* 怪物id */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iHp); /* hp */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iPhysicalCrit); /* 物理攻击暴击几率 */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readInt32(ref iMagicCrit); /* 魔法暴击几率 */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        // The count is stored but the loop below still reads all 9 slots.
        iRet = srcBuf.readUInt32(ref dwAtkCount); /* 攻击强度数量 */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        // Always 9 iterations, so entries beyond dwAtkCount are overwritten too, unlike unpack.
        for (int index = 0; index < 9; ++index)
        {

            iRet = srcBuf.readUInt32(ref AttackPoints[index]);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        iRet = srcBuf.readUInt32(ref dwDefendCount); /* 防御强度数量 */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        for (int index = 0; index < 9; ++index)
        {

            iRet = srcBuf.readUInt32(ref DefendPoints[index]);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        iRet = srcBuf.readUInt32(ref dwAtkPenetrationCount); /* 攻击穿透数量 */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        for (int index = 0; index < 9; ++index)
        {

            iRet = srcBuf.readUInt32(ref AttackPenetration[index]);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        iRet = srcBuf.readInt32(ref iBuffHit); /* buff命中 */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        iRet = srcBuf.readUInt32(ref dwResistanceCount); /* 抵抗强度数量 */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        // Always 5 iterations, matching the size of Resistances.
        for (int index = 0; index < 5; ++index)
        {

            iRet = srcBuf.readUInt32(ref Resistances[index]);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        iRet = srcBuf.readInt32(ref iSkill); /* 技能id */
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        return iRet;
    }

    /// <summary>
    /// buffer receives the text built so far even when an error stops the output partway through.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    /// <summary>
    /// Appends each field as a labelled line in declaration order using indent and separator. Each
    /// list is shown as a header with its count, then one space-prefixed value per used entry, then
    /// a separator.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		//visualize变量szOpenid
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid);;
        // Each print is followed by a status check, so output stops at the first failing call.
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

		//visualize变量dwTowerId
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTowerId]", "{0:d}", dwTowerId);;
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

		//visualize变量iMonsterId
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterId]", "{0:d}", iMonsterId);;
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

		//visualize变量iHp
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHp]", "{0:d}", iHp);;
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

		//visualize变量iPhysicalCrit
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysicalCrit]", "{0:d}", iPhysicalCrit);;
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

		//visualize变量iMagicCrit
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicCrit]", "{0:d}", iMagicCrit);;
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

		//visualize变量dwAtkCount
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAtkCount]", "{0:d}", dwAtkCount);;
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        // The count is printed first and checked only afterwards, so text for a count above 9 ends
        // with that count and no list.
        if (9 < dwAtkCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

		//visualize变量AttackPoints
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[AttackPoints]", (long)dwAtkCount);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        // Prints only the used entries; e.g. a count of 2 with entries 5 and 7 gives the header,
        // then " 5 7", then the separator.
        for(int iterAttackPoints =0; iterAttackPoints<(int)dwAtkCount; ++iterAttackPoints)
        {

            iRet = destBuf.sprintf(" {0:d}", AttackPoints[iterAttackPoints]);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }
        // Ends the list's output with the separator, because the per-entry writes above add none.
        iRet = destBuf.sprintf("{0}", separator);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
		//visualize变量dwDefendCount
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDefendCount]", "{0:d}", dwDefendCount);;
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        if (9 < dwDefendCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

		//visualize变量DefendPoints
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[DefendPoints]", (long)dwDefendCount);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        for(int iterDefendPoints =0; iterDefendPoints<(int)dwDefendCount; ++iterDefendPoints)
        {

            iRet = destBuf.sprintf(" {0:d}", DefendPoints[iterDefendPoints]);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }
        iRet = destBuf.sprintf("{0}", separator);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
		//visualize变量dwAtkPenetrationCount
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAtkPenetrationCount]", "{0:d}", dwAtkPenetrationCount);;
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        if (9 < dwAtkPenetrationCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

		//visualize变量AttackPenetration
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[AttackPenetration]", (long)dwAtkPenetrationCount);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        for(int iterAttackPenetration =0; iterAttackPenetration<(int)dwAtkPenetrationCount; ++iterAttackPenetration)
        {

            iRet = destBuf.sprintf(" {0:d}", AttackPenetration[iterAttackPenetration]);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }
        iRet = destBuf.sprintf("{0}", separator);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
		//visualize变量iBuffHit
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuffHit]", "{0:d}", iBuffHit);;
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

		//visualize变量dwResistanceCount
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwResistanceCount]", "{0:d}", dwResistanceCount);;
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        // Resistances uses a limit of 5 here as well.
        if (5 < dwResistanceCount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

		//visualize变量Resistances
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[Resistances]", (long)dwResistanceCount);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        for(int iterResistances =0; iterResistances<(int)dwResistanceCount; ++iterResistances)
        {

            iRet = destBuf.sprintf(" {0:d}", Resistances[iterResistances]);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }
        iRet = destBuf.sprintf("{0}", separator);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
		//visualize变量iSkill
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill]", "{0:d}", iSkill);;
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        return iRet;
    }

    /// <summary>
    /// Checks that buffer is not empty and covers size, then hands off to the buffer overload.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType
    getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // buffer is used without a null check here, unlike pack, unpack and load.
        if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        // The result comes entirely from the overload below, so sizeInfo is never changed.
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input; this record defines no size-info
    /// field to read.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType
    getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {

		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
//包定义
}
