/*
 * Reads one PvpSecRoundEndData record from a TdrReadBuf, taking each field from the buffer in a
 * fixed order, so the byte layout must match the writer of that buffer field for field. The
 * requested version cutVer is first clamped to CURRVERSION and checked against BASEVERSION, before
 * any byte is read. The fields up to iPVPEnemyHomeHP are read unconditionally. Each later field is
 * gated by its own VERSION_ constant: a scalar newer than cutVer consumes no bytes and is set to
 * 0, and a nested record array newer than cutVer is reset with construct instead of loaded. Nested
 * records get the same cutVer through their own load, and the first read that fails stops the
 * method and returns that read's error code.
 */
using System.Linq;
using tsf4g_tdr_csharp;
// POD PvpSecRoundEndData

namespace PkgCS
{
    public partial class PvpSecRoundEndData : tsf4g_csharp_interface
    {        
        // load from buf
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // The buffer's endian setting is changed before the first read so that every read
            // below uses it. This method never restores the earlier setting, so the buffer keeps
            // it after load returns, whether the load succeeded or failed.
            srcBuf.disableEndian();

            // iRet starts as TDR_NO_ERROR and is overwritten by every read, load or construct call
            // below. After a break it holds the code of the first call that failed, and the return
            // at the end of the method hands that code to the caller.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 and any cutVer above CURRVERSION are both replaced by CURRVERSION. For
            // example, passing 0, or passing CURRVERSION + 3, makes the method decide every
            // version gate below as if the caller had passed CURRVERSION.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                // From here on cutVer is never above CURRVERSION. The same value decides every
                // VERSION_ comparison further down and is forwarded unchanged to the nested record
                // loads, so one call reads the whole tree with a single layout version.
                cutVer = CURRVERSION;
            }
            // A nonzero cutVer below BASEVERSION is rejected before anything is read, so the
            // buffer is not advanced and no field of this object changes. If BASEVERSION were 10,
            // a call with cutVer 7 would get this error, while cutVer 0 would pass because it was
            // already raised to CURRVERSION.
            if (BASEVERSION > cutVer)
            {
                 return TdrError.ErrorType.TDR_ERR_LOAD_BASE_VERSION_FOR_SMALLER_CURRVERSION;
            }
            // The do/while(false) block runs exactly once. It exists so that any failed step can
            // leave with break and fall through to the final return. Fields read before the
            // failure keep their new values and later fields keep whatever they held before, so a
            // failed load leaves the object partly updated.
            do
            {
                /* iter tClientEndTime */
                iRet = srcBuf.readUInt64(ref tClientEndTime);
                // tClientEndTime is the only unsigned 64-bit field at the head of the record.
                // Every read is checked straight away, and that check is what makes the method
                // stop at the first failure and report that read's code rather than a later one.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPMapInitSquare */
                iRet = srcBuf.readInt32(ref iPVPMapInitSquare);
                // After the 64-bit time come plain signed 32-bit fields, read one after another in
                // the order they appear here. Inserting, removing or reordering any read in this
                // sequence shifts the position of every field that follows it.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPStartGold */
                iRet = srcBuf.readInt32(ref iPVPStartGold);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPCostGoldTotal */
                iRet = srcBuf.readInt32(ref iPVPCostGoldTotal);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPCostGoldTotal1 */
                iRet = srcBuf.readInt32(ref iPVPCostGoldTotal1);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPCostGoldTotal2 */
                iRet = srcBuf.readInt32(ref iPVPCostGoldTotal2);
                // The overall cost total is read first, followed by the four numbered cost totals
                // 1 to 4 in ascending order. Only after them comes iPVPRoundTime.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPCostGoldTotal3 */
                iRet = srcBuf.readInt32(ref iPVPCostGoldTotal3);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPCostGoldTotal4 */
                iRet = srcBuf.readInt32(ref iPVPCostGoldTotal4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPRoundTime */
                iRet = srcBuf.readInt32(ref iPVPRoundTime);
                // iPVPRoundTime is the last integer before the first string. The two strings that
                // follow are read before any tower field.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                // The 128 is passed to readCString as the length bound for this string in the
                // stream. All eight string fields of this record use the same bound of 128, each
                // declared in its own local just before its read.
                int szPVPTowerTypeInfoRefLen = 128;
                /* iter szPVPTowerTypeInfo */
                iRet = srcBuf.readCString(ref szPVPTowerTypeInfo, szPVPTowerTypeInfoRefLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                // The second string uses the same 128 bound and sits directly after the first.
                // Changing either bound without matching the writer would misplace every later
                // field.
                int szPVPTowercountInfoRefLen = 128;
                /* iter szPVPTowercountInfo */
                iRet = srcBuf.readCString(ref szPVPTowercountInfo, szPVPTowercountInfoRefLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowerlevelMax1 */
                iRet = srcBuf.readInt32(ref iPVPTowerlevelMax1);
                // The tower level fields come as four Max/Min pairs, for groups 1 to 4, before any
                // attack field. Within each pair Max is read ahead of Min, so this read and the
                // next belong to group 1.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowerlevelMin1 */
                iRet = srcBuf.readInt32(ref iPVPTowerlevelMin1);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowerlevelMax2 */
                iRet = srcBuf.readInt32(ref iPVPTowerlevelMax2);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowerlevelMin2 */
                iRet = srcBuf.readInt32(ref iPVPTowerlevelMin2);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowerlevelMax3 */
                iRet = srcBuf.readInt32(ref iPVPTowerlevelMax3);
                // Group 3's level pair starts here and group 4's follows. After that, the level
                // part of the own-tower section ends.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowerlevelMin3 */
                iRet = srcBuf.readInt32(ref iPVPTowerlevelMin3);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowerlevelMax4 */
                iRet = srcBuf.readInt32(ref iPVPTowerlevelMax4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowerlevelMin4 */
                iRet = srcBuf.readInt32(ref iPVPTowerlevelMin4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowerAtkMax1 */
                iRet = srcBuf.readInt32(ref iPVPTowerAtkMax1);
                // The attack fields follow the levels as four quartets, read as AtkMax, targetMax,
                // AtkCDMax and AtkCDMin for groups 1 to 4. A quartet has no AtkMin field, so it
                // does not mirror the Max/Min shape of the level pairs.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowertargetMax1 */
                iRet = srcBuf.readInt32(ref iPVPTowertargetMax1);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowerAtkCDMax1 */
                iRet = srcBuf.readInt32(ref iPVPTowerAtkCDMax1);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowerAtkCDMin1 */
                iRet = srcBuf.readInt32(ref iPVPTowerAtkCDMin1);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowerAtkMax2 */
                iRet = srcBuf.readInt32(ref iPVPTowerAtkMax2);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowertargetMax2 */
                iRet = srcBuf.readInt32(ref iPVPTowertargetMax2);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowerAtkCDMax2 */
                iRet = srcBuf.readInt32(ref iPVPTowerAtkCDMax2);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowerAtkCDMin2 */
                iRet = srcBuf.readInt32(ref iPVPTowerAtkCDMin2);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowerAtkMax3 */
                iRet = srcBuf.readInt32(ref iPVPTowerAtkMax3);
                // Group 3's quartet keeps the same AtkMax, targetMax, AtkCDMax, AtkCDMin order as
                // groups 1 and 2.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowertargetMax3 */
                iRet = srcBuf.readInt32(ref iPVPTowertargetMax3);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowerAtkCDMax3 */
                iRet = srcBuf.readInt32(ref iPVPTowerAtkCDMax3);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowerAtkCDMin3 */
                iRet = srcBuf.readInt32(ref iPVPTowerAtkCDMin3);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowerAtkMax4 */
                iRet = srcBuf.readInt32(ref iPVPTowerAtkMax4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowertargetMax4 */
                iRet = srcBuf.readInt32(ref iPVPTowertargetMax4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowerAtkCDMax4 */
                iRet = srcBuf.readInt32(ref iPVPTowerAtkCDMax4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowerAtkCDMin4 */
                iRet = srcBuf.readInt32(ref iPVPTowerAtkCDMin4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPToweratkTotal */
                iRet = srcBuf.readInt32(ref iPVPToweratkTotal);
                // The two totals, attack then kill, close the own-tower section. The enemy section
                // that follows opens with its own two 128-bounded strings and then repeats the
                // level and attack layout.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPTowerKillTotal */
                iRet = srcBuf.readInt32(ref iPVPTowerKillTotal);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                int szPVPEnemyTowerTypeInfoRefLen = 128;
                /* iter szPVPEnemyTowerTypeInfo */
                iRet = srcBuf.readCString(ref szPVPEnemyTowerTypeInfo, szPVPEnemyTowerTypeInfoRefLen);
                // The enemy tower strings use the same 128 bound and the same type-then-count
                // order as the own-tower strings.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                int szPVPEnemyTowercountInfoRefLen = 128;
                /* iter szPVPEnemyTowercountInfo */
                iRet = srcBuf.readCString(ref szPVPEnemyTowercountInfo, szPVPEnemyTowercountInfoRefLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowerlevelMax1 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowerlevelMax1);
                // Enemy levels are again four Max/Min pairs for groups 1 to 4, read in the same
                // order as the own-tower levels.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowerlevelMin1 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowerlevelMin1);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowerlevelMax2 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowerlevelMax2);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowerlevelMin2 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowerlevelMin2);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowerlevelMax3 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowerlevelMax3);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowerlevelMin3 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowerlevelMin3);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowerlevelMax4 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowerlevelMax4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowerlevelMin4 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowerlevelMin4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowerAtkMax1 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowerAtkMax1);
                // Enemy attack groups 1 to 3 use the same AtkMax, targetMax, AtkCDMax, AtkCDMin
                // order as the own-tower quartets.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowertargetMax1 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowertargetMax1);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowerAtkCDMax1 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowerAtkCDMax1);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowerAtkCDMin1 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowerAtkCDMin1);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowerAtkMax2 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowerAtkMax2);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowertargetMax2 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowertargetMax2);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowerAtkCDMax2 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowerAtkCDMax2);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowerAtkCDMin2 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowerAtkCDMin2);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowerAtkMax3 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowerAtkMax3);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowertargetMax3 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowertargetMax3);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowerAtkCDMax3 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowerAtkCDMax3);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowerAtkCDMin3 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowerAtkCDMin3);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowerAtkMax4 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowerAtkMax4);
                // In enemy group 4 the order differs from groups 1 to 3. AtkMax4 is followed by
                // AtkCDMax4 and AtkCDMin4, and targetMax4 is read last. The stream carries the
                // values in this order, so these reads must stay as written and not be lined up
                // with the other groups.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowerAtkCDMax4 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowerAtkCDMax4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowerAtkCDMin4 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowerAtkCDMin4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowertargetMax4 */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowertargetMax4);
                // targetMax4 was the last enemy attack read. The enemy attack and kill totals come
                // next and close the enemy-tower section, in the same order as the own-tower
                // totals.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyToweratkTotal */
                iRet = srcBuf.readInt32(ref iPVPEnemyToweratkTotal);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyTowerKillTotal */
                iRet = srcBuf.readInt32(ref iPVPEnemyTowerKillTotal);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPHeroInitHp */
                iRet = srcBuf.readInt32(ref iPVPHeroInitHp);
                // The hero section holds eight ints for the own side: init HP, attack count,
                // attack area Min then Max, attack Max then Min, and the attack and kill totals.
                // The enemy side repeats the same eight in the same order.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPHeroAtkCount */
                iRet = srcBuf.readInt32(ref iPVPHeroAtkCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPHeroAttackAreaMin */
                iRet = srcBuf.readInt32(ref iPVPHeroAttackAreaMin);
                // The area pair is read Min before Max, while the attack pair two reads later is
                // read Max before Min. Each pair must stay in its own order.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPHeroAttackAreaMax */
                iRet = srcBuf.readInt32(ref iPVPHeroAttackAreaMax);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPHeroAtkMax */
                iRet = srcBuf.readInt32(ref iPVPHeroAtkMax);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPHeroAtkMin */
                iRet = srcBuf.readInt32(ref iPVPHeroAtkMin);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPHeroAtkTotal */
                iRet = srcBuf.readInt32(ref iPVPHeroAtkTotal);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPHeroKillTotal */
                iRet = srcBuf.readInt32(ref iPVPHeroKillTotal);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyHeroInitHp */
                iRet = srcBuf.readInt32(ref iPVPEnemyHeroInitHp);
                // The enemy hero block begins here and mirrors the own-hero block field for field.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyHeroAtkCount */
                iRet = srcBuf.readInt32(ref iPVPEnemyHeroAtkCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyHeroAttackAreaMin */
                iRet = srcBuf.readInt32(ref iPVPEnemyHeroAttackAreaMin);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyHeroAttackAreaMax */
                iRet = srcBuf.readInt32(ref iPVPEnemyHeroAttackAreaMax);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyHeroAtkMax */
                iRet = srcBuf.readInt32(ref iPVPEnemyHeroAtkMax);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyHeroAtkMin */
                iRet = srcBuf.readInt32(ref iPVPEnemyHeroAtkMin);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyHeroAtkTotal */
                iRet = srcBuf.readInt32(ref iPVPEnemyHeroAtkTotal);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyHeroKillTotal */
                iRet = srcBuf.readInt32(ref iPVPEnemyHeroKillTotal);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                int szPVPMyHomeRefLen = 128;
                /* iter szPVPMyHome */
                iRet = srcBuf.readCString(ref szPVPMyHome, szPVPMyHomeRefLen);
                // Four 128-bounded strings follow the heroes, in the order my home, my target,
                // enemy home, enemy target.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                int szPVPMyTargetRefLen = 128;
                /* iter szPVPMyTarget */
                iRet = srcBuf.readCString(ref szPVPMyTarget, szPVPMyTargetRefLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                int szPVPEnemyHomeRefLen = 128;
                /* iter szPVPEnemyHome */
                iRet = srcBuf.readCString(ref szPVPEnemyHome, szPVPEnemyHomeRefLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                int szPVPEnemyTargetRefLen = 128;
                /* iter szPVPEnemyTarget */
                iRet = srcBuf.readCString(ref szPVPEnemyTarget, szPVPEnemyTargetRefLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPMyHomeHitcount */
                iRet = srcBuf.readInt32(ref iPVPMyHomeHitcount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter fPVPMyHomeBeAtkAvg */
                iRet = srcBuf.readFloat(ref fPVPMyHomeBeAtkAvg);
                // The two home BeAtkAvg fields are the only float reads in the record. Each sits
                // between its side's hit count and HP.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPMyHomeHP */
                iRet = srcBuf.readInt32(ref iPVPMyHomeHP);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyHomeHitcount */
                iRet = srcBuf.readInt32(ref iPVPEnemyHomeHitcount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter fPVPEnemyHomeBeAtkAvg */
                iRet = srcBuf.readFloat(ref fPVPEnemyHomeBeAtkAvg);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                /* iter iPVPEnemyHomeHP */
                iRet = srcBuf.readInt32(ref iPVPEnemyHomeHP);
                // The enemy home HP is the last field that is read whatever the version. Every
                // field after this depends on its VERSION_ constant compared with cutVer.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                  break;
                // A field is read only when its VERSION_ constant is at most cutVer. If
                // VERSION_iMonkeyAddMoneyMin were 5, a call with cutVer 4 would skip the read and
                // leave the buffer in place, so the next gated field starts at the byte this one
                // would have used.
                if (VERSION_iMonkeyAddMoneyMin <= cutVer)
                {
                    /* iter iMonkeyAddMoneyMin */
                    iRet = srcBuf.readInt32(ref iMonkeyAddMoneyMin);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    // A skipped scalar is set to 0 rather than left as it was. After a successful
                    // load, a field the version excludes therefore always reads as 0, whatever the
                    // object held before the call.
                    iMonkeyAddMoneyMin = 0;
                }

                if (VERSION_iMonkeyAddMoneyMax <= cutVer)
                {
                    /* iter iMonkeyAddMoneyMax */
                    iRet = srcBuf.readInt32(ref iMonkeyAddMoneyMax);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iMonkeyAddMoneyMax = 0;
                }

                // Each gate is tested on its own, so gated fields need not share one version. Any
                // mix is handled field by field, because a skipped field takes no bytes.
                if (VERSION_iMonkeyAddMoneyCount <= cutVer)
                {
                    /* iter iMonkeyAddMoneyCount */
                    iRet = srcBuf.readInt32(ref iMonkeyAddMoneyCount);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iMonkeyAddMoneyCount = 0;
                }

                if (VERSION_iMonkeyAddMoneyTotal <= cutVer)
                {
                    /* iter iMonkeyAddMoneyTotal */
                    iRet = srcBuf.readInt32(ref iMonkeyAddMoneyTotal);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iMonkeyAddMoneyTotal = 0;
                }

                // The cost group mirrors the add group just before it: Min, Max and Count, then
                // the totals. It has two numbered totals instead of one combined total.
                if (VERSION_iMonkeyCostMoneyMin <= cutVer)
                {
                    /* iter iMonkeyCostMoneyMin */
                    iRet = srcBuf.readInt32(ref iMonkeyCostMoneyMin);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iMonkeyCostMoneyMin = 0;
                }

                if (VERSION_iMonkeyCostMoneyMax <= cutVer)
                {
                    /* iter iMonkeyCostMoneyMax */
                    iRet = srcBuf.readInt32(ref iMonkeyCostMoneyMax);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iMonkeyCostMoneyMax = 0;
                }

                if (VERSION_iMonkeyCostMoneyCount <= cutVer)
                {
                    /* iter iMonkeyCostMoneyCount */
                    iRet = srcBuf.readInt32(ref iMonkeyCostMoneyCount);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iMonkeyCostMoneyCount = 0;
                }

                if (VERSION_iMonkeyCostMoneyTotal1 <= cutVer)
                {
                    /* iter iMonkeyCostMoneyTotal1 */
                    iRet = srcBuf.readInt32(ref iMonkeyCostMoneyTotal1);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iMonkeyCostMoneyTotal1 = 0;
                }

                if (VERSION_iMonkeyCostMoneyTotal2 <= cutVer)
                {
                    /* iter iMonkeyCostMoneyTotal2 */
                    iRet = srcBuf.readInt32(ref iMonkeyCostMoneyTotal2);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iMonkeyCostMoneyTotal2 = 0;
                }

                // iMonkeyEndMoney follows the cost totals and uses the same skip-or-zero rule as
                // every other gated scalar.
                if (VERSION_iMonkeyEndMoney <= cutVer)
                {
                    /* iter iMonkeyEndMoney */
                    iRet = srcBuf.readInt32(ref iMonkeyEndMoney);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iMonkeyEndMoney = 0;
                }

                if (VERSION_iMonkeyInfestTotal <= cutVer)
                {
                    /* iter iMonkeyInfestTotal */
                    iRet = srcBuf.readInt32(ref iMonkeyInfestTotal);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iMonkeyInfestTotal = 0;
                }

                // iMonkeyInfestIDNum is read as a plain int. None of the loops below uses it as a
                // bound, so it does not decide how many array elements are taken from the stream.
                if (VERSION_iMonkeyInfestIDNum <= cutVer)
                {
                    /* iter iMonkeyInfestIDNum */
                    iRet = srcBuf.readInt32(ref iMonkeyInfestIDNum);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iMonkeyInfestIDNum = 0;
                }

                // When this array is included, all 64 int16 elements are read whatever
                // iMonkeyInfestIDNum says, which is 128 bytes at 2 bytes each. When the version
                // excludes it, nothing is read and the elements keep the values they already had,
                // since this branch has no else.
                if (VERSION_MonkeyInfestID <= cutVer)
                {
                    // The fixed 64 requires MonkeyInfestID to hold at least 64 elements. A shorter
                    // array would throw an index exception instead of returning a TDR error code.
                    for (int i = 0;i < 64; ++i)
                    {
                        /* iter MonkeyInfestID */
                        iRet = srcBuf.readInt16(ref MonkeyInfestID[i]);
                        // This break only leaves the for loop. The check after the loop is what
                        // carries the failure out of the do block.
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                           break;
                    }
                    // Without this second check, a failed element read would let the method go on
                    // to the next field with iRet holding an error, and a later read could
                    // overwrite that code.
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }

                // MonkeyInfestCout uses the same 64-element int16 layout as the ID array before
                // it, and likewise has no else branch when the version excludes it.
                if (VERSION_MonkeyInfestCout <= cutVer)
                {
                    for (int i = 0;i < 64; ++i)
                    {
                        /* iter MonkeyInfestCout */
                        iRet = srcBuf.readInt16(ref MonkeyInfestCout[i]);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                           break;
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }

                // MonkeyInfestHp elements are 64-bit, so all 64 of them take 512 bytes. This is
                // the widest of the fixed arrays in the record.
                if (VERSION_MonkeyInfestHp <= cutVer)
                {
                    for (int i = 0;i < 64; ++i)
                    {
                        /* iter MonkeyInfestHp */
                        iRet = srcBuf.readInt64(ref MonkeyInfestHp[i]);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                           break;
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }

                // The four attack fields, count and total for Attack and then for InAttack, return
                // to the skip-or-zero scalar pattern.
                if (VERSION_iMonkeyAttackCout <= cutVer)
                {
                    /* iter iMonkeyAttackCout */
                    iRet = srcBuf.readInt32(ref iMonkeyAttackCout);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iMonkeyAttackCout = 0;
                }

                if (VERSION_iMonkeyAttacktotal <= cutVer)
                {
                    /* iter iMonkeyAttacktotal */
                    iRet = srcBuf.readInt32(ref iMonkeyAttacktotal);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iMonkeyAttacktotal = 0;
                }

                if (VERSION_iMonkeyInAttackCout <= cutVer)
                {
                    /* iter iMonkeyInAttackCout */
                    iRet = srcBuf.readInt32(ref iMonkeyInAttackCout);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iMonkeyInAttackCout = 0;
                }

                if (VERSION_iMonkeyInAttacktotal <= cutVer)
                {
                    /* iter iMonkeyInAttacktotal */
                    iRet = srcBuf.readInt32(ref iMonkeyInAttacktotal);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iMonkeyInAttacktotal = 0;
                }

                // iPVPTownNum is read but, like the other Num fields, does not bound the town
                // arrays that follow.
                if (VERSION_iPVPTownNum <= cutVer)
                {
                    /* iter iPVPTownNum */
                    iRet = srcBuf.readInt32(ref iPVPTownNum);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iPVPTownNum = 0;
                }

                // Town IDs and town counts are 64 int16 each. Damage and the three hit-count lists
                // are 64 int32 each, so five of these arrays are always read in full when
                // included.
                if (VERSION_PVPTownIDList <= cutVer)
                {
                    for (int i = 0;i < 64; ++i)
                    {
                        /* iter PVPTownIDList */
                        iRet = srcBuf.readInt16(ref PVPTownIDList[i]);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                           break;
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }

                if (VERSION_PVPTownCountList <= cutVer)
                {
                    for (int i = 0;i < 64; ++i)
                    {
                        /* iter PVPTownCountList */
                        iRet = srcBuf.readInt16(ref PVPTownCountList[i]);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                           break;
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }

                // Damage entries are 32-bit, so this array takes 64 × 4 = 256 bytes, twice the
                // size of the int16 town arrays before it.
                if (VERSION_PVPTownDamageList <= cutVer)
                {
                    for (int i = 0;i < 64; ++i)
                    {
                        /* iter PVPTownDamageList */
                        iRet = srcBuf.readInt32(ref PVPTownDamageList[i]);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                           break;
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }

                // The three hit-count lists are numbered 1 to 3 and read in that order. Each has
                // its own version gate and keeps its old contents when excluded.
                if (VERSION_PVPTownHitCount1List <= cutVer)
                {
                    for (int i = 0;i < 64; ++i)
                    {
                        /* iter PVPTownHitCount1List */
                        iRet = srcBuf.readInt32(ref PVPTownHitCount1List[i]);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                           break;
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }

                if (VERSION_PVPTownHitCount2List <= cutVer)
                {
                    for (int i = 0;i < 64; ++i)
                    {
                        /* iter PVPTownHitCount2List */
                        iRet = srcBuf.readInt32(ref PVPTownHitCount2List[i]);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                           break;
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }

                if (VERSION_PVPTownHitCount3List <= cutVer)
                {
                    for (int i = 0;i < 64; ++i)
                    {
                        /* iter PVPTownHitCount3List */
                        iRet = srcBuf.readInt32(ref PVPTownHitCount3List[i]);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                           break;
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }

                // The two end-HP fields, own then enemy, bring back the skip-or-zero pattern after
                // the town arrays.
                if (VERSION_iMonkeyEndHp <= cutVer)
                {
                    /* iter iMonkeyEndHp */
                    iRet = srcBuf.readInt32(ref iMonkeyEndHp);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iMonkeyEndHp = 0;
                }

                if (VERSION_iMonkeyEnemyEndHp <= cutVer)
                {
                    /* iter iMonkeyEnemyEndHp */
                    iRet = srcBuf.readInt32(ref iMonkeyEnemyEndHp);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iMonkeyEnemyEndHp = 0;
                }

                // The income interval pair is read Min then Max as 32-bit signed ints.
                if (VERSION_iIncomeIntervalMin <= cutVer)
                {
                    /* iter iIncomeIntervalMin */
                    iRet = srcBuf.readInt32(ref iIncomeIntervalMin);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iIncomeIntervalMin = 0;
                }

                if (VERSION_iIncomeIntervalMax <= cutVer)
                {
                    /* iter iIncomeIntervalMax */
                    iRet = srcBuf.readInt32(ref iIncomeIntervalMax);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iIncomeIntervalMax = 0;
                }

                // Fields with a w prefix are read as unsigned 16-bit values and those with a dw
                // prefix as unsigned 32-bit values. Their zero fallback works the same way as for
                // the signed fields.
                if (VERSION_wGetIncomeOppMin <= cutVer)
                {
                    /* iter wGetIncomeOppMin */
                    iRet = srcBuf.readUInt16(ref wGetIncomeOppMin);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    wGetIncomeOppMin = 0;
                }

                if (VERSION_wGetIncomeOppMax <= cutVer)
                {
                    /* iter wGetIncomeOppMax */
                    iRet = srcBuf.readUInt16(ref wGetIncomeOppMax);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    wGetIncomeOppMax = 0;
                }

                if (VERSION_dwGetIncomeTotalOpp <= cutVer)
                {
                    /* iter dwGetIncomeTotalOpp */
                    iRet = srcBuf.readUInt32(ref dwGetIncomeTotalOpp);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    dwGetIncomeTotalOpp = 0;
                }

                if (VERSION_wIncomeSelfMax <= cutVer)
                {
                    /* iter wIncomeSelfMax */
                    iRet = srcBuf.readUInt16(ref wIncomeSelfMax);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    wIncomeSelfMax = 0;
                }

                // wIncomeOppMin is read here, but wIncomeOppMax is not next to it: it is the very
                // last field of the record.
                if (VERSION_wIncomeOppMin <= cutVer)
                {
                    /* iter wIncomeOppMin */
                    iRet = srcBuf.readUInt16(ref wIncomeOppMin);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    wIncomeOppMin = 0;
                }

                // The opponent coin cost block runs Min and Max as signed ints, then two unsigned
                // 32-bit totals, then an unsigned 16-bit count.
                if (VERSION_iCostCoinOppMin <= cutVer)
                {
                    /* iter iCostCoinOppMin */
                    iRet = srcBuf.readInt32(ref iCostCoinOppMin);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iCostCoinOppMin = 0;
                }

                if (VERSION_iCostCoinOppMax <= cutVer)
                {
                    /* iter iCostCoinOppMax */
                    iRet = srcBuf.readInt32(ref iCostCoinOppMax);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iCostCoinOppMax = 0;
                }

                if (VERSION_dwCostForPushMonsterOpp <= cutVer)
                {
                    /* iter dwCostForPushMonsterOpp */
                    iRet = srcBuf.readUInt32(ref dwCostForPushMonsterOpp);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    dwCostForPushMonsterOpp = 0;
                }

                if (VERSION_dwCostCoinTotalOpp <= cutVer)
                {
                    /* iter dwCostCoinTotalOpp */
                    iRet = srcBuf.readUInt32(ref dwCostCoinTotalOpp);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    dwCostCoinTotalOpp = 0;
                }

                if (VERSION_wCostCoinCountOpp <= cutVer)
                {
                    /* iter wCostCoinCountOpp */
                    iRet = srcBuf.readUInt16(ref wCostCoinCountOpp);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    wCostCoinCountOpp = 0;
                }

                // Self and opponent coin maxima are read next, followed by five monster count
                // fields in the order push self, push opp, summon opp, spawn self, spawn opp.
                if (VERSION_iCoinSelfMax <= cutVer)
                {
                    /* iter iCoinSelfMax */
                    iRet = srcBuf.readInt32(ref iCoinSelfMax);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iCoinSelfMax = 0;
                }

                if (VERSION_iCoinOppMax <= cutVer)
                {
                    /* iter iCoinOppMax */
                    iRet = srcBuf.readInt32(ref iCoinOppMax);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iCoinOppMax = 0;
                }

                if (VERSION_iPushMonsterCountSelf <= cutVer)
                {
                    /* iter iPushMonsterCountSelf */
                    iRet = srcBuf.readInt32(ref iPushMonsterCountSelf);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iPushMonsterCountSelf = 0;
                }

                if (VERSION_iPushMonsterCountOpp <= cutVer)
                {
                    /* iter iPushMonsterCountOpp */
                    iRet = srcBuf.readInt32(ref iPushMonsterCountOpp);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iPushMonsterCountOpp = 0;
                }

                if (VERSION_iSummonMonsterCountOpp <= cutVer)
                {
                    /* iter iSummonMonsterCountOpp */
                    iRet = srcBuf.readInt32(ref iSummonMonsterCountOpp);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iSummonMonsterCountOpp = 0;
                }

                if (VERSION_iSpawnMonsterCountSelf <= cutVer)
                {
                    /* iter iSpawnMonsterCountSelf */
                    iRet = srcBuf.readInt32(ref iSpawnMonsterCountSelf);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iSpawnMonsterCountSelf = 0;
                }

                if (VERSION_iSpawnMonsterCountOpp <= cutVer)
                {
                    /* iter iSpawnMonsterCountOpp */
                    iRet = srcBuf.readInt32(ref iSpawnMonsterCountOpp);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iSpawnMonsterCountOpp = 0;
                }

                // The two batch-list maxima, self then opp, are unsigned 16-bit values.
                if (VERSION_wPushMonsterBatchListCountSelfMax <= cutVer)
                {
                    /* iter wPushMonsterBatchListCountSelfMax */
                    iRet = srcBuf.readUInt16(ref wPushMonsterBatchListCountSelfMax);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    wPushMonsterBatchListCountSelfMax = 0;
                }

                if (VERSION_wPushMonsterBatchListCountOppMax <= cutVer)
                {
                    /* iter wPushMonsterBatchListCountOppMax */
                    iRet = srcBuf.readUInt16(ref wPushMonsterBatchListCountOppMax);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    wPushMonsterBatchListCountOppMax = 0;
                }

                // wAIRushCount is an unsigned 16-bit value and the last scalar before the AI
                // sections.
                if (VERSION_wAIRushCount <= cutVer)
                {
                    /* iter wAIRushCount */
                    iRet = srcBuf.readUInt16(ref wAIRushCount);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    wAIRushCount = 0;
                }

                // iAIBuildFieldIDNum, like the other Num fields, does not limit the list read
                // below.
                if (VERSION_iAIBuildFieldIDNum <= cutVer)
                {
                    /* iter iAIBuildFieldIDNum */
                    iRet = srcBuf.readInt32(ref iAIBuildFieldIDNum);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iAIBuildFieldIDNum = 0;
                }

                // AIBuildFieldIDList is always read as exactly 50 int32 values, 200 bytes, when
                // included. The array must hold at least 50 elements.
                if (VERSION_AIBuildFieldIDList <= cutVer)
                {
                    for (int i = 0;i < 50; ++i)
                    {
                        /* iter AIBuildFieldIDList */
                        iRet = srcBuf.readInt32(ref AIBuildFieldIDList[i]);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                           break;
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }

                if (VERSION_iAIStateRecordNum <= cutVer)
                {
                    /* iter iAIStateRecordNum */
                    iRet = srcBuf.readInt32(ref iAIStateRecordNum);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iAIStateRecordNum = 0;
                }

                // When included, all 300 state records are loaded whatever iAIStateRecordNum
                // holds. Each element's own load consumes that record's bytes, so the size of this
                // block depends on the nested record's layout for cutVer.
                if (VERSION_astAIStateRecordList <= cutVer)
                {
                    for (int i = 0; i < 300; ++i)
                    {
                        // The same cutVer is passed down, so nested records apply their own
                        // version gates against the version this load is using.
                        iRet = astAIStateRecordList[i].load(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                           break;
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    // When the version excludes the list, each of the 300 records is reset through
                    // construct instead of read. Unlike the primitive arrays above, excluded
                    // records are therefore not left with stale values.
                    for (int i = 0; i < 300; ++i)
                    {
                        // construct reads nothing from the buffer. A failing construct still
                        // aborts the whole load with its error code.
                        iRet = astAIStateRecordList[i].construct();
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                           break;
                    }
                    // The post-loop check carries a construct failure out of the do block, just as
                    // the matching check does for load failures.
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                if (VERSION_iAIActionRecordNum <= cutVer)
                {
                    /* iter iAIActionRecordNum */
                    iRet = srcBuf.readInt32(ref iAIActionRecordNum);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iAIActionRecordNum = 0;
                }

                // Action records follow the same rules as the state records: 300 entries loaded
                // with cutVer when included, and all 300 reset with construct otherwise.
                if (VERSION_astAIActionRecordList <= cutVer)
                {
                    for (int i = 0; i < 300; ++i)
                    {
                        iRet = astAIActionRecordList[i].load(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                           break;
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    for (int i = 0; i < 300; ++i)
                    {
                        iRet = astAIActionRecordList[i].construct();
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                           break;
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                if (VERSION_iPVPMonkeySummonMonsterNum <= cutVer)
                {
                    /* iter iPVPMonkeySummonMonsterNum */
                    iRet = srcBuf.readInt32(ref iPVPMonkeySummonMonsterNum);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    iPVPMonkeySummonMonsterNum = 0;
                }

                // The summon monster info list is the third 300-entry record array. It follows the
                // same load-or-construct rule, and its count field read just before does not bound
                // it.
                if (VERSION_astPVPMonkeySummonMonsterInfo <= cutVer)
                {
                    for (int i = 0; i < 300; ++i)
                    {
                        iRet = astPVPMonkeySummonMonsterInfo[i].load(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                           break;
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    for (int i = 0; i < 300; ++i)
                    {
                        iRet = astPVPMonkeySummonMonsterInfo[i].construct();
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                           break;
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                // bMaxSpeedUp is a single unsigned byte, the only 8-bit field in the record.
                if (VERSION_bMaxSpeedUp <= cutVer)
                {
                    /* iter bMaxSpeedUp */
                    iRet = srcBuf.readUInt8(ref bMaxSpeedUp);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    bMaxSpeedUp = 0;
                }

                // wIncomeOppMax is the last field of the layout, placed after all the record
                // arrays rather than beside wIncomeOppMin.
                if (VERSION_wIncomeOppMax <= cutVer)
                {
                    /* iter wIncomeOppMax */
                    iRet = srcBuf.readUInt16(ref wIncomeOppMax);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                      break;
                }
                else
                {
                    wIncomeOppMax = 0;
                }

// Control reaches this return only when every step passed its check, so iRet is TDR_NO_ERROR here.
return iRet;
            } while (false);
            // This return is reached only through a break. iRet then holds the error of the first
            // failing read, load or construct.
            return iRet;
        }
    }
}
