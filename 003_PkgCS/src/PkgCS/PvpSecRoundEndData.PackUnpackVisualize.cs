/*
 * Converts one PVP round record between its fields and a TDR byte stream, and renders it as
 * labelled text. pack and unpack first normalize cutVer, then walk the same field sequence: a
 * fixed head of numbers and length-prefixed C strings, then a tail where each field or list is
 * present only when its VERSION_ constant is at most cutVer. Each count field travels before the
 * lists it sizes, and each list is range-checked before its loop. visualize prints every field
 * whatever cutVer was, and every method stops at the first non-success code.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /// <summary>The wire form, the buffer load and the field printer of the PVP round statistics, in declaration order (load from a TdrReadBuf is in PvpSecRoundEndData.Load.cs).</summary>
    public partial class PvpSecRoundEndData
    {
        /// <summary>
        /// The stream carries no field tags, so unpack must read in exactly this order with the
        /// same widths. A write that fails returns its code at once, and the bytes written before
        /// it stay in destBuf, so after an error destBuf holds a partial record.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            // ret is reused for every write so the first failing code can be returned unchanged.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 selects the newest layout, and a value above CURRVERSION is clamped to
            // CURRVERSION rather than rejected.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            // After normalization this rejects only a request below BASEVERSION, and it does so
            // before any byte is written, so destBuf is untouched on this error.
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // The head is the 8-byte tClientEndTime followed by eight int32 values, so with each
            // write advancing by its type's width the first string's length prefix starts 40 bytes
            // into the record (8 + 8 × 4).
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt64(this.tClientEndTime))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPMapInitSquare))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPStartGold))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPCostGoldTotal))) return ret;
            // The four numbered cost totals follow the overall total directly; all are signed
            // int32 and are written without range checks.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPCostGoldTotal1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPCostGoldTotal2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPCostGoldTotal3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPCostGoldTotal4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPRoundTime))) return ret;
            {
                // A string is written as a 4-byte length, its text and a zero byte. The position
                // before the placeholder is kept so the length can be patched in afterwards. For
                // "abc" at position P the placeholder ends at P+4, the text at P+7 and the
                // terminator at P+8, and the patched value is P+8−P−4 = 4, the text length plus
                // one.
                int lenPos = destBuf.getUsedSize();
                // Any error from reserve returns before the string is even measured.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                // cstrlen counts bytes up to the first zero, so only the text before a terminator
                // goes on the wire, whatever follows it in the array.
                int strLen = TdrTypeUtil.cstrlen(this.szPVPTowerTypeInfo);
                // At most 127 text bytes are allowed, so the counted part is at most 128 bytes
                // with the terminator. The reserve has already run, so on this error destBuf
                // already holds the four placeholder bytes.
                if (strLen >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                // writeCString is given strLen, which excludes the terminator; the zero byte is
                // written separately on the next line.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szPVPTowerTypeInfo, strLen))) return ret;
                // unpack rejects a string whose last counted byte is not zero, so this terminator
                // is required for the record to read back.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                // The positional writeUInt32 overwrites the placeholder at lenPos; the stored
                // value counts only the bytes after the prefix, never the prefix itself.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            {
                // Same scheme for the second tower string. With both strings empty each takes 5
                // bytes (a prefix holding 1, then the zero), so the tower numbers start 10 bytes
                // after the first prefix.
                int lenPos = destBuf.getUsedSize();
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                int strLen = TdrTypeUtil.cstrlen(this.szPVPTowercountInfo);
                // The 127-byte text limit is checked per string, so each string field can reach it
                // independently.
                if (strLen >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szPVPTowercountInfo, strLen))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                // This lenPos is local to its own block, so the patch always targets this string's
                // placeholder even though the name repeats.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            // Twenty-six int32 values (104 bytes) make up the iPVPTower block: four
            // levelMax/levelMin pairs, then four numbered groups of AtkMax, targetMax, AtkCDMax
            // and AtkCDMin, then the two totals.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowerlevelMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowerlevelMin1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowerlevelMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowerlevelMin2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowerlevelMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowerlevelMin3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowerlevelMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowerlevelMin4))) return ret;
            // Each numbered group here runs AtkMax, targetMax, AtkCDMax, AtkCDMin; the enemy block
            // below uses a different order in group 4, so the two blocks cannot be edited as
            // copies of each other.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowerAtkMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowertargetMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowerAtkCDMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowerAtkCDMin1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowerAtkMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowertargetMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowerAtkCDMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowerAtkCDMin2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowerAtkMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowertargetMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowerAtkCDMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowerAtkCDMin3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowerAtkMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowertargetMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowerAtkCDMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowerAtkCDMin4))) return ret;
            // The two totals close the tower block; they are plain int32 values and are not
            // checked against the per-group values.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPToweratkTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTowerKillTotal))) return ret;
            {
                // The two iPVPEnemyTower strings use the same prefix, terminator and 127-byte
                // limit as the tower strings.
                int lenPos = destBuf.getUsedSize();
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                int strLen = TdrTypeUtil.cstrlen(this.szPVPEnemyTowerTypeInfo);
                if (strLen >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szPVPEnemyTowerTypeInfo, strLen))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                // The patched length here, as for every string, equals strLen + 1 once the
                // terminator is written.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            {
                // With this string empty it adds 5 bytes: the 4-byte prefix and the single zero
                // byte.
                int lenPos = destBuf.getUsedSize();
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                int strLen = TdrTypeUtil.cstrlen(this.szPVPEnemyTowercountInfo);
                if (strLen >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szPVPEnemyTowercountInfo, strLen))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            // Twenty-six int32 values for the iPVPEnemyTower fields, matching the tower block in
            // count and in groups 1 to 3.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowerlevelMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowerlevelMin1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowerlevelMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowerlevelMin2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowerlevelMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowerlevelMin3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowerlevelMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowerlevelMin4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowerAtkMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowertargetMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowerAtkCDMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowerAtkCDMin1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowerAtkMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowertargetMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowerAtkCDMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowerAtkCDMin2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowerAtkMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowertargetMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowerAtkCDMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowerAtkCDMin3))) return ret;
            // Group 4 is written as AtkMax, AtkCDMax, AtkCDMin and only then targetMax; unpack
            // reads in this same order, so any reordering has to be made in both methods together.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowerAtkMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowerAtkCDMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowerAtkCDMin4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowertargetMax4))) return ret;
            // The two enemy totals end the enemy tower block, again as unchecked int32 values.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyToweratkTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyTowerKillTotal))) return ret;
            // Sixteen int32 values follow (64 bytes): eight iPVPHero fields, then the eight
            // iPVPEnemyHero fields in the same order.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPHeroInitHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPHeroAtkCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPHeroAttackAreaMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPHeroAttackAreaMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPHeroAtkMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPHeroAtkMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPHeroAtkTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPHeroKillTotal))) return ret;
            // The enemy hero fields mirror the hero fields one for one, starting with the initial
            // HP.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyHeroInitHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyHeroAtkCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyHeroAttackAreaMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyHeroAttackAreaMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyHeroAtkMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyHeroAtkMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyHeroAtkTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyHeroKillTotal))) return ret;
            {
                // Four strings follow in a row; with all four empty they take 20 bytes, each still
                // carrying a 4-byte prefix whose value is 1.
                int lenPos = destBuf.getUsedSize();
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                int strLen = TdrTypeUtil.cstrlen(this.szPVPMyHome);
                if (strLen >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szPVPMyHome, strLen))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            {
                // Same prefix-and-terminator scheme; a 128-character value fails with
                // TDR_ERR_STR_LEN_TOO_BIG after its placeholder is reserved.
                int lenPos = destBuf.getUsedSize();
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                int strLen = TdrTypeUtil.cstrlen(this.szPVPMyTarget);
                if (strLen >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szPVPMyTarget, strLen))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            {
                // The enemy home string uses the same limit and layout as the own home string
                // above it.
                int lenPos = destBuf.getUsedSize();
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                int strLen = TdrTypeUtil.cstrlen(this.szPVPEnemyHome);
                if (strLen >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szPVPEnemyHome, strLen))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            {
                // This is the last string in the record; every later field has a fixed width.
                int lenPos = destBuf.getUsedSize();
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                int strLen = TdrTypeUtil.cstrlen(this.szPVPEnemyTarget);
                if (strLen >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szPVPEnemyTarget, strLen))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            // Two int32 values and a 4-byte float per side: hit count, average and HP for the own
            // home, then the same three for the enemy, 24 bytes in all.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPMyHomeHitcount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeFloat(this.fPVPMyHomeBeAtkAvg))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPMyHomeHP))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyHomeHitcount))) return ret;
            // Floats are written with writeFloat, so unpack must read this slot with readFloat,
            // not readInt32.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeFloat(this.fPVPEnemyHomeBeAtkAvg))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPEnemyHomeHP))) return ret;
            // From here each field is written only when its VERSION_ constant is at most the
            // normalized cutVer, so a smaller cutVer yields a shorter record. Each gate is tested
            // on its own, so a field's bytes are simply absent when its version is above cutVer,
            // and unpack given the same cutVer sets that field to 0.
            if (VERSION_iMonkeyAddMoneyMin <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonkeyAddMoneyMin))) return ret;
            }
            // Each iMonkeyAddMoney field is a 4-byte int32 under its own gate.
            if (VERSION_iMonkeyAddMoneyMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonkeyAddMoneyMax))) return ret;
            }
            if (VERSION_iMonkeyAddMoneyCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonkeyAddMoneyCount))) return ret;
            }
            if (VERSION_iMonkeyAddMoneyTotal <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonkeyAddMoneyTotal))) return ret;
            }
            // The iMonkeyCostMoney fields follow the same one-gate-per-field pattern.
            if (VERSION_iMonkeyCostMoneyMin <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonkeyCostMoneyMin))) return ret;
            }
            if (VERSION_iMonkeyCostMoneyMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonkeyCostMoneyMax))) return ret;
            }
            if (VERSION_iMonkeyCostMoneyCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonkeyCostMoneyCount))) return ret;
            }
            if (VERSION_iMonkeyCostMoneyTotal1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonkeyCostMoneyTotal1))) return ret;
            }
            if (VERSION_iMonkeyCostMoneyTotal2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonkeyCostMoneyTotal2))) return ret;
            }
            // iMonkeyEndMoney and iMonkeyInfestTotal are plain int32 values, each gated
            // separately.
            if (VERSION_iMonkeyEndMoney <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonkeyEndMoney))) return ret;
            }
            if (VERSION_iMonkeyInfestTotal <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonkeyInfestTotal))) return ret;
            }
            // The count goes out before the three lists it sizes, so a reader knows how many
            // elements follow before it reaches them.
            if (VERSION_iMonkeyInfestIDNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonkeyInfestIDNum))) return ret;
            }
            // A count below 0 or above 64 stops the pack with an error, and a count of 0 writes
            // nothing for the list. The range is rechecked for each list because each list has its
            // own gate.
            if (VERSION_MonkeyInfestID <= cutVer)
            {
                if (0 > this.iMonkeyInfestIDNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iMonkeyInfestIDNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                // Only the first iMonkeyInfestIDNum elements are sent, as int16; entries past the
                // count are never written.
                for (int i = 0; i < this.iMonkeyInfestIDNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt16(this.MonkeyInfestID[i]))) return ret;
            }
            // MonkeyInfestCout uses the same count as MonkeyInfestID, so both lists have the same
            // length on the wire.
            if (VERSION_MonkeyInfestCout <= cutVer)
            {
                if (0 > this.iMonkeyInfestIDNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iMonkeyInfestIDNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iMonkeyInfestIDNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt16(this.MonkeyInfestCout[i]))) return ret;
            }
            // MonkeyInfestHp uses that count again with 8-byte elements; with a count of 3 the
            // three lists take 6 + 6 + 24 = 36 bytes after the count.
            if (VERSION_MonkeyInfestHp <= cutVer)
            {
                if (0 > this.iMonkeyInfestIDNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iMonkeyInfestIDNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iMonkeyInfestIDNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt64(this.MonkeyInfestHp[i]))) return ret;
            }
            // Four int32 attack counters follow, each under its own gate.
            if (VERSION_iMonkeyAttackCout <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonkeyAttackCout))) return ret;
            }
            if (VERSION_iMonkeyAttacktotal <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonkeyAttacktotal))) return ret;
            }
            if (VERSION_iMonkeyInAttackCout <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonkeyInAttackCout))) return ret;
            }
            if (VERSION_iMonkeyInAttacktotal <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonkeyInAttacktotal))) return ret;
            }
            // iPVPTownNum sizes the six town lists below, and each of them checks the 0..64 range
            // before writing.
            if (VERSION_iPVPTownNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPTownNum))) return ret;
            }
            // Each town costs 2 + 2 + 4 + 4 + 4 + 4 = 20 bytes across the six lists, so a count of
            // 64 adds 1280 bytes when every list's gate passes.
            if (VERSION_PVPTownIDList <= cutVer)
            {
                if (0 > this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iPVPTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt16(this.PVPTownIDList[i]))) return ret;
            }
            // PVPTownCountList is also int16, two bytes per town.
            if (VERSION_PVPTownCountList <= cutVer)
            {
                if (0 > this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iPVPTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt16(this.PVPTownCountList[i]))) return ret;
            }
            // PVPTownDamageList switches to 4-byte int32 elements, as do the three hit-count lists
            // after it.
            if (VERSION_PVPTownDamageList <= cutVer)
            {
                if (0 > this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iPVPTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.PVPTownDamageList[i]))) return ret;
            }
            // The three hit-count lists differ only in which array they read; all use iPVPTownNum
            // and int32 elements.
            if (VERSION_PVPTownHitCount1List <= cutVer)
            {
                if (0 > this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iPVPTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.PVPTownHitCount1List[i]))) return ret;
            }
            if (VERSION_PVPTownHitCount2List <= cutVer)
            {
                if (0 > this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iPVPTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.PVPTownHitCount2List[i]))) return ret;
            }
            if (VERSION_PVPTownHitCount3List <= cutVer)
            {
                if (0 > this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iPVPTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.PVPTownHitCount3List[i]))) return ret;
            }
            // Two int32 end-HP values come next, followed by income fields of mixed width.
            if (VERSION_iMonkeyEndHp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonkeyEndHp))) return ret;
            }
            if (VERSION_iMonkeyEnemyEndHp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonkeyEnemyEndHp))) return ret;
            }
            // The two income interval values are signed int32.
            if (VERSION_iIncomeIntervalMin <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iIncomeIntervalMin))) return ret;
            }
            if (VERSION_iIncomeIntervalMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iIncomeIntervalMax))) return ret;
            }
            // wGetIncomeOppMin and wGetIncomeOppMax are written with writeUInt16, two bytes each;
            // unpack reads them with readUInt16.
            if (VERSION_wGetIncomeOppMin <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt16(this.wGetIncomeOppMin))) return ret;
            }
            if (VERSION_wGetIncomeOppMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt16(this.wGetIncomeOppMax))) return ret;
            }
            // dwGetIncomeTotalOpp is written as a 4-byte UInt32.
            if (VERSION_dwGetIncomeTotalOpp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32(this.dwGetIncomeTotalOpp))) return ret;
            }
            // wIncomeSelfMax and wIncomeOppMin are two-byte UInt16 values; wIncomeOppMax goes out
            // much later, as the last field of the record.
            if (VERSION_wIncomeSelfMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt16(this.wIncomeSelfMax))) return ret;
            }
            if (VERSION_wIncomeOppMin <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt16(this.wIncomeOppMin))) return ret;
            }
            // Two int32 values, two UInt32 values, a UInt16, then two int32 maxima follow; with
            // these mixed widths a later field's offset depends on which earlier gates passed.
            if (VERSION_iCostCoinOppMin <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iCostCoinOppMin))) return ret;
            }
            if (VERSION_iCostCoinOppMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iCostCoinOppMax))) return ret;
            }
            if (VERSION_dwCostForPushMonsterOpp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32(this.dwCostForPushMonsterOpp))) return ret;
            }
            if (VERSION_dwCostCoinTotalOpp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32(this.dwCostCoinTotalOpp))) return ret;
            }
            // wCostCoinCountOpp takes two bytes, unlike the 4-byte fields around it.
            if (VERSION_wCostCoinCountOpp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt16(this.wCostCoinCountOpp))) return ret;
            }
            if (VERSION_iCoinSelfMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iCoinSelfMax))) return ret;
            }
            if (VERSION_iCoinOppMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iCoinOppMax))) return ret;
            }
            // Five int32 monster counters follow, each under its own gate.
            if (VERSION_iPushMonsterCountSelf <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPushMonsterCountSelf))) return ret;
            }
            if (VERSION_iPushMonsterCountOpp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPushMonsterCountOpp))) return ret;
            }
            if (VERSION_iSummonMonsterCountOpp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iSummonMonsterCountOpp))) return ret;
            }
            if (VERSION_iSpawnMonsterCountSelf <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iSpawnMonsterCountSelf))) return ret;
            }
            if (VERSION_iSpawnMonsterCountOpp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iSpawnMonsterCountOpp))) return ret;
            }
            // The two batch-list maxima and wAIRushCount are two-byte UInt16 values.
            if (VERSION_wPushMonsterBatchListCountSelfMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt16(this.wPushMonsterBatchListCountSelfMax))) return ret;
            }
            if (VERSION_wPushMonsterBatchListCountOppMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt16(this.wPushMonsterBatchListCountOppMax))) return ret;
            }
            if (VERSION_wAIRushCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt16(this.wAIRushCount))) return ret;
            }
            // iAIBuildFieldIDNum sizes AIBuildFieldIDList, which is bounded at 50 entries rather
            // than the 64 used for the infest and town lists.
            if (VERSION_iAIBuildFieldIDNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iAIBuildFieldIDNum))) return ret;
            }
            if (VERSION_AIBuildFieldIDList <= cutVer)
            {
                if (0 > this.iAIBuildFieldIDNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (50 < this.iAIBuildFieldIDNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                // Writes the first iAIBuildFieldIDNum int32 IDs; with a count of 50 this is 200
                // bytes.
                for (int i = 0; i < this.iAIBuildFieldIDNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.AIBuildFieldIDList[i]))) return ret;
            }
            // The counts below size lists of nested records rather than numbers, and each is
            // bounded at 300.
            if (VERSION_iAIStateRecordNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iAIStateRecordNum))) return ret;
            }
            if (VERSION_astAIStateRecordList <= cutVer)
            {
                if (0 > this.iAIStateRecordNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (300 < this.iAIStateRecordNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                // Each element packs itself into the same destBuf with the same cutVer, so its own
                // versioned fields follow this record's cut; the first failing element stops the
                // whole pack with its code.
                for (int i = 0; i < this.iAIStateRecordNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astAIStateRecordList[i].pack(ref destBuf, cutVer))) return ret;
            }
            if (VERSION_iAIActionRecordNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iAIActionRecordNum))) return ret;
            }
            // Action records use the same count-then-list pattern with the 300 limit.
            if (VERSION_astAIActionRecordList <= cutVer)
            {
                if (0 > this.iAIActionRecordNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (300 < this.iAIActionRecordNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iAIActionRecordNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astAIActionRecordList[i].pack(ref destBuf, cutVer))) return ret;
            }
            if (VERSION_iPVPMonkeySummonMonsterNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPVPMonkeySummonMonsterNum))) return ret;
            }
            // Summon-monster entries are nested records too, capped at 300 and packed one after
            // another.
            if (VERSION_astPVPMonkeySummonMonsterInfo <= cutVer)
            {
                if (0 > this.iPVPMonkeySummonMonsterNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (300 < this.iPVPMonkeySummonMonsterNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iPVPMonkeySummonMonsterNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astPVPMonkeySummonMonsterInfo[i].pack(ref destBuf, cutVer))) return ret;
            }
            // bMaxSpeedUp is a single byte.
            if (VERSION_bMaxSpeedUp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(this.bMaxSpeedUp))) return ret;
            }
            // wIncomeOppMax is the final field on the wire; the order of these calls, not the
            // grouping of names, defines the layout.
            if (VERSION_wIncomeOppMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt16(this.wIncomeOppMax))) return ret;
            }
            // Every failing write has already returned, so ret holds TDR_NO_ERROR here.
            return ret;
        }

        /// <summary>
        /// Rejects a null or empty array and a size above its length, reads through a TdrReadBuf
        /// built over the first size bytes, and reports the bytes consumed in usedSize even when
        /// unpack fails partway.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Overwrites the fields in place in pack's order. On the first failure it returns with
        /// earlier fields already replaced and later ones untouched, so a failed unpack leaves the
        /// object partly updated.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Uses the same normalization as pack, so a stream must be unpacked with the cutVer it
            // was packed with; a mismatch shifts the position of every later field.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // The head reads back the 8-byte time and eight int32 values with no range checks.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt64(ref this.tClientEndTime))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPMapInitSquare))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPStartGold))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPCostGoldTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPCostGoldTotal1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPCostGoldTotal2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPCostGoldTotal3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPCostGoldTotal4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPRoundTime))) return ret;
            {
                // Reads a string in pack's form: a UInt32 byte count that includes the terminator,
                // then that many bytes.
                uint strSize = 0;
                // A buffer with fewer than four bytes left fails here, and the reader's error is
                // returned unchanged.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                // The count is compared with the bytes still unread before anything is copied, so
                // a prefix larger than the remaining data fails with TDR_ERR_SHORT_BUF_FOR_READ
                // instead of reading on.
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                // A count larger than the destination array is refused before copying; a count
                // equal to the array length is accepted because it includes the terminator.
                if ((int)strSize > this.szPVPTowerTypeInfo.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                // A count of 0 passes both earlier checks but is rejected here, because even an
                // empty string carries its zero byte and so has a count of 1.
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szPVPTowerTypeInfo, (int)strSize))) return ret;
                // The last copied byte must be zero, and the text before the first zero must be
                // exactly strSize − 1 bytes. Example: the 4 bytes 'a','b','c',0 give cstrlen 3 and
                // pass; 'a',0,'c',0 give cstrlen 1, so 2 ≠ 4 and TDR_ERR_STR_LEN_CONFLICT is
                // returned.
                if (0 != this.szPVPTowerTypeInfo[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szPVPTowerTypeInfo) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            {
                // Same four checks for the second tower string; each returns at once, so the first
                // problem found decides the error code.
                uint strSize = 0;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)strSize > this.szPVPTowercountInfo.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szPVPTowercountInfo, (int)strSize))) return ret;
                // This conflict is found only after the copy, so the field already holds the new
                // bytes when this error is returned.
                if (0 != this.szPVPTowercountInfo[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szPVPTowercountInfo) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The 26 tower int32 values are read back in pack's order.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowerlevelMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowerlevelMin1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowerlevelMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowerlevelMin2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowerlevelMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowerlevelMin3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowerlevelMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowerlevelMin4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowerAtkMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowertargetMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowerAtkCDMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowerAtkCDMin1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowerAtkMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowertargetMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowerAtkCDMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowerAtkCDMin2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowerAtkMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowertargetMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowerAtkCDMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowerAtkCDMin3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowerAtkMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowertargetMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowerAtkCDMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowerAtkCDMin4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPToweratkTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTowerKillTotal))) return ret;
            {
                // The enemy tower strings go through the same checks: remaining length,
                // destination size, minimum of one byte, then terminator consistency.
                uint strSize = 0;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)strSize > this.szPVPEnemyTowerTypeInfo.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szPVPEnemyTowerTypeInfo, (int)strSize))) return ret;
                if (0 != this.szPVPEnemyTowerTypeInfo[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szPVPEnemyTowerTypeInfo) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            {
                uint strSize = 0;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)strSize > this.szPVPEnemyTowercountInfo.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szPVPEnemyTowercountInfo, (int)strSize))) return ret;
                if (0 != this.szPVPEnemyTowercountInfo[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szPVPEnemyTowercountInfo) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Twenty-six enemy tower int32 values follow, read in the same order pack used.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowerlevelMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowerlevelMin1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowerlevelMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowerlevelMin2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowerlevelMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowerlevelMin3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowerlevelMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowerlevelMin4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowerAtkMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowertargetMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowerAtkCDMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowerAtkCDMin1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowerAtkMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowertargetMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowerAtkCDMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowerAtkCDMin2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowerAtkMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowertargetMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowerAtkCDMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowerAtkCDMin3))) return ret;
            // Group 4 is read as AtkMax, AtkCDMax, AtkCDMin and then targetMax, matching pack's
            // order for this block.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowerAtkMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowerAtkCDMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowerAtkCDMin4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowertargetMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyToweratkTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyTowerKillTotal))) return ret;
            // Sixteen hero int32 values follow, the hero fields and then the enemy hero fields.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPHeroInitHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPHeroAtkCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPHeroAttackAreaMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPHeroAttackAreaMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPHeroAtkMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPHeroAtkMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPHeroAtkTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPHeroKillTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyHeroInitHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyHeroAtkCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyHeroAttackAreaMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyHeroAttackAreaMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyHeroAtkMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyHeroAtkMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyHeroAtkTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyHeroKillTotal))) return ret;
            {
                // The four remaining strings are checked the same way: a failure in the first
                // three checks leaves the string as it was, while a terminator conflict is caught
                // only after the bytes have been copied in.
                uint strSize = 0;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)strSize > this.szPVPMyHome.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szPVPMyHome, (int)strSize))) return ret;
                if (0 != this.szPVPMyHome[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szPVPMyHome) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            {
                uint strSize = 0;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)strSize > this.szPVPMyTarget.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szPVPMyTarget, (int)strSize))) return ret;
                if (0 != this.szPVPMyTarget[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szPVPMyTarget) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            {
                uint strSize = 0;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)strSize > this.szPVPEnemyHome.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szPVPEnemyHome, (int)strSize))) return ret;
                if (0 != this.szPVPEnemyHome[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szPVPEnemyHome) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            {
                uint strSize = 0;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)strSize > this.szPVPEnemyTarget.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szPVPEnemyTarget, (int)strSize))) return ret;
                if (0 != this.szPVPEnemyTarget[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szPVPEnemyTarget) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The home block reads two floats between its int32 values, in the order pack wrote
            // them.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPMyHomeHitcount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readFloat(ref this.fPVPMyHomeBeAtkAvg))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPMyHomeHP))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyHomeHitcount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readFloat(ref this.fPVPEnemyHomeBeAtkAvg))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPEnemyHomeHP))) return ret;
            // Versioned tail: a field whose VERSION_ constant is above cutVer is not in the
            // stream, so it is set to 0 instead of keeping a value from an earlier unpack.
            if (VERSION_iMonkeyAddMoneyMin <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonkeyAddMoneyMin))) return ret;
            }
            else
            {
                this.iMonkeyAddMoneyMin = 0;
            }
            if (VERSION_iMonkeyAddMoneyMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonkeyAddMoneyMax))) return ret;
            }
            else
            {
                this.iMonkeyAddMoneyMax = 0;
            }
            if (VERSION_iMonkeyAddMoneyCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonkeyAddMoneyCount))) return ret;
            }
            else
            {
                this.iMonkeyAddMoneyCount = 0;
            }
            if (VERSION_iMonkeyAddMoneyTotal <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonkeyAddMoneyTotal))) return ret;
            }
            else
            {
                this.iMonkeyAddMoneyTotal = 0;
            }
            // The cost fields use the same read-or-zero pattern as the add-money fields.
            if (VERSION_iMonkeyCostMoneyMin <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonkeyCostMoneyMin))) return ret;
            }
            else
            {
                this.iMonkeyCostMoneyMin = 0;
            }
            if (VERSION_iMonkeyCostMoneyMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonkeyCostMoneyMax))) return ret;
            }
            else
            {
                this.iMonkeyCostMoneyMax = 0;
            }
            if (VERSION_iMonkeyCostMoneyCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonkeyCostMoneyCount))) return ret;
            }
            else
            {
                this.iMonkeyCostMoneyCount = 0;
            }
            if (VERSION_iMonkeyCostMoneyTotal1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonkeyCostMoneyTotal1))) return ret;
            }
            else
            {
                this.iMonkeyCostMoneyTotal1 = 0;
            }
            if (VERSION_iMonkeyCostMoneyTotal2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonkeyCostMoneyTotal2))) return ret;
            }
            else
            {
                this.iMonkeyCostMoneyTotal2 = 0;
            }
            if (VERSION_iMonkeyEndMoney <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonkeyEndMoney))) return ret;
            }
            else
            {
                this.iMonkeyEndMoney = 0;
            }
            if (VERSION_iMonkeyInfestTotal <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonkeyInfestTotal))) return ret;
            }
            else
            {
                this.iMonkeyInfestTotal = 0;
            }
            // If the count is absent it becomes 0, so the three infest list loops below read
            // nothing even when their own gates pass.
            if (VERSION_iMonkeyInfestIDNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonkeyInfestIDNum))) return ret;
            }
            else
            {
                this.iMonkeyInfestIDNum = 0;
            }
            // The count just read is range-checked before it indexes any array: −1 returns
            // TDR_ERR_MINUS_REFER_VALUE and 65 returns TDR_ERR_REFER_SURPASS_COUNT, so a corrupt
            // count cannot drive the loop past 64 entries.
            if (VERSION_MonkeyInfestID <= cutVer)
            {
                if (0 > this.iMonkeyInfestIDNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iMonkeyInfestIDNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                // Only the first iMonkeyInfestIDNum entries are overwritten; entries past the
                // count keep what they held before, since the list blocks have no branch that
                // clears them.
                for (int i = 0; i < this.iMonkeyInfestIDNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt16(ref this.MonkeyInfestID[i]))) return ret;
            }
            if (VERSION_MonkeyInfestCout <= cutVer)
            {
                if (0 > this.iMonkeyInfestIDNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iMonkeyInfestIDNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iMonkeyInfestIDNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt16(ref this.MonkeyInfestCout[i]))) return ret;
            }
            // Hp entries are read as 8-byte values, matching pack's writeInt64.
            if (VERSION_MonkeyInfestHp <= cutVer)
            {
                if (0 > this.iMonkeyInfestIDNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iMonkeyInfestIDNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iMonkeyInfestIDNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt64(ref this.MonkeyInfestHp[i]))) return ret;
            }
            // Four attack counters are read when present and zeroed otherwise.
            if (VERSION_iMonkeyAttackCout <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonkeyAttackCout))) return ret;
            }
            else
            {
                this.iMonkeyAttackCout = 0;
            }
            if (VERSION_iMonkeyAttacktotal <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonkeyAttacktotal))) return ret;
            }
            else
            {
                this.iMonkeyAttacktotal = 0;
            }
            if (VERSION_iMonkeyInAttackCout <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonkeyInAttackCout))) return ret;
            }
            else
            {
                this.iMonkeyInAttackCout = 0;
            }
            if (VERSION_iMonkeyInAttacktotal <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonkeyInAttacktotal))) return ret;
            }
            else
            {
                this.iMonkeyInAttacktotal = 0;
            }
            // iPVPTownNum governs the six town lists; a 0 from an absent gate means they all read
            // nothing.
            if (VERSION_iPVPTownNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPTownNum))) return ret;
            }
            else
            {
                this.iPVPTownNum = 0;
            }
            // Each town list rechecks 0..64 against the count just read; with a count of 2 the six
            // lists consume 2 × 20 = 40 bytes.
            if (VERSION_PVPTownIDList <= cutVer)
            {
                if (0 > this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iPVPTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt16(ref this.PVPTownIDList[i]))) return ret;
            }
            if (VERSION_PVPTownCountList <= cutVer)
            {
                if (0 > this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iPVPTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt16(ref this.PVPTownCountList[i]))) return ret;
            }
            // The damage and hit-count lists read 4-byte elements.
            if (VERSION_PVPTownDamageList <= cutVer)
            {
                if (0 > this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iPVPTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.PVPTownDamageList[i]))) return ret;
            }
            if (VERSION_PVPTownHitCount1List <= cutVer)
            {
                if (0 > this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iPVPTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.PVPTownHitCount1List[i]))) return ret;
            }
            if (VERSION_PVPTownHitCount2List <= cutVer)
            {
                if (0 > this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iPVPTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.PVPTownHitCount2List[i]))) return ret;
            }
            if (VERSION_PVPTownHitCount3List <= cutVer)
            {
                if (0 > this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iPVPTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.PVPTownHitCount3List[i]))) return ret;
            }
            // From here the income, coin and monster fields are scalars with the same read-or-zero
            // pattern; each read must use the same width as the matching write in pack.
            if (VERSION_iMonkeyEndHp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonkeyEndHp))) return ret;
            }
            else
            {
                this.iMonkeyEndHp = 0;
            }
            if (VERSION_iMonkeyEnemyEndHp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonkeyEnemyEndHp))) return ret;
            }
            else
            {
                this.iMonkeyEnemyEndHp = 0;
            }
            if (VERSION_iIncomeIntervalMin <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iIncomeIntervalMin))) return ret;
            }
            else
            {
                this.iIncomeIntervalMin = 0;
            }
            if (VERSION_iIncomeIntervalMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iIncomeIntervalMax))) return ret;
            }
            else
            {
                this.iIncomeIntervalMax = 0;
            }
            // UInt16 reads for the two-byte fields; reading one of them with a wider call would
            // consume the next field's bytes and misalign everything after it.
            if (VERSION_wGetIncomeOppMin <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wGetIncomeOppMin))) return ret;
            }
            else
            {
                this.wGetIncomeOppMin = 0;
            }
            if (VERSION_wGetIncomeOppMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wGetIncomeOppMax))) return ret;
            }
            else
            {
                this.wGetIncomeOppMax = 0;
            }
            // dwGetIncomeTotalOpp is read as a 4-byte UInt32.
            if (VERSION_dwGetIncomeTotalOpp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref this.dwGetIncomeTotalOpp))) return ret;
            }
            else
            {
                this.dwGetIncomeTotalOpp = 0;
            }
            if (VERSION_wIncomeSelfMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wIncomeSelfMax))) return ret;
            }
            else
            {
                this.wIncomeSelfMax = 0;
            }
            if (VERSION_wIncomeOppMin <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wIncomeOppMin))) return ret;
            }
            else
            {
                this.wIncomeOppMin = 0;
            }
            if (VERSION_iCostCoinOppMin <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iCostCoinOppMin))) return ret;
            }
            else
            {
                this.iCostCoinOppMin = 0;
            }
            if (VERSION_iCostCoinOppMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iCostCoinOppMax))) return ret;
            }
            else
            {
                this.iCostCoinOppMax = 0;
            }
            // Two UInt32 cost fields are followed by the two-byte wCostCoinCountOpp.
            if (VERSION_dwCostForPushMonsterOpp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref this.dwCostForPushMonsterOpp))) return ret;
            }
            else
            {
                this.dwCostForPushMonsterOpp = 0;
            }
            if (VERSION_dwCostCoinTotalOpp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref this.dwCostCoinTotalOpp))) return ret;
            }
            else
            {
                this.dwCostCoinTotalOpp = 0;
            }
            if (VERSION_wCostCoinCountOpp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wCostCoinCountOpp))) return ret;
            }
            else
            {
                this.wCostCoinCountOpp = 0;
            }
            if (VERSION_iCoinSelfMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iCoinSelfMax))) return ret;
            }
            else
            {
                this.iCoinSelfMax = 0;
            }
            if (VERSION_iCoinOppMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iCoinOppMax))) return ret;
            }
            else
            {
                this.iCoinOppMax = 0;
            }
            // The five monster counters are int32 values.
            if (VERSION_iPushMonsterCountSelf <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPushMonsterCountSelf))) return ret;
            }
            else
            {
                this.iPushMonsterCountSelf = 0;
            }
            if (VERSION_iPushMonsterCountOpp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPushMonsterCountOpp))) return ret;
            }
            else
            {
                this.iPushMonsterCountOpp = 0;
            }
            if (VERSION_iSummonMonsterCountOpp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iSummonMonsterCountOpp))) return ret;
            }
            else
            {
                this.iSummonMonsterCountOpp = 0;
            }
            if (VERSION_iSpawnMonsterCountSelf <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iSpawnMonsterCountSelf))) return ret;
            }
            else
            {
                this.iSpawnMonsterCountSelf = 0;
            }
            if (VERSION_iSpawnMonsterCountOpp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iSpawnMonsterCountOpp))) return ret;
            }
            else
            {
                this.iSpawnMonsterCountOpp = 0;
            }
            // The two batch-list maxima and wAIRushCount are read as two-byte values.
            if (VERSION_wPushMonsterBatchListCountSelfMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wPushMonsterBatchListCountSelfMax))) return ret;
            }
            else
            {
                this.wPushMonsterBatchListCountSelfMax = 0;
            }
            if (VERSION_wPushMonsterBatchListCountOppMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wPushMonsterBatchListCountOppMax))) return ret;
            }
            else
            {
                this.wPushMonsterBatchListCountOppMax = 0;
            }
            if (VERSION_wAIRushCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wAIRushCount))) return ret;
            }
            else
            {
                this.wAIRushCount = 0;
            }
            // The build-field count is zeroed when absent and then bounded at 50 before its list
            // is read.
            if (VERSION_iAIBuildFieldIDNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iAIBuildFieldIDNum))) return ret;
            }
            else
            {
                this.iAIBuildFieldIDNum = 0;
            }
            if (VERSION_AIBuildFieldIDList <= cutVer)
            {
                // Counts above 50 are rejected here even though other lists allow 64; this bound
                // has to match pack's.
                if (0 > this.iAIBuildFieldIDNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (50 < this.iAIBuildFieldIDNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iAIBuildFieldIDNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.AIBuildFieldIDList[i]))) return ret;
            }
            // Nested record counts are zeroed when absent and bounded at 300 before any element
            // unpacks.
            if (VERSION_iAIStateRecordNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iAIStateRecordNum))) return ret;
            }
            else
            {
                this.iAIStateRecordNum = 0;
            }
            if (VERSION_astAIStateRecordList <= cutVer)
            {
                if (0 > this.iAIStateRecordNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (300 < this.iAIStateRecordNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                // Each element unpacks from the same srcBuf with the same cutVer, advancing the
                // shared read position; the first failing element stops the whole unpack.
                for (int i = 0; i < this.iAIStateRecordNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astAIStateRecordList[i].unpack(ref srcBuf, cutVer))) return ret;
            }
            if (VERSION_iAIActionRecordNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iAIActionRecordNum))) return ret;
            }
            else
            {
                this.iAIActionRecordNum = 0;
            }
            // Action records follow the same count-then-elements pattern.
            if (VERSION_astAIActionRecordList <= cutVer)
            {
                if (0 > this.iAIActionRecordNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (300 < this.iAIActionRecordNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iAIActionRecordNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astAIActionRecordList[i].unpack(ref srcBuf, cutVer))) return ret;
            }
            if (VERSION_iPVPMonkeySummonMonsterNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPVPMonkeySummonMonsterNum))) return ret;
            }
            else
            {
                this.iPVPMonkeySummonMonsterNum = 0;
            }
            // Summon-monster entries likewise unpack in place from the shared reader.
            if (VERSION_astPVPMonkeySummonMonsterInfo <= cutVer)
            {
                if (0 > this.iPVPMonkeySummonMonsterNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (300 < this.iPVPMonkeySummonMonsterNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iPVPMonkeySummonMonsterNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astPVPMonkeySummonMonsterInfo[i].unpack(ref srcBuf, cutVer))) return ret;
            }
            // bMaxSpeedUp is a single byte, read or zeroed.
            if (VERSION_bMaxSpeedUp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt8(ref this.bMaxSpeedUp))) return ret;
            }
            else
            {
                this.bMaxSpeedUp = 0;
            }
            // wIncomeOppMax is the final field. Nothing afterwards checks that the input is used
            // up, so trailing bytes remain and show only through usedSize in the byte-array
            // wrapper.
            if (VERSION_wIncomeOppMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wIncomeOppMax))) return ret;
            }
            else
            {
                this.wIncomeOppMax = 0;
            }
            // TDR_NO_ERROR when every read succeeded.
            return ret;
        }

        /// <summary>
        /// Same buffer checks as the unpack wrapper, but delegates to the load overload taking a
        /// TdrReadBuf; usedSize is reported whatever the result.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Prints every field in wire order as labelled text through TdrBufUtil, including the
        /// versioned fields whatever their version, so fields zeroed by unpack show as 0. Returns
        /// the first error from a print helper or from a count range check.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Integer fields use {0:d}, labelled with the field name in brackets.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[tClientEndTime]", "{0:d}", this.tClientEndTime))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPMapInitSquare]", "{0:d}", this.iPVPMapInitSquare))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPStartGold]", "{0:d}", this.iPVPStartGold))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPCostGoldTotal]", "{0:d}", this.iPVPCostGoldTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPCostGoldTotal1]", "{0:d}", this.iPVPCostGoldTotal1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPCostGoldTotal2]", "{0:d}", this.iPVPCostGoldTotal2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPCostGoldTotal3]", "{0:d}", this.iPVPCostGoldTotal3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPCostGoldTotal4]", "{0:d}", this.iPVPCostGoldTotal4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPRoundTime]", "{0:d}", this.iPVPRoundTime))) return ret;
            // C-string fields go through printString rather than printVariable.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPVPTowerTypeInfo]", this.szPVPTowerTypeInfo))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPVPTowercountInfo]", this.szPVPTowercountInfo))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowerlevelMax1]", "{0:d}", this.iPVPTowerlevelMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowerlevelMin1]", "{0:d}", this.iPVPTowerlevelMin1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowerlevelMax2]", "{0:d}", this.iPVPTowerlevelMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowerlevelMin2]", "{0:d}", this.iPVPTowerlevelMin2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowerlevelMax3]", "{0:d}", this.iPVPTowerlevelMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowerlevelMin3]", "{0:d}", this.iPVPTowerlevelMin3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowerlevelMax4]", "{0:d}", this.iPVPTowerlevelMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowerlevelMin4]", "{0:d}", this.iPVPTowerlevelMin4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowerAtkMax1]", "{0:d}", this.iPVPTowerAtkMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowertargetMax1]", "{0:d}", this.iPVPTowertargetMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowerAtkCDMax1]", "{0:d}", this.iPVPTowerAtkCDMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowerAtkCDMin1]", "{0:d}", this.iPVPTowerAtkCDMin1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowerAtkMax2]", "{0:d}", this.iPVPTowerAtkMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowertargetMax2]", "{0:d}", this.iPVPTowertargetMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowerAtkCDMax2]", "{0:d}", this.iPVPTowerAtkCDMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowerAtkCDMin2]", "{0:d}", this.iPVPTowerAtkCDMin2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowerAtkMax3]", "{0:d}", this.iPVPTowerAtkMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowertargetMax3]", "{0:d}", this.iPVPTowertargetMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowerAtkCDMax3]", "{0:d}", this.iPVPTowerAtkCDMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowerAtkCDMin3]", "{0:d}", this.iPVPTowerAtkCDMin3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowerAtkMax4]", "{0:d}", this.iPVPTowerAtkMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowertargetMax4]", "{0:d}", this.iPVPTowertargetMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowerAtkCDMax4]", "{0:d}", this.iPVPTowerAtkCDMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowerAtkCDMin4]", "{0:d}", this.iPVPTowerAtkCDMin4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPToweratkTotal]", "{0:d}", this.iPVPToweratkTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTowerKillTotal]", "{0:d}", this.iPVPTowerKillTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPVPEnemyTowerTypeInfo]", this.szPVPEnemyTowerTypeInfo))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPVPEnemyTowercountInfo]", this.szPVPEnemyTowercountInfo))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowerlevelMax1]", "{0:d}", this.iPVPEnemyTowerlevelMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowerlevelMin1]", "{0:d}", this.iPVPEnemyTowerlevelMin1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowerlevelMax2]", "{0:d}", this.iPVPEnemyTowerlevelMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowerlevelMin2]", "{0:d}", this.iPVPEnemyTowerlevelMin2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowerlevelMax3]", "{0:d}", this.iPVPEnemyTowerlevelMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowerlevelMin3]", "{0:d}", this.iPVPEnemyTowerlevelMin3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowerlevelMax4]", "{0:d}", this.iPVPEnemyTowerlevelMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowerlevelMin4]", "{0:d}", this.iPVPEnemyTowerlevelMin4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowerAtkMax1]", "{0:d}", this.iPVPEnemyTowerAtkMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowertargetMax1]", "{0:d}", this.iPVPEnemyTowertargetMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowerAtkCDMax1]", "{0:d}", this.iPVPEnemyTowerAtkCDMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowerAtkCDMin1]", "{0:d}", this.iPVPEnemyTowerAtkCDMin1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowerAtkMax2]", "{0:d}", this.iPVPEnemyTowerAtkMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowertargetMax2]", "{0:d}", this.iPVPEnemyTowertargetMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowerAtkCDMax2]", "{0:d}", this.iPVPEnemyTowerAtkCDMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowerAtkCDMin2]", "{0:d}", this.iPVPEnemyTowerAtkCDMin2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowerAtkMax3]", "{0:d}", this.iPVPEnemyTowerAtkMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowertargetMax3]", "{0:d}", this.iPVPEnemyTowertargetMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowerAtkCDMax3]", "{0:d}", this.iPVPEnemyTowerAtkCDMax3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowerAtkCDMin3]", "{0:d}", this.iPVPEnemyTowerAtkCDMin3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowerAtkMax4]", "{0:d}", this.iPVPEnemyTowerAtkMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowerAtkCDMax4]", "{0:d}", this.iPVPEnemyTowerAtkCDMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowerAtkCDMin4]", "{0:d}", this.iPVPEnemyTowerAtkCDMin4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowertargetMax4]", "{0:d}", this.iPVPEnemyTowertargetMax4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyToweratkTotal]", "{0:d}", this.iPVPEnemyToweratkTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyTowerKillTotal]", "{0:d}", this.iPVPEnemyTowerKillTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPHeroInitHp]", "{0:d}", this.iPVPHeroInitHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPHeroAtkCount]", "{0:d}", this.iPVPHeroAtkCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPHeroAttackAreaMin]", "{0:d}", this.iPVPHeroAttackAreaMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPHeroAttackAreaMax]", "{0:d}", this.iPVPHeroAttackAreaMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPHeroAtkMax]", "{0:d}", this.iPVPHeroAtkMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPHeroAtkMin]", "{0:d}", this.iPVPHeroAtkMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPHeroAtkTotal]", "{0:d}", this.iPVPHeroAtkTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPHeroKillTotal]", "{0:d}", this.iPVPHeroKillTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyHeroInitHp]", "{0:d}", this.iPVPEnemyHeroInitHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyHeroAtkCount]", "{0:d}", this.iPVPEnemyHeroAtkCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyHeroAttackAreaMin]", "{0:d}", this.iPVPEnemyHeroAttackAreaMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyHeroAttackAreaMax]", "{0:d}", this.iPVPEnemyHeroAttackAreaMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyHeroAtkMax]", "{0:d}", this.iPVPEnemyHeroAtkMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyHeroAtkMin]", "{0:d}", this.iPVPEnemyHeroAtkMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyHeroAtkTotal]", "{0:d}", this.iPVPEnemyHeroAtkTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyHeroKillTotal]", "{0:d}", this.iPVPEnemyHeroKillTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPVPMyHome]", this.szPVPMyHome))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPVPMyTarget]", this.szPVPMyTarget))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPVPEnemyHome]", this.szPVPEnemyHome))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPVPEnemyTarget]", this.szPVPEnemyTarget))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPMyHomeHitcount]", "{0:d}", this.iPVPMyHomeHitcount))) return ret;
            // The two floats use {0:f}, so they print in fixed-point form rather than as integers.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPVPMyHomeBeAtkAvg]", "{0:f}", this.fPVPMyHomeBeAtkAvg))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPMyHomeHP]", "{0:d}", this.iPVPMyHomeHP))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyHomeHitcount]", "{0:d}", this.iPVPEnemyHomeHitcount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPVPEnemyHomeBeAtkAvg]", "{0:f}", this.fPVPEnemyHomeBeAtkAvg))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPEnemyHomeHP]", "{0:d}", this.iPVPEnemyHomeHP))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonkeyAddMoneyMin]", "{0:d}", this.iMonkeyAddMoneyMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonkeyAddMoneyMax]", "{0:d}", this.iMonkeyAddMoneyMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonkeyAddMoneyCount]", "{0:d}", this.iMonkeyAddMoneyCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonkeyAddMoneyTotal]", "{0:d}", this.iMonkeyAddMoneyTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonkeyCostMoneyMin]", "{0:d}", this.iMonkeyCostMoneyMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonkeyCostMoneyMax]", "{0:d}", this.iMonkeyCostMoneyMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonkeyCostMoneyCount]", "{0:d}", this.iMonkeyCostMoneyCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonkeyCostMoneyTotal1]", "{0:d}", this.iMonkeyCostMoneyTotal1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonkeyCostMoneyTotal2]", "{0:d}", this.iMonkeyCostMoneyTotal2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonkeyEndMoney]", "{0:d}", this.iMonkeyEndMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonkeyInfestTotal]", "{0:d}", this.iMonkeyInfestTotal))) return ret;
            // The count is printed before its range is checked, so an out-of-range count still
            // appears in the output just before the error is returned.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonkeyInfestIDNum]", "{0:d}", this.iMonkeyInfestIDNum))) return ret;
            if (0 > this.iMonkeyInfestIDNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (64 < this.iMonkeyInfestIDNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // An array prints as a printArray header carrying the count, then each element
            // preceded by a space. With a count of 2 and IDs 5 and 7 the element text is " 5 7".
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[MonkeyInfestID]", this.iMonkeyInfestIDNum))) return ret;
            for (int i = 0; i < this.iMonkeyInfestIDNum; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf(" {0:d}", this.MonkeyInfestID[i]))) return ret;
            // Each array's element run ends with one separator character written directly.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf("{0}", separator))) return ret;
            // The same count is rechecked for each list that uses it, as in pack and unpack.
            if (0 > this.iMonkeyInfestIDNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (64 < this.iMonkeyInfestIDNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[MonkeyInfestCout]", this.iMonkeyInfestIDNum))) return ret;
            for (int i = 0; i < this.iMonkeyInfestIDNum; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf(" {0:d}", this.MonkeyInfestCout[i]))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf("{0}", separator))) return ret;
            if (0 > this.iMonkeyInfestIDNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (64 < this.iMonkeyInfestIDNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // Hp elements are 64-bit but use the same {0:d} format.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[MonkeyInfestHp]", this.iMonkeyInfestIDNum))) return ret;
            for (int i = 0; i < this.iMonkeyInfestIDNum; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf(" {0:d}", this.MonkeyInfestHp[i]))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf("{0}", separator))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonkeyAttackCout]", "{0:d}", this.iMonkeyAttackCout))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonkeyAttacktotal]", "{0:d}", this.iMonkeyAttacktotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonkeyInAttackCout]", "{0:d}", this.iMonkeyInAttackCout))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonkeyInAttacktotal]", "{0:d}", this.iMonkeyInAttacktotal))) return ret;
            // The town count is printed first, then each of its six lists is checked against 0..64
            // and printed with the array pattern.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPTownNum]", "{0:d}", this.iPVPTownNum))) return ret;
            if (0 > this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (64 < this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[PVPTownIDList]", this.iPVPTownNum))) return ret;
            for (int i = 0; i < this.iPVPTownNum; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf(" {0:d}", this.PVPTownIDList[i]))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf("{0}", separator))) return ret;
            if (0 > this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (64 < this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[PVPTownCountList]", this.iPVPTownNum))) return ret;
            for (int i = 0; i < this.iPVPTownNum; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf(" {0:d}", this.PVPTownCountList[i]))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf("{0}", separator))) return ret;
            if (0 > this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (64 < this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[PVPTownDamageList]", this.iPVPTownNum))) return ret;
            for (int i = 0; i < this.iPVPTownNum; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf(" {0:d}", this.PVPTownDamageList[i]))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf("{0}", separator))) return ret;
            if (0 > this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (64 < this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[PVPTownHitCount1List]", this.iPVPTownNum))) return ret;
            for (int i = 0; i < this.iPVPTownNum; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf(" {0:d}", this.PVPTownHitCount1List[i]))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf("{0}", separator))) return ret;
            if (0 > this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (64 < this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[PVPTownHitCount2List]", this.iPVPTownNum))) return ret;
            for (int i = 0; i < this.iPVPTownNum; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf(" {0:d}", this.PVPTownHitCount2List[i]))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf("{0}", separator))) return ret;
            if (0 > this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (64 < this.iPVPTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[PVPTownHitCount3List]", this.iPVPTownNum))) return ret;
            for (int i = 0; i < this.iPVPTownNum; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf(" {0:d}", this.PVPTownHitCount3List[i]))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf("{0}", separator))) return ret;
            // The income, coin and monster scalars each print as one labelled entry in wire order.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonkeyEndHp]", "{0:d}", this.iMonkeyEndHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonkeyEnemyEndHp]", "{0:d}", this.iMonkeyEnemyEndHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIncomeIntervalMin]", "{0:d}", this.iIncomeIntervalMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIncomeIntervalMax]", "{0:d}", this.iIncomeIntervalMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGetIncomeOppMin]", "{0:d}", this.wGetIncomeOppMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGetIncomeOppMax]", "{0:d}", this.wGetIncomeOppMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGetIncomeTotalOpp]", "{0:d}", this.dwGetIncomeTotalOpp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wIncomeSelfMax]", "{0:d}", this.wIncomeSelfMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wIncomeOppMin]", "{0:d}", this.wIncomeOppMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCostCoinOppMin]", "{0:d}", this.iCostCoinOppMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCostCoinOppMax]", "{0:d}", this.iCostCoinOppMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCostForPushMonsterOpp]", "{0:d}", this.dwCostForPushMonsterOpp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCostCoinTotalOpp]", "{0:d}", this.dwCostCoinTotalOpp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCostCoinCountOpp]", "{0:d}", this.wCostCoinCountOpp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCoinSelfMax]", "{0:d}", this.iCoinSelfMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCoinOppMax]", "{0:d}", this.iCoinOppMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPushMonsterCountSelf]", "{0:d}", this.iPushMonsterCountSelf))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPushMonsterCountOpp]", "{0:d}", this.iPushMonsterCountOpp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSummonMonsterCountOpp]", "{0:d}", this.iSummonMonsterCountOpp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSpawnMonsterCountSelf]", "{0:d}", this.iSpawnMonsterCountSelf))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSpawnMonsterCountOpp]", "{0:d}", this.iSpawnMonsterCountOpp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPushMonsterBatchListCountSelfMax]", "{0:d}", this.wPushMonsterBatchListCountSelfMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPushMonsterBatchListCountOppMax]", "{0:d}", this.wPushMonsterBatchListCountOppMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAIRushCount]", "{0:d}", this.wAIRushCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAIBuildFieldIDNum]", "{0:d}", this.iAIBuildFieldIDNum))) return ret;
            // The build-field list uses the 50 bound, matching pack and unpack.
            if (0 > this.iAIBuildFieldIDNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (50 < this.iAIBuildFieldIDNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[AIBuildFieldIDList]", this.iAIBuildFieldIDNum))) return ret;
            for (int i = 0; i < this.iAIBuildFieldIDNum; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf(" {0:d}", this.AIBuildFieldIDList[i]))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf("{0}", separator))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAIStateRecordNum]", "{0:d}", this.iAIStateRecordNum))) return ret;
            if (0 > this.iAIStateRecordNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (300 < this.iAIStateRecordNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // Each nested record prints an indexed label and then delegates to the element's own
            // visualize one level deeper.
            for (int i = 0; i < this.iAIStateRecordNum; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAIStateRecordList]", i, true))) return ret;
                // A negative indent is passed through unchanged rather than incremented; for
                // indent 2 the nested record prints at indent 3.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astAIStateRecordList[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator))) return ret;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAIActionRecordNum]", "{0:d}", this.iAIActionRecordNum))) return ret;
            if (0 > this.iAIActionRecordNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (300 < this.iAIActionRecordNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < this.iAIActionRecordNum; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAIActionRecordList]", i, true))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astAIActionRecordList[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator))) return ret;
            }
            // Summon-monster entries print the same way as the state and action records.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPVPMonkeySummonMonsterNum]", "{0:d}", this.iPVPMonkeySummonMonsterNum))) return ret;
            if (0 > this.iPVPMonkeySummonMonsterNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (300 < this.iPVPMonkeySummonMonsterNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < this.iPVPMonkeySummonMonsterNum; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPVPMonkeySummonMonsterInfo]", i, true))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astPVPMonkeySummonMonsterInfo[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator))) return ret;
            }
            // bMaxSpeedUp prints as two hex digits after 0x; a value of 10 prints as 0x0a.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMaxSpeedUp]", "0x{0:x2}", this.bMaxSpeedUp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wIncomeOppMax]", "{0:d}", this.wIncomeOppMax))) return ret;
            // TDR_NO_ERROR when every print succeeded.
            return ret;
        }
    }
}
