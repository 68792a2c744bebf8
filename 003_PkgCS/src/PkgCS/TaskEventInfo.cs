/*
 * Holds one task event record per selector value and routes each operation to the single member
 * that the selector names. The operations are initialization, binary pack, unpack and load, and
 * text rendering. Selector values 1 to 31, 52 and 53 each map to one field. Any other value
 * matches no branch and returns TDR_NO_ERROR without touching a field. construct, unpack and load
 * create the selected member when it is missing, while pack and visualize need it already set and
 * report TDR_ERR_NULL_POINTER otherwise. The byte-array overloads wrap the array in a TDR buffer
 * and delegate to the buffer overloads, which clamp cutVer and skip or default members whose
 * version constant is above it.
 */
namespace PkgCS
{
using PkgCS;

/// <summary>
/// The instance does not record which selector is active. The caller must keep the selector used to
/// fill it and pass the same value to pack, unpack, load and visualize, or a different field, or
/// none, is used. Several fields can be non-null at once, for example after unpack with two
/// different selectors on the same instance. Each call reads and writes only the field its own
/// selector names.
/// </summary>
public class TaskEventInfo
{
   /// <summary>
   /// Lowest version the clamped cutVer may reach before pack, unpack and load return
   /// TDR_ERR_VERSION_LESS_THAN_DEFVER_BASE. A cutVer of 0 is first raised to CURRVERSION, so a
   /// uint cutVer can end up below this only if BASEVERSION is greater than 1.
   /// </summary>
   public  static readonly  uint BASEVERSION = 1;
   /// <summary>
   /// Highest version this type writes or reads. A cutVer of 0, or any cutVer above this, is
   /// replaced by it before any member is touched, so cutVer 0 and cutVer 7 both behave exactly
   /// like cutVer 2.
   /// </summary>
   public  static readonly  uint CURRVERSION = 2;
   /// <summary>
   /// Per-member version thresholds, one each for selectors 22 to 27, 29 to 31, 52 and 53, eleven
   /// in all. When the clamped cutVer is below a threshold, pack writes nothing for that member,
   /// and unpack and load call construct on it instead of reading bytes. With every threshold at 2,
   /// that happens only at cutVer 1.
   /// </summary>
   public  static readonly  uint VERSION_stGangDonate = 2;
   public  static readonly  uint VERSION_stGangFlower = 2;
   public  static readonly  uint VERSION_stWishing = 2;
   public  static readonly  uint VERSION_stGather = 2;
   public  static readonly  uint VERSION_stOpenRegion = 2;
   public  static readonly  uint VERSION_stSpecifySkillLearn = 2;
   public  static readonly  uint VERSION_stSpecifyEquipForge = 2;
   public  static readonly  uint VERSION_stCampsiteUpgrade = 2;
   public  static readonly  uint VERSION_stKillMonsterByMap = 2;
   /// <summary>
   /// Threshold for selector 52. Selector values jump from 31 to 52, so no method has a branch for
   /// 32 through 51, and such values behave like any unknown selector.
   /// </summary>
   public  static readonly  uint VERSION_stGangHelp = 2;
   /// <summary>
   /// Threshold for selector 53, the highest selector that any method handles.
   /// </summary>
   public  static readonly  uint VERSION_stHeroStation = 2;

        /// <summary>
        /// Member for selector 1. The fields from here on are declared in selector order, 1 to 31
        /// and then 52 and 53, and every method's if/else chain tests the selectors in that same
        /// order.
        /// </summary>
        public TaskEvent_BtlReport  stBtlReport;
        public TaskEvent_CardUpLvl  stCardUpLvl;
        public TaskEvent_CardStrength  stCardStrength;
        public TaskEvent_PvpReport  stPvpReport;
        /// <summary>
        /// Member for selector 5. Unlike its neighbours it is a leveldata rather than a TaskEvent_
        /// type, but every method drives it through the same construct, pack, unpack, load and
        /// visualize calls.
        /// </summary>
        public leveldata  stPlayerLevel;
        public TaskEvent_CardEquipLvl  stCardEquipLvl;
        public TaskEvent_DotaPvpReport  stDotaPvpReport;
        public TaskEvent_TreasureReport  stTreasureReport;
        /// <summary>
        /// Member for selector 9. The field is spelled stRaidReprot, and visualize prints that same
        /// spelling as its label, so renaming the field also means changing the label string if the
        /// text output must stay in step.
        /// </summary>
        public TaskEvent_RaidReport  stRaidReprot;
        public TaskEvent_GameShareReport  stGameShareReport;
        public TaskEvent_AntModeReport  stAntModeReport;
        public TaskEvent_TimeCurrent  stTimeCurrent;
        public TaskEvent_StageReport  stStageReport;
        public TaskEvent_TowerSummon  stTowerSummon;
        public TaskEvent_TowerSkillLevelUp  stTowerSkillLvup;
        public TaskEvent_EnchantReport  stEnchantReport;
        public TaskEvent_CityReport  stCityReport;
        public TaskEvent_LotteryReport  stLotteryReport;
        public TaskEvent_ABSkillLearnReport  stABSkillLearnReport;
        public TaskEvent_JoinInGangReport  stJoinInGangReport;
        public TaskEvent_ForgingReport  stForgingReport;
        /// <summary>
        /// Member for selector 22, the first one gated by a VERSION_ constant. It and the later
        /// gated members are skipped by pack and filled through construct by unpack and load when
        /// the clamped cutVer is 1.
        /// </summary>
        public TaskEvent_GangDonate  stGangDonate;
        public TaskEvent_GangFlower  stGangFlower;
        public TaskEvent_Wishing  stWishing;
        public TaskEvent_Gather  stGather;
        public TaskEvent_OpenRegion  stOpenRegion;
        /// <summary>
        /// Member for selector 27, typed TaskEvent_SkillLearn and gated by
        /// VERSION_stSpecifySkillLearn.
        /// </summary>
        public TaskEvent_SkillLearn  stSpecifySkillLearn;
        /// <summary>
        /// Member for selector 28. It sits among the gated selectors but has no VERSION_ constant,
        /// so pack, unpack and load process it at every cutVer from BASEVERSION up, with no
        /// construct fallback.
        /// </summary>
        public TaskEvent_TowerCardReport  stTowerCardReport;
        /// <summary>
        /// Member for selector 29, typed TaskEvent_EquipForge and gated by
        /// VERSION_stSpecifyEquipForge.
        /// </summary>
        public TaskEvent_EquipForge  stSpecifyEquipForge;
        public TaskEvent_CampsiteUpgrade  stCampsiteUpgrade;
        public TaskEvent_KillMonsterByMap  stKillMonsterByMap;
        /// <summary>
        /// Member for selector 52, the first selector after the gap from 31.
        /// </summary>
        public TaskEvent_GangHelp  stGangHelp;
        public TaskEvent_HeroStation  stHeroStation;


