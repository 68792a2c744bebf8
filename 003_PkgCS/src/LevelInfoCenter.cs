/*
 * Builds the level handler objects for the current game mode and tears them down again.
 * LoadInfoEnd reads CurrentLevelInfo's mode and level, creates a BaseLevel subclass and registers
 * it with GameEventMgr. It also pushes the mode's UI forms and sets the background music, the
 * VDMath seed and LevelMgr's server-time flag. Two-sided modes also fill extlevelHandle, and the
 * PVP dota handles are linked to each other. LoadInfoEnd overwrites the handles without releasing
 * earlier ones; ClearLevel is what restarts, clears and nulls them.
 */
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Info;
using UnityEngine;
using Assets.Scripts.Common;
using Assets.Scripts.Scripts3D.GUI.Boss;
using Assets.Scripts.Framework;

public class LevelInfoCenter
{
    /// <summary>
    /// levelHandle is the player's side; extlevelHandle is the opposing side and is assigned only
    /// in the PVP and PVP dota paths. ClearLevel resets both to null.
    /// </summary>
    public BaseLevel levelHandle = null;
    public BaseLevel extlevelHandle = null;


    /// <summary>
    /// Created during type initialization, so Instance hands out this same object unless _instance
    /// is set to null.
    /// </summary>
    private static LevelInfoCenter _instance = new LevelInfoCenter();
    public static LevelInfoCenter Instance()
    {
        if (_instance == null)
            _instance = new LevelInfoCenter();
        return _instance;
    }

