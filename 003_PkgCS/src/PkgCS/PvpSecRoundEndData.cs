/*
 * Holds one end-of-round PvP statistics record as public fields and packs it into a caller's byte
 * buffer. The constructor allocates every array field at a fixed capacity and fills the three
 * record arrays with new objects. construct() does no work and reports success. The byte-array
 * pack overload checks the buffer, wraps it in a TdrWriteBuf limited to size bytes, and hands the
 * work to the pack overload that takes that writer. It copies the buffer and used length back to
 * the caller only when that call succeeds.
 */
namespace PkgCS
{
    public partial class PvpSecRoundEndData : tsf4g_csharp_interface
    {
        public ulong tClientEndTime;
        public int iPVPMapInitSquare;
        public int iPVPStartGold;
        public int iPVPCostGoldTotal;
        public int iPVPCostGoldTotal1;
        public int iPVPCostGoldTotal2;
        public int iPVPCostGoldTotal3;
        public int iPVPCostGoldTotal4;
        public int iPVPRoundTime;
        /// <summary>
        /// After construction this array and the other seven sz byte arrays (enemy tower info, home
        /// and target) each hold 128 bytes.
        /// </summary>
        public byte[] szPVPTowerTypeInfo;
        public byte[] szPVPTowercountInfo;
        /// <summary>
        /// Tower level, attack, target and cooldown values come in four numbered groups, suffixes 1
        /// to 4, for the player's side and again for the enemy side.
        /// </summary>
        public int iPVPTowerlevelMax1;
        public int iPVPTowerlevelMin1;
        public int iPVPTowerlevelMax2;
        public int iPVPTowerlevelMin2;
        public int iPVPTowerlevelMax3;
        public int iPVPTowerlevelMin3;
        public int iPVPTowerlevelMax4;
        public int iPVPTowerlevelMin4;
        public int iPVPTowerAtkMax1;
        public int iPVPTowertargetMax1;
        public int iPVPTowerAtkCDMax1;
        public int iPVPTowerAtkCDMin1;
        public int iPVPTowerAtkMax2;
        public int iPVPTowertargetMax2;
        public int iPVPTowerAtkCDMax2;
        public int iPVPTowerAtkCDMin2;
        public int iPVPTowerAtkMax3;
        public int iPVPTowertargetMax3;
        public int iPVPTowerAtkCDMax3;
        public int iPVPTowerAtkCDMin3;
        public int iPVPTowerAtkMax4;
        public int iPVPTowertargetMax4;
        public int iPVPTowerAtkCDMax4;
        public int iPVPTowerAtkCDMin4;
        public int iPVPToweratkTotal;
        public int iPVPTowerKillTotal;
        public byte[] szPVPEnemyTowerTypeInfo;
        public byte[] szPVPEnemyTowercountInfo;
        public int iPVPEnemyTowerlevelMax1;
        public int iPVPEnemyTowerlevelMin1;
        public int iPVPEnemyTowerlevelMax2;
        public int iPVPEnemyTowerlevelMin2;
        public int iPVPEnemyTowerlevelMax3;
        public int iPVPEnemyTowerlevelMin3;
        public int iPVPEnemyTowerlevelMax4;
        public int iPVPEnemyTowerlevelMin4;
        public int iPVPEnemyTowerAtkMax1;
        public int iPVPEnemyTowertargetMax1;
        public int iPVPEnemyTowerAtkCDMax1;
        public int iPVPEnemyTowerAtkCDMin1;
        public int iPVPEnemyTowerAtkMax2;
        public int iPVPEnemyTowertargetMax2;
        public int iPVPEnemyTowerAtkCDMax2;
        public int iPVPEnemyTowerAtkCDMin2;
        public int iPVPEnemyTowerAtkMax3;
        public int iPVPEnemyTowertargetMax3;
        public int iPVPEnemyTowerAtkCDMax3;
        public int iPVPEnemyTowerAtkCDMin3;
        public int iPVPEnemyTowerAtkMax4;
        /// <summary>
        /// In enemy group 4 the target-max field comes after the two cooldown fields, while groups
        /// 1 to 3 place it before them.
        /// </summary>
        public int iPVPEnemyTowerAtkCDMax4;
        public int iPVPEnemyTowerAtkCDMin4;
        public int iPVPEnemyTowertargetMax4;
        public int iPVPEnemyToweratkTotal;
        public int iPVPEnemyTowerKillTotal;
        public int iPVPHeroInitHp;
        public int iPVPHeroAtkCount;
        public int iPVPHeroAttackAreaMin;
        public int iPVPHeroAttackAreaMax;
        public int iPVPHeroAtkMax;
        public int iPVPHeroAtkMin;
        public int iPVPHeroAtkTotal;
        public int iPVPHeroKillTotal;
        public int iPVPEnemyHeroInitHp;
        public int iPVPEnemyHeroAtkCount;
        public int iPVPEnemyHeroAttackAreaMin;
        public int iPVPEnemyHeroAttackAreaMax;
        public int iPVPEnemyHeroAtkMax;
        public int iPVPEnemyHeroAtkMin;
        public int iPVPEnemyHeroAtkTotal;
        public int iPVPEnemyHeroKillTotal;
        public byte[] szPVPMyHome;
        public byte[] szPVPMyTarget;
        public byte[] szPVPEnemyHome;
        public byte[] szPVPEnemyTarget;
        public int iPVPMyHomeHitcount;
        public float fPVPMyHomeBeAtkAvg;
        public int iPVPMyHomeHP;
        public int iPVPEnemyHomeHitcount;
        public float fPVPEnemyHomeBeAtkAvg;
        public int iPVPEnemyHomeHP;
        public int iMonkeyAddMoneyMin;
        public int iMonkeyAddMoneyMax;
        public int iMonkeyAddMoneyCount;
        public int iMonkeyAddMoneyTotal;
        public int iMonkeyCostMoneyMin;
        public int iMonkeyCostMoneyMax;
        public int iMonkeyCostMoneyCount;
        public int iMonkeyCostMoneyTotal1;
        public int iMonkeyCostMoneyTotal2;
        public int iMonkeyEndMoney;
        public int iMonkeyInfestTotal;
        /// <summary>
        /// The constructor gives MonkeyInfestID, MonkeyInfestCout and MonkeyInfestHp 64 slots each;
        /// this count is a separate field that the constructor leaves at zero.
        /// </summary>
        public int iMonkeyInfestIDNum;
        public short[] MonkeyInfestID;
        public short[] MonkeyInfestCout;
        public long[] MonkeyInfestHp;
        public int iMonkeyAttackCout;
        public int iMonkeyAttacktotal;
        public int iMonkeyInAttackCout;
        public int iMonkeyInAttacktotal;
        /// <summary>
        /// The six PVPTown arrays that follow are each allocated with 64 slots, matching the infest
        /// arrays.
        /// </summary>
        public int iPVPTownNum;
        public short[] PVPTownIDList;
        public short[] PVPTownCountList;
        public int[] PVPTownDamageList;
        public int[] PVPTownHitCount1List;
        public int[] PVPTownHitCount2List;
        public int[] PVPTownHitCount3List;
        public int iMonkeyEndHp;
        public int iMonkeyEnemyEndHp;
        public int iIncomeIntervalMin;
        public int iIncomeIntervalMax;
        public ushort wGetIncomeOppMin;
        public ushort wGetIncomeOppMax;
        public uint dwGetIncomeTotalOpp;
        public ushort wIncomeSelfMax;
        public ushort wIncomeOppMin;
        public int iCostCoinOppMin;
        public int iCostCoinOppMax;
        public uint dwCostForPushMonsterOpp;
        public uint dwCostCoinTotalOpp;
        public ushort wCostCoinCountOpp;
        public int iCoinSelfMax;
        public int iCoinOppMax;
        public int iPushMonsterCountSelf;
        public int iPushMonsterCountOpp;
        public int iSummonMonsterCountOpp;
        public int iSpawnMonsterCountSelf;
        public int iSpawnMonsterCountOpp;
        public ushort wPushMonsterBatchListCountSelfMax;
        public ushort wPushMonsterBatchListCountOppMax;
        public ushort wAIRushCount;
        /// <summary>
        /// AIBuildFieldIDList is allocated with 50 slots, unlike the 64-slot and 300-slot arrays
        /// elsewhere.
        /// </summary>
        public int iAIBuildFieldIDNum;
        public int[] AIBuildFieldIDList;
        /// <summary>
        /// Each of the three record arrays (AI state, AI action, summoned monster) is created with
        /// 300 pre-built entries, while its count field starts at zero.
        /// </summary>
        public int iAIStateRecordNum;
        public CSPVPMonkeyAIStateRecord[] astAIStateRecordList;
        public int iAIActionRecordNum;
        public CSPVPMonkeyAIActionRecord[] astAIActionRecordList;
        public int iPVPMonkeySummonMonsterNum;
        public CSSummmonMonsterInfo[] astPVPMonkeySummonMonsterInfo;
        public byte bMaxSpeedUp;
        public ushort wIncomeOppMax;

