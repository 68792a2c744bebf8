/*
 * Holds a round's end-of-round statistics as public fields: mostly 32-bit integers, plus
 * fixed-size byte buffers, primitive arrays and arrays of nested record objects. Through
 * tsf4g_csharp_interface it offers TDR-style construct and pack entry points. The constructor
 * fills every slot of the nested-record arrays, so later code reading them finds an object in each
 * slot. The byte-array pack overload checks the caller's buffer, wraps it in a TdrWriteBuf and
 * hands serialization to the pack overload that takes that writer. Only when that overload
 * succeeds does it copy the writer's buffer and used length back to the caller.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public partial class SecRoundEndData:tsf4g_csharp_interface
	{
		public int iRoundTimeUse;
		public int iMapHeartPosX;
		public int iMapHeartPosY;
		public int iRoundScore1;
		public int iRoundScore2;
		/// <summary>
		/// This is the only floating-point field; every other scalar here is an integer type.
		/// </summary>
		public float fRoundScoreBuff;
		public int iRoundCostMoney1;
		public int iRoundCostMoney2;
		public int iHeartInitHp;
		public int iHeartDamageHPCount;
		public int iHeartDamageHPMax;
		public int iHeartDamageHPMin;
		public int iHeartDamageHPTotal;
		public int iMissMonsterCount;
		public int iHeartEndHp;
		public int iUserInitMoney;
		public int iUserAddMoneyMax;
		public int iUserAddMoneyMin;
		public int iUserAddMoneyCount;
		public int iUserAddMonsterMoney;
		public int iUserAddBarrierMoney;
		public int iUserAddBossMoney;
		public int iUserAddMoneyTotal;
		public int iUserEndMoney;
		public int iUserUseMoney;
		public int iHeroDeathCount;
		public int iHeroReviveCount;
		/// <summary>
		/// A fixed 512-byte buffer, zero-filled when the object is created; its length does not
		/// depend on what is stored in it.
		/// </summary>
		public byte[]  szHeroDeathSite = new byte[512];
		public int iHeroInitHP;
		public int iHeroHealHPCount;
		public int iHeroHealHPMax;
		public int iHeroHealHPMin;
		public int iHeroHealHPTotal;
		public int iHeroDamageHPCount;
		public int iHeroDamageHPMax;
		public int iHeroDamageHPMin;
		public int iHeroDamageHPTotal;
		public int iHeroDamageCount;
		public int iHeroMissCount;
		public int iHeroEndHP;
		public int iHeroSkillCount1;
		public int iHeroSkillCount2;
		public int iHeroSkillCount3;
		public int iHeroSkillCount4;
		public int iHeroSkillCDMin1;
		public int iHeroSkillCDMin2;
		public int iHeroSkillCDMin3;
		public int iHeroSkillCDMin4;
		public int iHeroAttackMax;
		public int iHeroCritAttackMax;
		public int iHeroMaxAttackNum;
		public int iHeroAttackCount;
		public int iHeroAttackTotal;
		public int iHeroAttackAreaMax;
		public int iHeroAttackAreaMin;
		public int iHeroSkillAttackMax;
		public int iHeroSkillCritAttackMax;
		public int iHeroSkillMaxAttackNum;
		public int iHeroSkillAttackCount;
		public int iHeroSkillAttackTotal;
		public int iHeroSkillAreaMax;
		public int iHeroSkillAreaMin;
		public int iHeroAddMoney;
		public int iHeroAddLuoBo;
		public int iHeroAddStageTime;
		public int iFriendHeroDeathCount;
		public int iFriendHeroTimeTotal;
		public int iFriendHeroInitHP;
		public int iFriendHeroEndHP;
		public int iFriendHeroAttackMax;
		public int iFriendHeroCritAttackMax;
		public int iFriendHeroMaxAttackNum;
		public int iFriendHeroAttackCount;
		public int iFriendHeroAttackTotal;
		public int iFriendHeroAttackAreaMax;
		public int iFriendHeroAttackAreaMin;
		public int iUserTowerTotal;
		public int iMapTowerTotal;
		public int iUserTowerEndCount;
		public int iUserTowerEndGoldTotal;
		public int iMapHideTowerTotal;
		public int iMapHideTowerGoldTotal;
		/// <summary>
		/// Six 128-byte, zero-initialized buffers for the user's towers; the enemy group further
		/// down uses the same six sizes.
		/// </summary>
		public byte[]  szUserTowerAtkCdMax = new byte[128];
		public byte[]  szUserTowerAtkCdMin = new byte[128];
		public byte[]  szUserTowerAtkMax = new byte[128];
		public byte[]  szUserTowerAtkMin = new byte[128];
		public byte[]  szUserTowerAtkDisMax = new byte[128];
		public byte[]  szUserTowerAtkDisMin = new byte[128];
		public int iArrowIceAreaAttackCountMax;
		public int iArrowIceAreaLastTimeMax;
		public int iRoundWave;
		public int iMonsterCount;
		public int iMonsterkillCount;
		public int iMonsterFleeCount;
		public int iMonsterErrorCount;
		public int iMonsterInitHPMax;
		public int iMonsterInitHPMin;
		public int iMonsterDamageMax;
		public int iMonsterDamageMin;
		public int iMonsterDamageTotal;
		public int iMonsterInitHPTotal;
		public int iMonsterFleeHPTotal;
		public int iMonsterAttackCount;
		public int iMonsterAttackMax;
		public int iMonsterAttackMin;
		public int iMonsterAttackTotal;
		public int iMonsterTimeTotal;
		public int iMonsterMoveTotal;
		public int iBossCount;
		public int iBosskillCount;
		public int iBossFleeCount;
		public int iBossErrorCount;
		public int iBossInitHPMax;
		public int iBossInitHPMin;
		public int iBossDamageMax;
		public int iBossDamageMin;
		public int iBossDamageTotal;
		public int iBossInitHPTotal;
		public int iBossFleeHPTotal;
		public int iBossAttackCount;
		public int iBossAttackMax;
		public int iBossAttackMin;
		public int iBossAttackTotal;
		public int iBossTimeTotal;
		public int iBossMoveTotal;
		public int iMapBarrierCount;
		public int iMapBarrierSquare;
		public int iMapInitSquare;
		public int iDestroyBarrierTotal;
		public int iMapBarrierHpMax;
		public int iMapBarrierHpMin;
		public int iDestroyBarrierHpTotal;
		public int iEndBarrierHpTotal;
		public int iEnemyHeroInitHp;
		public int iEnemyHeroAtkCount;
		public int iEnemyHeroAtkMax;
		public int iEnemyHeroAtkMin;
		public int iEnemyHeroAtkTotal;
		public byte[]  szEnemyTowerAtkCdMax = new byte[128];
		public byte[]  szEnemyTowerAtkCdMin = new byte[128];
		public byte[]  szEnemyTowerAtkMax = new byte[128];
		public byte[]  szEnemyTowerAtkMin = new byte[128];
		public byte[]  szEnemyTowerAtkDisMax = new byte[128];
		public byte[]  szEnemyTowerAtkDisMin = new byte[128];
		public int iEnemyHeartInitHp;
		public int iEnemyHeartDamageHPCount;
		public int iEnemyHeartDamageHPMax;
		public int iEnemyHeartDamageHPMin;
		public int iEnemyHeartDamageHPTotal;
		public int iEnemyMissMonsterCount;
		public int iEnemyHeartEndHp;
		public int iSenceTowerInfoAllCnt;
		/// <summary>
		/// Capacity is fixed at 128 and the constructor creates every element; the count field just
		/// above is a separate integer that nothing in this file ties to the array.
		/// </summary>
		public SceneTowerInfo[] astSenceTowerInfoAll = new SceneTowerInfo[128];
		public int iSenceTowerInfoPrefabCnt;
		public SceneTowerInfo[] astSenceTowerInfoPrefabHide = new SceneTowerInfo[128];
		public int iSellTowerCostTotal;
		/// <summary>
		/// Stored in one byte, so this count ranges from 0 to 255.
		/// </summary>
		public byte bTowerAtkDataCnt;
		public TowerAtkData[] astTowerAtkData = new TowerAtkData[128];
		public int iHeroSkillGapMin1;
		public int iHeroSkillGapMin2;
		public int iHeroSkillGapMin3;
		public int iHeroSkillGapMin4;
		public byte bTowerStatisticsDataCnt;
		public TowerStatisticsData[] astTowerStatisticsData = new TowerStatisticsData[32];
		/// <summary>
		/// These single nested records are created by their field initializers, whereas the record
		/// arrays need the constructor's loops to fill their slots.
		/// </summary>
		public MonsterStatisticsData stMonsterStatisticsData = new MonsterStatisticsData();
		public HeroStatisticsData stHeroStatisticsData = new HeroStatisticsData();
		public int iHeroFeverGapMin;
		public ushort wAtkDetailCount;
		public AtkDetail[] astAtkDetail = new AtkDetail[10];
		public byte bFeverUseCount;
		public ushort wHeroUseCount;
		public ushort wLifevalue;
		public ushort wSuccessBatchCount;
		public ushort wTotalBatchCount;
		public int iReviveLuoBoTimes;
		public int iReviveLuoBoMaxHp;
		public int iReviveLuoBoMaxTime;
		public int iTreasureBackLuoBoTimes;
		/// <summary>
		/// Because this is a long, it can hold totals above 2,147,483,647, which the int field
		/// iMonsterInitHPTotal cannot.
		/// </summary>
		public long llMonsterInitHPTotal64;
		public ushort wSkillStatisticsDataCnt;
		public SkillStatisticsData[] astSkillStatisticsData = new SkillStatisticsData[32];
		public byte bBulletStatisticsDataCnt;
		public BulletStatisticsData[] astBulletStatisticsData = new BulletStatisticsData[32];
		public int iBoxDropTotal;
		public int iBoxDropCountNum;
		/// <summary>
		/// Primitive arrays like this one need no constructor loop, because every element starts at
		/// zero.
		/// </summary>
		public short[]  BoxDropCountList = new short[128];
		public int iHeroMoveCount;
		public int iPauseTimeTotal;
		public int iPauseTimeNum;
		public int[]  PauseTimeList = new int[128];
		public int iEndTownNum;
		/// <summary>
		/// These six EndTown arrays all have 64 slots, so an index that is valid in one is valid in
		/// the others.
		/// </summary>
		public short[]  EndTownIDList = new short[64];
		public short[]  EndTownCountList = new short[64];
		public int[]  EndTownDamageList = new int[64];
		public int[]  EndTownHitCount1List = new int[64];
		public int[]  EndTownHitCount2List = new int[64];
		public int[]  EndTownHitCount3List = new int[64];
		public int iDeathGodMakeTimeMin;
		public int iDeathGodMakeBulletMaxNum;
		public int iNeutralBuildingCount1;
		public int iNeutralBuildingCount2;
		public int iNeutralBuildingChange;
		public int iNeutralBuildingMob1;
		public int iNeutralBuildingMob2;
		public int iBuildMobHPMin1;
		public int iBuildMobHPMax1;
		public int iBuildMobAtkMin1;
		public int iBuildMobAtkMax1;
		public int iBuildMobHPMin2;
		public int iBuildMobHPMax2;
		public int iBuildMobAtkMin2;
		public int iBuildMobAtkMax2;
		public int iPureModeRoundID;
		public int iAttackDisMax;
		public int iPeripheryScale;
		/// <summary>
		/// Puts a freshly created element in every slot of the seven nested-record arrays, 490
		/// objects in all (128 + 128 + 128 + 32 + 10 + 32 + 32).
		/// </summary>
		public SecRoundEndData()
		{
			// Each loop bound is a literal that equals its array's length in the field
			// initializer. If you resize an array, change its loop too, or slots are left unfilled
			// or indexing throws.
			for(int i = 0; i < 128; i++)
				{
					astSenceTowerInfoAll[i] = new SceneTowerInfo();
				}
			for(int i = 0; i < 128; i++)
				{
					astSenceTowerInfoPrefabHide[i] = new SceneTowerInfo();
				}
			for(int i = 0; i < 128; i++)
				{
					astTowerAtkData[i] = new TowerAtkData();
				}
			for(int i = 0; i < 32; i++)
				{
					astTowerStatisticsData[i] = new TowerStatisticsData();
				}
			// At 10 slots, AtkDetail is the smallest record array here.
			for(int i = 0; i < 10; i++)
				{
					astAtkDetail[i] = new AtkDetail();
				}
			for(int i = 0; i < 32; i++)
				{
					astSkillStatisticsData[i] = new SkillStatisticsData();
				}
			for(int i = 0; i < 32; i++)
				{
					astBulletStatisticsData[i] = new BulletStatisticsData();
				}
		}
		/// <summary>
		/// Does no work and always reports success, because all setup happens in the field
		/// initializers and the constructor.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// size must not exceed the buffer's length, and cutVer passes unchanged to the
		/// writer-based overload. usedSize and buffer are assigned only on success, so after an
		/// error they keep whatever the caller passed in.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty buffer, or a size larger than the array, before anything is
			// written. For example, a 100-byte buffer with size 120 returns
			// TDR_ERR_INVALID_BUFFER_PARAMETER.
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}

			// Wraps the caller's array and size in a writer, which the overload on the next line
			// serializes into.
			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref hostBuf,cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
				{
					// Reassigns the caller's reference from the writer, so the caller ends up
					// holding the array the writer reports as its start.
					buffer = hostBuf.getBeginPtr();
					// Reports how many bytes the writer used. For example, packing 300 bytes into
					// a 1024-byte buffer leaves 724 bytes untouched, and usedSize comes back as
					// 300.
					usedSize = hostBuf.getUsedSize();
				}

			return iRet;
		}
	}
}
