/*
 * Holds the state of the level being played in static fields. SetCurrentLevel looks up a level's
 * config through LevelDataManager and copies the basic values on every call. Only when the level
 * or the effective difficulty changes does it also reload the scene, hero, reward and drop values
 * and clear the per-level tracking. The mode flags are derived from GameMode and the pure and
 * proving flags. CurLevelDifficulty honours the selected difficulty only on normal levels, and
 * that choice picks the difficulty config row, ItemHpAddition and the MaxLuoHp and StartLuoHp
 * values. A static constructor hooks logout so the difficulty, endless batch, mode flags and
 * placed-tower set go back to their defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Logical;
using Assets.Scripts.Logical.Online;
using PkgCS;
using RESINFO;

namespace Assets.Scripts.Info
{
    public class CurrentLevelInfo
    {
        /// <summary>
        /// Written only by SetCurrentLevel. DifficultyConfig and RefreshDifficultyCfg check it for
        /// null, but GetInnerBuyInfo and GetTreasurePrefabIndex read it directly, so a level must
        /// have been set before they are called.
        /// </summary>
        public static ResLevelCryptoConfig Config;

        /// <summary>
        /// Looked up per level in SetCurrentLevel and may be null. When present, its SceneName and
        /// DisplayName take precedence over the ones in Config.
        /// </summary>
        public static LevelSwitchInfo SwithInfo;

        public static string CurrentSceneName;

        public static ushort CurrentSceneIndex;

        public static string DisplayName;

        public static string szBGM;

        public static int GameMode;

        public static ushort LastLevel = ushort.MaxValue;

        public static ushort CurrentLevel;

        public static bool UseCustomTower;

        public static ushort CurrentArea;

        public static ushort MonsterDataLevel;

        public static int GoldDropProp = 0;

        public static int StartCoin = 0;

        /// <summary>
        /// Reset from Config.wStartLuoboHp when a level is set or the difficulty changes, and
        /// forced to 1 when the effective difficulty is High. StartLuoHp is set equal to it at the
        /// same points.
        /// </summary>
        public static int MaxLuoHp = 0;

        public static int StartLuoHp = 0;

        public static bool IsRandomTower = false;

        public static int BuildRandomTowerCost = 0;

        public static uint MaxTime;

        public static string BossIcon = "";

        public static uint MonsterHpAddition = 0;

        public static uint MonsterAtkAddition = 0;

        public static uint ItemHpAddition = 0;

        public static uint PathLength = 0;

        public static bool IsHaveHero = false;

        public static bool HeroCanUseFever = true;

        public static bool HeroCanUseFriend = true;

        public static bool HeroCanDrag = true;

        public static bool HeroCanCharge = false;

        public static int HeroSkillCanUseNum = 0;

        public static int EndlessStartBatchIndex = 0;

        public static int AntModeStartBatch = 1;

        public static ushort ProvingDifficultLevel = 1;

        /// <summary>
        /// Raw selected difficulty; it is kept even in modes where CurLevelDifficulty reports Prim.
        /// </summary>
        private static LevelDifficulty sLevelDifficulty = LevelDifficulty.Prim;

        /// <summary>
        /// Effective difficulty recorded by the last SetCurrentLevel call. The next call compares
        /// against it to decide whether the level counts as changed.
        /// </summary>
        private static LevelDifficulty sLastDifficulty = LevelDifficulty.Prim;

        public static bool PlayTreasureMode = false;

        public static uint ClearBaseScore = 0;

        public static uint BaseExp = 0;

        public static uint FailExp = 0;

        public static ushort NewNeutralHouseId = 0;

        public static ushort NewTowerTipId = 0;

        public static ushort NewTowerGotId = 0;

        public static TowerCard NewTowerBeforeHandCard = null;

        public static Dictionary<uint, TowerCard> AvailableTowerCards;

        public static Dictionary<uint, TowerCard> PVPTowerCards;

        public static Dictionary<uint, TowerCard> PVPTowerCardsMy;

        public static Dictionary<uint, TowerCard> NewGuideCards;

        public static List<TowerGrid> CurrenTowertList = new List<TowerGrid>();

        public static string CurLevelTarget;

        public static bool HasTutorial = false;

        public static int OfflineBattleRatio = VDMath.FixRatio;

        public static uint DropMpRate = 0;

        public static uint DropMpMax = 0;

        public static IntSimpleCryptoWrapper AntiAbility = new IntSimpleCryptoWrapper();

        public static IntSimpleCryptoWrapper AntiStar = new IntSimpleCryptoWrapper();

        public static IntSimpleCryptoWrapper DeltaTeamAverageRatio = new IntSimpleCryptoWrapper();

        public static uint SelfTeamAbility = 0;

        public static uint OppTeamAbility = 0;

        public static uint SelfAssTowerAbility = 0;

        public static uint OppAssTowerAbility = 0;

        public static bool IsTutorialLevel = false;

        public static bool IsConfigLevel = false;

        public static RESINFO.DropItem[] DisplayDropItemList = null;//可显示的额外掉落，各种map都包含

        /// <summary>
        /// Cleared on logout and whenever SetCurrentLevel switches to a different level or
        /// difficulty.
        /// </summary>
        public static HashSet<uint> TowerTypeInMap = new HashSet<uint>();//记录地图上摆放过的塔种类

        public static int BuySkillUseCardCount = 0;//使用钻石购买技能卡的次数

        public static int BuyReviveUseCardCount = 0;//使用钻石购买复活的次数

        public static bool IsPureMode = false;

        public static bool IsProvingMode = false;

        /// <summary>
        /// Null until a level has been set. Otherwise it is the row of astDifficultyCfg at the
        /// index of CurLevelDifficulty, so non-normal modes always get the Prim row.
        /// </summary>
        public static ResLevelDifficultyConfig DifficultyConfig
        {
            get
            {
                return Config == null ? null : Config.astDifficultyCfg[(int)CurLevelDifficulty];
            }
        }

        /// <summary>
        /// A static constructor runs once, before the class is first used, so OnLogout is
        /// subscribed only once.
        /// </summary>
        static CurrentLevelInfo()
        {
            OnlineModule.LogoutEventDelg += OnLogout;
        }

        private static void OnLogout()
        {
            // Goes through the DifficultySelection setter so ItemHpAddition and the HP values
            // derived from the difficulty are refreshed as well.
            DifficultySelection = LevelDifficulty.Prim;
            EndlessStartBatchIndex = 0;
            IsPureMode = false;
            IsProvingMode = false;
            TowerTypeInMap.Clear();
        }


        /// <summary>
        /// Both backing lists start empty rather than null, but the setters accept any value,
        /// including null.
        /// </summary>
        private static List<uint> ms_towerCanBuild = new List<uint>();
        private static List<uint> list_towerforbattle = new List<uint>();

        public static List<uint> TowerCanBuild
        {
            get { return ms_towerCanBuild; }
            set { ms_towerCanBuild = value; }
        }

        public static List<uint> TowersForBattle
        {
            get { return list_towerforbattle; }
            set { list_towerforbattle = value; }
        }

        /// <summary>
        /// Reads the assist-in tower slots of CurrentLevel from LevelDataManager's table. It takes
        /// the first bAssistInTowerNum entries, skips id 0, and returns an empty list when the
        /// level is not in the table.
        /// </summary>
        public static List<uint> GetAssistInTowers()
        {
            List<uint> refTowersFilter = new List<uint>();
            ResLevelConfig resLevelConfig;
            if (ResDataSingleton<LevelDataManager>.Instance().LevelData.TryGetValue(CurrentLevel, out resLevelConfig))
            {
                for (int i = 0; i < resLevelConfig.bAssistInTowerNum; i++)
                {
                    if (resLevelConfig.astAssistInTowers[i].dwID != 0)
                        refTowersFilter.Add(resLevelConfig.astAssistInTowers[i].dwID);
                }
            }
            return refTowersFilter;
        }

        public static List<uint> TowersCanBuildByPlayer
        {
            get
            {
                // Works on a copy made by ToList, so TowersForBattle itself is never changed here.
                var TowersFilter = TowersForBattle;
                var result = TowersFilter.ToList();
                if (result != null && result.Count != 0)
                {
               //过滤助战塔，玩家不允许摆放
                    var refTowerFilter = GetAssistInTowers();
                    // Iterates from the end so that RemoveAt does not shift items not yet visited.
                    // Example: TowersForBattle {101, 102, 103} with assist tower 102 yields {101,
                    // 103}.
                    for (int j = result.Count - 1; j >= 0; j--)
                    {
                        if (refTowerFilter.Contains(result[j]))
                        {
                            result.RemoveAt(j);
                        }
                    }
                }
                return result;
            }
        }

        public static CSRTPvpPlayerInfo PvpMatchInfoMe = null;
        public static CSRTPvpPlayerInfo PvpMatchInfoOther = null;

        /// <summary>
        /// Returns the first non-null, active actor whose FSM AI is EFSMAI.Bose. A null list or no
        /// match gives null.
        /// </summary>
        public static Actor3D FindBossMonster(List<Actor3D> li)
        {
            if (null == li)
                return null;

            for (int i = 0; i < li.Count; i++)
            {
                if (li[i] != null && li[i].IsActive() && li[i].actorInfo.GetFsmAI() == EFSMAI.Bose)
                {
                    return li[i];
                }
            }
            return null;
        }

        public static int GetTowerCanBuildCount()
        {
            return ms_towerCanBuild.Count;
        }

        public static ActorMgr actorMgr = null;

        public static bool IsPVPMode
        {
            get
            {
                // True only for the raw mode values 6 and 7; the other mode checks compare against
                // GAME_MODE constants instead.
                return GameMode == 6 || GameMode == 7;
            }
        }

        public static bool IsEndlessMode
        {
            get
            {
                return GameMode == (int)GAME_MODE.ENDLESS;
            }
        }

        public static bool IsNormalLevel
        {
            get
            {
                // A level is normal only when GameMode is none of the six listed modes and neither
                // pure nor proving mode is on. This flag decides whether the chosen difficulty
                // applies at all.
                return GameMode != (int)GAME_MODE.ANT_ATTACK
                    && GameMode != (int)GAME_MODE.ENDLESS
                    && GameMode != (int)GAME_MODE.PVP_EQUAL
                    && GameMode != (int)GAME_MODE.PVP_FREE
                    && GameMode != (int)GAME_MODE.STORY_PHASETEST
                    && GameMode != (int)GAME_MODE.TOPSPEED
                    && !IsPureMode
                    && !IsProvingMode;
            }
        }

        public static LevelDifficulty CurLevelDifficulty
        {
            get
            {
                // Special modes always report Prim, so difficulty-specific values such as the HP
                // values, hero limits and config rows fall back to the base ones there.
                return IsNormalLevel ? sLevelDifficulty : LevelDifficulty.Prim;
            }
        }

        public static LevelDifficulty DifficultySelection
        {
            get
            {
                return sLevelDifficulty;
            }
            set
            {
                // Setting the selection immediately reapplies ItemHpAddition and the HP values
                // through RefreshDifficultyCfg. The hero fields are not touched here; they are
                // only set inside SetCurrentLevel.
                sLevelDifficulty = value;
                RefreshDifficultyCfg();
            }
        }

        public static int AntIQ = 0;

        public static int AntHP = 0;

        public static int AntAtk = 0;

        public static int AntBattleAbt = 0;

        public static uint GangChapter;

        public static int GangDungeonMonsterInitialHp;

        public static int GangDungeonMonsterTotalHp;

        public static int GangDungeonDamage;

        public static int GangDungeonMonsterRemainHp;

        public static RESINFO.BtlInnerBuyInfo GetInnerBuyInfo(INNERBUY_TYPE innerbuyType)
        {
            RESINFO.BtlInnerBuyInfo ret = null;
            // Linear scan of the first bInnerBuyCount entries. It returns the first entry whose
            // bType equals the requested type, or null when none matches.
            for (int i = 0; i < Config.bInnerBuyCount; i++)
            {
                RESINFO.BtlInnerBuyInfo item = Config.astInnerBuyInfo[i];
                if (item.bType == (byte)innerbuyType)
                {
                    ret = item;
                    break;
                }
            }

            return ret;
        }

        public static void SetCurrentLevel(ushort level, List<uint> towerCanBuild = null)
        {
            ResLevelCryptoConfig resLevelConfig = ResDataSingleton<LevelDataManager>.Instance().GetLevelConfig(level);
            // An unknown level leaves every field unchanged.
            if (resLevelConfig == null)
            {
                return;
            }            
            // This is evaluated before GameMode and IsPureMode are overwritten below, so
            // CurLevelDifficulty here still reflects the previous level's mode. It is true on the
            // first call, for a different level number, or when the effective difficulty differs
            // from the one recorded last time.
            bool bChangeLevel = (Config == null )|| (Config.wLevel != resLevelConfig.wLevel || CurLevelDifficulty != sLastDifficulty);

            CurrentLevel = resLevelConfig.wLevel;
            CurrentArea = resLevelConfig.wArea;
            UseCustomTower = resLevelConfig.bUseChoosedTower;
            MonsterDataLevel = resLevelConfig.wMonstDataLevel;
            GameMode = resLevelConfig.wGameMode;

            Config = resLevelConfig;
            szBGM = Config.szBGM;
            SwithInfo = ResDataSingleton<LevelDataManager>.Instance().GetLevelSwitchInfo(level);
            // Recorded for the next call's comparison.
            sLastDifficulty = CurLevelDifficulty;
            IsPureMode = resLevelConfig.bIsPureMode.Value > 0;
            // Every call turns proving mode off and resets its difficulty to 1, even when the
            // level did not change.
            ProvingDifficultLevel = 1;
            IsProvingMode = false;
            MaxLuoHp = Config.wStartLuoboHp;
            // High difficulty fixes the HP at 1 regardless of the configured value.
            if(CurLevelDifficulty == LevelDifficulty.High)
            {
                MaxLuoHp = 1;
            }
            StartLuoHp = MaxLuoHp;
            // Same level and difficulty: only the fields above are refreshed. The scene, hero,
            // reward and drop fields keep their previous values.
            if (!bChangeLevel)
            {
                return;
            }
            CurrentSceneName = (SwithInfo != null) ? SwithInfo.SceneName : Config.SceneName;
            DisplayName = (SwithInfo != null) ? SwithInfo.DisplayName : Config.DisplayName;
            CurrentSceneIndex = Config.wSceneTileIndex;

            // The name is cut at the first '\0' only when that character is past position 0. For
            // example, "Level1\0\0" gives index 6 and becomes "Level1".
            int index = CurrentSceneName.IndexOf('\0');
            if (index > 0)
            {
                CurrentSceneName = CurrentSceneName.Remove(index);
            }         

            IsRandomTower = Convert.ToBoolean(Config.bRandomTower);
            BuildRandomTowerCost = Config.dwRandomTowerCost;
            MaxTime = Config.dwMaxTime;
            BossIcon = Config.szBossIcon;
            MonsterHpAddition = Config.dwMonsterHpAddition;
            MonsterAtkAddition = Config.dwMonsterAtkAddition;
            PathLength = Config.dwPathLength;
            ClearBaseScore = (uint)Config.dwClearBaseScore;
            BaseExp = Config.dwBaseExp;
            FailExp = Config.dwFailExp;
            IsHaveHero = (Config.bIsHaveHero == 0) ? false : true;
            HeroCanUseFever = (Config.bHeroCanUseFever == 0) ? false : true;
            HeroCanUseFriend = (Config.bHeroCanUseFriend == 0) ? false : true;
            // Outside Prim, dragging and charging are always allowed and the skill use count is
            // fixed at 4. In Prim, the config flags decide.
            HeroCanDrag = CurLevelDifficulty != LevelDifficulty.Prim || Config.bHeroCanDrag != 0;
            HeroCanCharge = CurLevelDifficulty != LevelDifficulty.Prim || Config.bHeroCanCharge != 0;
            HeroSkillCanUseNum = (CurLevelDifficulty != LevelDifficulty.Prim ? 4 : Config.bHeroSkillCanUseNum);
            DropMpMax = (uint)Config.dwDropMpMax;
            DropMpRate = (uint)Config.dwDropMpRate;

            // Reapplies ItemHpAddition and the HP values after the level switch.
            RefreshDifficultyCfg();

            TowerTypeInMap.Clear();//记录地图上摆放过的塔种类
            // Starts the diamond purchase counters from zero for the new level.
            ClearConsumablesFlag();
        }

        private static void ClearConsumablesFlag()
        {
            BuySkillUseCardCount = 0;
            BuyReviveUseCardCount = 0;
        }

        private static void RefreshDifficultyCfg()
        {
            if (Config != null)
            {
                // Indexed by the effective difficulty, so the config array needs an entry for each
                // difficulty value used.
                ItemHpAddition = Config.ItemHpAddition[(int)CurLevelDifficulty];
                if (CurLevelDifficulty == LevelDifficulty.High)
                {
                    MaxLuoHp = 1;
                }
                else
                {
                    MaxLuoHp = Config.wStartLuoboHp;
                }
                StartLuoHp = MaxLuoHp;
            }
        }

        public static ushort GetTreasurePrefabIndex()
        {
            return Config.wTreasurePrefabIndex;
        }

        public static TowerCard GetAvailableTowerCard(uint cardType)
        {
            TowerCard ret = null;
            // Returns null when the type is absent. AvailableTowerCards must already have been
            // assigned.
            AvailableTowerCards.TryGetValue(cardType, out ret);
            return ret;
        }
       
        public static void Reset()
        {
            ClearConsumablesFlag();
        }

        public static void ResetPVPTowerList()
        {
            // Creates the dictionary on first use, so later lookups find an existing, empty
            // dictionary.
            if (null == PVPTowerCards) PVPTowerCards = new Dictionary<uint, TowerCard>();
            PVPTowerCards.Clear();
        }

        public static TowerCard GetPVPTowerCard(uint cardid)
        {
            // Returns null when the card is absent. PVPTowerCards must exist first, for example
            // after ResetPVPTowerList.
            TowerCard ret = null;
            PVPTowerCards.TryGetValue((ushort)cardid, out ret);
            return ret;
        }

        public static TowerCard GetMyPVPTowerCard(uint cardid)
        {
            TowerCard ret = null;
            PVPTowerCardsMy.TryGetValue((ushort)cardid, out ret);
            return ret;
        }

        public static TowerCard GetNewGuideCard(uint cardid)
        {
            TowerCard ret = null;
            NewGuideCards.TryGetValue((ushort)cardid, out ret);
            return ret;
        }

        public static void PVPMatchNtf(CSMsgResult result, CSPKG msg)
        {
            int res = (int)result;
            // Only a successful notification with a message does anything. It clears the sign-up
            // flag, pops PvpPrepareForm if that form is on top, then pushes PvpMatchForm and hands
            // it the match notification.
            if(CSMsgResult.kSuccess == result && msg != null)
            {
                ResDataSingleton<PvpManager>.Instance().isPvpSighUp = false;
                PkgCS.CSRTPvpMatchNtf ntf = msg.stBody.stCSRTPvpMatchNtf;

                if(FormManager.Instance().IsTopmostFormByName("PvpPrepareForm")) FormManager.Instance().PopForm();
                PvpMatchForm form = (PvpMatchForm)FormManager.Instance().PushForm("PvpMatchForm", true);
                form.showMatchDetail(ntf);
            }
            
        }

    }

}