	/// <summary>
	/// Every member starts null, so construct, unpack and load allocate the selected member on
	/// first use. On a fresh instance, pack and visualize return TDR_ERR_NULL_POINTER for any
	/// handled selector until one of those calls has run. The one exception is a gated member
	/// packed at cutVer 1, which is skipped before its null check.
	/// </summary>
	public TaskEventInfo()
	{
	    stBtlReport = null;
	    stCardUpLvl = null;
	    stCardStrength = null;
	    stPvpReport = null;
	    stPlayerLevel = null;
	    stCardEquipLvl = null;
	    stDotaPvpReport = null;
	    stTreasureReport = null;
	    stRaidReprot = null;
	    stGameShareReport = null;
	    stAntModeReport = null;
	    stTimeCurrent = null;
	    stStageReport = null;
	    stTowerSummon = null;
	    stTowerSkillLvup = null;
	    stEnchantReport = null;
	    stCityReport = null;
	    stLotteryReport = null;
	    stABSkillLearnReport = null;
	    stJoinInGangReport = null;
	    stForgingReport = null;
	    stGangDonate = null;
	    stGangFlower = null;
	    stWishing = null;
	    stGather = null;
	    stOpenRegion = null;
	    stSpecifySkillLearn = null;
	    stTowerCardReport = null;
	    stSpecifyEquipForge = null;
	    stCampsiteUpgrade = null;
	    stKillMonsterByMap = null;
	    stGangHelp = null;
	    stHeroStation = null;
	}
	
