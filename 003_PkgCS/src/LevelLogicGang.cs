/*
 * Runs gang dungeon levels as singleton finite-state-machine states: camera setup, then a loop
 * between a batch countdown and spawning that batch's groups. When batches run out and every
 * monster is dead, the level goes to a clean state. Once all battle towers are down or the end
 * time is not positive, it records the level's monster roster and goes to a timeout state.
 * GangLevelMonsterGroupInfo paces one group's spawns with FrameCompare and counts each spawn on
 * the level.
 */
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.GameSystem;
using Assets.Scripts.Info;
using FSM;

public class
    FsmsInitGangLevel :
        FSMState
{
    private static readonly FsmsInitGangLevel instance = new FsmsInitGangLevel();
    public static FsmsInitGangLevel Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Read by the countdown state on every tick; a value of 0 or less ends the level by timeout.
    /// </summary>
    public float GangDungeonEndTime;
    public override void Enter(FSMHandle handle)
    {
    }

    public override void Execute(FSMHandle handle)
    {
        SingletonObj<GameEventMgr>.Get().InitCamera();
        handle.ChangeState(FsmsGangLevelMonsterAndTime.Instance);
    }

    public override void Exit(FSMHandle handle)
    {
    }
}

public class
    FsmsGangLevelMonsterAndTime :
        FSMState
{
    private static readonly FsmsGangLevelMonsterAndTime instance =
        new FsmsGangLevelMonsterAndTime();
    public static FsmsGangLevelMonsterAndTime Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Restarts the countdown, steps to the next batch and shows every start point above 0 used by
    /// that batch. With no batch left, it hides start points through index 0.
    /// </summary>
    public override void Enter(FSMHandle handle)
    {
        GangLevel currentLevel = handle as GangLevel;
        if (null == currentLevel)
            return;
        currentLevel.MonsterBatchCd.Reset();
        currentLevel.StepToNextBatch();
        SpawnBatchInfo info = currentLevel.GetNowBatchInfo();
        if (info != null)
        {
            var monstersWithStartPoint =
                info.batchMonsterInfo.Where(i => i.startWaypointIndex > 0);
            foreach (var monsterInfo in monstersWithStartPoint)
            {
                currentLevel.SetStartPointShow(
                    monsterInfo.startWaypointIndex, true);
            }
        }
        else
        {
            currentLevel.SetStartPointShow(0, false);
        }
    }

    public override void Execute(FSMHandle handle)
    {
        GangLevel currentLevel = handle as GangLevel;
        if (null == currentLevel)
            return;
        // A missing batch waits for all monsters to die. Otherwise the batch starts after its
        // delay, when every monster is dead, or at once while SpawnMonsterCount is 0.
        SpawnBatchInfo info = currentLevel.GetNowBatchInfo();
        if (null == info)
        {
            if (currentLevel.GetActorMgr().IsAllMonsterDie())
            {
                handle.ChangeState(FsmsGangLevelClean.Instance);
            }
        }
        else if (currentLevel.MonsterBatchCd.SecondPass(info.startDelayMS / 1000.0f) ||
                 currentLevel.GetActorMgr().IsAllMonsterDie() ||
                 currentLevel.SpawnMonsterCount == 0)
        {
            currentLevel.RefreshBatchUi();
            handle.ChangeState(FsmsGangLevelUpdateMonsterGroups.Instance);
        }

        // This check runs on every tick, whichever batch branch ran above.
        if (currentLevel.TowerDieNum >=
                CurrentLevelInfo.TowersForBattle.Count ||
            FsmsInitGangLevel.Instance.GangDungeonEndTime <= 0)
        {
            currentLevel.TotalMonstersCount = (byte)
                ResDataSingleton<MonsterDataManager>.Instance().GetMonsterParamTable(
                    CurrentLevelInfo.MonsterDataLevel,
                    (int)CurrentLevelInfo.CurLevelDifficulty).Count;
            GangInfo.CurrentDungeonMonsterInfo.DungeonId =
                CurrentLevelInfo.GangChapter;
            GangInfo.CurrentDungeonMonsterInfo.LevelId =
                CurrentLevelInfo.CurrentLevel;
            GangInfo.CurrentDungeonMonsterInfo.GroupMonsterCount =
                currentLevel.TotalMonstersCount;
            currentLevel.AllMonsters.Clear();
            // Adds one entry per row of the monster parameter table. Each entry is the actor at
            // the same index of m_Camps[1], or null when that list is shorter. For example, 5 rows
            // and 3 actors give 3 actors followed by 2 nulls.
            for (int i = 0;
                i <
                ResDataSingleton<MonsterDataManager>.Instance().GetMonsterParamTable(
                    CurrentLevelInfo.MonsterDataLevel,
                    (int)CurrentLevelInfo.CurLevelDifficulty).Count; i++)
            {
                if (i < currentLevel.GetActorMgr().m_Camps[1].Count)
                {
                    currentLevel.AllMonsters.Add(
                        currentLevel.GetActorMgr().m_Camps[1][i]);
                }
                else
                {
                    currentLevel.AllMonsters.Add(default(Actor3D));
                }
            }

            handle.ChangeState(FsmsGangLevelTimeout.Instance);
        }
    }

    public override void Exit(FSMHandle handle)
    {
    }
}

public class
    FsmsGangLevelTimeout
    : FSMState
{
    private static readonly FsmsGangLevelTimeout instance =
        new FsmsGangLevelTimeout();
    public static FsmsGangLevelTimeout Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Work happens only on entry: report the timeout, destroy the handle and stop all sound.
    /// </summary>
    public override void Enter(FSMHandle handle)
    {
        GangLevel currentLevel = handle as GangLevel;
        if (null == currentLevel)
            return;
        currentLevel.OnFightTimeout();
        handle.Destroy();
        Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().StopAllSoundEffect();
        Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().StopBGM();
    }

    public override void Execute(FSMHandle handle)
    {
    }

    public override void Exit(FSMHandle handle)
    {
    }
}

