/*
 * Loads the single global configuration record from "ResGlobalConfig.bin" through the
 * ResDataModule singleton and keeps selected values in wrapper objects that are read back through
 * their Value. GlobalDataManager loads once when it is constructed and passes OnDataUpdated as the
 * reload callback, so later reloads run the same method again and replace the cached record, the
 * shared static ratio and the six gem flags. ResLevelCryptoConfig turns one raw level record into
 * a runtime object: CopyFrom decodes its UTF-8 byte fields to strings, narrows booleans and
 * counts, and keeps several numeric values in wrappers behind int or uint properties.
 * LevelSwitchInfo is a plain holder with no logic of its own.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;

/// <summary>
/// 全局配置数据管理
/// </summary>
public class GlobalDataManager : ResDataSingleton<GlobalDataManager>
{
    /// <summary>
    /// Holds element 0 of the last loaded result, and is replaced on every call to OnDataUpdated.
    /// </summary>
    private RESINFO.ResGlobalConfig mResData;
    /// <summary>
    /// Static, so every instance reads and writes the same wrapper. It holds 1 only until the first
    /// load overwrites it with wAssistTowerBATRatio.
    /// </summary>
    private static UInt16CryptoWrapper AssistTowerBATRatioCyc = new UInt16CryptoWrapper(1);

    /// <summary>
    /// These initial false values are replaced during the constructor, because field initializers
    /// run before the constructor body. Each later load assigns a new wrapper, so a caller that
    /// saved a reference to an earlier wrapper keeps the old flag.
    /// </summary>
    public BoolCryptoWrapper GemAttackPower = new BoolCryptoWrapper(false);
    public BoolCryptoWrapper GemAttackSpeed = new BoolCryptoWrapper(false);
    public BoolCryptoWrapper GemEscape = new BoolCryptoWrapper(false);
    public BoolCryptoWrapper GemPlunder = new BoolCryptoWrapper(false);
    public BoolCryptoWrapper GemResidualBlood = new BoolCryptoWrapper(false);
    public BoolCryptoWrapper GemSleep = new BoolCryptoWrapper(false);

    public GlobalDataManager()
    {
        // Runs the first load right away, so ResData and the gem flags are filled before the
        // constructor returns. The null argument is never read.
        OnDataUpdated(null);
    }

    public RESINFO.ResGlobalConfig ResData
    {
        // Returns the record itself, not a copy, so changes made by a caller are visible to
        // everyone until the next reload replaces it.
        get { return mResData; }
    }

    public ushort AssistTowerBATRatio
    {
        get { return AssistTowerBATRatioCyc.Value; }
    }

    /// <summary>
    /// Also serves as the reload callback passed to GetTdrData below. The incoming bytes are
    /// ignored, and the record is always fetched again from the data module.
    /// </summary>
    public void OnDataUpdated(byte[] inData)
    {
        ResDataModule a = Singleton<ResDataModule>.Instance();
        // Only the first entry of the result is used. If the result is empty, indexing it throws
        // and nothing below runs.
        mResData = a.GetTdrData<RESINFO.ResGlobalConfig>("ResGlobalConfig.bin", this.OnDataUpdated)[0];

        uint[] signCost = new uint[] { mResData.wEndlessTicketBuyCost0, mResData.wEndlessTicketBuyCost1, mResData.wEndlessTicketBuyCost2 };
        // Writes into the static wrapper in place, while the gem flags below get new wrapper
        // objects instead.
        AssistTowerBATRatioCyc.Value = mResData.wAssistTowerBATRatio;

        // Any nonzero byte counts as true. For example, a stored 2 enables the flag just as 1
        // does, and only 0 disables it.
        GemAttackPower = new BoolCryptoWrapper(mResData.bGemAttackPower == 0 ? false : true);
        GemAttackSpeed = new BoolCryptoWrapper(mResData.bGemAttackSpeed == 0 ? false : true);
        GemEscape = new BoolCryptoWrapper(mResData.bGemEscape == 0 ? false : true);
        GemPlunder = new BoolCryptoWrapper(mResData.bGemPlunder == 0 ? false : true);
        GemResidualBlood = new BoolCryptoWrapper(mResData.bGemResidualBlood == 0 ? false : true);
        GemSleep = new BoolCryptoWrapper(mResData.bGemSleep == 0 ? false : true);
    }
}

namespace Assets.Scripts.Framework.ResDataModule
{
    /// <summary>
    /// The int and uint properties below read and write private wrappers through Value, while the
    /// other fields are plain public fields. CopyFrom fills them from one ResLevelConfig.
    /// </summary>
    public class ResLevelCryptoConfig
    {
        private IntCryptoWrapper _dwStartCoin = new IntCryptoWrapper();
        
        private IntCryptoWrapper _wStartLuoboHp = new IntCryptoWrapper();

        private IntCryptoWrapper _dwClearBaseScore = new IntCryptoWrapper();

        private IntCryptoWrapper _dwRandomTowerCost = new IntCryptoWrapper();

        private UIntCryptoWrapper _dwMonsterHpAddition = new UIntCryptoWrapper();

        private UIntCryptoWrapper _dwMonsterAtkAddition = new UIntCryptoWrapper();

        private IntCryptoWrapper _dwDropMpRate = new IntCryptoWrapper();

        private IntCryptoWrapper _dwDropMpMax = new IntCryptoWrapper();

        public ushort wArea;
        public ushort wLevel;
        public bool bUseChoosedTower;
        public ushort wMonstDataLevel;

        public String SceneName;
        public ushort wSceneTileIndex;

        public String DisplayName;
        public ushort wGameMode;
        public String szTutorial;
        public uint[] TowerInfo;
        /// <summary>
        /// Public wrapper whose Value is set from the raw byte in CopyFrom. It starts with the
        /// wrapper's default contents.
        /// </summary>
        public ByteSimpleCryptoWrapper bIsPureMode = new ByteSimpleCryptoWrapper();

        public int dwStartCoin
        {
            get { return _dwStartCoin.Value; }
            set { _dwStartCoin.Value = value; }
        }
        
        public int wStartLuoboHp
        {
            get { return _wStartLuoboHp.Value; }
            set { _wStartLuoboHp.Value = value; }
        }
        
        public int dwClearBaseScore
        {
            get { return _dwClearBaseScore.Value; }
            set { _dwClearBaseScore.Value = value; }
        }

        public uint dwBaseExp;
        public uint dwFailExp;

        public byte bRandomTower;
        public int dwRandomTowerCost
        {
            get { return _dwRandomTowerCost.Value; }
            set { _dwRandomTowerCost.Value = value; }
        }
        public uint dwMaxTime;
        public String szBossIcon;
        public uint dwMonsterHpAddition
        {
            get { return _dwMonsterHpAddition.Value; }
            set { _dwMonsterHpAddition.Value = value; }
        }
        public uint dwMonsterAtkAddition
        {
            get { return _dwMonsterAtkAddition.Value; }
            set { _dwMonsterAtkAddition.Value = value; }
        }
        public uint[] ItemHpAddition;
        public uint dwPathLength;

        public uint dwFortBaseScore;
        public uint dwFortScoreDecRate;

        public ushort wNewNeutralHouseId;
        public ushort wTipTowerID;
        public ushort wNewTowerId;
        public ushort wTreasurePrefabIndex;

        public byte bIsHaveHero;
        public int iEvaluateParam2;
        public int iEvaluateParam3;

        public RESINFO.ResLevelDifficultyConfig[] astDifficultyCfg;

        public byte bInnerBuyCount;
        public RESINFO.BtlInnerBuyInfo[] astInnerBuyInfo;

        public int dwDropMpRate
        {
            get { return _dwDropMpRate.Value; }
            set { _dwDropMpRate.Value = value; }
        }

        public int dwDropMpMax
        {
            get { return _dwDropMpMax.Value; }
            set { _dwDropMpMax.Value = value; }
        }

        public ushort wClearBlockAwardType;

        public byte bHeroSkillCanUseNum;
        public byte bHeroCanUseFever;
        public byte bHeroCanUseFriend;
        public byte bHeroCanDrag;
        public byte bHeroCanCharge;
        public byte bAdviceMinLevel;
        public byte bAdviceMaxLevel;
        public ushort wMinPlayerLv;
        public byte bIsSmall = 0;
        public String SuccessVideo;
        public String LuoboName;
        public float LuoboScale;
        public ushort Power;
        public String Description;
        public int EnterNum;
        public int RewardExp;
        public int RewardGold;
        public bool IsBoss = false;
        public int Difficulty;
        public int CopyDifficulty = 0;
        public int TowerExp;
        public int MosterCount;
        public RESINFO.ForgeMonsterConfig[] MonsterList;
        public String[] ItemList;
        public String ChapterName;
        public ushort LastLevelId;
        public ushort NextLevelId;
        public ushort FitFightScore = 0;
        public ushort FitFightScoreRit = 0;
        public uint WipeItemID;
        public ushort HeartMonsterId;
        public ushort WallMonsterId;
        /// <summary>
        /// 600 applies only until CopyFrom overwrites it with dwMaxCoin.
        /// </summary>
        public uint MaxCoin = 600;
        public string szBGM;
        public string szConversationBegin;
        public int iConversationDelay;
        public string szConversationOver;
        public List<uint> EffectPaths = null;
        public int BossDelay = 0;
        public int CardDelay = 0;
        public int CamDelay = 0;
        public List<RESINFO.AssistInTower> assTowers;
        public string LevelIcon;

        /// <summary>
        /// Must be called before the object is used, because the constructor leaves the fields at
        /// their defaults. Calling it again overwrites the same fields from the new record.
        /// </summary>
        public void CopyFrom(RESINFO.ResLevelConfig config)
        {
            wArea = config.wArea;
            wLevel = config.wLevel;
            wSceneTileIndex = config.wSceneTileIndex;
            // Turns the raw flag into a bool, with any nonzero value giving true.
            bUseChoosedTower = config.bUseChoosedTower == 0 ? false : true;
            wMonstDataLevel = config.wMonstDataLevel;

            SceneName = StringUtility.UTF8BytesToString(config.szSceneName);
            DisplayName = StringUtility.UTF8BytesToString(config.szDisplayName);
            szBGM = StringUtility.UTF8BytesToString(config.szBGM);
            wGameMode = config.wGameMode;
            szTutorial = StringUtility.UTF8BytesToString(config.szTutorial);
            // Copies TowerInfo element by element into a new array, so later changes to the source
            // array do not reach this object. A null source array throws here.
            int towerCount = config.TowerInfo.Length;
            TowerInfo = new uint[towerCount];
            for (int i = 0; i < towerCount; i++)
            {
                TowerInfo[i] = config.TowerInfo[i];
            }
            // The casts to int happen in the default unchecked context. A source value above
            // 2147483647 wraps to a negative number instead of throwing.
            dwStartCoin = (int)config.dwStartCoin;
            wStartLuoboHp = config.wStartLuoboHp;
            dwClearBaseScore = (int)config.dwClearBaseScore;

            dwBaseExp = config.dwBaseExp;
            dwFailExp = config.dwFailExp;

            bRandomTower = config.bRandomTower;
            dwRandomTowerCost = (int)config.dwRandomTowerCost;
            dwMaxTime = config.dwMaxTime;
            szBossIcon = StringUtility.UTF8BytesToString(config.szBossIcon);
            dwMonsterHpAddition = config.dwMonsterHpAddition;
            dwMonsterAtkAddition = config.dwMonsterAtkAddition;
            // Assigning an array copies only the reference. The same applies to astDifficultyCfg,
            // astInnerBuyInfo and MonsterList, so they stay shared with the raw record.
            ItemHpAddition = config.ItemHpAddition;
            dwPathLength = config.dwPathLength;

            dwFortBaseScore = config.dwFortBaseScore;
            dwFortScoreDecRate = config.dwFortScoreDecRate;

            wNewNeutralHouseId = config.wNewNeutralHouseId;
            wTipTowerID = config.wTipTowerID;
            wNewTowerId = config.wNewTowerId;
            wTreasurePrefabIndex = config.wTreasurePrefabIndex;

            bIsHaveHero = config.bIsHaveHero;
            iEvaluateParam2 = config.iEvaluateParam2;
            iEvaluateParam3 = config.iEvaluateParam3;

            astDifficultyCfg = config.astDifficultyCfg;

            bInnerBuyCount = config.bInnerBuyCount;
            astInnerBuyInfo = config.astInnerBuyInfo;

            dwDropMpRate = (int)config.dwDropMpRate;
            dwDropMpMax = (int)config.dwDropMpMax;

            wClearBlockAwardType = config.wClearBlockAwardType;
            bHeroSkillCanUseNum = config.bHeroSkillCanUseNum;
            bHeroCanUseFever = config.bHeroCanUseFever;
            bHeroCanUseFriend = config.bHeroCanUseFriend;
            bHeroCanDrag = config.bHeroCanDrag;
            bHeroCanCharge = config.bHeroCanCharge;

            bAdviceMinLevel = config.bAdviceMinLevel;
            bAdviceMaxLevel = config.bAdviceMaxLevel;
            wMinPlayerLv = config.wMinPlayerLv;
            bIsPureMode.Value = config.bIsPureMode;
            bIsSmall = config.bIsSmall;
            SuccessVideo = StringUtility.UTF8BytesToString(config.szSuccessVideo);
            LuoboName = StringUtility.UTF8BytesToString(config.szGuardingMesh);
            LuoboScale = config.fScale;
            EnterNum = config.iChallengesNumber;
            RewardExp = config.iClearExperience;
            RewardGold = config.iClearGold;
            Power = config.wEnergyConsumption;
            Description = StringUtility.UTF8BytesToString(config.szLevelTarget);

            Difficulty = config.iDifficultyLevel;
            TowerExp = config.iHeroExp;
            MosterCount = config.iMonsterCount;
            MonsterList = config.astMonsterList;
            string ItemListStr = StringUtility.UTF8BytesToString(config.szAccordingDrop);
            // Splitting on '|' turns "a|b" into {"a", "b"}. An empty converted string gives a
            // one-element array holding "" rather than an empty array.
            ItemList = ItemListStr.Split(new Char[] { '|' });
            ChapterName = StringUtility.UTF8BytesToString(config.szChapterName);
            WipeItemID = config.wWipeItemId;
            LastLevelId = config.wBeforeCheck;
            NextLevelId = config.wAfterCheck;

            HeartMonsterId = config.wHeartMonsterID;
            WallMonsterId = config.wWallMonsterID;

            szConversationBegin = StringUtility.UTF8BytesToString(config.szConversationBegin);
            iConversationDelay = config.iConversationDelay;
            szConversationOver = StringUtility.UTF8BytesToString(config.szConversationOver);

            CopyDifficulty = config.iCopyDifficulty;
            BossDelay = config.iBsDelay;
            CardDelay = config.iCdDelay;
            CamDelay = config.iCmDelay;

            FitFightScore = config.wFitFightScore;
            FitFightScoreRit = config.wFitFightScoreRit;
            LevelIcon = StringUtility.UTF8BytesToString(config.szLevelIcon);
            // IsBoss is false for any positive iIsBoss and true for zero or a negative value. For
            // example, iIsBoss = 1 gives false and iIsBoss = 0 gives true.
            if (config.iIsBoss > 0)
                IsBoss = false;
            else
                IsBoss = true;
            MaxCoin = config.dwMaxCoin;

            // Builds a new list on each call, so paths from an earlier CopyFrom are discarded
            // instead of appended to.
            EffectPaths = new List<uint>();  
            // Reads only the first bPathEffectNum entries, not the whole array. If that count is
            // larger than the array, indexing throws partway through and leaves the list partly
            // filled.
            for (int i = 0; i < config.bPathEffectNum; ++i)
            {
                EffectPaths.Add(config.EffectPaths[i]);
            }

            //辅助灌塔
            assTowers = new List<RESINFO.AssistInTower>();
            // Works like the effect-path loop: the count comes from bAssistInTowerNum, and a count
            // larger than astAssistInTowers throws during the loop.
            for (int i = 0; i < config.bAssistInTowerNum; ++i)
            {
                assTowers.Add(config.astAssistInTowers[i]);
            }
        }
    }

    /// <summary>
    /// Holds level, area and timing values with no behavior of its own. Nothing shown here fills or
    /// reads it.
    /// </summary>
    public class LevelSwitchInfo
    {
        public ushort LevelID;
        public ushort AreaID;
        public ulong StartTime;
        public ulong FinishTime;
        public string SceneName;
        public string DisplayName;
        public string AreaName;
        public string AreaIconName;
    }
}
