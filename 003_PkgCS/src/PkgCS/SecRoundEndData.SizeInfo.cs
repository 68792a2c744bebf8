/*
 * Checks a SecRoundEndData buffer for a size prefix and holds the version numbers tied to its
 * fields. The byte[] overload checks the array, wraps it in a TdrReadBuf and passes it to the
 * reader overload. That overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading, so
 * sizeInfo always comes back as the caller passed it. The uint constants are static and shared by
 * every instance.
 */
namespace PkgCS
{
	public partial class SecRoundEndData : tsf4g_csharp_interface
	{
		/// <summary>
		/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or when size exceeds its
		/// length; a 10-byte array fails with size 12 and passes with size 10. A null buffer throws
		/// NullReferenceException from GetLength, and a zero or negative size is not rejected here.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[]  buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			// sizeInfo goes through by ref, so anything the reader overload wrote would reach the
			// caller, but that overload writes nothing.
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}
	
		/// <summary>
		/// Ignores srcBuf and never assigns sizeInfo, so every call gets
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and callers must not use sizeInfo afterward.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf  srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

        /// <summary>
        /// These are static readonly rather than const, so other assemblies read the values at run
        /// time instead of compiling them in. Every VERSION_ value below lies between BASEVERSION
        /// and CURRVERSION.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// No field constant goes above this value, and the last one, VERSION_iPeripheryScale,
        /// equals it at 177.
        /// </summary>
        public static readonly uint CURRVERSION = 177;
        public static readonly uint VERSION_iRoundTimeUse = 61;
        public static readonly uint VERSION_iMapHeartPosX = 61;
        public static readonly uint VERSION_iMapHeartPosY = 61;
        public static readonly uint VERSION_iHeroAddMoney = 127;
        public static readonly uint VERSION_iHeroAddLuoBo = 127;
        public static readonly uint VERSION_iHeroAddStageTime = 129;
        public static readonly uint VERSION_iArrowIceAreaAttackCountMax = 127;
        public static readonly uint VERSION_iArrowIceAreaLastTimeMax = 127;
        /// <summary>
        /// A count field and the array it goes with share one value, as here at 51 and later at 62,
        /// 73, 83 and 94, so both are tied to the same version.
        /// </summary>
        public static readonly uint VERSION_iSenceTowerInfoAllCnt = 51;
        public static readonly uint VERSION_astSenceTowerInfoAll = 51;
        public static readonly uint VERSION_iSenceTowerInfoPrefabCnt = 51;
        public static readonly uint VERSION_astSenceTowerInfoPrefabHide = 51;
        public static readonly uint VERSION_iSellTowerCostTotal = 51;
        public static readonly uint VERSION_bTowerAtkDataCnt = 62;
        public static readonly uint VERSION_astTowerAtkData = 62;
        public static readonly uint VERSION_iHeroSkillGapMin1 = 64;
        public static readonly uint VERSION_iHeroSkillGapMin2 = 64;
        public static readonly uint VERSION_iHeroSkillGapMin3 = 64;
        public static readonly uint VERSION_iHeroSkillGapMin4 = 64;
        public static readonly uint VERSION_bTowerStatisticsDataCnt = 73;
        public static readonly uint VERSION_astTowerStatisticsData = 73;
        public static readonly uint VERSION_stMonsterStatisticsData = 73;
        public static readonly uint VERSION_stHeroStatisticsData = 73;
        public static readonly uint VERSION_iHeroFeverGapMin = 75;
        public static readonly uint VERSION_wAtkDetailCount = 83;
        public static readonly uint VERSION_astAtkDetail = 83;
        public static readonly uint VERSION_bFeverUseCount = 83;
        public static readonly uint VERSION_wHeroUseCount = 83;
        public static readonly uint VERSION_wLifevalue = 83;
        public static readonly uint VERSION_wSuccessBatchCount = 83;
        public static readonly uint VERSION_wTotalBatchCount = 83;
        public static readonly uint VERSION_iReviveLuoBoTimes = 84;
        public static readonly uint VERSION_iReviveLuoBoMaxHp = 84;
        public static readonly uint VERSION_iReviveLuoBoMaxTime = 84;
        public static readonly uint VERSION_iTreasureBackLuoBoTimes = 85;
        /// <summary>
        /// Only one field uses 90.
        /// </summary>
        public static readonly uint VERSION_llMonsterInitHPTotal64 = 90;
        public static readonly uint VERSION_wSkillStatisticsDataCnt = 94;
        public static readonly uint VERSION_astSkillStatisticsData = 94;
        public static readonly uint VERSION_bBulletStatisticsDataCnt = 94;
        public static readonly uint VERSION_astBulletStatisticsData = 94;
        /// <summary>
        /// At 113 the largest block of fields shares one number, twenty-one of them from
        /// iBoxDropTotal to iDeathGodMakeBulletMaxNum.
        /// </summary>
        public static readonly uint VERSION_iBoxDropTotal = 113;
        public static readonly uint VERSION_iBoxDropCountNum = 113;
        public static readonly uint VERSION_BoxDropCountList = 113;
        public static readonly uint VERSION_iHeroMoveCount = 113;
        public static readonly uint VERSION_iPauseTimeTotal = 113;
        public static readonly uint VERSION_iPauseTimeNum = 113;
        public static readonly uint VERSION_PauseTimeList = 113;
        public static readonly uint VERSION_iEndTownNum = 113;
        public static readonly uint VERSION_EndTownIDList = 113;
        public static readonly uint VERSION_EndTownCountList = 113;
        public static readonly uint VERSION_EndTownDamageList = 113;
        public static readonly uint VERSION_EndTownHitCount1List = 113;
        public static readonly uint VERSION_EndTownHitCount2List = 113;
        public static readonly uint VERSION_EndTownHitCount3List = 113;
        public static readonly uint VERSION_iDeathGodMakeTimeMin = 113;
        public static readonly uint VERSION_iDeathGodMakeBulletMaxNum = 113;
        /// <summary>
        /// The thirteen neutral-building and build-mob fields down to iBuildMobAtkMax2 all share
        /// 143.
        /// </summary>
        public static readonly uint VERSION_iNeutralBuildingCount1 = 143;
        public static readonly uint VERSION_iNeutralBuildingCount2 = 143;
        public static readonly uint VERSION_iNeutralBuildingChange = 143;
        public static readonly uint VERSION_iNeutralBuildingMob1 = 143;
        public static readonly uint VERSION_iNeutralBuildingMob2 = 143;
        public static readonly uint VERSION_iBuildMobHPMin1 = 143;
        public static readonly uint VERSION_iBuildMobHPMax1 = 143;
        public static readonly uint VERSION_iBuildMobAtkMin1 = 143;
        public static readonly uint VERSION_iBuildMobAtkMax1 = 143;
        public static readonly uint VERSION_iBuildMobHPMin2 = 143;
        public static readonly uint VERSION_iBuildMobHPMax2 = 143;
        public static readonly uint VERSION_iBuildMobAtkMin2 = 143;
        public static readonly uint VERSION_iBuildMobAtkMax2 = 143;
        /// <summary>
        /// Only these two fields use 170, below the 177 of the final field.
        /// </summary>
        public static readonly uint VERSION_iPureModeRoundID = 170;
        public static readonly uint VERSION_iAttackDisMax = 170;
        public static readonly uint VERSION_iPeripheryScale = 177;
    }
}