        /// <summary>
        /// Allocates all fixed capacities up front, so every array field is non-null on a new
        /// instance. Each new instance also constructs 3 x 300 = 900 record objects, even for a
        /// round that produced no records.
        /// </summary>
        public PvpSecRoundEndData ()
        {
            this.szPVPTowerTypeInfo = new byte[128];
            this.szPVPTowercountInfo = new byte[128];
            this.szPVPEnemyTowerTypeInfo = new byte[128];
            this.szPVPEnemyTowercountInfo = new byte[128];
            this.szPVPMyHome = new byte[128];
            this.szPVPMyTarget = new byte[128];
            this.szPVPEnemyHome = new byte[128];
            this.szPVPEnemyTarget = new byte[128];
            this.MonkeyInfestID = new short[64];
            this.MonkeyInfestCout = new short[64];
            this.MonkeyInfestHp = new long[64];
            this.PVPTownIDList = new short[64];
            this.PVPTownCountList = new short[64];
            this.PVPTownDamageList = new int[64];
            this.PVPTownHitCount1List = new int[64];
            this.PVPTownHitCount2List = new int[64];
            this.PVPTownHitCount3List = new int[64];
            this.AIBuildFieldIDList = new int[50];
            this.astAIStateRecordList = new CSPVPMonkeyAIStateRecord[300];
            // Fills each of the 300 slots with its own newly constructed state record, so callers
            // can write into any slot directly.
            for (int i=0; i<300; i++)
            {
               this.astAIStateRecordList[i] = new CSPVPMonkeyAIStateRecord();
            }
            this.astAIActionRecordList = new CSPVPMonkeyAIActionRecord[300];
            for (int i=0; i<300; i++)
            {
               this.astAIActionRecordList[i] = new CSPVPMonkeyAIActionRecord();
            }
            // Summoned-monster entries get the same 300-slot, one-object-per-slot treatment as the
            // two AI record arrays.
            this.astPVPMonkeySummonMonsterInfo = new CSSummmonMonsterInfo[300];
            for (int i=0; i<300; i++)
            {
               this.astPVPMonkeySummonMonsterInfo[i] = new CSSummmonMonsterInfo();
            }
        }

        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field, so calling it leaves the values set by
        /// the constructor or by callers unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return _error;
        }

        /// <summary>
        /// size is the number of bytes the writer may use, cutVer is passed unchanged to the
        /// writer-based overload, and usedSize is written only when packing succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty buffer, or a size larger than the array. For example, a
            // 256-byte buffer with size 300 returns TDR_ERR_INVALID_PARAMETER, while size 0 with a
            // non-empty buffer passes this check.
            if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
            {   //dst buffer invalid
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            // The writer is bounded by size rather than by the full array length, so a caller can
            // reserve part of a larger buffer.
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            // The field-by-field encoding happens in the overload taking a TdrWriteBuf; this
            // method only validates input and copies results back.
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = this.pack(ref destBuf, cutVer);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == _ret)
            {
               // The ref parameters are reassigned only on success. On any error code, the
               // caller's buffer reference and usedSize keep the values they had before the call.
               buffer = destBuf.getBeginPtr();
               usedSize = destBuf.getUsedSize();
            }
            return _ret;
        }
    }
}