	/// <summary>
	/// Prepares the member picked by selector: allocates it if the field is null, then calls the
	/// member's own construct and returns that result. An existing member is kept and its construct
	/// runs on the same object, rather than a new object replacing it. No version is involved, so
	/// gated members are built exactly like the others. A selector outside 1 to 31, 52 and 53
	/// matches no branch and returns TDR_NO_ERROR with every field unchanged.
	/// </summary>
	public  tsf4g_tdr_csharp.TdrError.ErrorType construct(long selector)
    {
	    // Value returned when the selector matches no branch. For a matching branch it is
	    // overwritten by the member's construct result.
	    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

	    if (1 == selector)
	    {
            // The null test keeps an object already created by an earlier construct, unpack or
            // load. Calling construct twice with selector 1 therefore runs construct on the same
            // TaskEvent_BtlReport instead of allocating a second one.
            if (null == stBtlReport)
	    	{
                stBtlReport = new  TaskEvent_BtlReport();
	    	}
	    	// The member's own construct decides its starting state. Whatever error code it
	    	// reports is passed straight back to the caller.
	    	iRet = stBtlReport.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                // The early return leaves the newly allocated member in the field even though its
                // construct reported an error. A later call with the same selector finds it
                // non-null and reuses it.
                return iRet;
	    	}
	    }
	    else if (2 == selector)
	    {
            // Selector 2 follows the same allocate-if-null-then-construct pattern as selector 1;
            // only the field and its type differ.
            if (null == stCardUpLvl)
	    	{
                stCardUpLvl = new  TaskEvent_CardUpLvl();
	    	}
	    	iRet = stCardUpLvl.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (3 == selector)
	    {
            if (null == stCardStrength)
	    	{
                stCardStrength = new  TaskEvent_CardStrength();
	    	}
	    	iRet = stCardStrength.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (4 == selector)
	    {
            if (null == stPvpReport)
	    	{
                stPvpReport = new  TaskEvent_PvpReport();
	    	}
	    	iRet = stPvpReport.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (5 == selector)
	    {
            if (null == stPlayerLevel)
	    	{
                // Selector 5 builds a leveldata. Like every other branch, it allocates only when
                // the field is still null.
                stPlayerLevel = new  leveldata();
	    	}
	    	iRet = stPlayerLevel.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (6 == selector)
	    {
            if (null == stCardEquipLvl)
	    	{
                stCardEquipLvl = new  TaskEvent_CardEquipLvl();
	    	}
	    	iRet = stCardEquipLvl.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (7 == selector)
	    {
            if (null == stDotaPvpReport)
	    	{
                stDotaPvpReport = new  TaskEvent_DotaPvpReport();
	    	}
	    	iRet = stDotaPvpReport.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (8 == selector)
	    {
            if (null == stTreasureReport)
	    	{
                stTreasureReport = new  TaskEvent_TreasureReport();
	    	}
	    	iRet = stTreasureReport.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (9 == selector)
	    {
            if (null == stRaidReprot)
	    	{
                // Selector 9 stores its new object in the field spelled stRaidReprot.
                stRaidReprot = new  TaskEvent_RaidReport();
	    	}
	    	iRet = stRaidReprot.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (10 == selector)
	    {
            if (null == stGameShareReport)
	    	{
                stGameShareReport = new  TaskEvent_GameShareReport();
	    	}
	    	iRet = stGameShareReport.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (11 == selector)
	    {
            if (null == stAntModeReport)
	    	{
                stAntModeReport = new  TaskEvent_AntModeReport();
	    	}
	    	iRet = stAntModeReport.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (12 == selector)
	    {
            if (null == stTimeCurrent)
	    	{
                stTimeCurrent = new  TaskEvent_TimeCurrent();
	    	}
	    	iRet = stTimeCurrent.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (13 == selector)
	    {
            if (null == stStageReport)
	    	{
                stStageReport = new  TaskEvent_StageReport();
	    	}
	    	iRet = stStageReport.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (14 == selector)
	    {
            if (null == stTowerSummon)
	    	{
                stTowerSummon = new  TaskEvent_TowerSummon();
	    	}
	    	iRet = stTowerSummon.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (15 == selector)
	    {
            if (null == stTowerSkillLvup)
	    	{
                stTowerSkillLvup = new  TaskEvent_TowerSkillLevelUp();
	    	}
	    	iRet = stTowerSkillLvup.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (16 == selector)
	    {
            if (null == stEnchantReport)
	    	{
                stEnchantReport = new  TaskEvent_EnchantReport();
	    	}
	    	iRet = stEnchantReport.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (17 == selector)
	    {
            if (null == stCityReport)
	    	{
                stCityReport = new  TaskEvent_CityReport();
	    	}
	    	iRet = stCityReport.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (18 == selector)
	    {
            if (null == stLotteryReport)
	    	{
                stLotteryReport = new  TaskEvent_LotteryReport();
	    	}
	    	iRet = stLotteryReport.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (19 == selector)
	    {
            if (null == stABSkillLearnReport)
	    	{
                stABSkillLearnReport = new  TaskEvent_ABSkillLearnReport();
	    	}
	    	iRet = stABSkillLearnReport.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (20 == selector)
	    {
            if (null == stJoinInGangReport)
	    	{
                stJoinInGangReport = new  TaskEvent_JoinInGangReport();
	    	}
	    	iRet = stJoinInGangReport.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (21 == selector)
	    {
            if (null == stForgingReport)
	    	{
                stForgingReport = new  TaskEvent_ForgingReport();
	    	}
	    	iRet = stForgingReport.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (22 == selector)
	    {
            if (null == stGangDonate)
	    	{
                // Selector 22 is constructed here without looking at VERSION_stGangDonate. Unlike
                // pack, unpack and load, construct treats gated and ungated members alike.
                stGangDonate = new  TaskEvent_GangDonate();
	    	}
	    	iRet = stGangDonate.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (23 == selector)
	    {
            if (null == stGangFlower)
	    	{
                stGangFlower = new  TaskEvent_GangFlower();
	    	}
	    	iRet = stGangFlower.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (24 == selector)
	    {
            if (null == stWishing)
	    	{
                stWishing = new  TaskEvent_Wishing();
	    	}
	    	iRet = stWishing.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (25 == selector)
	    {
            if (null == stGather)
	    	{
                stGather = new  TaskEvent_Gather();
	    	}
	    	iRet = stGather.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (26 == selector)
	    {
            if (null == stOpenRegion)
	    	{
                stOpenRegion = new  TaskEvent_OpenRegion();
	    	}
	    	iRet = stOpenRegion.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (27 == selector)
	    {
            if (null == stSpecifySkillLearn)
	    	{
                stSpecifySkillLearn = new  TaskEvent_SkillLearn();
	    	}
	    	iRet = stSpecifySkillLearn.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (28 == selector)
	    {
            if (null == stTowerCardReport)
	    	{
                // Selector 28 is handled like every other branch here. The split between gated and
                // ungated members only exists in pack, unpack and load.
                stTowerCardReport = new  TaskEvent_TowerCardReport();
	    	}
	    	iRet = stTowerCardReport.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (29 == selector)
	    {
            if (null == stSpecifyEquipForge)
	    	{
                stSpecifyEquipForge = new  TaskEvent_EquipForge();
	    	}
	    	iRet = stSpecifyEquipForge.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (30 == selector)
	    {
            if (null == stCampsiteUpgrade)
	    	{
                stCampsiteUpgrade = new  TaskEvent_CampsiteUpgrade();
	    	}
	    	iRet = stCampsiteUpgrade.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (31 == selector)
	    {
            if (null == stKillMonsterByMap)
	    	{
                stKillMonsterByMap = new  TaskEvent_KillMonsterByMap();
	    	}
	    	iRet = stKillMonsterByMap.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (52 == selector)
	    {
            if (null == stGangHelp)
	    	{
                // Selector 52 directly follows 31 in this chain. Values 32 to 51 fall through to
                // the final return without allocating anything.
                stGangHelp = new  TaskEvent_GangHelp();
	    	}
	    	iRet = stGangHelp.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (53 == selector)
	    {
            if (null == stHeroStation)
	    	{
                // Selector 53 is the last branch, so any larger value also reaches the final
                // return untouched.
                stHeroStation = new  TaskEvent_HeroStation();
	    	}
	    	iRet = stHeroStation.construct();
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    // Reached either after a successful member construct, carrying its TDR_NO_ERROR, or when
	    // no branch matched, carrying the initial TDR_NO_ERROR.
	    return iRet;
    }

	
    /// <summary>
    /// Convenience overload that serializes the selected member into a caller-supplied byte array,
    /// using at most size bytes of it. On success, usedSize receives the count reported by the
    /// write buffer, and buffer is set to the array that getBeginPtr returns. On any error neither
    /// buffer nor usedSize is assigned, so the caller's previous values remain and must not be read
    /// as a result.
    /// </summary>
    public  tsf4g_tdr_csharp.TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer )
    {
	    // Rejects an empty array and a size larger than the array. With a 64-byte array, size 64
	    // passes and size 80 returns TDR_ERR_INVALID_PARAMETER. A zero-length array fails whatever
	    // size is given. A null buffer is not tested here; calling GetLength on it throws
	    // NullReferenceException instead of returning an error code.
	    if (0 == buffer.GetLength(0)  || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

	    // The write buffer is built over the caller's array with size as its length. All writing
	    // happens through this object in the overload below.
	    tsf4g_tdr_csharp.TdrWriteBuf destBuf = new  tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

	    // Delegates to the TdrWriteBuf overload, which clamps the version and picks the member.
	    // cutVer is passed on unchanged, so clamping happens only once, there.
	    tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(selector, ref destBuf, cutVer);
	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
	    {
		    // buffer is passed by ref, so after a successful pack the caller's variable refers to
		    // whatever array getBeginPtr returns from the write buffer.
		    buffer = destBuf.getBeginPtr();
		    // usedSize comes from the write buffer's count. For a selector with no branch, or a
		    // gated member skipped at cutVer 1, the overload writes nothing of its own.
		    usedSize = destBuf.getUsedSize();
	    }

	    return ret;
    }

    /// <summary>
    /// Writes the member chosen by selector into destBuf at the clamped cutVer. The member must
    /// already exist: a null field returns TDR_ERR_NULL_POINTER before anything is written for it.
    /// Members whose VERSION_ constant is above cutVer are not written and produce no error.
    /// Unknown selectors also write nothing and return TDR_NO_ERROR, so a caller cannot tell from
    /// the return code alone whether any bytes went out.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(long selector, ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer )
    {
        // Clamps cutVer into the supported range: 0 means the current version, and anything above
        // CURRVERSION is lowered to it. With CURRVERSION at 2, cutVer 0 becomes 2, 1 stays 1, 2
        // stays 2, and 5 becomes 2.
        if (0 == cutVer  || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }

        // Checks the lower bound after clamping. The error is returned before any member is looked
        // at or any byte is written.
        if (BASEVERSION > cutVer )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_DEFVER_BASE;
        }

	    // Stays TDR_NO_ERROR when no branch matches or when a gated member is skipped, which is
	    // what the method then returns in those cases.
	    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

	    if (1 == selector)
	    {
            // pack never allocates. It needs data that construct, unpack or load, or the caller
            // directly, has put in the field, so an empty selector 1 slot is reported as
            // TDR_ERR_NULL_POINTER.
            if (null == stBtlReport)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	// The clamped cutVer goes on to the member, so the member writes its own fields for
	    	// the same version this method settled on.
	    	iRet = stBtlReport.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (2 == selector)
	    {
            if (null == stCardUpLvl)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = stCardUpLvl.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (3 == selector)
	    {
            if (null == stCardStrength)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = stCardStrength.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (4 == selector)
	    {
            if (null == stPvpReport)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = stPvpReport.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (5 == selector)
	    {
            if (null == stPlayerLevel)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	// Selector 5 writes the leveldata member with the same null check and the same version
	    	// as the TaskEvent_ members.
	    	iRet = stPlayerLevel.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (6 == selector)
	    {
            if (null == stCardEquipLvl)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = stCardEquipLvl.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (7 == selector)
	    {
            if (null == stDotaPvpReport)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = stDotaPvpReport.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (8 == selector)
	    {
            if (null == stTreasureReport)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = stTreasureReport.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (9 == selector)
	    {
            if (null == stRaidReprot)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = stRaidReprot.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (10 == selector)
	    {
            if (null == stGameShareReport)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = stGameShareReport.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (11 == selector)
	    {
            if (null == stAntModeReport)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = stAntModeReport.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (12 == selector)
	    {
            if (null == stTimeCurrent)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = stTimeCurrent.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (13 == selector)
	    {
            if (null == stStageReport)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = stStageReport.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (14 == selector)
	    {
            if (null == stTowerSummon)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = stTowerSummon.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (15 == selector)
	    {
            if (null == stTowerSkillLvup)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = stTowerSkillLvup.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (16 == selector)
	    {
            if (null == stEnchantReport)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = stEnchantReport.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (17 == selector)
	    {
            if (null == stCityReport)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = stCityReport.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (18 == selector)
	    {
            if (null == stLotteryReport)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = stLotteryReport.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (19 == selector)
	    {
            if (null == stABSkillLearnReport)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = stABSkillLearnReport.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (20 == selector)
	    {
            if (null == stJoinInGangReport)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = stJoinInGangReport.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (21 == selector)
	    {
            if (null == stForgingReport)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = stForgingReport.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (22 == selector)
	    {
          // Version gate for selector 22. With cutVer 2 the member is null-checked and written.
          // With cutVer 1 the whole block is skipped: nothing is written, no null check runs, and
          // iRet stays TDR_NO_ERROR. Reading such data with unpack or load at cutVer 1 mirrors
          // this, because those methods then call construct on the member instead of reading it.
          if (VERSION_stGangDonate <= cutVer)
	    	{
                // The null check sits inside the gate, so a null stGangDonate is only an error
                // when the member would actually be written.
                if (null == stGangDonate)
	    	    {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	    }
	    	    iRet = stGangDonate.pack(ref destBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (23 == selector)
	    {
          if (VERSION_stGangFlower <= cutVer)
	    	{
                if (null == stGangFlower)
	    	    {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	    }
	    	    // Selector 23 uses the same gate. At cutVer 2 a missing stGangFlower is an error;
	    	    // at cutVer 1 it is not checked at all.
	    	    iRet = stGangFlower.pack(ref destBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (24 == selector)
	    {
          if (VERSION_stWishing <= cutVer)
	    	{
                if (null == stWishing)
	    	    {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	    }
	    	    iRet = stWishing.pack(ref destBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (25 == selector)
	    {
          if (VERSION_stGather <= cutVer)
	    	{
                if (null == stGather)
	    	    {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	    }
	    	    iRet = stGather.pack(ref destBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (26 == selector)
	    {
          if (VERSION_stOpenRegion <= cutVer)
	    	{
                if (null == stOpenRegion)
	    	    {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	    }
	    	    iRet = stOpenRegion.pack(ref destBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (27 == selector)
	    {
          if (VERSION_stSpecifySkillLearn <= cutVer)
	    	{
                if (null == stSpecifySkillLearn)
	    	    {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	    }
	    	    iRet = stSpecifySkillLearn.pack(ref destBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (28 == selector)
	    {
            // Selector 28 has no version gate, so it is written at cutVer 1 as well as 2. Its null
            // check therefore runs for every call with this selector.
            if (null == stTowerCardReport)
	    	{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = stTowerCardReport.pack(ref destBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (29 == selector)
	    {
          if (VERSION_stSpecifyEquipForge <= cutVer)
	    	{
                if (null == stSpecifyEquipForge)
	    	    {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	    }
	    	    iRet = stSpecifyEquipForge.pack(ref destBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (30 == selector)
	    {
          if (VERSION_stCampsiteUpgrade <= cutVer)
	    	{
                if (null == stCampsiteUpgrade)
	    	    {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	    }
	    	    iRet = stCampsiteUpgrade.pack(ref destBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (31 == selector)
	    {
          // Selector 31 is the last gated member before the gap. Selectors 52 and 53 below repeat
          // the same pattern with their own constants.
          if (VERSION_stKillMonsterByMap <= cutVer)
	    	{
                if (null == stKillMonsterByMap)
	    	    {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	    }
	    	    iRet = stKillMonsterByMap.pack(ref destBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (52 == selector)
	    {
          // Selector 52 is gated like 22 to 27 and 29 to 31. At cutVer 1 nothing is written and a
          // null stGangHelp is not reported.
          if (VERSION_stGangHelp <= cutVer)
	    	{
                if (null == stGangHelp)
	    	    {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	    }
	    	    iRet = stGangHelp.pack(ref destBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (53 == selector)
	    {
          // Selector 53 is the last branch. An unmatched selector falls past it and returns the
          // initial TDR_NO_ERROR without writing.
          if (VERSION_stHeroStation <= cutVer)
	    	{
                if (null == stHeroStation)
	    	    {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	    }
	    	    iRet = stHeroStation.pack(ref destBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    // Returns TDR_NO_ERROR after a successful member pack, a skipped gated member, or an
	    // unknown selector. Every error has already returned earlier.
	    return iRet;
    }

    /// <summary>
    /// Convenience overload that reads the selected member from the first size bytes of buffer.
    /// Unlike pack, usedSize is assigned whether or not reading succeeded. After a member error it
    /// holds the read buffer's count at the point reading stopped. buffer is taken by ref for the
    /// TdrReadBuf constructor but is not reassigned here.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize , uint cutVer)
    {
        // Same argument check as pack: an empty array, or a size larger than the array, returns
        // TDR_ERR_INVALID_PARAMETER. This return happens before usedSize is touched, so on this
        // one error usedSize keeps the caller's value.
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

	    // The read buffer covers only the first size bytes of the array. For example, with a
	    // 100-byte array and size 40, only the first 40 bytes are visible to it.
	    tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

	    // All selector and version logic lives in the TdrReadBuf overload; this method only adapts
	    // the arguments and reports the used count.
	    tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(selector, ref srcBuf, cutVer) ;
	    // Taken after the call regardless of ret. For a gated member at cutVer 1, or an unknown
	    // selector, the overload reads no bytes itself.
	    usedSize = srcBuf.getUsedSize();
	    return ret;
    }

    /// <summary>
    /// Reads the member chosen by selector from srcBuf at the clamped cutVer, first allocating the
    /// field if it is null. For gated members whose VERSION_ constant is above cutVer, no bytes are
    /// read and construct is called on the member instead, so the field still ends up non-null. An
    /// unknown selector reads nothing, allocates nothing and returns TDR_NO_ERROR.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(long selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // Same clamping as pack: 0, or anything above 2, becomes 2. To read data that was packed
        // at version 1, the caller must pass 1 explicitly; passing 0 reads it as version 2.
        if (0 == cutVer || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }

        // Returns before any field is allocated or any byte is consumed from srcBuf.
        if (BASEVERSION > cutVer )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_DEFVER_BASE;
        }

	    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

	    if (1 == selector)
	    {
            // Unlike pack, unpack creates the member when it is missing. A new TaskEvent_BtlReport
            // is filled from srcBuf on first use, and an existing one is read into in place.
            if (null == stBtlReport)
	    	{
                stBtlReport = new  TaskEvent_BtlReport();
	    	}
	    	// The member reads its own fields at the same cutVer. If it fails, the partly read
	    	// member stays in the field and its error is returned.
	    	iRet = stBtlReport.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (2 == selector)
	    {
            if (null == stCardUpLvl)
	    	{
                stCardUpLvl = new  TaskEvent_CardUpLvl();
	    	}
	    	iRet = stCardUpLvl.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (3 == selector)
	    {
            if (null == stCardStrength)
	    	{
                stCardStrength = new  TaskEvent_CardStrength();
	    	}
	    	iRet = stCardStrength.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (4 == selector)
	    {
            if (null == stPvpReport)
	    	{
                stPvpReport = new  TaskEvent_PvpReport();
	    	}
	    	iRet = stPvpReport.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (5 == selector)
	    {
            if (null == stPlayerLevel)
	    	{
                // Selector 5 reads into a leveldata, allocated on demand like the TaskEvent_
                // members.
                stPlayerLevel = new  leveldata();
	    	}
	    	iRet = stPlayerLevel.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (6 == selector)
	    {
            if (null == stCardEquipLvl)
	    	{
                stCardEquipLvl = new  TaskEvent_CardEquipLvl();
	    	}
	    	iRet = stCardEquipLvl.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (7 == selector)
	    {
            if (null == stDotaPvpReport)
	    	{
                stDotaPvpReport = new  TaskEvent_DotaPvpReport();
	    	}
	    	iRet = stDotaPvpReport.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (8 == selector)
	    {
            if (null == stTreasureReport)
	    	{
                stTreasureReport = new  TaskEvent_TreasureReport();
	    	}
	    	iRet = stTreasureReport.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (9 == selector)
	    {
            if (null == stRaidReprot)
	    	{
                stRaidReprot = new  TaskEvent_RaidReport();
	    	}
	    	iRet = stRaidReprot.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (10 == selector)
	    {
            if (null == stGameShareReport)
	    	{
                stGameShareReport = new  TaskEvent_GameShareReport();
	    	}
	    	iRet = stGameShareReport.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (11 == selector)
	    {
            if (null == stAntModeReport)
	    	{
                stAntModeReport = new  TaskEvent_AntModeReport();
	    	}
	    	iRet = stAntModeReport.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (12 == selector)
	    {
            if (null == stTimeCurrent)
	    	{
                stTimeCurrent = new  TaskEvent_TimeCurrent();
	    	}
	    	iRet = stTimeCurrent.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (13 == selector)
	    {
            if (null == stStageReport)
	    	{
                stStageReport = new  TaskEvent_StageReport();
	    	}
	    	iRet = stStageReport.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (14 == selector)
	    {
            if (null == stTowerSummon)
	    	{
                stTowerSummon = new  TaskEvent_TowerSummon();
	    	}
	    	iRet = stTowerSummon.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (15 == selector)
	    {
            if (null == stTowerSkillLvup)
	    	{
                stTowerSkillLvup = new  TaskEvent_TowerSkillLevelUp();
	    	}
	    	iRet = stTowerSkillLvup.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (16 == selector)
	    {
            if (null == stEnchantReport)
	    	{
                stEnchantReport = new  TaskEvent_EnchantReport();
	    	}
	    	iRet = stEnchantReport.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (17 == selector)
	    {
            if (null == stCityReport)
	    	{
                stCityReport = new  TaskEvent_CityReport();
	    	}
	    	iRet = stCityReport.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (18 == selector)
	    {
            if (null == stLotteryReport)
	    	{
                stLotteryReport = new  TaskEvent_LotteryReport();
	    	}
	    	iRet = stLotteryReport.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (19 == selector)
	    {
            if (null == stABSkillLearnReport)
	    	{
                stABSkillLearnReport = new  TaskEvent_ABSkillLearnReport();
	    	}
	    	iRet = stABSkillLearnReport.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (20 == selector)
	    {
            if (null == stJoinInGangReport)
	    	{
                stJoinInGangReport = new  TaskEvent_JoinInGangReport();
	    	}
	    	iRet = stJoinInGangReport.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (21 == selector)
	    {
            if (null == stForgingReport)
	    	{
                stForgingReport = new  TaskEvent_ForgingReport();
	    	}
	    	iRet = stForgingReport.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (22 == selector)
	    {
          // Version gate for selector 22. At cutVer 2 the member is read from srcBuf; at cutVer 1
          // the else branch below runs and takes no bytes from srcBuf.
          if (VERSION_stGangDonate <= cutVer)
	    	{
                if (null == stGangDonate)
	    	    {
                    stGangDonate = new  TaskEvent_GangDonate();
	    	    }
	    	    iRet = stGangDonate.unpack(ref srcBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                // At cutVer 1 the member is still allocated, so after this call the field is
                // non-null. A following pack at cutVer 1 skips it, and a visualize finds an object
                // to print.
                if (null == stGangDonate)
	    	    {
                    stGangDonate = new  TaskEvent_GangDonate();
	    	    }
	    	    // Calls construct on the member instead of reading, so its contents come from
	    	    // construct rather than from srcBuf. Any error construct reports is returned.
	    	    iRet = stGangDonate.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (23 == selector)
	    {
          if (VERSION_stGangFlower <= cutVer)
	    	{
                if (null == stGangFlower)
	    	    {
                    stGangFlower = new  TaskEvent_GangFlower();
	    	    }
	    	    iRet = stGangFlower.unpack(ref srcBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                // Selector 23 uses the same fallback: at cutVer 1, stGangFlower is allocated if
                // needed and constructed without reading.
                if (null == stGangFlower)
	    	    {
                    stGangFlower = new  TaskEvent_GangFlower();
	    	    }
	    	    iRet = stGangFlower.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (24 == selector)
	    {
          if (VERSION_stWishing <= cutVer)
	    	{
                if (null == stWishing)
	    	    {
                    stWishing = new  TaskEvent_Wishing();
	    	    }
	    	    iRet = stWishing.unpack(ref srcBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                if (null == stWishing)
	    	    {
                    stWishing = new  TaskEvent_Wishing();
	    	    }
	    	    iRet = stWishing.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (25 == selector)
	    {
          if (VERSION_stGather <= cutVer)
	    	{
                if (null == stGather)
	    	    {
                    stGather = new  TaskEvent_Gather();
	    	    }
	    	    iRet = stGather.unpack(ref srcBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                // Selector 25 fallback: stGather is constructed rather than read when cutVer is
                // below VERSION_stGather.
                if (null == stGather)
	    	    {
                    stGather = new  TaskEvent_Gather();
	    	    }
	    	    iRet = stGather.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (26 == selector)
	    {
          if (VERSION_stOpenRegion <= cutVer)
	    	{
                if (null == stOpenRegion)
	    	    {
                    stOpenRegion = new  TaskEvent_OpenRegion();
	    	    }
	    	    iRet = stOpenRegion.unpack(ref srcBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                if (null == stOpenRegion)
	    	    {
                    stOpenRegion = new  TaskEvent_OpenRegion();
	    	    }
	    	    iRet = stOpenRegion.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (27 == selector)
	    {
          if (VERSION_stSpecifySkillLearn <= cutVer)
	    	{
                if (null == stSpecifySkillLearn)
	    	    {
                    stSpecifySkillLearn = new  TaskEvent_SkillLearn();
	    	    }
	    	    iRet = stSpecifySkillLearn.unpack(ref srcBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                if (null == stSpecifySkillLearn)
	    	    {
                    stSpecifySkillLearn = new  TaskEvent_SkillLearn();
	    	    }
	    	    iRet = stSpecifySkillLearn.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (28 == selector)
	    {
            // Selector 28 is read at every version, with no construct fallback, matching pack,
            // which writes it at every version.
            if (null == stTowerCardReport)
	    	{
                stTowerCardReport = new  TaskEvent_TowerCardReport();
	    	}
	    	iRet = stTowerCardReport.unpack(ref srcBuf, cutVer);
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (29 == selector)
	    {
          if (VERSION_stSpecifyEquipForge <= cutVer)
	    	{
                if (null == stSpecifyEquipForge)
	    	    {
                    stSpecifyEquipForge = new  TaskEvent_EquipForge();
	    	    }
	    	    iRet = stSpecifyEquipForge.unpack(ref srcBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                // Selector 29 fallback: below VERSION_stSpecifyEquipForge, the
                // TaskEvent_EquipForge is constructed instead of read.
                if (null == stSpecifyEquipForge)
	    	    {
                    stSpecifyEquipForge = new  TaskEvent_EquipForge();
	    	    }
	    	    iRet = stSpecifyEquipForge.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (30 == selector)
	    {
          if (VERSION_stCampsiteUpgrade <= cutVer)
	    	{
                if (null == stCampsiteUpgrade)
	    	    {
                    stCampsiteUpgrade = new  TaskEvent_CampsiteUpgrade();
	    	    }
	    	    iRet = stCampsiteUpgrade.unpack(ref srcBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                if (null == stCampsiteUpgrade)
	    	    {
                    stCampsiteUpgrade = new  TaskEvent_CampsiteUpgrade();
	    	    }
	    	    iRet = stCampsiteUpgrade.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (31 == selector)
	    {
          if (VERSION_stKillMonsterByMap <= cutVer)
	    	{
                if (null == stKillMonsterByMap)
	    	    {
                    stKillMonsterByMap = new  TaskEvent_KillMonsterByMap();
	    	    }
	    	    iRet = stKillMonsterByMap.unpack(ref srcBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                if (null == stKillMonsterByMap)
	    	    {
                    stKillMonsterByMap = new  TaskEvent_KillMonsterByMap();
	    	    }
	    	    iRet = stKillMonsterByMap.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (52 == selector)
	    {
          // Selector 52 uses the same read-or-construct split as 22 to 27 and 29 to 31.
          if (VERSION_stGangHelp <= cutVer)
	    	{
                if (null == stGangHelp)
	    	    {
                    stGangHelp = new  TaskEvent_GangHelp();
	    	    }
	    	    iRet = stGangHelp.unpack(ref srcBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                if (null == stGangHelp)
	    	    {
                    stGangHelp = new  TaskEvent_GangHelp();
	    	    }
	    	    iRet = stGangHelp.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (53 == selector)
	    {
          // Selector 53 read-or-construct. Any selector beyond this chain is ignored and leaves
          // every field as it was.
          if (VERSION_stHeroStation <= cutVer)
	    	{
                if (null == stHeroStation)
	    	    {
                    stHeroStation = new  TaskEvent_HeroStation();
	    	    }
	    	    iRet = stHeroStation.unpack(ref srcBuf, cutVer);
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                if (null == stHeroStation)
	    	    {
                    stHeroStation = new  TaskEvent_HeroStation();
	    	    }
	    	    iRet = stHeroStation.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    // TDR_NO_ERROR here means the selected member was read or constructed, or that the
	    // selector matched no branch.
	    return iRet;
    }


    /// <summary>
    /// Byte-array form of load, built like the unpack overload. It applies the same size check,
    /// creates a TdrReadBuf over the first size bytes, and assigns usedSize after the call whether
    /// it succeeded or not.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer )
    {
        // An empty array, or a size beyond the array length, returns TDR_ERR_INVALID_PARAMETER
        // without creating a read buffer and without touching usedSize.
        if (0 == buffer.GetLength(0)  || size > buffer.GetLength(0)  )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
	    // The read buffer is created locally here, so the disableEndian call made by the overload
	    // below applies to this object only, which the caller never sees.
	    tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size  );

	    tsf4g_tdr_csharp.TdrError.ErrorType ret = load(selector, ref srcBuf, cutVer);
	    // Reports the read buffer's used count, including after a member load failed partway.
	    usedSize = srcBuf.getUsedSize();
	    return ret;
    }

    /// <summary>
    /// Counterpart of unpack that reads through each member's load method instead of unpack. It
    /// uses the same clamping, on-demand allocation, version gating and construct fallback. The one
    /// added step is disableEndian on srcBuf, which runs before anything else. A caller passing its
    /// own TdrReadBuf therefore has disableEndian applied to it on every call, even when the method
    /// then returns a version error or matches no selector.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(long selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer  )
    {
	    // Called first, before cutVer is checked. It runs for every call, including calls that
	    // return TDR_ERR_VERSION_LESS_THAN_DEFVER_BASE or whose selector matches no branch.
	    srcBuf.disableEndian();

        // Same clamp as pack and unpack: cutVer 0, or anything above CURRVERSION, is treated as
        // CURRVERSION, so 0 and 9 both load as version 2.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            // Returned after disableEndian has already run, but before any member is allocated.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_DEFVER_BASE;
        }

	    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

	    if (1 == selector)
	    {
            if (null == stBtlReport)
	    	{
                stBtlReport = new  TaskEvent_BtlReport();
	    	}
	    	// The member's load receives the clamped cutVer. A failing load returns its error,
	    	// with the member left allocated in the field.
	    	iRet = stBtlReport.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (2 == selector)
	    {
            if (null == stCardUpLvl)
	    	{
                stCardUpLvl = new  TaskEvent_CardUpLvl();
	    	}
	    	iRet = stCardUpLvl.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (3 == selector)
	    {
            if (null == stCardStrength)
	    	{
                stCardStrength = new  TaskEvent_CardStrength();
	    	}
	    	iRet = stCardStrength.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (4 == selector)
	    {
            if (null == stPvpReport)
	    	{
                stPvpReport = new  TaskEvent_PvpReport();
	    	}
	    	iRet = stPvpReport.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (5 == selector)
	    {
            if (null == stPlayerLevel)
	    	{
                // Selector 5 loads into a leveldata, allocated here if the field is null.
                stPlayerLevel = new  leveldata();
	    	}
	    	iRet = stPlayerLevel.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (6 == selector)
	    {
            if (null == stCardEquipLvl)
	    	{
                stCardEquipLvl = new  TaskEvent_CardEquipLvl();
	    	}
	    	iRet = stCardEquipLvl.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (7 == selector)
	    {
            if (null == stDotaPvpReport)
	    	{
                stDotaPvpReport = new  TaskEvent_DotaPvpReport();
	    	}
	    	iRet = stDotaPvpReport.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (8 == selector)
	    {
            if (null == stTreasureReport)
	    	{
                stTreasureReport = new  TaskEvent_TreasureReport();
	    	}
	    	iRet = stTreasureReport.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (9 == selector)
	    {
            if (null == stRaidReprot)
	    	{
                stRaidReprot = new  TaskEvent_RaidReport();
	    	}
	    	iRet = stRaidReprot.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (10 == selector)
	    {
            if (null == stGameShareReport)
	    	{
                stGameShareReport = new  TaskEvent_GameShareReport();
	    	}
	    	iRet = stGameShareReport.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (11 == selector)
	    {
            if (null == stAntModeReport)
	    	{
                stAntModeReport = new  TaskEvent_AntModeReport();
	    	}
	    	iRet = stAntModeReport.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (12 == selector)
	    {
            if (null == stTimeCurrent)
	    	{
                stTimeCurrent = new  TaskEvent_TimeCurrent();
	    	}
	    	iRet = stTimeCurrent.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (13 == selector)
	    {
            if (null == stStageReport)
	    	{
                stStageReport = new  TaskEvent_StageReport();
	    	}
	    	iRet = stStageReport.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (14 == selector)
	    {
            if (null == stTowerSummon)
	    	{
                stTowerSummon = new  TaskEvent_TowerSummon();
	    	}
	    	iRet = stTowerSummon.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (15 == selector)
	    {
            if (null == stTowerSkillLvup)
	    	{
                stTowerSkillLvup = new  TaskEvent_TowerSkillLevelUp();
	    	}
	    	iRet = stTowerSkillLvup.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (16 == selector)
	    {
            if (null == stEnchantReport)
	    	{
                stEnchantReport = new  TaskEvent_EnchantReport();
	    	}
	    	iRet = stEnchantReport.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (17 == selector)
	    {
            if (null == stCityReport)
	    	{
                stCityReport = new  TaskEvent_CityReport();
	    	}
	    	iRet = stCityReport.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (18 == selector)
	    {
            if (null == stLotteryReport)
	    	{
                stLotteryReport = new  TaskEvent_LotteryReport();
	    	}
	    	iRet = stLotteryReport.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (19 == selector)
	    {
            if (null == stABSkillLearnReport)
	    	{
                stABSkillLearnReport = new  TaskEvent_ABSkillLearnReport();
	    	}
	    	iRet = stABSkillLearnReport.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (20 == selector)
	    {
            if (null == stJoinInGangReport)
	    	{
                stJoinInGangReport = new  TaskEvent_JoinInGangReport();
	    	}
	    	iRet = stJoinInGangReport.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (21 == selector)
	    {
            if (null == stForgingReport)
	    	{
                stForgingReport = new  TaskEvent_ForgingReport();
	    	}
	    	iRet = stForgingReport.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (22 == selector)
	    {
          // Selector 22 gate. The member is loaded from srcBuf at cutVer 2 and constructed at
          // cutVer 1, the same split that unpack uses.
          if (VERSION_stGangDonate <= cutVer)
	    	{
                if (null == stGangDonate)
	    	    {
                    stGangDonate = new  TaskEvent_GangDonate();
	    	    }
	    	    iRet = stGangDonate.load(ref srcBuf, cutVer );
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                if (null == stGangDonate)
	    	    {
                    stGangDonate = new  TaskEvent_GangDonate();
	    	    }
	    	    // At cutVer 1 nothing is taken from srcBuf for this member; construct supplies its
	    	    // state instead.
	    	    iRet = stGangDonate.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (23 == selector)
	    {
          if (VERSION_stGangFlower <= cutVer)
	    	{
                if (null == stGangFlower)
	    	    {
                    stGangFlower = new  TaskEvent_GangFlower();
	    	    }
	    	    iRet = stGangFlower.load(ref srcBuf, cutVer );
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                if (null == stGangFlower)
	    	    {
                    stGangFlower = new  TaskEvent_GangFlower();
	    	    }
	    	    // Selector 23 fallback: stGangFlower is constructed rather than loaded when cutVer
	    	    // is 1.
	    	    iRet = stGangFlower.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (24 == selector)
	    {
          if (VERSION_stWishing <= cutVer)
	    	{
                if (null == stWishing)
	    	    {
                    stWishing = new  TaskEvent_Wishing();
	    	    }
	    	    iRet = stWishing.load(ref srcBuf, cutVer );
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                if (null == stWishing)
	    	    {
                    stWishing = new  TaskEvent_Wishing();
	    	    }
	    	    iRet = stWishing.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (25 == selector)
	    {
          if (VERSION_stGather <= cutVer)
	    	{
                if (null == stGather)
	    	    {
                    stGather = new  TaskEvent_Gather();
	    	    }
	    	    iRet = stGather.load(ref srcBuf, cutVer );
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                if (null == stGather)
	    	    {
                    stGather = new  TaskEvent_Gather();
	    	    }
	    	    iRet = stGather.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (26 == selector)
	    {
          if (VERSION_stOpenRegion <= cutVer)
	    	{
                if (null == stOpenRegion)
	    	    {
                    stOpenRegion = new  TaskEvent_OpenRegion();
	    	    }
	    	    iRet = stOpenRegion.load(ref srcBuf, cutVer );
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                if (null == stOpenRegion)
	    	    {
                    stOpenRegion = new  TaskEvent_OpenRegion();
	    	    }
	    	    iRet = stOpenRegion.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (27 == selector)
	    {
          if (VERSION_stSpecifySkillLearn <= cutVer)
	    	{
                if (null == stSpecifySkillLearn)
	    	    {
                    stSpecifySkillLearn = new  TaskEvent_SkillLearn();
	    	    }
	    	    iRet = stSpecifySkillLearn.load(ref srcBuf, cutVer );
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                if (null == stSpecifySkillLearn)
	    	    {
                    stSpecifySkillLearn = new  TaskEvent_SkillLearn();
	    	    }
	    	    iRet = stSpecifySkillLearn.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (28 == selector)
	    {
            // Selector 28 loads at every version and has no construct fallback.
            if (null == stTowerCardReport)
	    	{
                stTowerCardReport = new  TaskEvent_TowerCardReport();
	    	}
	    	iRet = stTowerCardReport.load(ref srcBuf, cutVer );
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (29 == selector)
	    {
          if (VERSION_stSpecifyEquipForge <= cutVer)
	    	{
                if (null == stSpecifyEquipForge)
	    	    {
                    stSpecifyEquipForge = new  TaskEvent_EquipForge();
	    	    }
	    	    iRet = stSpecifyEquipForge.load(ref srcBuf, cutVer );
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                if (null == stSpecifyEquipForge)
	    	    {
                    stSpecifyEquipForge = new  TaskEvent_EquipForge();
	    	    }
	    	    iRet = stSpecifyEquipForge.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (30 == selector)
	    {
          if (VERSION_stCampsiteUpgrade <= cutVer)
	    	{
                if (null == stCampsiteUpgrade)
	    	    {
                    stCampsiteUpgrade = new  TaskEvent_CampsiteUpgrade();
	    	    }
	    	    iRet = stCampsiteUpgrade.load(ref srcBuf, cutVer );
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                if (null == stCampsiteUpgrade)
	    	    {
                    stCampsiteUpgrade = new  TaskEvent_CampsiteUpgrade();
	    	    }
	    	    iRet = stCampsiteUpgrade.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (31 == selector)
	    {
          if (VERSION_stKillMonsterByMap <= cutVer)
	    	{
                if (null == stKillMonsterByMap)
	    	    {
                    stKillMonsterByMap = new  TaskEvent_KillMonsterByMap();
	    	    }
	    	    iRet = stKillMonsterByMap.load(ref srcBuf, cutVer );
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                if (null == stKillMonsterByMap)
	    	    {
                    stKillMonsterByMap = new  TaskEvent_KillMonsterByMap();
	    	    }
	    	    iRet = stKillMonsterByMap.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (52 == selector)
	    {
          // Selector 52 gate: below cutVer 2 the member is constructed rather than loaded.
          if (VERSION_stGangHelp <= cutVer)
	    	{
                if (null == stGangHelp)
	    	    {
                    stGangHelp = new  TaskEvent_GangHelp();
	    	    }
	    	    iRet = stGangHelp.load(ref srcBuf, cutVer );
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                if (null == stGangHelp)
	    	    {
                    stGangHelp = new  TaskEvent_GangHelp();
	    	    }
	    	    iRet = stGangHelp.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    else if (53 == selector)
	    {
          if (VERSION_stHeroStation <= cutVer)
	    	{
                if (null == stHeroStation)
	    	    {
                    stHeroStation = new  TaskEvent_HeroStation();
	    	    }
	    	    iRet = stHeroStation.load(ref srcBuf, cutVer );
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    	else
	    	{
                if (null == stHeroStation)
	    	    {
                    stHeroStation = new  TaskEvent_HeroStation();
	    	    }
	    	    // Selector 53 fallback, the last branch. Values past it leave every field
	    	    // untouched.
	    	    iRet = stHeroStation.construct();
	    	    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	    {
                    return iRet;
	    	    }
	    	}
	    }
	    // Reached after a successful load or construct of the selected member, or when no branch
	    // matched.
	    return iRet;
    }


	

    /// <summary>
    /// Renders the selected member to a string by filling a new TdrVisualBuf and returning its
    /// text. It has no access modifier, so it is private to this class; code outside the class has
    /// to use the TdrVisualBuf overload. buffer is assigned even when rendering fails, so it then
    /// holds whatever text was produced before the error.
    /// </summary>
    tsf4g_tdr_csharp.TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
    {
	    // A new visual buffer on each call, so the returned string holds only this member's label
	    // and fields.
	    tsf4g_tdr_csharp.TdrVisualBuf destBuf = new  tsf4g_tdr_csharp.TdrVisualBuf();
	    tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(selector, ref destBuf, indent, separator);
	    // Assigned unconditionally after the call, whatever iRet is.
	    buffer = destBuf.getVisualBuf();
	    return iRet;
     }

    /// <summary>
    /// Appends a labelled text dump of the selected member to destBuf. There is no cutVer and no
    /// version gating here, so gated members are printed whenever they are non-null. A null member
    /// returns TDR_ERR_NULL_POINTER before its label is printed. An unknown selector appends
    /// nothing and returns TDR_NO_ERROR.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(long selector, ref tsf4g_tdr_csharp.TdrVisualBuf destBuf , int indent , char separator  )
    {
	    // Returned unchanged when no branch matches.
	    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

	    if (1 == selector)
	    {
	        // Checked before the label is printed, so a missing member adds nothing to destBuf.
	        if (null == stBtlReport)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	// Prints the bracketed field name at the caller's indent, ahead of the member's own
	    	// fields. If printVariable reports an error, the method returns before the member is
	    	// rendered.
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBtlReport]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	// A negative indent is passed through unchanged instead of being deepened. With indent
	    	// 0 the label is at 0 and the member's fields at 1, while with indent -1 both get -1.
	    	if (0 > indent)
	    	{
	    	    iRet = stBtlReport.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    // For a non-negative indent, the member is nested one level under its label. For
	    	    // example, indent 2 puts the label at 2 and the fields at 3.
	    	    iRet = stBtlReport.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (2 == selector)
	    {
	        if (null == stCardUpLvl)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCardUpLvl]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stCardUpLvl.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stCardUpLvl.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (3 == selector)
	    {
	        if (null == stCardStrength)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCardStrength]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stCardStrength.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stCardStrength.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (4 == selector)
	    {
	        if (null == stPvpReport)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPvpReport]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stPvpReport.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stPvpReport.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (5 == selector)
	    {
	        if (null == stPlayerLevel)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	// Selector 5 labels the leveldata member as [stPlayerLevel], using the field name
	    	// rather than the type name.
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerLevel]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stPlayerLevel.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stPlayerLevel.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (6 == selector)
	    {
	        if (null == stCardEquipLvl)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCardEquipLvl]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stCardEquipLvl.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stCardEquipLvl.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (7 == selector)
	    {
	        if (null == stDotaPvpReport)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDotaPvpReport]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stDotaPvpReport.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stDotaPvpReport.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (8 == selector)
	    {
	        if (null == stTreasureReport)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTreasureReport]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stTreasureReport.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stTreasureReport.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (9 == selector)
	    {
	        if (null == stRaidReprot)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	// The label text matches the field spelling stRaidReprot.
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRaidReprot]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stRaidReprot.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stRaidReprot.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (10 == selector)
	    {
	        if (null == stGameShareReport)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGameShareReport]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stGameShareReport.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stGameShareReport.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (11 == selector)
	    {
	        if (null == stAntModeReport)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAntModeReport]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stAntModeReport.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stAntModeReport.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (12 == selector)
	    {
	        if (null == stTimeCurrent)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTimeCurrent]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stTimeCurrent.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stTimeCurrent.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (13 == selector)
	    {
	        if (null == stStageReport)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stStageReport]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stStageReport.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stStageReport.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (14 == selector)
	    {
	        if (null == stTowerSummon)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTowerSummon]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stTowerSummon.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stTowerSummon.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (15 == selector)
	    {
	        if (null == stTowerSkillLvup)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTowerSkillLvup]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stTowerSkillLvup.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stTowerSkillLvup.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (16 == selector)
	    {
	        if (null == stEnchantReport)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEnchantReport]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stEnchantReport.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stEnchantReport.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (17 == selector)
	    {
	        if (null == stCityReport)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCityReport]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stCityReport.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stCityReport.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (18 == selector)
	    {
	        if (null == stLotteryReport)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLotteryReport]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stLotteryReport.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stLotteryReport.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (19 == selector)
	    {
	        if (null == stABSkillLearnReport)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stABSkillLearnReport]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stABSkillLearnReport.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stABSkillLearnReport.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (20 == selector)
	    {
	        if (null == stJoinInGangReport)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stJoinInGangReport]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stJoinInGangReport.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stJoinInGangReport.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (21 == selector)
	    {
	        if (null == stForgingReport)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stForgingReport]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stForgingReport.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stForgingReport.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (22 == selector)
	    {
	        // No version check here, unlike pack. Selector 22 is printed whenever stGangDonate is
	        // set, including after a cutVer 1 unpack or load that filled it through construct.
	        if (null == stGangDonate)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGangDonate]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stGangDonate.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stGangDonate.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (23 == selector)
	    {
	        if (null == stGangFlower)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGangFlower]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stGangFlower.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stGangFlower.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (24 == selector)
	    {
	        if (null == stWishing)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWishing]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stWishing.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stWishing.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (25 == selector)
	    {
	        if (null == stGather)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGather]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stGather.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stGather.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (26 == selector)
	    {
	        if (null == stOpenRegion)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stOpenRegion]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stOpenRegion.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stOpenRegion.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (27 == selector)
	    {
	        if (null == stSpecifySkillLearn)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSpecifySkillLearn]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stSpecifySkillLearn.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stSpecifySkillLearn.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (28 == selector)
	    {
	        // Selector 28 is handled exactly like every other branch here, since visualize has no
	        // version split.
	        if (null == stTowerCardReport)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTowerCardReport]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stTowerCardReport.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stTowerCardReport.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (29 == selector)
	    {
	        if (null == stSpecifyEquipForge)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSpecifyEquipForge]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stSpecifyEquipForge.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stSpecifyEquipForge.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (30 == selector)
	    {
	        if (null == stCampsiteUpgrade)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCampsiteUpgrade]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stCampsiteUpgrade.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stCampsiteUpgrade.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (31 == selector)
	    {
	        if (null == stKillMonsterByMap)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stKillMonsterByMap]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stKillMonsterByMap.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stKillMonsterByMap.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (52 == selector)
	    {
	        // Selector 52 is printed without its VERSION_stGangHelp check, as long as the field is
	        // set.
	        if (null == stGangHelp)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGangHelp]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stGangHelp.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stGangHelp.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    else if (53 == selector)
	    {
	        // Last branch. Selectors 32 to 51 and values above 53 never reach a member in this
	        // method.
	        if (null == stHeroStation)
	    	{
	    	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
	    	}
	    	iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHeroStation]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	if (0 > indent)
	    	{
	    	    iRet = stHeroStation.visualize(ref destBuf, indent, separator);
	    	}
	    	else
	    	{
	    	    iRet = stHeroStation.visualize(ref destBuf, indent+1, separator);
	    	}
	    	
	    	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
	    	{
                return iRet;
	    	}
	    }
	    // TDR_NO_ERROR after the label and the member both printed, or for a selector that matched
	    // no branch.
	    return iRet;
	}

}

}