public class
    FsmsGangLevelClean
    : FSMState
{
    private static readonly FsmsGangLevelClean instance =
        new FsmsGangLevelClean();
    public static FsmsGangLevelClean Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Same sequence as the timeout state, but it reports the dungeon cleared.
    /// </summary>
    public override void Enter(FSMHandle handle)
    {
        GangLevel currentLevel = handle as GangLevel;
        if (null == currentLevel)
            return;
        currentLevel.OnFightClean();
        handle.Destroy();
        Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().StopAllSoundEffect();
        Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().StopBGM();
    }

    public override void Execute(FSMHandle handle)
    {
    }

    public override void Exit(FSMHandle handle)
    {
    }
}

public class GangLevelMonsterGroupInfo
{
    public BatchMonsterInfo MonsterGroup;
    // 修正群组出怪间隔不起效果的问题
    private FrameCompare _beginFrame;
    private int _nowCreateCount;
    private readonly ulong _eachMonsterDelay;
    private readonly ulong _groupDelay;

    public ulong GroupDelay
    {
        get { return _groupDelay; }
    }

    private readonly GangLevel _level;

    public GangLevelMonsterGroupInfo(BatchMonsterInfo group, GangLevel level)
    {
        _beginFrame = null;
        MonsterGroup = group;
        _level = level;
        _nowCreateCount = 0;
        if (null == group)
            return;
        _eachMonsterDelay = Const.secondToFrame(group.eachMonsterDelayMS / 1000.0F);
        _groupDelay = Const.secondToFrame(group.curGroupDelayMS / 1000.0F);
    }

    /// <summary>
    /// Returns false when the group, level or its monster parameters are missing, or once
    /// monsterCnt monsters exist. The first spawn is immediate; later ones need more than
    /// _eachMonsterDelay frames. Returns true while waiting or after a spawn.
    /// </summary>
    public bool Tick()
    {
        if (MonsterGroup == null || _level == null ||
            null == _level.GetMonsterParam(MonsterGroup.monsterParamIndex))
        {
            return false;
        }
        if (null == _beginFrame)
        {
            _beginFrame = new FrameCompare();
        }
        if (_nowCreateCount >= MonsterGroup.monsterCnt)
            return false;
        if (!_beginFrame.FramePass(_eachMonsterDelay) && _nowCreateCount != 0)
            return true;
        CreateMonster();
        // Counts each spawn on the level, which lets the countdown stop starting batches at once.
        _level.SpawnMonsterCount++;
        _nowCreateCount++;
        _beginFrame.Reset();
        return true;
    }

    private void CreateMonster()
    {
        if (null == _level)
            return;
        var paramInfo = _level.GetMonsterParam(MonsterGroup.monsterParamIndex);
        if (paramInfo == null || null == MonsterGroup)
        {
            return;
        }
        _level.CreateMonster(paramInfo, EActorCamp.eMonsterCamp,
            MonsterGroup.pathIndex);
    }
}

//  Update monster to level state.
public class
    FsmsGangLevelUpdateMonsterGroups :
        FSMState
{
    private static readonly FsmsGangLevelUpdateMonsterGroups instance =
        new FsmsGangLevelUpdateMonsterGroups();
    public static FsmsGangLevelUpdateMonsterGroups Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Builds groups only for entries whose monster parameters exist and hides their start points.
    /// When none qualify, it goes straight back to the countdown, which steps to the next batch.
    /// </summary>
    public override void Enter(FSMHandle handle)
    {
        GangLevel currentLevel = handle as GangLevel;
        if (null == currentLevel)
            return;
        currentLevel.MonsterGroups.Clear();
        currentLevel.MonsterGroupDelay.Reset();
        SpawnBatchInfo info = currentLevel.GetNowBatchInfo();
        if (info == null || null == info.batchMonsterInfo)
            return;
        foreach (var monsterGroup in info.batchMonsterInfo)
        {
            if (null == currentLevel.GetMonsterParam(monsterGroup.monsterParamIndex))
            {
                continue;
            }
            GangLevelMonsterGroupInfo monsterInfo = new GangLevelMonsterGroupInfo(monsterGroup, currentLevel);
            currentLevel.MonsterGroups.Add(monsterInfo);
            currentLevel.SetStartPointShow(monsterGroup.startWaypointIndex, false);
        }

        if (currentLevel.MonsterGroups.Count == 0)
            handle.ChangeState(FsmsGangLevelMonsterAndTime.Instance);
    }

    /// <summary>
    /// Finishes only after every group has passed its delay and returned false from Tick.
    /// </summary>
    public override void Execute(FSMHandle handle)
    {
        GangLevel currentLevel = handle as GangLevel;
        bool isFinish = true;
        if (null != currentLevel)
        {
            foreach (var group in currentLevel.MonsterGroups)
            {
                if (currentLevel.MonsterGroupDelay.FramePass(group.GroupDelay))
                {
                    if (group.Tick()) isFinish = false;
                }
                else
                    isFinish = false;
            }
        }
        if (isFinish)
        {
            handle.ChangeState(FsmsGangLevelMonsterAndTime.Instance);
        }
    }

    /// <summary>
    /// Empties the group list so stale groups never carry into the next batch.
    /// </summary>
    public override void Exit(FSMHandle handle)
    {
        GangLevel currentLevel = handle as GangLevel;
        if (null != currentLevel)
        {
            currentLevel.MonsterGroups.Clear();
        }
    }
}