    public void LoadInfoEnd()
    {
        // A level counts as a boss level only when its id is in LevelCryptoData and flagged
        // IsBoss; unknown ids take the normal-level branches.
        bool isBossLevel = false;

        if (ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.ContainsKey(CurrentLevelInfo.CurrentLevel))
        {
            isBossLevel = ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData[CurrentLevelInfo.CurrentLevel].IsBoss;
        }

        // GameMode is stored as an int, so each case casts the enum. GAME_MODE_WILD and unlisted
        // modes leave both handles as they were.
        switch (CurrentLevelInfo.GameMode)
        {
            case (int)GameMode.GAME_MODE_CITY:
                {
                    MainCity handle = new MainCity();
                    this.levelHandle = handle;
                    SingletonObj<GameEventMgr>.Get().AddGameEvent(levelHandle);
                    CurrentLevelInfo.szBGM = "city_bgm";
                }
                break;
            case (int)GameMode.GAME_MODE_PVE:

                // Boss levels push FightForm with false and normal levels with true; in both
                // branches the level is registered and HealthBarPrefab is pushed before the fight
                // form is attached.
                if (isBossLevel)
                {
                    levelHandle = new BossLevel();
                    SingletonObj<GameEventMgr>.Get().AddGameEvent(levelHandle);
                    MonoSingleton<FormManager>.Instance().PushForm("HealthBarPrefab", true);
                    levelHandle.fightForm = MonoSingleton<FormManager>.Instance().PushForm("FightForm", false) as BaseFightForm;
                }
                else
                {
                    levelHandle = new NormalLevel(0);
                    SingletonObj<GameEventMgr>.Get().AddGameEvent(levelHandle);
                    MonoSingleton<FormManager>.Instance().PushForm("HealthBarPrefab", true);
                    levelHandle.fightForm = MonoSingleton<FormManager>.Instance().PushForm("FightForm", true) as BaseFightForm;

                }

                // Reseeds VDMath with the fixed value 10 after the level objects are constructed.
                VDMath.ResetRandom(10);

                // PVE turns the LevelMgr server-time flag off; only the live PVP branch below
                // turns it on.
                SingletonObj<LevelMgr>.Get().userServerTime = false;
                break;
            case (int)GameMode.GAME_MODE_PVP:
                {
                    // In a replay both sides are registered before ReplayMgr dispatches its stored
                    // messages, so those messages reach the handlers. This branch leaves
                    // userServerTime at its previous value.
                    if (MonoSingleton<ReplayMgr>.Instance().bReplay)
                    {
                        CurrentLevelInfo.szBGM = "";

                        VDMath.ResetRandom(10);
                        levelHandle = new PVPLevelSelfReplay();
                        SingletonObj<GameEventMgr>.Get().AddGameEvent(levelHandle);

                        extlevelHandle = new PVPLevelEnemy();
                        SingletonObj<GameEventMgr>.Get().AddGameEvent(extlevelHandle);
                        MonoSingleton<ReplayMgr>.Instance().DispatchAllMsg();
                    }
                    else
                    {
                        CurrentLevelInfo.szBGM = "";

                        VDMath.ResetRandom(10);
                        levelHandle = new PVPLevelSelf();
                        SingletonObj<GameEventMgr>.Get().AddGameEvent(levelHandle);

                        extlevelHandle = new PVPLevelEnemy();
                        SingletonObj<GameEventMgr>.Get().AddGameEvent(extlevelHandle);

                        SingletonObj<LevelMgr>.Get().userServerTime = true;
                    }

                }
                break;
            // The gather mode creates a LevelMap with no forms and does not reseed VDMath.
            case (int)GameMode.GAME_MODE_GATHER:
                {
                    CurrentLevelInfo.szBGM = "";
                    levelHandle = new LevelMap();
                    SingletonObj<GameEventMgr>.Get().AddGameEvent(levelHandle);
                }
                break;
            case (int)GameMode.GAME_MODE_LOOTMAP:
                {
                    CityMap handle = new CityMap();
                    this.levelHandle = handle;
                    SingletonObj<GameEventMgr>.Get().AddGameEvent(levelHandle);
                    CurrentLevelInfo.szBGM = "city_bgm";
                }
                break;

            case (int)GameMode.GAME_MODE_ESPEDITION:

                // Mirrors the PVE branch with the expedition level classes, and tags each handle
                // with LevelType.Espedlevel.
                if (isBossLevel)
                {
                    levelHandle = new EspeditionLevel();
                    SingletonObj<GameEventMgr>.Get().AddGameEvent(levelHandle);
                    MonoSingleton<FormManager>.Instance().PushForm("HealthBarPrefab", true);
                    levelHandle.fightForm = MonoSingleton<FormManager>.Instance().PushForm("FightForm", false) as BaseFightForm;
                    levelHandle.lvTp = LevelType.Espedlevel;
                }
                else
                {
                    levelHandle = new EspeditionNormalLevel();
                    SingletonObj<GameEventMgr>.Get().AddGameEvent(levelHandle);
                    MonoSingleton<FormManager>.Instance().PushForm("HealthBarPrefab", true);
                    levelHandle.fightForm = MonoSingleton<FormManager>.Instance().PushForm("FightForm", true) as BaseFightForm;
                    levelHandle.lvTp = LevelType.Espedlevel;
                }

                VDMath.ResetRandom(10);

                SingletonObj<LevelMgr>.Get().userServerTime = false;
                break;

            case (int)GameMode.GAME_MODE_PVPDOTA:
                CaseGAME_MODE_PVPDOTA();
                break;
            case (int)GameMode.GAME_MODE_WILD:
                break;

            // Match PVP repeats the PVE setup step for step, including seed 10 and server time
            // off.
            case (int)GameMode.GAME_MODE_MATCH_PVP:

                if (isBossLevel)
                {
                    levelHandle = new BossLevel();
                    SingletonObj<GameEventMgr>.Get().AddGameEvent(levelHandle);
                    MonoSingleton<FormManager>.Instance().PushForm("HealthBarPrefab", true);
                    levelHandle.fightForm = MonoSingleton<FormManager>.Instance().PushForm("FightForm", false) as BaseFightForm;
                }
                else
                {
                    levelHandle = new NormalLevel(0);
                    SingletonObj<GameEventMgr>.Get().AddGameEvent(levelHandle);
                    MonoSingleton<FormManager>.Instance().PushForm("HealthBarPrefab", true);
                    levelHandle.fightForm = MonoSingleton<FormManager>.Instance().PushForm("FightForm", true) as BaseFightForm;
                }

                VDMath.ResetRandom(10);

                SingletonObj<LevelMgr>.Get().userServerTime = false;
                break;

            // The gang dungeon has no boss check and uses GangDungeonFightForm in place of
            // FightForm.
            case (int)GameMode.GAME_MODE_GANG_DUNGEON:
                {
                    levelHandle = new GangLevel(0);
                    SingletonObj<GameEventMgr>.Get().AddGameEvent(levelHandle);
                    MonoSingleton<FormManager>.Instance().PushForm("HealthBarPrefab", true); //进度条
                    levelHandle.fightForm =
                        MonoSingleton<FormManager>.Instance().PushForm("GangDungeonFightForm", true) as
                            BaseFightForm;

                    VDMath.ResetRandom(10);

                    SingletonObj<LevelMgr>.Get().userServerTime = false;
                }
                break;

            // Both PVP_LO modes share this setup. The music depends on the static
            // SLGMapLevel.nowMapType: the opera map type gets "battle_bgm_0", and any other type
            // gets "city_bgm".
            case (int)GameMode.GAME_MODE_PVP_LO:
            case (int)GameMode.GAME_MODE_PVP_LO_HANDLR:
                {
                    var slgpvpmap = new SLGMapLevel();
                    CurrentLevelInfo.szBGM = SLGMapLevel.nowMapType == PkgCS.eMapType.eMapTypeOpera ? "battle_bgm_0" : "city_bgm";
                    slgpvpmap.slgMapForm = MonoSingleton<FormManager>.Instance().PushForm("SLGMapForm", false) as SLGMapForm;
                    this.levelHandle = slgpvpmap;
                    SingletonObj<GameEventMgr>.Get().AddGameEvent(levelHandle);
                }
                break;

            // Same as GAME_MODE_LOOTMAP except the CityMap is flagged with bLoginModel.
            case (int)GameMode.GAME_MODE_CITY_GUIDE://开场动画新手引导
                {
                    CityMap handle = new CityMap();
                    handle.bLoginModel = true;
                    this.levelHandle = handle;
                    SingletonObj<GameEventMgr>.Get().AddGameEvent(levelHandle);
                    CurrentLevelInfo.szBGM = "city_bgm";
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Both sides take their map config from MyPvpMapIdDefend, so self and enemy use the same map.
    /// Only the defend card list is passed, and the enemy level is fixed at 1. Each handle points
    /// at the other through otherHandle, and the casts require both to be PVPDotaLevel subclasses.
    /// isSetDefend is cleared at the end, so the next PVP dota load takes the attack path.
    /// </summary>
    private void CaseGAME_MODE_PVPDOTA_Defend()
    {
        //点击设置塔防 将从这里进入游戏
        //组合地图信息
        RESINFO.ResStudyMap fakeMapInfo = ResDataSingleton<PvpDotaDataMgr>.Instance().GetResStudyMapById(ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpMapIdDefend);//设置塔防的时候需要这句话找到我自己的地图
        RESINFO.ResStudyMap fakeMapInfoEnemy = ResDataSingleton<PvpDotaDataMgr>.Instance().GetResStudyMapById(ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpMapIdDefend);//设置塔防的时候需要这句话找到我自己的地图
        CombinMap handleMap = CombinMap.CombinMapByStr(fakeMapInfo.wMapID, fakeMapInfoEnemy.wMapID);
        ssLogger.LogError(string.Format("seed = {0}", ResDataSingleton<PvpDotaDataMgr>.Instance().RamdomSeek));
        // The seed comes from PvpDotaDataMgr.RamdomSeek and is logged through LogError before both
        // sides are built.
        VDMath.ResetRandom(ResDataSingleton<PvpDotaDataMgr>.Instance().RamdomSeek);

        Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PushForm("HealthBarPrefab", true);
        PvpDotaManager tmpLevelMgr = new PvpDotaManager();
        tmpLevelMgr.init(handleMap, ResDataSingleton<PvpDotaDataMgr>.Instance().GetMyPvpTeamDefendCardItem(), null);

        PvpDotaLevelSelf self = new PvpDotaLevelSelf(tmpLevelMgr);
        self.MapID = fakeMapInfo.wMapID;
        self.MapConfig = fakeMapInfo;
        self.MyPlayerLv = (int)Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Level.Value;

        levelHandle = self;
        levelHandle.lvTp = LevelType.PVPlevel;


        PvpDotaLevelEnermy enermy = new PvpDotaLevelEnermy(tmpLevelMgr);
        enermy.MapConfig = fakeMapInfoEnemy;
        enermy.MapID = fakeMapInfoEnemy.wMapID;
        enermy.MyPlayerLv = 1;

        extlevelHandle = enermy;

        extlevelHandle.lvTp = LevelType.PVPlevel;

        ((PVPDotaLevel)levelHandle).otherHandle = (PVPDotaLevel)extlevelHandle;
        ((PVPDotaLevel)extlevelHandle).otherHandle = (PVPDotaLevel)levelHandle;

        SingletonObj<GameEventMgr>.Get().AddGameEvent(levelHandle);
        SingletonObj<GameEventMgr>.Get().AddGameEvent(extlevelHandle);
        Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PushForm("Pvpdotaui", true);
        Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PushForm("PvpDotaFightForm", true);
        ResDataSingleton<PvpDotaDataMgr>.Instance().isSetDefend = false;

        // PvpDotaFightForm.Instance is read only after that form has been pushed above.
        levelHandle.fightForm = PvpDotaFightForm.Instance;
        SingletonObj<LevelMgr>.Get().userServerTime = false;
    }

    /// <summary>
    /// Server time is turned off first. The attacking team's mapIndex gives this side's map and the
    /// defending team's gives the enemy's, and each side gets its team's cards. The player level
    /// comes from the stored attack team data during a replay, and from the live player otherwise.
    /// Both sides get a tower max level, unlike the defend setup.
    /// </summary>
    private void CaseGAME_MODE_PVPDOTA_Attack()
    {
        SingletonObj<LevelMgr>.Get().userServerTime = false;
        int selfMapId = (int)ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoAttake.mapIndex;
        int otherMapId = (int)ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.mapIndex;
        RESINFO.ResStudyMap fakeMapInfo = ResDataSingleton<PvpDotaDataMgr>.Instance().GetResStudyMapById((uint)selfMapId);
        RESINFO.ResStudyMap fakeMapInfoEnemy = ResDataSingleton<PvpDotaDataMgr>.Instance().GetResStudyMapById((uint)otherMapId);
        // The combined map is built from this side's map id first, then the enemy's.
        CombinMap handleMap = CombinMap.CombinMapByStr(fakeMapInfo.wMapID, fakeMapInfoEnemy.wMapID);
        ssLogger.LogError(string.Format("seed = {0}", ResDataSingleton<PvpDotaDataMgr>.Instance().RamdomSeek));
        VDMath.ResetRandom(ResDataSingleton<PvpDotaDataMgr>.Instance().RamdomSeek);



        Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PushForm("HealthBarPrefab", true);
        PvpDotaManager tmpLevelMgr = new PvpDotaManager();
        tmpLevelMgr.init(handleMap, ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoAttake.cardsInfo, ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.cardsInfo);

        PvpDotaLevelSelf self = new PvpDotaLevelSelf(tmpLevelMgr);
        self.MapID = selfMapId;
        self.MapConfig = fakeMapInfo;
        if (ResDataSingleton<PvpDotaDataMgr>.Instance().isReplay)
        {
            self.MyPlayerLv = (int)ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoAttake.level;
        }
        else
            self.MyPlayerLv = (int)Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Level.Value;

        //将我的塔防最高等级传进来
        self.TowerMaxLv = ResDataSingleton<PvpDotaDataMgr>.Instance().GetCombatTowerMaxLevel();

        levelHandle = self;

        levelHandle.lvTp = LevelType.PVPlevel;

        PvpDotaLevelEnermy enermy = new PvpDotaLevelEnermy(tmpLevelMgr);
        enermy.MapConfig = fakeMapInfoEnemy;
        enermy.MapID = otherMapId;
        enermy.MyPlayerLv = (int)ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.level;
        enermy.TowerMaxLv = ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.GetTowerMaxLv();
        extlevelHandle = enermy;

        extlevelHandle.lvTp = LevelType.PVPlevel;

        ((PVPDotaLevel)levelHandle).otherHandle = (PVPDotaLevel)extlevelHandle;
        ((PVPDotaLevel)extlevelHandle).otherHandle = (PVPDotaLevel)levelHandle;

        SingletonObj<GameEventMgr>.Get().AddGameEvent(levelHandle);
        SingletonObj<GameEventMgr>.Get().AddGameEvent(extlevelHandle);
        Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PushForm("Pvpdotaui", true);
        Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PushForm("PvpDotaFightForm", true);

        levelHandle.fightForm = PvpDotaFightForm.Instance;
    }

    private void CaseGAME_MODE_PVPDOTA()
    {
        // isSetDefend decides between the defend-setup path and the attack path; the defend path
        // resets the flag itself.
        if (ResDataSingleton<PvpDotaDataMgr>.Instance().isSetDefend)
        {
            CaseGAME_MODE_PVPDOTA_Defend();
        }
        else
        {
            CaseGAME_MODE_PVPDOTA_Attack();
        }
    }

    /// <summary>
    /// Both sides share one PvpFightForm. The cast needs levelHandle to be a NormalLevel and
    /// extlevelHandle to be non-null, or it throws.
    /// </summary>
    public void initPvpFightForm()
    {
        levelHandle.fightForm = MonoSingleton<FormManager>.Instance().PushForm("PvpFightForm", true) as BaseFightForm;
        extlevelHandle.fightForm = ((NormalLevel)levelHandle).fightForm;
        MonoSingleton<FormManager>.Instance().PushForm("HealthBarPrefab", true);
    }

    public void ClearLevel()
    {

        // Restores normal time speed in case the level changed it.
        Time.timeScale = 1.0f;
        // Events are cleared and GameEventMgr is stopped before the handles are restarted and
        // cleared; each handle is null-checked, so this also works with no level loaded.
        SingletonObj<GameEventMgr>.Get().ClearEvent();
        SingletonObj<GameEventMgr>.Get().Start = false;
        if (null != this.levelHandle)
        {
            this.levelHandle.RestartGame();
            this.levelHandle.ClearLevelInfo();
        }
        if (null != extlevelHandle)
        {
            this.extlevelHandle.RestartGame();
            this.extlevelHandle.ClearLevelInfo();
        }

        levelHandle = null;
        extlevelHandle = null;
    }
}
