/*
 * Converts the round statistics object between two binary layouts and a text dump. pack and unpack
 * use a compact wire layout: scalars in declaration order, each string as a 4-byte length prefix
 * plus bytes plus a zero, and arrays cut to their count fields. Every field or array tied to a
 * VERSION_ constant is present only when the clamped cutVer reaches that constant. load reads a
 * fixed-width layout where strings and arrays always occupy their full capacity. visualize prints
 * every field whatever the version. Field order carries no names on the wire, so pack, unpack and
 * load must change together.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /// <summary>The wire and table forms of the round statistics, in declaration order; fields with a VERSION_ constant exist from that version on.</summary>
    public partial class SecRoundEndData
    {
        /// <summary>
        /// Appends this object to destBuf in wire order and stops at the first failing write,
        /// returning its error. Bytes already appended stay in destBuf, so after a failure the
        /// buffer holds a truncated message. The clamped cutVer is passed to every nested pack, so
        /// nested values drop their own newer fields in step with this one. A reader must unpack
        /// with the same cutVer, because the presence of each gated field depends on it.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            // Each step overwrites ret, so if every write succeeds it is still TDR_NO_ERROR at the
            // end and that is what is returned.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, selects the newest layout. Values between
            // BASEVERSION and CURRVERSION are kept, which lets a sender produce the smaller layout
            // an older reader expects.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            // After clamping, only a nonzero cutVer below BASEVERSION reaches this error, and
            // nothing has been written to destBuf yet.
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // Each gated field is compared with its own constant. A field whose VERSION_ value
            // exceeds cutVer is left out completely, its four bytes are absent, and every later
            // field moves up by four bytes.
            if (VERSION_iRoundTimeUse <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iRoundTimeUse))) return ret;
            }
            // The X and Y coordinates are gated separately, so if their constants differ an
            // intermediate cutVer can emit X without Y.
            if (VERSION_iMapHeartPosX <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMapHeartPosX))) return ret;
            }
            if (VERSION_iMapHeartPosY <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMapHeartPosY))) return ret;
            }
            // From here the fields have no VERSION_ constant and are written for every cutVer,
            // each as a 4-byte integer except fRoundScoreBuff.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iRoundScore1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iRoundScore2))) return ret;
            // fRoundScoreBuff is the only floating-point field. It is written with writeFloat, and
            // unpack and load read it with readFloat at the same position.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeFloat(this.fRoundScoreBuff))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iRoundCostMoney1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iRoundCostMoney2))) return ret;
            // The iHeart block is seven consecutive 4-byte integers. unpack and load read them in
            // this exact order, so reordering them here alone corrupts every later field on the
            // reading side.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeartInitHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeartDamageHPCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeartDamageHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeartDamageHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeartDamageHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMissMonsterCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeartEndHp))) return ret;
            // Ten iUser money integers follow back to back, with no separators or lengths between
            // them.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iUserInitMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iUserAddMoneyMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iUserAddMoneyMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iUserAddMoneyCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iUserAddMonsterMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iUserAddBarrierMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iUserAddBossMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iUserAddMoneyTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iUserEndMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iUserUseMoney))) return ret;
            // iHeroDeathCount and iHeroReviveCount are the last integers before the first string
            // field.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroDeathCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroReviveCount))) return ret;
            {
                // lenPos records where the 4-byte length slot begins, so the slot can be filled in
                // once the string is written and its length is known.
                int lenPos = destBuf.getUsedSize();
                // reserve(4) steps over four bytes whose value is written later. If a later step
                // in this block fails, the slot is left unfilled and that error is returned.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                // cstrlen counts the bytes before the first zero in szHeroDeathSite, not the array
                // length, so bytes after the terminator are never sent.
                int strLen = TdrTypeUtil.cstrlen(this.szHeroDeathSite);
                // A length of 512 or more is refused so that the string and its zero byte fit
                // within the 512 bytes load reads for this field; 511 bytes is the longest
                // accepted string.
                if (strLen >= 512) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                // Only the strLen counted bytes are copied here; the terminating zero is appended
                // separately by the next call.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szHeroDeathSite, strLen))) return ret;
                // The explicit zero byte is part of the wire value, and unpack rejects a string
                // whose last byte is not zero.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                // The slot is back-filled with the bytes written after it, which are the string
                // plus its terminator. For "ab" the prefix is 3 and the field takes 4 + 3 = 7
                // bytes. For an empty string the prefix is 1, the smallest value unpack accepts.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            // Hero HP, heal and damage statistics resume the run of ungated 4-byte integers after
            // the string.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroInitHP))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroHealHPCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroHealHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroHealHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroHealHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroDamageHPCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroDamageHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroDamageHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroDamageHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroDamageCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroMissCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroEndHP))) return ret;
            // The four iHeroSkillCount values come first, then the four iHeroSkillCDMin values, as
            // two groups rather than one pair per skill.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroSkillCount1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroSkillCount2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroSkillCount3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroSkillCount4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroSkillCDMin1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroSkillCDMin2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroSkillCDMin3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroSkillCDMin4))) return ret;
            // The attack statistics run through iHeroSkillAreaMin, all ungated 4-byte integers in
            // a fixed order.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroCritAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroMaxAttackNum))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroAttackCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroAttackTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroAttackAreaMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroAttackAreaMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroSkillAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroSkillCritAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroSkillMaxAttackNum))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroSkillAttackCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroSkillAttackTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroSkillAreaMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroSkillAreaMin))) return ret;
            // Three gated hero fields follow. For each one whose constant exceeds cutVer, its four
            // bytes are skipped and the ungated iFriendHero block that follows moves up.
            if (VERSION_iHeroAddMoney <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroAddMoney))) return ret;
            }
            if (VERSION_iHeroAddLuoBo <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroAddLuoBo))) return ret;
            }
            if (VERSION_iHeroAddStageTime <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroAddStageTime))) return ret;
            }
            // The iFriendHero block is eleven ungated 4-byte integers.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iFriendHeroDeathCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iFriendHeroTimeTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iFriendHeroInitHP))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iFriendHeroEndHP))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iFriendHeroAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iFriendHeroCritAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iFriendHeroMaxAttackNum))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iFriendHeroAttackCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iFriendHeroAttackTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iFriendHeroAttackAreaMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iFriendHeroAttackAreaMin))) return ret;
            // Six tower and gold totals come before the string group; iMapHideTowerGoldTotal is
            // the last integer before it.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iUserTowerTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMapTowerTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iUserTowerEndCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iUserTowerEndGoldTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMapHideTowerTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMapHideTowerGoldTotal))) return ret;
            {
                // This starts six length-prefixed strings for the user tower values. Each uses the
                // same reserve, write, terminate and back-fill steps as szHeroDeathSite, but with
                // a 128-byte limit.
                int lenPos = destBuf.getUsedSize();
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                int strLen = TdrTypeUtil.cstrlen(this.szUserTowerAtkCdMax);
                // 128 is the fixed width load reads for this field, so at most 127 bytes plus the
                // terminator are accepted. A longer value stops packing with
                // TDR_ERR_STR_LEN_TOO_BIG, and the earlier fields stay in destBuf.
                if (strLen >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szUserTowerAtkCdMax, strLen))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                // Each block computes its prefix from its own lenPos, so the blocks share nothing
                // except destBuf's write position.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            {
                // szUserTowerAtkCdMin follows directly with a fresh length slot.
                int lenPos = destBuf.getUsedSize();
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                int strLen = TdrTypeUtil.cstrlen(this.szUserTowerAtkCdMin);
                if (strLen >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szUserTowerAtkCdMin, strLen))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            {
                // szUserTowerAtkMax uses the same 128-byte rule.
                int lenPos = destBuf.getUsedSize();
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                int strLen = TdrTypeUtil.cstrlen(this.szUserTowerAtkMax);
                if (strLen >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szUserTowerAtkMax, strLen))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            {
                // szUserTowerAtkMin is packed like the strings before it.
                int lenPos = destBuf.getUsedSize();
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                int strLen = TdrTypeUtil.cstrlen(this.szUserTowerAtkMin);
                if (strLen >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szUserTowerAtkMin, strLen))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            {
                // szUserTowerAtkDisMax; six enemy-side strings later mirror these six user-side
                // strings.
                int lenPos = destBuf.getUsedSize();
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                int strLen = TdrTypeUtil.cstrlen(this.szUserTowerAtkDisMax);
                if (strLen >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szUserTowerAtkDisMax, strLen))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            {
                // szUserTowerAtkDisMin is the last user-side string; the ungated integers resume
                // after it.
                int lenPos = destBuf.getUsedSize();
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                int strLen = TdrTypeUtil.cstrlen(this.szUserTowerAtkDisMin);
                if (strLen >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szUserTowerAtkDisMin, strLen))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            // The two iArrowIce fields are gated; unpack and load set them to zero when cutVer
            // leaves them out.
            if (VERSION_iArrowIceAreaAttackCountMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iArrowIceAreaAttackCountMax))) return ret;
            }
            if (VERSION_iArrowIceAreaLastTimeMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iArrowIceAreaLastTimeMax))) return ret;
            }
            // iRoundWave is followed by seventeen ungated iMonster integers, from iMonsterCount
            // through iMonsterMoveTotal.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iRoundWave))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonsterCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonsterkillCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonsterFleeCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonsterErrorCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonsterInitHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonsterInitHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonsterDamageMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonsterDamageMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonsterDamageTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonsterInitHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonsterFleeHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonsterAttackCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonsterAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonsterAttackMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonsterAttackTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonsterTimeTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMonsterMoveTotal))) return ret;
            // The iBoss group has the same seventeen fields as the iMonster group, in the same
            // order.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBossCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBosskillCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBossFleeCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBossErrorCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBossInitHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBossInitHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBossDamageMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBossDamageMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBossDamageTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBossInitHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBossFleeHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBossAttackCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBossAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBossAttackMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBossAttackTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBossTimeTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBossMoveTotal))) return ret;
            // Eight ungated map-barrier integers.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMapBarrierCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMapBarrierSquare))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMapInitSquare))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iDestroyBarrierTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMapBarrierHpMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iMapBarrierHpMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iDestroyBarrierHpTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iEndBarrierHpTotal))) return ret;
            // Five enemy-hero integers come before the enemy tower strings.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iEnemyHeroInitHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iEnemyHeroAtkCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iEnemyHeroAtkMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iEnemyHeroAtkMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iEnemyHeroAtkTotal))) return ret;
            {
                // The enemy tower strings repeat the user-side pattern exactly: six strings, each
                // with a 4-byte prefix and a 128-byte limit, in the same suffix order CdMax,
                // CdMin, Max, Min, DisMax, DisMin.
                int lenPos = destBuf.getUsedSize();
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                int strLen = TdrTypeUtil.cstrlen(this.szEnemyTowerAtkCdMax);
                if (strLen >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szEnemyTowerAtkCdMax, strLen))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            {
                // szEnemyTowerAtkCdMin gets its own slot and back-filled length.
                int lenPos = destBuf.getUsedSize();
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                int strLen = TdrTypeUtil.cstrlen(this.szEnemyTowerAtkCdMin);
                if (strLen >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szEnemyTowerAtkCdMin, strLen))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            {
                // szEnemyTowerAtkMax uses the same 127-byte maximum content.
                int lenPos = destBuf.getUsedSize();
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                int strLen = TdrTypeUtil.cstrlen(this.szEnemyTowerAtkMax);
                if (strLen >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szEnemyTowerAtkMax, strLen))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            {
                // szEnemyTowerAtkMin is packed like the rest of the group.
                int lenPos = destBuf.getUsedSize();
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                int strLen = TdrTypeUtil.cstrlen(this.szEnemyTowerAtkMin);
                if (strLen >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szEnemyTowerAtkMin, strLen))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            {
                // szEnemyTowerAtkDisMax.
                int lenPos = destBuf.getUsedSize();
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                int strLen = TdrTypeUtil.cstrlen(this.szEnemyTowerAtkDisMax);
                if (strLen >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szEnemyTowerAtkDisMax, strLen))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            {
                // szEnemyTowerAtkDisMin is the last string in the wire layout.
                int lenPos = destBuf.getUsedSize();
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                int strLen = TdrTypeUtil.cstrlen(this.szEnemyTowerAtkDisMin);
                if (strLen >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szEnemyTowerAtkDisMin, strLen))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            // Seven enemy-heart integers end the ungated part of the layout; every field after
            // them is version-gated.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iEnemyHeartInitHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iEnemyHeartDamageHPCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iEnemyHeartDamageHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iEnemyHeartDamageHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iEnemyHeartDamageHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iEnemyMissMonsterCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iEnemyHeartEndHp))) return ret;
            // The count and the array it governs each have their own constant, so the count can be
            // present while the array is not. When both are present, the count goes first so a
            // reader knows how many elements follow.
            if (VERSION_iSenceTowerInfoAllCnt <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iSenceTowerInfoAllCnt))) return ret;
            }
            // Only iSenceTowerInfoAllCnt elements are written, not the full capacity, so the size
            // of this part changes with the count.
            if (VERSION_astSenceTowerInfoAll <= cutVer)
            {
                // This count is a signed int, so both ends are checked; a negative value fails
                // with TDR_ERR_MINUS_REFER_VALUE before any element is written.
                if (0 > this.iSenceTowerInfoAllCnt) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                // More than 128 fails with TDR_ERR_REFER_SURPASS_COUNT, while exactly 128 is
                // allowed. The same limit is used when unpacking, so anything packed here can be
                // read back.
                if (128 < this.iSenceTowerInfoAllCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                // Each element packs itself with the same cutVer. For a count of 3, elements 0, 1
                // and 2 are appended back to back with no per-element length, so the reader relies
                // on each element's own layout to find the next.
                for (int i = 0; i < this.iSenceTowerInfoAllCnt; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astSenceTowerInfoAll[i].pack(ref destBuf, cutVer))) return ret;
            }
            // The same count-then-array pairing is used for astSenceTowerInfoPrefabHide, whose
            // count field is iSenceTowerInfoPrefabCnt.
            if (VERSION_iSenceTowerInfoPrefabCnt <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iSenceTowerInfoPrefabCnt))) return ret;
            }
            // The prefab array follows the same 0..128 rule as the first tower-info array.
            if (VERSION_astSenceTowerInfoPrefabHide <= cutVer)
            {
                if (0 > this.iSenceTowerInfoPrefabCnt) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (128 < this.iSenceTowerInfoPrefabCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iSenceTowerInfoPrefabCnt; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astSenceTowerInfoPrefabHide[i].pack(ref destBuf, cutVer))) return ret;
            }
            // iSellTowerCostTotal is a single gated integer between the two array groups.
            if (VERSION_iSellTowerCostTotal <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iSellTowerCostTotal))) return ret;
            }
            // This count is a byte, so it takes one byte on the wire and cannot be negative; only
            // the upper limit is checked.
            if (VERSION_bTowerAtkDataCnt <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(this.bTowerAtkDataCnt))) return ret;
            }
            if (VERSION_astTowerAtkData <= cutVer)
            {
                // A byte can hold up to 255, so this check is what limits the loop to the 128
                // elements load always reads; 129 fails here.
                if (128 < this.bTowerAtkDataCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.bTowerAtkDataCnt; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astTowerAtkData[i].pack(ref destBuf, cutVer))) return ret;
            }
            // The four skill-gap minimums are gated 4-byte integers, each with its own constant.
            if (VERSION_iHeroSkillGapMin1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroSkillGapMin1))) return ret;
            }
            if (VERSION_iHeroSkillGapMin2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroSkillGapMin2))) return ret;
            }
            if (VERSION_iHeroSkillGapMin3 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroSkillGapMin3))) return ret;
            }
            if (VERSION_iHeroSkillGapMin4 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroSkillGapMin4))) return ret;
            }
            // Another one-byte count; the array it governs may hold at most 32 elements.
            if (VERSION_bTowerStatisticsDataCnt <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(this.bTowerStatisticsDataCnt))) return ret;
            }
            if (VERSION_astTowerStatisticsData <= cutVer)
            {
                // Counts from 33 to 255 fail here; otherwise up to 32 entries are written.
                if (32 < this.bTowerStatisticsDataCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.bTowerStatisticsDataCnt; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astTowerStatisticsData[i].pack(ref destBuf, cutVer))) return ret;
            }
            // Two single nested values follow. Each packs its own fields with the same cutVer and
            // has no count or length in front of it, so its wire size is whatever its own pack
            // writes.
            if (VERSION_stMonsterStatisticsData <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.stMonsterStatisticsData.pack(ref destBuf, cutVer))) return ret;
            }
            if (VERSION_stHeroStatisticsData <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.stHeroStatisticsData.pack(ref destBuf, cutVer))) return ret;
            }
            // iHeroFeverGapMin is a gated 4-byte integer.
            if (VERSION_iHeroFeverGapMin <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroFeverGapMin))) return ret;
            }
            // wAtkDetailCount is an unsigned 16-bit count, two bytes on the wire.
            if (VERSION_wAtkDetailCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt16(this.wAtkDetailCount))) return ret;
            }
            if (VERSION_astAtkDetail <= cutVer)
            {
                // At most 10 detail entries are allowed; 11 or more fails with
                // TDR_ERR_REFER_SURPASS_COUNT.
                if (10 < this.wAtkDetailCount) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.wAtkDetailCount; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astAtkDetail[i].pack(ref destBuf, cutVer))) return ret;
            }
            // bFeverUseCount is a one-byte value, not an array count.
            if (VERSION_bFeverUseCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(this.bFeverUseCount))) return ret;
            }
            // Four 16-bit fields follow, each two bytes and each gated separately.
            if (VERSION_wHeroUseCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt16(this.wHeroUseCount))) return ret;
            }
            if (VERSION_wLifevalue <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt16(this.wLifevalue))) return ret;
            }
            if (VERSION_wSuccessBatchCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt16(this.wSuccessBatchCount))) return ret;
            }
            if (VERSION_wTotalBatchCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt16(this.wTotalBatchCount))) return ret;
            }
            // Four gated integers about revive and treasure counts.
            if (VERSION_iReviveLuoBoTimes <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iReviveLuoBoTimes))) return ret;
            }
            if (VERSION_iReviveLuoBoMaxHp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iReviveLuoBoMaxHp))) return ret;
            }
            if (VERSION_iReviveLuoBoMaxTime <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iReviveLuoBoMaxTime))) return ret;
            }
            if (VERSION_iTreasureBackLuoBoTimes <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iTreasureBackLuoBoTimes))) return ret;
            }
            // The only 64-bit field: eight bytes written with writeInt64 and read back with
            // readInt64 by both unpack and load.
            if (VERSION_llMonsterInitHPTotal64 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt64(this.llMonsterInitHPTotal64))) return ret;
            }
            // A 16-bit count for astSkillStatisticsData; it is unsigned, so only the upper limit
            // is checked.
            if (VERSION_wSkillStatisticsDataCnt <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt16(this.wSkillStatisticsDataCnt))) return ret;
            }
            if (VERSION_astSkillStatisticsData <= cutVer)
            {
                // At most 32 elements; a count of 0 writes nothing for the array.
                if (32 < this.wSkillStatisticsDataCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.wSkillStatisticsDataCnt; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astSkillStatisticsData[i].pack(ref destBuf, cutVer))) return ret;
            }
            // A one-byte count for astBulletStatisticsData, also limited to 32.
            if (VERSION_bBulletStatisticsDataCnt <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(this.bBulletStatisticsDataCnt))) return ret;
            }
            if (VERSION_astBulletStatisticsData <= cutVer)
            {
                if (32 < this.bBulletStatisticsDataCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.bBulletStatisticsDataCnt; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astBulletStatisticsData[i].pack(ref destBuf, cutVer))) return ret;
            }
            // iBoxDropTotal is a gated scalar; iBoxDropCountNum, just after it, counts the 16-bit
            // list.
            if (VERSION_iBoxDropTotal <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBoxDropTotal))) return ret;
            }
            if (VERSION_iBoxDropCountNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBoxDropCountNum))) return ret;
            }
            // BoxDropCountList elements are 2-byte integers, so a count of 5 adds 10 bytes.
            if (VERSION_BoxDropCountList <= cutVer)
            {
                // Same signed-count checks as the element arrays: below 0 or above 128 is
                // rejected.
                if (0 > this.iBoxDropCountNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (128 < this.iBoxDropCountNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iBoxDropCountNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt16(this.BoxDropCountList[i]))) return ret;
            }
            // iHeroMoveCount and iPauseTimeTotal are gated scalars; iPauseTimeNum then counts
            // PauseTimeList.
            if (VERSION_iHeroMoveCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iHeroMoveCount))) return ret;
            }
            if (VERSION_iPauseTimeTotal <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPauseTimeTotal))) return ret;
            }
            if (VERSION_iPauseTimeNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPauseTimeNum))) return ret;
            }
            // PauseTimeList elements are 4-byte integers, at most 128, so the list adds 4 *
            // iPauseTimeNum bytes.
            if (VERSION_PauseTimeList <= cutVer)
            {
                if (0 > this.iPauseTimeNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (128 < this.iPauseTimeNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iPauseTimeNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.PauseTimeList[i]))) return ret;
            }
            // iEndTownNum is the single count shared by the six EndTown lists that follow.
            if (VERSION_iEndTownNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iEndTownNum))) return ret;
            }
            // Each EndTown list is written in full before the next starts, so the data goes list
            // by list rather than town by town. With iEndTownNum = 2 the lists add 2*2 + 2*2 +
            // 4*(2*4) = 40 bytes: two 16-bit lists, then four 32-bit lists.
            if (VERSION_EndTownIDList <= cutVer)
            {
                if (0 > this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                // Every list repeats the 0..64 check on the shared count. Each list has its own
                // constant, so a list whose constant exceeds cutVer is dropped while the count and
                // the other lists are still written.
                if (64 < this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iEndTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt16(this.EndTownIDList[i]))) return ret;
            }
            // EndTownCountList uses 2-byte elements, like the ID list.
            if (VERSION_EndTownCountList <= cutVer)
            {
                if (0 > this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iEndTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt16(this.EndTownCountList[i]))) return ret;
            }
            // EndTownDamageList switches to 4-byte elements.
            if (VERSION_EndTownDamageList <= cutVer)
            {
                if (0 > this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iEndTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.EndTownDamageList[i]))) return ret;
            }
            // The three hit-count lists use 4-byte elements and the same shared count.
            if (VERSION_EndTownHitCount1List <= cutVer)
            {
                if (0 > this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iEndTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.EndTownHitCount1List[i]))) return ret;
            }
            // Second hit-count list, same rules.
            if (VERSION_EndTownHitCount2List <= cutVer)
            {
                if (0 > this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iEndTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.EndTownHitCount2List[i]))) return ret;
            }
            // Third hit-count list, same rules.
            if (VERSION_EndTownHitCount3List <= cutVer)
            {
                if (0 > this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iEndTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.EndTownHitCount3List[i]))) return ret;
            }
            // Two gated iDeathGod integers.
            if (VERSION_iDeathGodMakeTimeMin <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iDeathGodMakeTimeMin))) return ret;
            }
            if (VERSION_iDeathGodMakeBulletMaxNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iDeathGodMakeBulletMaxNum))) return ret;
            }
            // Five gated iNeutralBuilding integers.
            if (VERSION_iNeutralBuildingCount1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iNeutralBuildingCount1))) return ret;
            }
            if (VERSION_iNeutralBuildingCount2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iNeutralBuildingCount2))) return ret;
            }
            if (VERSION_iNeutralBuildingChange <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iNeutralBuildingChange))) return ret;
            }
            if (VERSION_iNeutralBuildingMob1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iNeutralBuildingMob1))) return ret;
            }
            if (VERSION_iNeutralBuildingMob2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iNeutralBuildingMob2))) return ret;
            }
            // Eight gated iBuildMob bounds, first all four for suffix 1 and then all four for
            // suffix 2, each group in the order HP min, HP max, attack min, attack max.
            if (VERSION_iBuildMobHPMin1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBuildMobHPMin1))) return ret;
            }
            if (VERSION_iBuildMobHPMax1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBuildMobHPMax1))) return ret;
            }
            if (VERSION_iBuildMobAtkMin1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBuildMobAtkMin1))) return ret;
            }
            if (VERSION_iBuildMobAtkMax1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBuildMobAtkMax1))) return ret;
            }
            if (VERSION_iBuildMobHPMin2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBuildMobHPMin2))) return ret;
            }
            if (VERSION_iBuildMobHPMax2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBuildMobHPMax2))) return ret;
            }
            if (VERSION_iBuildMobAtkMin2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBuildMobAtkMin2))) return ret;
            }
            if (VERSION_iBuildMobAtkMax2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iBuildMobAtkMax2))) return ret;
            }
            // The last three gated integers end the wire layout.
            if (VERSION_iPureModeRoundID <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPureModeRoundID))) return ret;
            }
            if (VERSION_iAttackDisMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iAttackDisMax))) return ret;
            }
            if (VERSION_iPeripheryScale <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iPeripheryScale))) return ret;
            }
            // Reaching this point means every write succeeded, so ret is TDR_NO_ERROR.
            return ret;
        }

        /// <summary>
        /// Wraps a raw array for unpack; size may be smaller than the array, which limits how much
        /// input is read.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // On bad input this returns TDR_ERR_INVALID_BUFFER_PARAMETER, not the
            // TDR_ERR_INVALID_PARAMETER that SaveCombatVedioRes returns for the same check.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // usedSize is set whether or not unpack succeeded; after a failure it gives the bytes
            // consumed before the failing field.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads fields in exactly the order pack writes them, so cutVer must be the one the sender
        /// used; a mismatch shifts every later field. On failure it returns at once: fields read
        /// before the failure are updated, and those after keep their earlier values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Clamped as in pack, so a cutVer of 0 reads the newest layout.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // For each gated scalar, the else branch stores zero, so an object reused across
            // messages does not keep a value the current layout did not carry.
            if (VERSION_iRoundTimeUse <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iRoundTimeUse))) return ret;
            }
            else
            {
                this.iRoundTimeUse = 0;
            }
            if (VERSION_iMapHeartPosX <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMapHeartPosX))) return ret;
            }
            else
            {
                this.iMapHeartPosX = 0;
            }
            if (VERSION_iMapHeartPosY <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMapHeartPosY))) return ret;
            }
            else
            {
                this.iMapHeartPosY = 0;
            }
            // Ungated fields are read for every cutVer; any read error ends unpacking with that
            // error.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iRoundScore1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iRoundScore2))) return ret;
            // The float is read at the same position pack wrote it.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readFloat(ref this.fRoundScoreBuff))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iRoundCostMoney1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iRoundCostMoney2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeartInitHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeartDamageHPCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeartDamageHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeartDamageHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeartDamageHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMissMonsterCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeartEndHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserInitMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserAddMoneyMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserAddMoneyMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserAddMoneyCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserAddMonsterMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserAddBarrierMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserAddBossMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserAddMoneyTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserEndMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserUseMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroDeathCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroReviveCount))) return ret;
            {
                // strSize receives the 4-byte prefix pack back-filled, which is the string bytes
                // plus the terminator.
                uint strSize = 0;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                // The checks run before any string byte is read. First, the input must still hold
                // strSize more bytes.
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                // Next, the destination array must be able to hold strSize bytes.
                if ((int)strSize > this.szHeroDeathSite.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                // Last, the terminator must be present, so a prefix of 0 fails with
                // TDR_ERR_STR_LEN_TOO_SMALL.
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                // Reads strSize bytes into szHeroDeathSite.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szHeroDeathSite, (int)strSize))) return ret;
                // Two conditions must hold: the last byte read is zero, and no earlier zero ends
                // the string early. With a prefix of 3, "ab\0" passes. "a\0\0" has a cstrlen of 1,
                // and 1 + 1 = 2 is not 3, so TDR_ERR_STR_LEN_CONFLICT is returned.
                if (0 != this.szHeroDeathSite[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szHeroDeathSite) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Ungated hero integers again, one for one with pack.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroInitHP))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroHealHPCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroHealHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroHealHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroHealHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroDamageHPCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroDamageHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroDamageHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroDamageHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroDamageCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroMissCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroEndHP))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillCount1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillCount2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillCount3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillCount4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillCDMin1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillCDMin2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillCDMin3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillCDMin4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroCritAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroMaxAttackNum))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroAttackCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroAttackTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroAttackAreaMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroAttackAreaMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillCritAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillMaxAttackNum))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillAttackCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillAttackTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillAreaMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillAreaMin))) return ret;
            // Gated hero fields are read when cutVer includes them and set to zero otherwise.
            if (VERSION_iHeroAddMoney <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroAddMoney))) return ret;
            }
            else
            {
                this.iHeroAddMoney = 0;
            }
            if (VERSION_iHeroAddLuoBo <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroAddLuoBo))) return ret;
            }
            else
            {
                this.iHeroAddLuoBo = 0;
            }
            if (VERSION_iHeroAddStageTime <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroAddStageTime))) return ret;
            }
            else
            {
                this.iHeroAddStageTime = 0;
            }
            // The eleven iFriendHero integers, then six tower totals, all ungated.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroDeathCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroTimeTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroInitHP))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroEndHP))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroCritAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroMaxAttackNum))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroAttackCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroAttackTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroAttackAreaMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroAttackAreaMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserTowerTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMapTowerTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserTowerEndCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserTowerEndGoldTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMapHideTowerTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMapHideTowerGoldTotal))) return ret;
            {
                // The twelve 128-byte strings are read with the same steps as szHeroDeathSite;
                // only the destination array changes from block to block.
                uint strSize = 0;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                // The limit here is the destination array's own length, not a constant; pack
                // limits this field to 127 bytes plus the terminator.
                if ((int)strSize > this.szUserTowerAtkCdMax.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szUserTowerAtkCdMax, (int)strSize))) return ret;
                // A prefix that counts bytes past an embedded zero fails here even when the last
                // byte is zero.
                if (0 != this.szUserTowerAtkCdMax[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szUserTowerAtkCdMax) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            {
                // szUserTowerAtkCdMin, with its own prefix and checks.
                uint strSize = 0;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)strSize > this.szUserTowerAtkCdMin.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szUserTowerAtkCdMin, (int)strSize))) return ret;
                if (0 != this.szUserTowerAtkCdMin[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szUserTowerAtkCdMin) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            {
                // szUserTowerAtkMax.
                uint strSize = 0;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)strSize > this.szUserTowerAtkMax.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szUserTowerAtkMax, (int)strSize))) return ret;
                if (0 != this.szUserTowerAtkMax[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szUserTowerAtkMax) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            {
                // szUserTowerAtkMin.
                uint strSize = 0;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)strSize > this.szUserTowerAtkMin.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szUserTowerAtkMin, (int)strSize))) return ret;
                if (0 != this.szUserTowerAtkMin[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szUserTowerAtkMin) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            {
                // szUserTowerAtkDisMax.
                uint strSize = 0;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)strSize > this.szUserTowerAtkDisMax.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szUserTowerAtkDisMax, (int)strSize))) return ret;
                if (0 != this.szUserTowerAtkDisMax[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szUserTowerAtkDisMax) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            {
                // szUserTowerAtkDisMin; once it is read, the reader is past the last user-side
                // string.
                uint strSize = 0;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)strSize > this.szUserTowerAtkDisMin.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szUserTowerAtkDisMin, (int)strSize))) return ret;
                if (0 != this.szUserTowerAtkDisMin[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szUserTowerAtkDisMin) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The arrow-ice fields are gated and set to zero when absent.
            if (VERSION_iArrowIceAreaAttackCountMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iArrowIceAreaAttackCountMax))) return ret;
            }
            else
            {
                this.iArrowIceAreaAttackCountMax = 0;
            }
            if (VERSION_iArrowIceAreaLastTimeMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iArrowIceAreaLastTimeMax))) return ret;
            }
            else
            {
                this.iArrowIceAreaLastTimeMax = 0;
            }
            // Round, monster, boss, barrier and enemy-hero integers follow, all ungated.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iRoundWave))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterkillCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterFleeCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterErrorCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterInitHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterInitHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterDamageMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterDamageMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterDamageTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterInitHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterFleeHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterAttackCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterAttackMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterAttackTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterTimeTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterMoveTotal))) return ret;
            // Boss group, with the same shape as the monster group.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBosskillCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossFleeCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossErrorCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossInitHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossInitHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossDamageMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossDamageMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossDamageTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossInitHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossFleeHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossAttackCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossAttackMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossAttackTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossTimeTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossMoveTotal))) return ret;
            // Eight map-barrier integers.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMapBarrierCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMapBarrierSquare))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMapInitSquare))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iDestroyBarrierTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMapBarrierHpMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMapBarrierHpMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iDestroyBarrierHpTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEndBarrierHpTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeroInitHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeroAtkCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeroAtkMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeroAtkMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeroAtkTotal))) return ret;
            {
                // Enemy tower strings: six blocks with the same form as the user-side ones.
                uint strSize = 0;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)strSize > this.szEnemyTowerAtkCdMax.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szEnemyTowerAtkCdMax, (int)strSize))) return ret;
                if (0 != this.szEnemyTowerAtkCdMax[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szEnemyTowerAtkCdMax) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            {
                // szEnemyTowerAtkCdMin.
                uint strSize = 0;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)strSize > this.szEnemyTowerAtkCdMin.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szEnemyTowerAtkCdMin, (int)strSize))) return ret;
                if (0 != this.szEnemyTowerAtkCdMin[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szEnemyTowerAtkCdMin) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            {
                // szEnemyTowerAtkMax.
                uint strSize = 0;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)strSize > this.szEnemyTowerAtkMax.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szEnemyTowerAtkMax, (int)strSize))) return ret;
                if (0 != this.szEnemyTowerAtkMax[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szEnemyTowerAtkMax) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            {
                // szEnemyTowerAtkMin.
                uint strSize = 0;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)strSize > this.szEnemyTowerAtkMin.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szEnemyTowerAtkMin, (int)strSize))) return ret;
                if (0 != this.szEnemyTowerAtkMin[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szEnemyTowerAtkMin) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            {
                // szEnemyTowerAtkDisMax.
                uint strSize = 0;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)strSize > this.szEnemyTowerAtkDisMax.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szEnemyTowerAtkDisMax, (int)strSize))) return ret;
                if (0 != this.szEnemyTowerAtkDisMax[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szEnemyTowerAtkDisMax) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            {
                // szEnemyTowerAtkDisMin, the last string in the wire layout.
                uint strSize = 0;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)strSize > this.szEnemyTowerAtkDisMin.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szEnemyTowerAtkDisMin, (int)strSize))) return ret;
                if (0 != this.szEnemyTowerAtkDisMin[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szEnemyTowerAtkDisMin) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Seven enemy-heart integers, the last ungated fields.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeartInitHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeartDamageHPCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeartDamageHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeartDamageHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeartDamageHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyMissMonsterCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeartEndHp))) return ret;
            // The count is read before the array so the loop below knows how many elements to
            // read.
            if (VERSION_iSenceTowerInfoAllCnt <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iSenceTowerInfoAllCnt))) return ret;
            }
            else
            {
                // A zero count makes the array loop below read nothing, so if the array's constant
                // is within cutVer but the count's is not, no elements are consumed.
                this.iSenceTowerInfoAllCnt = 0;
            }
            // When the array's own constant is above cutVer there is no else branch, so the
            // elements keep whatever they held before.
            if (VERSION_astSenceTowerInfoAll <= cutVer)
            {
                // The count came from the input, so it is range-checked before being used as a
                // loop bound; a negative value or one above 128 ends unpacking with an error.
                if (0 > this.iSenceTowerInfoAllCnt) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (128 < this.iSenceTowerInfoAllCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                // Only the first iSenceTowerInfoAllCnt elements are read; higher slots are left as
                // they were.
                for (int i = 0; i < this.iSenceTowerInfoAllCnt; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astSenceTowerInfoAll[i].unpack(ref srcBuf, cutVer))) return ret;
            }
            // Count for the prefab array, zero when absent.
            if (VERSION_iSenceTowerInfoPrefabCnt <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iSenceTowerInfoPrefabCnt))) return ret;
            }
            else
            {
                this.iSenceTowerInfoPrefabCnt = 0;
            }
            // Prefab array: same checks, and only the counted elements are read.
            if (VERSION_astSenceTowerInfoPrefabHide <= cutVer)
            {
                if (0 > this.iSenceTowerInfoPrefabCnt) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (128 < this.iSenceTowerInfoPrefabCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iSenceTowerInfoPrefabCnt; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astSenceTowerInfoPrefabHide[i].unpack(ref srcBuf, cutVer))) return ret;
            }
            // iSellTowerCostTotal.
            if (VERSION_iSellTowerCostTotal <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iSellTowerCostTotal))) return ret;
            }
            else
            {
                this.iSellTowerCostTotal = 0;
            }
            // The byte count is read with readUInt8, one byte.
            if (VERSION_bTowerAtkDataCnt <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt8(ref this.bTowerAtkDataCnt))) return ret;
            }
            else
            {
                this.bTowerAtkDataCnt = 0;
            }
            if (VERSION_astTowerAtkData <= cutVer)
            {
                // A byte read from input may be as large as 255, and anything above 128 is
                // rejected before the loop.
                if (128 < this.bTowerAtkDataCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.bTowerAtkDataCnt; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astTowerAtkData[i].unpack(ref srcBuf, cutVer))) return ret;
            }
            // Four gated skill-gap integers.
            if (VERSION_iHeroSkillGapMin1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillGapMin1))) return ret;
            }
            else
            {
                this.iHeroSkillGapMin1 = 0;
            }
            if (VERSION_iHeroSkillGapMin2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillGapMin2))) return ret;
            }
            else
            {
                this.iHeroSkillGapMin2 = 0;
            }
            if (VERSION_iHeroSkillGapMin3 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillGapMin3))) return ret;
            }
            else
            {
                this.iHeroSkillGapMin3 = 0;
            }
            if (VERSION_iHeroSkillGapMin4 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillGapMin4))) return ret;
            }
            else
            {
                this.iHeroSkillGapMin4 = 0;
            }
            // One-byte count for the tower statistics array.
            if (VERSION_bTowerStatisticsDataCnt <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt8(ref this.bTowerStatisticsDataCnt))) return ret;
            }
            else
            {
                this.bTowerStatisticsDataCnt = 0;
            }
            if (VERSION_astTowerStatisticsData <= cutVer)
            {
                // Above 32 is rejected.
                if (32 < this.bTowerStatisticsDataCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.bTowerStatisticsDataCnt; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astTowerStatisticsData[i].unpack(ref srcBuf, cutVer))) return ret;
            }
            // Single nested values unpack themselves with the same cutVer.
            if (VERSION_stMonsterStatisticsData <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.stMonsterStatisticsData.unpack(ref srcBuf, cutVer))) return ret;
            }
            else
            {
                // When the nested value is not in this layout, construct() is called on it instead
                // of zeroing its fields one by one.
                this.stMonsterStatisticsData.construct();
            }
            if (VERSION_stHeroStatisticsData <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.stHeroStatisticsData.unpack(ref srcBuf, cutVer))) return ret;
            }
            else
            {
                // Same reset rule for stHeroStatisticsData.
                this.stHeroStatisticsData.construct();
            }
            // iHeroFeverGapMin.
            if (VERSION_iHeroFeverGapMin <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroFeverGapMin))) return ret;
            }
            else
            {
                this.iHeroFeverGapMin = 0;
            }
            // 16-bit count for astAtkDetail.
            if (VERSION_wAtkDetailCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wAtkDetailCount))) return ret;
            }
            else
            {
                this.wAtkDetailCount = 0;
            }
            if (VERSION_astAtkDetail <= cutVer)
            {
                // Above 10 is rejected.
                if (10 < this.wAtkDetailCount) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.wAtkDetailCount; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astAtkDetail[i].unpack(ref srcBuf, cutVer))) return ret;
            }
            // One-byte bFeverUseCount.
            if (VERSION_bFeverUseCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt8(ref this.bFeverUseCount))) return ret;
            }
            else
            {
                this.bFeverUseCount = 0;
            }
            // Four gated 16-bit fields, each set to zero when absent.
            if (VERSION_wHeroUseCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wHeroUseCount))) return ret;
            }
            else
            {
                this.wHeroUseCount = 0;
            }
            if (VERSION_wLifevalue <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wLifevalue))) return ret;
            }
            else
            {
                this.wLifevalue = 0;
            }
            if (VERSION_wSuccessBatchCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wSuccessBatchCount))) return ret;
            }
            else
            {
                this.wSuccessBatchCount = 0;
            }
            if (VERSION_wTotalBatchCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wTotalBatchCount))) return ret;
            }
            else
            {
                this.wTotalBatchCount = 0;
            }
            // Four gated revive and treasure integers.
            if (VERSION_iReviveLuoBoTimes <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iReviveLuoBoTimes))) return ret;
            }
            else
            {
                this.iReviveLuoBoTimes = 0;
            }
            if (VERSION_iReviveLuoBoMaxHp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iReviveLuoBoMaxHp))) return ret;
            }
            else
            {
                this.iReviveLuoBoMaxHp = 0;
            }
            if (VERSION_iReviveLuoBoMaxTime <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iReviveLuoBoMaxTime))) return ret;
            }
            else
            {
                this.iReviveLuoBoMaxTime = 0;
            }
            if (VERSION_iTreasureBackLuoBoTimes <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iTreasureBackLuoBoTimes))) return ret;
            }
            else
            {
                this.iTreasureBackLuoBoTimes = 0;
            }
            // The 64-bit total, eight bytes.
            if (VERSION_llMonsterInitHPTotal64 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt64(ref this.llMonsterInitHPTotal64))) return ret;
            }
            else
            {
                this.llMonsterInitHPTotal64 = 0;
            }
            // 16-bit count for astSkillStatisticsData.
            if (VERSION_wSkillStatisticsDataCnt <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wSkillStatisticsDataCnt))) return ret;
            }
            else
            {
                this.wSkillStatisticsDataCnt = 0;
            }
            if (VERSION_astSkillStatisticsData <= cutVer)
            {
                // Above 32 is rejected.
                if (32 < this.wSkillStatisticsDataCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.wSkillStatisticsDataCnt; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astSkillStatisticsData[i].unpack(ref srcBuf, cutVer))) return ret;
            }
            // One-byte count for astBulletStatisticsData.
            if (VERSION_bBulletStatisticsDataCnt <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt8(ref this.bBulletStatisticsDataCnt))) return ret;
            }
            else
            {
                this.bBulletStatisticsDataCnt = 0;
            }
            if (VERSION_astBulletStatisticsData <= cutVer)
            {
                // Above 32 is rejected.
                if (32 < this.bBulletStatisticsDataCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.bBulletStatisticsDataCnt; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astBulletStatisticsData[i].unpack(ref srcBuf, cutVer))) return ret;
            }
            // iBoxDropTotal.
            if (VERSION_iBoxDropTotal <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBoxDropTotal))) return ret;
            }
            else
            {
                this.iBoxDropTotal = 0;
            }
            if (VERSION_iBoxDropCountNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBoxDropCountNum))) return ret;
            }
            else
            {
                this.iBoxDropCountNum = 0;
            }
            // BoxDropCountList is read as iBoxDropCountNum 2-byte values, after the same 0..128
            // check.
            if (VERSION_BoxDropCountList <= cutVer)
            {
                if (0 > this.iBoxDropCountNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (128 < this.iBoxDropCountNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iBoxDropCountNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt16(ref this.BoxDropCountList[i]))) return ret;
            }
            // iHeroMoveCount.
            if (VERSION_iHeroMoveCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroMoveCount))) return ret;
            }
            else
            {
                this.iHeroMoveCount = 0;
            }
            if (VERSION_iPauseTimeTotal <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPauseTimeTotal))) return ret;
            }
            else
            {
                this.iPauseTimeTotal = 0;
            }
            // Count for PauseTimeList.
            if (VERSION_iPauseTimeNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPauseTimeNum))) return ret;
            }
            else
            {
                this.iPauseTimeNum = 0;
            }
            // PauseTimeList is read as 4-byte values, at most 128.
            if (VERSION_PauseTimeList <= cutVer)
            {
                if (0 > this.iPauseTimeNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (128 < this.iPauseTimeNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iPauseTimeNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.PauseTimeList[i]))) return ret;
            }
            // If iEndTownNum is absent it becomes 0, and none of the six lists reads anything.
            if (VERSION_iEndTownNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEndTownNum))) return ret;
            }
            else
            {
                this.iEndTownNum = 0;
            }
            // Each list is read in full before the next, matching pack's list-by-list order.
            if (VERSION_EndTownIDList <= cutVer)
            {
                if (0 > this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iEndTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt16(ref this.EndTownIDList[i]))) return ret;
            }
            // 16-bit count list.
            if (VERSION_EndTownCountList <= cutVer)
            {
                if (0 > this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iEndTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt16(ref this.EndTownCountList[i]))) return ret;
            }
            // 32-bit damage list.
            if (VERSION_EndTownDamageList <= cutVer)
            {
                if (0 > this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iEndTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.EndTownDamageList[i]))) return ret;
            }
            // First hit-count list.
            if (VERSION_EndTownHitCount1List <= cutVer)
            {
                if (0 > this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iEndTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.EndTownHitCount1List[i]))) return ret;
            }
            // Second hit-count list.
            if (VERSION_EndTownHitCount2List <= cutVer)
            {
                if (0 > this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iEndTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.EndTownHitCount2List[i]))) return ret;
            }
            // Third hit-count list.
            if (VERSION_EndTownHitCount3List <= cutVer)
            {
                if (0 > this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                if (64 < this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                for (int i = 0; i < this.iEndTownNum; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.EndTownHitCount3List[i]))) return ret;
            }
            // Two gated iDeathGod integers.
            if (VERSION_iDeathGodMakeTimeMin <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iDeathGodMakeTimeMin))) return ret;
            }
            else
            {
                this.iDeathGodMakeTimeMin = 0;
            }
            if (VERSION_iDeathGodMakeBulletMaxNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iDeathGodMakeBulletMaxNum))) return ret;
            }
            else
            {
                this.iDeathGodMakeBulletMaxNum = 0;
            }
            // Five gated iNeutralBuilding integers.
            if (VERSION_iNeutralBuildingCount1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iNeutralBuildingCount1))) return ret;
            }
            else
            {
                this.iNeutralBuildingCount1 = 0;
            }
            if (VERSION_iNeutralBuildingCount2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iNeutralBuildingCount2))) return ret;
            }
            else
            {
                this.iNeutralBuildingCount2 = 0;
            }
            if (VERSION_iNeutralBuildingChange <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iNeutralBuildingChange))) return ret;
            }
            else
            {
                this.iNeutralBuildingChange = 0;
            }
            if (VERSION_iNeutralBuildingMob1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iNeutralBuildingMob1))) return ret;
            }
            else
            {
                this.iNeutralBuildingMob1 = 0;
            }
            if (VERSION_iNeutralBuildingMob2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iNeutralBuildingMob2))) return ret;
            }
            else
            {
                this.iNeutralBuildingMob2 = 0;
            }
            // Eight gated iBuildMob bounds.
            if (VERSION_iBuildMobHPMin1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBuildMobHPMin1))) return ret;
            }
            else
            {
                this.iBuildMobHPMin1 = 0;
            }
            if (VERSION_iBuildMobHPMax1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBuildMobHPMax1))) return ret;
            }
            else
            {
                this.iBuildMobHPMax1 = 0;
            }
            if (VERSION_iBuildMobAtkMin1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBuildMobAtkMin1))) return ret;
            }
            else
            {
                this.iBuildMobAtkMin1 = 0;
            }
            if (VERSION_iBuildMobAtkMax1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBuildMobAtkMax1))) return ret;
            }
            else
            {
                this.iBuildMobAtkMax1 = 0;
            }
            if (VERSION_iBuildMobHPMin2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBuildMobHPMin2))) return ret;
            }
            else
            {
                this.iBuildMobHPMin2 = 0;
            }
            if (VERSION_iBuildMobHPMax2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBuildMobHPMax2))) return ret;
            }
            else
            {
                this.iBuildMobHPMax2 = 0;
            }
            if (VERSION_iBuildMobAtkMin2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBuildMobAtkMin2))) return ret;
            }
            else
            {
                this.iBuildMobAtkMin2 = 0;
            }
            if (VERSION_iBuildMobAtkMax2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBuildMobAtkMax2))) return ret;
            }
            else
            {
                this.iBuildMobAtkMax2 = 0;
            }
            // The final three gated integers.
            if (VERSION_iPureModeRoundID <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPureModeRoundID))) return ret;
            }
            else
            {
                this.iPureModeRoundID = 0;
            }
            if (VERSION_iAttackDisMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iAttackDisMax))) return ret;
            }
            else
            {
                this.iAttackDisMax = 0;
            }
            if (VERSION_iPeripheryScale <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPeripheryScale))) return ret;
            }
            else
            {
                this.iPeripheryScale = 0;
            }
            // Returns TDR_NO_ERROR once all reads succeed; any input after the last field is not
            // examined.
            return ret;
        }

        /// <summary>
        /// Same wrapping as the unpack wrapper, but it leads into the fixed-width layout.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same buffer checks and error code as the unpack wrapper.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            // usedSize is set even after a failure.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads the fixed-width layout. Scalars come in the same order as in unpack, but strings
        /// are full-capacity blocks with no prefix, and every array slot is read whatever its
        /// count. The input size therefore depends only on cutVer, never on the counts, and is much
        /// larger than a packed message.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called on the read buffer before anything is read; unpack does not
            // make this call.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Same clamping as pack and unpack.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // Gated scalars are read or set to zero as in unpack.
            if (VERSION_iRoundTimeUse <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iRoundTimeUse))) return ret;
            }
            else
            {
                this.iRoundTimeUse = 0;
            }
            if (VERSION_iMapHeartPosX <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMapHeartPosX))) return ret;
            }
            else
            {
                this.iMapHeartPosX = 0;
            }
            if (VERSION_iMapHeartPosY <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMapHeartPosY))) return ret;
            }
            else
            {
                this.iMapHeartPosY = 0;
            }
            // Ungated integers, in the same order as the wire layout.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iRoundScore1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iRoundScore2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readFloat(ref this.fRoundScoreBuff))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iRoundCostMoney1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iRoundCostMoney2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeartInitHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeartDamageHPCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeartDamageHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeartDamageHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeartDamageHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMissMonsterCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeartEndHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserInitMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserAddMoneyMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserAddMoneyMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserAddMoneyCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserAddMonsterMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserAddBarrierMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserAddBossMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserAddMoneyTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserEndMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserUseMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroDeathCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroReviveCount))) return ret;
            // szHeroDeathSite is read as a fixed 512-byte block with no length prefix and no
            // terminator check, so 512 bytes are consumed even for a short string.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szHeroDeathSite, 512))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroInitHP))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroHealHPCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroHealHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroHealHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroHealHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroDamageHPCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroDamageHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroDamageHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroDamageHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroDamageCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroMissCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroEndHP))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillCount1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillCount2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillCount3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillCount4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillCDMin1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillCDMin2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillCDMin3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillCDMin4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroCritAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroMaxAttackNum))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroAttackCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroAttackTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroAttackAreaMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroAttackAreaMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillCritAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillMaxAttackNum))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillAttackCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillAttackTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillAreaMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillAreaMin))) return ret;
            // Gated hero fields.
            if (VERSION_iHeroAddMoney <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroAddMoney))) return ret;
            }
            else
            {
                this.iHeroAddMoney = 0;
            }
            if (VERSION_iHeroAddLuoBo <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroAddLuoBo))) return ret;
            }
            else
            {
                this.iHeroAddLuoBo = 0;
            }
            if (VERSION_iHeroAddStageTime <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroAddStageTime))) return ret;
            }
            else
            {
                this.iHeroAddStageTime = 0;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroDeathCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroTimeTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroInitHP))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroEndHP))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroCritAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroMaxAttackNum))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroAttackCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroAttackTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroAttackAreaMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iFriendHeroAttackAreaMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserTowerTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMapTowerTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserTowerEndCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iUserTowerEndGoldTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMapHideTowerTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMapHideTowerGoldTotal))) return ret;
            // The six user-side strings take a fixed 128 bytes each, 768 bytes together, with no
            // prefixes.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szUserTowerAtkCdMax, 128))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szUserTowerAtkCdMin, 128))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szUserTowerAtkMax, 128))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szUserTowerAtkMin, 128))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szUserTowerAtkDisMax, 128))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szUserTowerAtkDisMin, 128))) return ret;
            // Arrow-ice fields.
            if (VERSION_iArrowIceAreaAttackCountMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iArrowIceAreaAttackCountMax))) return ret;
            }
            else
            {
                this.iArrowIceAreaAttackCountMax = 0;
            }
            if (VERSION_iArrowIceAreaLastTimeMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iArrowIceAreaLastTimeMax))) return ret;
            }
            else
            {
                this.iArrowIceAreaLastTimeMax = 0;
            }
            // Round, monster, boss, barrier and enemy-hero integers.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iRoundWave))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterkillCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterFleeCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterErrorCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterInitHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterInitHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterDamageMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterDamageMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterDamageTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterInitHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterFleeHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterAttackCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterAttackMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterAttackTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterTimeTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMonsterMoveTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBosskillCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossFleeCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossErrorCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossInitHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossInitHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossDamageMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossDamageMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossDamageTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossInitHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossFleeHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossAttackCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossAttackMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossAttackTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossTimeTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBossMoveTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMapBarrierCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMapBarrierSquare))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMapInitSquare))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iDestroyBarrierTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMapBarrierHpMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iMapBarrierHpMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iDestroyBarrierHpTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEndBarrierHpTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeroInitHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeroAtkCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeroAtkMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeroAtkMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeroAtkTotal))) return ret;
            // The six enemy-side strings also take 768 bytes together.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szEnemyTowerAtkCdMax, 128))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szEnemyTowerAtkCdMin, 128))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szEnemyTowerAtkMax, 128))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szEnemyTowerAtkMin, 128))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szEnemyTowerAtkDisMax, 128))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szEnemyTowerAtkDisMin, 128))) return ret;
            // Enemy-heart integers.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeartInitHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeartDamageHPCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeartDamageHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeartDamageHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeartDamageHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyMissMonsterCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEnemyHeartEndHp))) return ret;
            // The count is read and stored, but the loop below does not use it.
            if (VERSION_iSenceTowerInfoAllCnt <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iSenceTowerInfoAllCnt))) return ret;
            }
            else
            {
                this.iSenceTowerInfoAllCnt = 0;
            }
            if (VERSION_astSenceTowerInfoAll <= cutVer)
            {
                // All 128 slots are loaded whatever iSenceTowerInfoAllCnt says, so counts are not
                // range-checked in load.
                for (int i = 0; i < 128; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astSenceTowerInfoAll[i].load(ref srcBuf, cutVer))) return ret;
            }
            if (VERSION_iSenceTowerInfoPrefabCnt <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iSenceTowerInfoPrefabCnt))) return ret;
            }
            else
            {
                this.iSenceTowerInfoPrefabCnt = 0;
            }
            if (VERSION_astSenceTowerInfoPrefabHide <= cutVer)
            {
                // All 128 prefab slots are loaded.
                for (int i = 0; i < 128; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astSenceTowerInfoPrefabHide[i].load(ref srcBuf, cutVer))) return ret;
            }
            if (VERSION_iSellTowerCostTotal <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iSellTowerCostTotal))) return ret;
            }
            else
            {
                this.iSellTowerCostTotal = 0;
            }
            // One-byte count, stored only.
            if (VERSION_bTowerAtkDataCnt <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt8(ref this.bTowerAtkDataCnt))) return ret;
            }
            else
            {
                this.bTowerAtkDataCnt = 0;
            }
            if (VERSION_astTowerAtkData <= cutVer)
            {
                // All 128 slots of astTowerAtkData.
                for (int i = 0; i < 128; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astTowerAtkData[i].load(ref srcBuf, cutVer))) return ret;
            }
            // Skill-gap integers.
            if (VERSION_iHeroSkillGapMin1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillGapMin1))) return ret;
            }
            else
            {
                this.iHeroSkillGapMin1 = 0;
            }
            if (VERSION_iHeroSkillGapMin2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillGapMin2))) return ret;
            }
            else
            {
                this.iHeroSkillGapMin2 = 0;
            }
            if (VERSION_iHeroSkillGapMin3 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillGapMin3))) return ret;
            }
            else
            {
                this.iHeroSkillGapMin3 = 0;
            }
            if (VERSION_iHeroSkillGapMin4 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroSkillGapMin4))) return ret;
            }
            else
            {
                this.iHeroSkillGapMin4 = 0;
            }
            // One-byte count, stored only.
            if (VERSION_bTowerStatisticsDataCnt <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt8(ref this.bTowerStatisticsDataCnt))) return ret;
            }
            else
            {
                this.bTowerStatisticsDataCnt = 0;
            }
            if (VERSION_astTowerStatisticsData <= cutVer)
            {
                // All 32 tower statistics slots.
                for (int i = 0; i < 32; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astTowerStatisticsData[i].load(ref srcBuf, cutVer))) return ret;
            }
            // Nested values load themselves with the same cutVer.
            if (VERSION_stMonsterStatisticsData <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.stMonsterStatisticsData.load(ref srcBuf, cutVer))) return ret;
            }
            else
            {
                // construct() when absent, as in unpack.
                this.stMonsterStatisticsData.construct();
            }
            if (VERSION_stHeroStatisticsData <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.stHeroStatisticsData.load(ref srcBuf, cutVer))) return ret;
            }
            else
            {
                this.stHeroStatisticsData.construct();
            }
            // iHeroFeverGapMin.
            if (VERSION_iHeroFeverGapMin <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroFeverGapMin))) return ret;
            }
            else
            {
                this.iHeroFeverGapMin = 0;
            }
            // 16-bit count, stored only.
            if (VERSION_wAtkDetailCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wAtkDetailCount))) return ret;
            }
            else
            {
                this.wAtkDetailCount = 0;
            }
            if (VERSION_astAtkDetail <= cutVer)
            {
                // All 10 attack-detail slots.
                for (int i = 0; i < 10; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astAtkDetail[i].load(ref srcBuf, cutVer))) return ret;
            }
            // One-byte field.
            if (VERSION_bFeverUseCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt8(ref this.bFeverUseCount))) return ret;
            }
            else
            {
                this.bFeverUseCount = 0;
            }
            // Four 16-bit fields.
            if (VERSION_wHeroUseCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wHeroUseCount))) return ret;
            }
            else
            {
                this.wHeroUseCount = 0;
            }
            if (VERSION_wLifevalue <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wLifevalue))) return ret;
            }
            else
            {
                this.wLifevalue = 0;
            }
            if (VERSION_wSuccessBatchCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wSuccessBatchCount))) return ret;
            }
            else
            {
                this.wSuccessBatchCount = 0;
            }
            if (VERSION_wTotalBatchCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wTotalBatchCount))) return ret;
            }
            else
            {
                this.wTotalBatchCount = 0;
            }
            // Revive and treasure integers.
            if (VERSION_iReviveLuoBoTimes <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iReviveLuoBoTimes))) return ret;
            }
            else
            {
                this.iReviveLuoBoTimes = 0;
            }
            if (VERSION_iReviveLuoBoMaxHp <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iReviveLuoBoMaxHp))) return ret;
            }
            else
            {
                this.iReviveLuoBoMaxHp = 0;
            }
            if (VERSION_iReviveLuoBoMaxTime <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iReviveLuoBoMaxTime))) return ret;
            }
            else
            {
                this.iReviveLuoBoMaxTime = 0;
            }
            if (VERSION_iTreasureBackLuoBoTimes <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iTreasureBackLuoBoTimes))) return ret;
            }
            else
            {
                this.iTreasureBackLuoBoTimes = 0;
            }
            // The 64-bit total.
            if (VERSION_llMonsterInitHPTotal64 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt64(ref this.llMonsterInitHPTotal64))) return ret;
            }
            else
            {
                this.llMonsterInitHPTotal64 = 0;
            }
            // 16-bit count, stored only.
            if (VERSION_wSkillStatisticsDataCnt <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wSkillStatisticsDataCnt))) return ret;
            }
            else
            {
                this.wSkillStatisticsDataCnt = 0;
            }
            if (VERSION_astSkillStatisticsData <= cutVer)
            {
                // All 32 skill statistics slots.
                for (int i = 0; i < 32; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astSkillStatisticsData[i].load(ref srcBuf, cutVer))) return ret;
            }
            // One-byte count, stored only.
            if (VERSION_bBulletStatisticsDataCnt <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt8(ref this.bBulletStatisticsDataCnt))) return ret;
            }
            else
            {
                this.bBulletStatisticsDataCnt = 0;
            }
            if (VERSION_astBulletStatisticsData <= cutVer)
            {
                // All 32 bullet statistics slots.
                for (int i = 0; i < 32; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astBulletStatisticsData[i].load(ref srcBuf, cutVer))) return ret;
            }
            // iBoxDropTotal and its count.
            if (VERSION_iBoxDropTotal <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBoxDropTotal))) return ret;
            }
            else
            {
                this.iBoxDropTotal = 0;
            }
            if (VERSION_iBoxDropCountNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBoxDropCountNum))) return ret;
            }
            else
            {
                this.iBoxDropCountNum = 0;
            }
            if (VERSION_BoxDropCountList <= cutVer)
            {
                // BoxDropCountList always takes 128 two-byte values, 256 bytes, whatever
                // iBoxDropCountNum holds.
                for (int i = 0; i < 128; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt16(ref this.BoxDropCountList[i]))) return ret;
            }
            // iHeroMoveCount.
            if (VERSION_iHeroMoveCount <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iHeroMoveCount))) return ret;
            }
            else
            {
                this.iHeroMoveCount = 0;
            }
            if (VERSION_iPauseTimeTotal <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPauseTimeTotal))) return ret;
            }
            else
            {
                this.iPauseTimeTotal = 0;
            }
            // Count, stored only.
            if (VERSION_iPauseTimeNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPauseTimeNum))) return ret;
            }
            else
            {
                this.iPauseTimeNum = 0;
            }
            if (VERSION_PauseTimeList <= cutVer)
            {
                // PauseTimeList always takes 128 four-byte values, 512 bytes.
                for (int i = 0; i < 128; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.PauseTimeList[i]))) return ret;
            }
            // Shared EndTown count, stored only.
            if (VERSION_iEndTownNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iEndTownNum))) return ret;
            }
            else
            {
                this.iEndTownNum = 0;
            }
            if (VERSION_EndTownIDList <= cutVer)
            {
                // Each of the six EndTown lists takes all 64 slots: 64*2 + 64*2 + 4*(64*4) = 1280
                // bytes in total.
                for (int i = 0; i < 64; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt16(ref this.EndTownIDList[i]))) return ret;
            }
            if (VERSION_EndTownCountList <= cutVer)
            {
                // 64 two-byte count values.
                for (int i = 0; i < 64; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt16(ref this.EndTownCountList[i]))) return ret;
            }
            if (VERSION_EndTownDamageList <= cutVer)
            {
                // 64 four-byte damage values.
                for (int i = 0; i < 64; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.EndTownDamageList[i]))) return ret;
            }
            if (VERSION_EndTownHitCount1List <= cutVer)
            {
                // 64 four-byte values.
                for (int i = 0; i < 64; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.EndTownHitCount1List[i]))) return ret;
            }
            if (VERSION_EndTownHitCount2List <= cutVer)
            {
                // 64 four-byte values.
                for (int i = 0; i < 64; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.EndTownHitCount2List[i]))) return ret;
            }
            if (VERSION_EndTownHitCount3List <= cutVer)
            {
                // 64 four-byte values, the last list.
                for (int i = 0; i < 64; i++)
                    if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.EndTownHitCount3List[i]))) return ret;
            }
            // iDeathGod integers.
            if (VERSION_iDeathGodMakeTimeMin <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iDeathGodMakeTimeMin))) return ret;
            }
            else
            {
                this.iDeathGodMakeTimeMin = 0;
            }
            if (VERSION_iDeathGodMakeBulletMaxNum <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iDeathGodMakeBulletMaxNum))) return ret;
            }
            else
            {
                this.iDeathGodMakeBulletMaxNum = 0;
            }
            // iNeutralBuilding integers.
            if (VERSION_iNeutralBuildingCount1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iNeutralBuildingCount1))) return ret;
            }
            else
            {
                this.iNeutralBuildingCount1 = 0;
            }
            if (VERSION_iNeutralBuildingCount2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iNeutralBuildingCount2))) return ret;
            }
            else
            {
                this.iNeutralBuildingCount2 = 0;
            }
            if (VERSION_iNeutralBuildingChange <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iNeutralBuildingChange))) return ret;
            }
            else
            {
                this.iNeutralBuildingChange = 0;
            }
            if (VERSION_iNeutralBuildingMob1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iNeutralBuildingMob1))) return ret;
            }
            else
            {
                this.iNeutralBuildingMob1 = 0;
            }
            if (VERSION_iNeutralBuildingMob2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iNeutralBuildingMob2))) return ret;
            }
            else
            {
                this.iNeutralBuildingMob2 = 0;
            }
            // iBuildMob bounds.
            if (VERSION_iBuildMobHPMin1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBuildMobHPMin1))) return ret;
            }
            else
            {
                this.iBuildMobHPMin1 = 0;
            }
            if (VERSION_iBuildMobHPMax1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBuildMobHPMax1))) return ret;
            }
            else
            {
                this.iBuildMobHPMax1 = 0;
            }
            if (VERSION_iBuildMobAtkMin1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBuildMobAtkMin1))) return ret;
            }
            else
            {
                this.iBuildMobAtkMin1 = 0;
            }
            if (VERSION_iBuildMobAtkMax1 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBuildMobAtkMax1))) return ret;
            }
            else
            {
                this.iBuildMobAtkMax1 = 0;
            }
            if (VERSION_iBuildMobHPMin2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBuildMobHPMin2))) return ret;
            }
            else
            {
                this.iBuildMobHPMin2 = 0;
            }
            if (VERSION_iBuildMobHPMax2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBuildMobHPMax2))) return ret;
            }
            else
            {
                this.iBuildMobHPMax2 = 0;
            }
            if (VERSION_iBuildMobAtkMin2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBuildMobAtkMin2))) return ret;
            }
            else
            {
                this.iBuildMobAtkMin2 = 0;
            }
            if (VERSION_iBuildMobAtkMax2 <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iBuildMobAtkMax2))) return ret;
            }
            else
            {
                this.iBuildMobAtkMax2 = 0;
            }
            // Final three gated integers.
            if (VERSION_iPureModeRoundID <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPureModeRoundID))) return ret;
            }
            else
            {
                this.iPureModeRoundID = 0;
            }
            if (VERSION_iAttackDisMax <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iAttackDisMax))) return ret;
            }
            else
            {
                this.iAttackDisMax = 0;
            }
            if (VERSION_iPeripheryScale <= cutVer)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iPeripheryScale))) return ret;
            }
            else
            {
                this.iPeripheryScale = 0;
            }
            // TDR_NO_ERROR once the whole fixed-width record has been read.
            return ret;
        }

        /// <summary>
        /// Builds the dump in a new TdrVisualBuf and hands back its text.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            // The text is returned even after a failed step, so it can stop partway through.
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Writes one labelled entry per field in declaration order, ignoring cutVer and the
        /// VERSION_ constants, so fields that a layout omits are printed too, with whatever they
        /// hold. Array counts are range-checked as in pack, and an out-of-range count stops the
        /// dump just after the count itself is printed.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Integers use {0:d}, so -12 prints as -12.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRoundTimeUse]", "{0:d}", this.iRoundTimeUse))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapHeartPosX]", "{0:d}", this.iMapHeartPosX))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapHeartPosY]", "{0:d}", this.iMapHeartPosY))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRoundScore1]", "{0:d}", this.iRoundScore1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRoundScore2]", "{0:d}", this.iRoundScore2))) return ret;
            // The float uses the {0:f} fixed-point format.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fRoundScoreBuff]", "{0:f}", this.fRoundScoreBuff))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRoundCostMoney1]", "{0:d}", this.iRoundCostMoney1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRoundCostMoney2]", "{0:d}", this.iRoundCostMoney2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeartInitHp]", "{0:d}", this.iHeartInitHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeartDamageHPCount]", "{0:d}", this.iHeartDamageHPCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeartDamageHPMax]", "{0:d}", this.iHeartDamageHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeartDamageHPMin]", "{0:d}", this.iHeartDamageHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeartDamageHPTotal]", "{0:d}", this.iHeartDamageHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMissMonsterCount]", "{0:d}", this.iMissMonsterCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeartEndHp]", "{0:d}", this.iHeartEndHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUserInitMoney]", "{0:d}", this.iUserInitMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUserAddMoneyMax]", "{0:d}", this.iUserAddMoneyMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUserAddMoneyMin]", "{0:d}", this.iUserAddMoneyMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUserAddMoneyCount]", "{0:d}", this.iUserAddMoneyCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUserAddMonsterMoney]", "{0:d}", this.iUserAddMonsterMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUserAddBarrierMoney]", "{0:d}", this.iUserAddBarrierMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUserAddBossMoney]", "{0:d}", this.iUserAddBossMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUserAddMoneyTotal]", "{0:d}", this.iUserAddMoneyTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUserEndMoney]", "{0:d}", this.iUserEndMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUserUseMoney]", "{0:d}", this.iUserUseMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroDeathCount]", "{0:d}", this.iHeroDeathCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroReviveCount]", "{0:d}", this.iHeroReviveCount))) return ret;
            // Strings are printed with printString, straight from the byte array.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szHeroDeathSite]", this.szHeroDeathSite))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroInitHP]", "{0:d}", this.iHeroInitHP))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroHealHPCount]", "{0:d}", this.iHeroHealHPCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroHealHPMax]", "{0:d}", this.iHeroHealHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroHealHPMin]", "{0:d}", this.iHeroHealHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroHealHPTotal]", "{0:d}", this.iHeroHealHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroDamageHPCount]", "{0:d}", this.iHeroDamageHPCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroDamageHPMax]", "{0:d}", this.iHeroDamageHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroDamageHPMin]", "{0:d}", this.iHeroDamageHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroDamageHPTotal]", "{0:d}", this.iHeroDamageHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroDamageCount]", "{0:d}", this.iHeroDamageCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroMissCount]", "{0:d}", this.iHeroMissCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroEndHP]", "{0:d}", this.iHeroEndHP))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroSkillCount1]", "{0:d}", this.iHeroSkillCount1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroSkillCount2]", "{0:d}", this.iHeroSkillCount2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroSkillCount3]", "{0:d}", this.iHeroSkillCount3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroSkillCount4]", "{0:d}", this.iHeroSkillCount4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroSkillCDMin1]", "{0:d}", this.iHeroSkillCDMin1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroSkillCDMin2]", "{0:d}", this.iHeroSkillCDMin2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroSkillCDMin3]", "{0:d}", this.iHeroSkillCDMin3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroSkillCDMin4]", "{0:d}", this.iHeroSkillCDMin4))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroAttackMax]", "{0:d}", this.iHeroAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroCritAttackMax]", "{0:d}", this.iHeroCritAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroMaxAttackNum]", "{0:d}", this.iHeroMaxAttackNum))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroAttackCount]", "{0:d}", this.iHeroAttackCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroAttackTotal]", "{0:d}", this.iHeroAttackTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroAttackAreaMax]", "{0:d}", this.iHeroAttackAreaMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroAttackAreaMin]", "{0:d}", this.iHeroAttackAreaMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroSkillAttackMax]", "{0:d}", this.iHeroSkillAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroSkillCritAttackMax]", "{0:d}", this.iHeroSkillCritAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroSkillMaxAttackNum]", "{0:d}", this.iHeroSkillMaxAttackNum))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroSkillAttackCount]", "{0:d}", this.iHeroSkillAttackCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroSkillAttackTotal]", "{0:d}", this.iHeroSkillAttackTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroSkillAreaMax]", "{0:d}", this.iHeroSkillAreaMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroSkillAreaMin]", "{0:d}", this.iHeroSkillAreaMin))) return ret;
            // These gated fields are printed unconditionally; after an unpack with a small cutVer
            // they show the zero that unpack stored.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroAddMoney]", "{0:d}", this.iHeroAddMoney))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroAddLuoBo]", "{0:d}", this.iHeroAddLuoBo))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroAddStageTime]", "{0:d}", this.iHeroAddStageTime))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFriendHeroDeathCount]", "{0:d}", this.iFriendHeroDeathCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFriendHeroTimeTotal]", "{0:d}", this.iFriendHeroTimeTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFriendHeroInitHP]", "{0:d}", this.iFriendHeroInitHP))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFriendHeroEndHP]", "{0:d}", this.iFriendHeroEndHP))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFriendHeroAttackMax]", "{0:d}", this.iFriendHeroAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFriendHeroCritAttackMax]", "{0:d}", this.iFriendHeroCritAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFriendHeroMaxAttackNum]", "{0:d}", this.iFriendHeroMaxAttackNum))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFriendHeroAttackCount]", "{0:d}", this.iFriendHeroAttackCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFriendHeroAttackTotal]", "{0:d}", this.iFriendHeroAttackTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFriendHeroAttackAreaMax]", "{0:d}", this.iFriendHeroAttackAreaMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFriendHeroAttackAreaMin]", "{0:d}", this.iFriendHeroAttackAreaMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUserTowerTotal]", "{0:d}", this.iUserTowerTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapTowerTotal]", "{0:d}", this.iMapTowerTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUserTowerEndCount]", "{0:d}", this.iUserTowerEndCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUserTowerEndGoldTotal]", "{0:d}", this.iUserTowerEndGoldTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapHideTowerTotal]", "{0:d}", this.iMapHideTowerTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapHideTowerGoldTotal]", "{0:d}", this.iMapHideTowerGoldTotal))) return ret;
            // The six user-side strings, then the enemy-side ones further down.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUserTowerAtkCdMax]", this.szUserTowerAtkCdMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUserTowerAtkCdMin]", this.szUserTowerAtkCdMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUserTowerAtkMax]", this.szUserTowerAtkMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUserTowerAtkMin]", this.szUserTowerAtkMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUserTowerAtkDisMax]", this.szUserTowerAtkDisMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUserTowerAtkDisMin]", this.szUserTowerAtkDisMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArrowIceAreaAttackCountMax]", "{0:d}", this.iArrowIceAreaAttackCountMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArrowIceAreaLastTimeMax]", "{0:d}", this.iArrowIceAreaLastTimeMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRoundWave]", "{0:d}", this.iRoundWave))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterCount]", "{0:d}", this.iMonsterCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterkillCount]", "{0:d}", this.iMonsterkillCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterFleeCount]", "{0:d}", this.iMonsterFleeCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterErrorCount]", "{0:d}", this.iMonsterErrorCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterInitHPMax]", "{0:d}", this.iMonsterInitHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterInitHPMin]", "{0:d}", this.iMonsterInitHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterDamageMax]", "{0:d}", this.iMonsterDamageMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterDamageMin]", "{0:d}", this.iMonsterDamageMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterDamageTotal]", "{0:d}", this.iMonsterDamageTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterInitHPTotal]", "{0:d}", this.iMonsterInitHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterFleeHPTotal]", "{0:d}", this.iMonsterFleeHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterAttackCount]", "{0:d}", this.iMonsterAttackCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterAttackMax]", "{0:d}", this.iMonsterAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterAttackMin]", "{0:d}", this.iMonsterAttackMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterAttackTotal]", "{0:d}", this.iMonsterAttackTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterTimeTotal]", "{0:d}", this.iMonsterTimeTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterMoveTotal]", "{0:d}", this.iMonsterMoveTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBossCount]", "{0:d}", this.iBossCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBosskillCount]", "{0:d}", this.iBosskillCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBossFleeCount]", "{0:d}", this.iBossFleeCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBossErrorCount]", "{0:d}", this.iBossErrorCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBossInitHPMax]", "{0:d}", this.iBossInitHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBossInitHPMin]", "{0:d}", this.iBossInitHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBossDamageMax]", "{0:d}", this.iBossDamageMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBossDamageMin]", "{0:d}", this.iBossDamageMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBossDamageTotal]", "{0:d}", this.iBossDamageTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBossInitHPTotal]", "{0:d}", this.iBossInitHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBossFleeHPTotal]", "{0:d}", this.iBossFleeHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBossAttackCount]", "{0:d}", this.iBossAttackCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBossAttackMax]", "{0:d}", this.iBossAttackMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBossAttackMin]", "{0:d}", this.iBossAttackMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBossAttackTotal]", "{0:d}", this.iBossAttackTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBossTimeTotal]", "{0:d}", this.iBossTimeTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBossMoveTotal]", "{0:d}", this.iBossMoveTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapBarrierCount]", "{0:d}", this.iMapBarrierCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapBarrierSquare]", "{0:d}", this.iMapBarrierSquare))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapInitSquare]", "{0:d}", this.iMapInitSquare))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDestroyBarrierTotal]", "{0:d}", this.iDestroyBarrierTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapBarrierHpMax]", "{0:d}", this.iMapBarrierHpMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapBarrierHpMin]", "{0:d}", this.iMapBarrierHpMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDestroyBarrierHpTotal]", "{0:d}", this.iDestroyBarrierHpTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndBarrierHpTotal]", "{0:d}", this.iEndBarrierHpTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemyHeroInitHp]", "{0:d}", this.iEnemyHeroInitHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemyHeroAtkCount]", "{0:d}", this.iEnemyHeroAtkCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemyHeroAtkMax]", "{0:d}", this.iEnemyHeroAtkMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemyHeroAtkMin]", "{0:d}", this.iEnemyHeroAtkMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemyHeroAtkTotal]", "{0:d}", this.iEnemyHeroAtkTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEnemyTowerAtkCdMax]", this.szEnemyTowerAtkCdMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEnemyTowerAtkCdMin]", this.szEnemyTowerAtkCdMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEnemyTowerAtkMax]", this.szEnemyTowerAtkMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEnemyTowerAtkMin]", this.szEnemyTowerAtkMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEnemyTowerAtkDisMax]", this.szEnemyTowerAtkDisMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEnemyTowerAtkDisMin]", this.szEnemyTowerAtkDisMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemyHeartInitHp]", "{0:d}", this.iEnemyHeartInitHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemyHeartDamageHPCount]", "{0:d}", this.iEnemyHeartDamageHPCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemyHeartDamageHPMax]", "{0:d}", this.iEnemyHeartDamageHPMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemyHeartDamageHPMin]", "{0:d}", this.iEnemyHeartDamageHPMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemyHeartDamageHPTotal]", "{0:d}", this.iEnemyHeartDamageHPTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemyMissMonsterCount]", "{0:d}", this.iEnemyMissMonsterCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemyHeartEndHp]", "{0:d}", this.iEnemyHeartEndHp))) return ret;
            // The count is printed before its range check, so a bad count still appears in the
            // output, right before the error return.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSenceTowerInfoAllCnt]", "{0:d}", this.iSenceTowerInfoAllCnt))) return ret;
            if (0 > this.iSenceTowerInfoAllCnt) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (128 < this.iSenceTowerInfoAllCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // Each element gets a header with its index i and then dumps its own fields.
            for (int i = 0; i < this.iSenceTowerInfoAllCnt; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSenceTowerInfoAll]", i, true))) return ret;
                // Nested output is indented one level deeper, except that a negative indent is
                // passed through unchanged: 2 becomes 3, and -1 stays -1.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astSenceTowerInfoAll[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator))) return ret;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSenceTowerInfoPrefabCnt]", "{0:d}", this.iSenceTowerInfoPrefabCnt))) return ret;
            if (0 > this.iSenceTowerInfoPrefabCnt) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (128 < this.iSenceTowerInfoPrefabCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < this.iSenceTowerInfoPrefabCnt; i++)
            {
                // Same header and indentation rule for the prefab array.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSenceTowerInfoPrefabHide]", i, true))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astSenceTowerInfoPrefabHide[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator))) return ret;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSellTowerCostTotal]", "{0:d}", this.iSellTowerCostTotal))) return ret;
            // One-byte fields use 0x{0:x2}, so a count of 12 prints as 0x0c, while 16-bit counts
            // print in decimal.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTowerAtkDataCnt]", "0x{0:x2}", this.bTowerAtkDataCnt))) return ret;
            // Same 128 limit as pack.
            if (128 < this.bTowerAtkDataCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < this.bTowerAtkDataCnt; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTowerAtkData]", i, true))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astTowerAtkData[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator))) return ret;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroSkillGapMin1]", "{0:d}", this.iHeroSkillGapMin1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroSkillGapMin2]", "{0:d}", this.iHeroSkillGapMin2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroSkillGapMin3]", "{0:d}", this.iHeroSkillGapMin3))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroSkillGapMin4]", "{0:d}", this.iHeroSkillGapMin4))) return ret;
            // One-byte count printed in hex, limited to 32 below.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTowerStatisticsDataCnt]", "0x{0:x2}", this.bTowerStatisticsDataCnt))) return ret;
            if (32 < this.bTowerStatisticsDataCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < this.bTowerStatisticsDataCnt; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTowerStatisticsData]", i, true))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astTowerStatisticsData[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator))) return ret;
            }
            // A single nested value gets a header without an index before its fields.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMonsterStatisticsData]", true))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.stMonsterStatisticsData.visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHeroStatisticsData]", true))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.stHeroStatisticsData.visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroFeverGapMin]", "{0:d}", this.iHeroFeverGapMin))) return ret;
            // 16-bit count printed in decimal, limited to 10 below.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAtkDetailCount]", "{0:d}", this.wAtkDetailCount))) return ret;
            if (10 < this.wAtkDetailCount) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < this.wAtkDetailCount; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAtkDetail]", i, true))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astAtkDetail[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator))) return ret;
            }
            // Hex, because this field is a byte.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFeverUseCount]", "0x{0:x2}", this.bFeverUseCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeroUseCount]", "{0:d}", this.wHeroUseCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLifevalue]", "{0:d}", this.wLifevalue))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSuccessBatchCount]", "{0:d}", this.wSuccessBatchCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTotalBatchCount]", "{0:d}", this.wTotalBatchCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReviveLuoBoTimes]", "{0:d}", this.iReviveLuoBoTimes))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReviveLuoBoMaxHp]", "{0:d}", this.iReviveLuoBoMaxHp))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReviveLuoBoMaxTime]", "{0:d}", this.iReviveLuoBoMaxTime))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTreasureBackLuoBoTimes]", "{0:d}", this.iTreasureBackLuoBoTimes))) return ret;
            // The 64-bit total also uses {0:d}.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llMonsterInitHPTotal64]", "{0:d}", this.llMonsterInitHPTotal64))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSkillStatisticsDataCnt]", "{0:d}", this.wSkillStatisticsDataCnt))) return ret;
            // Limit 32 for the skill statistics.
            if (32 < this.wSkillStatisticsDataCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < this.wSkillStatisticsDataCnt; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSkillStatisticsData]", i, true))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astSkillStatisticsData[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator))) return ret;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBulletStatisticsDataCnt]", "0x{0:x2}", this.bBulletStatisticsDataCnt))) return ret;
            // Limit 32 for the bullet statistics.
            if (32 < this.bBulletStatisticsDataCnt) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < this.bBulletStatisticsDataCnt; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBulletStatisticsData]", i, true))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astBulletStatisticsData[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator))) return ret;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBoxDropTotal]", "{0:d}", this.iBoxDropTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBoxDropCountNum]", "{0:d}", this.iBoxDropCountNum))) return ret;
            if (0 > this.iBoxDropCountNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (128 < this.iBoxDropCountNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // printArray writes the label and count. The values follow, each with a space in
            // front, and one separator character ends the list.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[BoxDropCountList]", this.iBoxDropCountNum))) return ret;
            // With iBoxDropCountNum 3 and values 4, 0, 7 the output continues " 4 0 7" and then
            // the separator.
            for (int i = 0; i < this.iBoxDropCountNum; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf(" {0:d}", this.BoxDropCountList[i]))) return ret;
            // The separator is written even when the count is 0, which ends an empty list.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf("{0}", separator))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroMoveCount]", "{0:d}", this.iHeroMoveCount))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPauseTimeTotal]", "{0:d}", this.iPauseTimeTotal))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPauseTimeNum]", "{0:d}", this.iPauseTimeNum))) return ret;
            if (0 > this.iPauseTimeNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (128 < this.iPauseTimeNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // PauseTimeList uses the same header, values and separator format.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[PauseTimeList]", this.iPauseTimeNum))) return ret;
            for (int i = 0; i < this.iPauseTimeNum; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf(" {0:d}", this.PauseTimeList[i]))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf("{0}", separator))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndTownNum]", "{0:d}", this.iEndTownNum))) return ret;
            if (0 > this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (64 < this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // Each of the six EndTown lists gets its own header, values and separator, and the
            // shared count is checked again before each one.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[EndTownIDList]", this.iEndTownNum))) return ret;
            for (int i = 0; i < this.iEndTownNum; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf(" {0:d}", this.EndTownIDList[i]))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf("{0}", separator))) return ret;
            if (0 > this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (64 < this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[EndTownCountList]", this.iEndTownNum))) return ret;
            for (int i = 0; i < this.iEndTownNum; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf(" {0:d}", this.EndTownCountList[i]))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf("{0}", separator))) return ret;
            if (0 > this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (64 < this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[EndTownDamageList]", this.iEndTownNum))) return ret;
            for (int i = 0; i < this.iEndTownNum; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf(" {0:d}", this.EndTownDamageList[i]))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf("{0}", separator))) return ret;
            if (0 > this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (64 < this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[EndTownHitCount1List]", this.iEndTownNum))) return ret;
            for (int i = 0; i < this.iEndTownNum; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf(" {0:d}", this.EndTownHitCount1List[i]))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf("{0}", separator))) return ret;
            if (0 > this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (64 < this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[EndTownHitCount2List]", this.iEndTownNum))) return ret;
            for (int i = 0; i < this.iEndTownNum; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf(" {0:d}", this.EndTownHitCount2List[i]))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf("{0}", separator))) return ret;
            if (0 > this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (64 < this.iEndTownNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[EndTownHitCount3List]", this.iEndTownNum))) return ret;
            for (int i = 0; i < this.iEndTownNum; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf(" {0:d}", this.EndTownHitCount3List[i]))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.sprintf("{0}", separator))) return ret;
            // The remaining gated scalars print unconditionally.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDeathGodMakeTimeMin]", "{0:d}", this.iDeathGodMakeTimeMin))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDeathGodMakeBulletMaxNum]", "{0:d}", this.iDeathGodMakeBulletMaxNum))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeutralBuildingCount1]", "{0:d}", this.iNeutralBuildingCount1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeutralBuildingCount2]", "{0:d}", this.iNeutralBuildingCount2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeutralBuildingChange]", "{0:d}", this.iNeutralBuildingChange))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeutralBuildingMob1]", "{0:d}", this.iNeutralBuildingMob1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeutralBuildingMob2]", "{0:d}", this.iNeutralBuildingMob2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuildMobHPMin1]", "{0:d}", this.iBuildMobHPMin1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuildMobHPMax1]", "{0:d}", this.iBuildMobHPMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuildMobAtkMin1]", "{0:d}", this.iBuildMobAtkMin1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuildMobAtkMax1]", "{0:d}", this.iBuildMobAtkMax1))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuildMobHPMin2]", "{0:d}", this.iBuildMobHPMin2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuildMobHPMax2]", "{0:d}", this.iBuildMobHPMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuildMobAtkMin2]", "{0:d}", this.iBuildMobAtkMin2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuildMobAtkMax2]", "{0:d}", this.iBuildMobAtkMax2))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPureModeRoundID]", "{0:d}", this.iPureModeRoundID))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttackDisMax]", "{0:d}", this.iAttackDisMax))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPeripheryScale]", "{0:d}", this.iPeripheryScale))) return ret;
            // TDR_NO_ERROR once every field has been printed.
            return ret;
        }
    }
}
