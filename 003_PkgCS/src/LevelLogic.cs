/*
 * Runs monster waves and fight outcome for normal and PvP Dota levels as singleton
 * finite-state-machine states, each acting on the level passed in as the handle. A normal level
 * goes from camera setup to a batch countdown, then spawns every group of the current batch and
 * returns to the countdown, which steps to the next batch. When no batch remains, it waits in the
 * fight-end state until every monster is dead. MonsterGroupInfo paces the spawns of one group, and
 * FrameCompare gives all these timers elapsed level frames since a reset point. The PvP Dota
 * states reuse the normal ones and add tower building, a camera shake and checks on the opposing
 * side.
 */
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using Assets.Scripts.Info;

public class MonsterGroupInfo
{
    public BatchMonsterInfo monsterGroup;
    // 修正群组出怪间隔不起效果的问题
    private FrameCompare beginFrame = null;
    private int nowCreateCount = 0;
    /// <summary>
    /// Gap between consecutive spawns in frames, converted from eachMonsterDelayMS. It stays 0 when
    /// the group is null.
    /// </summary>
    private ulong _eachMonsterDelay = 0;

    /// <summary>
    /// Frames that must pass after the level's monsterGroupDelay reset before this group may start.
    /// The state code checks this value, not Tick.
    /// </summary>
    private ulong _groupDelay = 0;
    public ulong groupDelay { get { return _groupDelay; } }

    private NormalLevel level;

    public MonsterGroupInfo(BatchMonsterInfo group, NormalLevel level)
    {
        monsterGroup = group;
        this.level = level;
        nowCreateCount = 0;
        if (null != group)
        {
            _eachMonsterDelay = Const.secondToFrame(group.eachMonsterDelayMS / 1000.0f);
            _groupDelay = Const.secondToFrame(group.curGroupDelayMS / 1000.0f);
        }
    }

    /// <summary>
    /// Spawns at most one monster per call and reports whether the group is still active. The first
    /// monster appears at once; each later one needs more than _eachMonsterDelay frames since the
    /// previous spawn. With monsterCnt 3, the call that creates the third monster still returns
    /// true, and only the next call returns false. A null group or level returns false.
    /// </summary>
    public bool Tick()
    {
        if (monsterGroup == null || null == level)
        {
            return false;
        }
        // The timer is created on the first tick, which comes once the group delay has passed, not
        // when the group is constructed.
        if (null == beginFrame)
        {
            beginFrame = new FrameCompare();
        }
        if (nowCreateCount < monsterGroup.monsterCnt)
        {
            if (beginFrame.FramePass(_eachMonsterDelay) || nowCreateCount == 0)
            {
                CreateMonster();
                nowCreateCount++;
                beginFrame.Reset();
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Looks up the group's monster parameters on the level and spawns one monster-camp actor on
    /// the group's path. A missing parameter entry spawns nothing, but Tick still counts the
    /// attempt.
    /// </summary>
    void CreateMonster()
    {
        if (null == level)
            return;
        var paramInfo = level.GetMonsterParam(monsterGroup.monsterParamIndex);
        if (paramInfo == null || null == monsterGroup)
        {
            return;
        }
        level.CreateMonster(paramInfo,
            EActorCamp.eMonsterCamp,
            monsterGroup.pathIndex);
    }
}

// when nowFrame - beginFrame> second, activeFrame

public class FrameCompare
{
    /// <summary>
    /// Value of LevelMgr.nowLevelFrame at the last Reset.
    /// </summary>
    private ulong begineFrame;

    public FrameCompare()
    {
        Reset();
    }

    public bool SecondPass(float second)
    {
        return FramePass(Const.secondToFrame(second));
    }

    /// <summary>
    /// True only when strictly more than the given frames have elapsed. For example, after a reset
    /// at frame 100 with frames 30, it is false through frame 130 and true from 131.
    /// </summary>
    public bool FramePass(ulong frames)
    {
        return SingletonObj<LevelMgr>.Get().nowLevelFrame - begineFrame > frames;
    }

    public void Reset()
    {
        begineFrame = SingletonObj<LevelMgr>.Get().nowLevelFrame;
    }
}

// Init Level Finish, State Change to FSMS_MonsterBatchCD
public class FSMS_InitLevel : FSM.FSMState
{
    /// <summary>
    /// One shared instance serves every handle, so the state keeps no per-level data.
    /// </summary>
    private static readonly FSMS_InitLevel instance = new FSMS_InitLevel();
    public static FSMS_InitLevel Instance
    {
        get { return instance; }
    }

    public override void Enter(FSM.FSMHandle handle)
    {
    }

    /// <summary>
    /// Sets up the camera on the first tick and moves straight to the batch countdown, so this
    /// state lasts one tick.
    /// </summary>
    public override void Execute(FSM.FSMHandle handle)
    {
        SingletonObj<GameEventMgr>.Get().InitCamera();
        handle.ChangeState(FSMS_MonsterBatchCD.Instance);
    }

    public override void Exit(FSM.FSMHandle handle)
    {
    }
}

// Init Pvp Level camera
public class FSMS_InitPvpLevel : FSM.FSMState
{
    private static readonly FSMS_InitPvpLevel instance = new FSMS_InitPvpLevel();
    public static FSMS_InitPvpLevel Instance
    {
        get { return instance; }
    }
    public override void Enter(FSM.FSMHandle handle)
    {
    }

    /// <summary>
    /// Calls InitCamera on every tick while active; nothing here changes state.
    /// </summary>
    public override void Execute(FSM.FSMHandle handle)
    {
        SingletonObj<GameEventMgr>.Get().InitCamera();
    }

    public override void Exit(FSM.FSMHandle handle)
    {
    }
}

// Init MonsterBatchCD State
public class FSMS_MonsterBatchCD : FSM.FSMState
{
    private static readonly FSMS_MonsterBatchCD instance = new FSMS_MonsterBatchCD();
    public static FSMS_MonsterBatchCD Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Restarts the countdown and steps the level to its next batch. Each group with a start
    /// waypoint above 0 gets a spawn-point time of batch start delay plus group delay, so 5000 ms
    /// plus 2000 ms gives 7 s.
    /// </summary>
    public override void Enter(FSM.FSMHandle handle)
    {
        NormalLevel level = handle as NormalLevel;
        if (null != level)
        {
            level.monsterBatchCD.Reset();
            level.StepToNextBatch();
            SpawnBatchInfo info = level.GetNowBatchInfo();
            if (info != null)
            {
                float startGroupSec;
                foreach (var minfo in info.batchMonsterInfo)
                {
                    if (minfo.startWaypointIndex > 0)
                    {
                        startGroupSec = (info.startDelayMS + minfo.curGroupDelayMS) / 1000.0f;
                        level.SetBornTime(minfo.startWaypointIndex, startGroupSec);
                    }
                }
            }
            else
            {
                // With no batch left, start-point effects are switched off through index 0 and
                // false.
                level.SetBornEffect(0, false);
            }
        }
    }

    /// <summary>
    /// With no batch left, it moves to the fight-end check. Otherwise the batch starts once
    /// startDelayMS has elapsed or every monster is already dead.
    /// </summary>
    public override void Execute(FSM.FSMHandle handle)
    {
        NormalLevel level = handle as NormalLevel;
        if (null != level)
        {
            SpawnBatchInfo info = level.GetNowBatchInfo();
            if (null == info)
                handle.ChangeState(FSMS_FightEnd.Instance);
            else if (level.monsterBatchCD.SecondPass(info.startDelayMS / 1000.0f) || level.GetActorMgr().IsAllMonsterDie())
            {
                level.RefreshBatchUI();
                // The state change comes before the effect loop, but the loop still runs on this
                // batch's info.
                handle.ChangeState(FSMS_UpdateMonsterGroups.Instance);
                foreach (var minfo in info.batchMonsterInfo)
                {
                    if (minfo.startWaypointIndex > 0)
                        level.SetBornEffect(minfo.startWaypointIndex);
                }
            }
        }
    }

    public override void Exit(FSM.FSMHandle handle)
    {
    }
}

// Pvp Dota tower batch state
public class FSMS_PvpDotaTowerBatchCD : FSM.FSMState
{
    private static readonly FSMS_PvpDotaTowerBatchCD instance = new FSMS_PvpDotaTowerBatchCD();
    public static FSMS_PvpDotaTowerBatchCD Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Interval of 0.1 s between tower placement steps.
    /// </summary>
    private readonly int batchTowerCD = 100;   // Unit: Millisecond

    public override void Enter(FSM.FSMHandle handle)
    {
        PVPDotaLevel level = handle as PVPDotaLevel;
        if (null != level)
        {
            level.TowerBatchCD.Reset();
            level.ResetTowerBatchIndex();
            level.TowerOverBatchCD.Reset();
            level.otherHandle.TowerBatchCD.Reset();
            level.otherHandle.ResetTowerBatchIndex();
        }
    }

    public override void Execute(FSM.FSMHandle handle)
    {
        PVPDotaLevel level = handle as PVPDotaLevel;
        if (null != level)
        {
            // Only a replay builds this side's towers here. Each step also needs 1 s since the
            // last tower batch reported true.
            if(ResDataSingleton<PvpDotaDataMgr>.Instance().isReplay)
            {
                if(!level.GetBuildOver() && level.TowerOverBatchCD.SecondPass(1))
                {
                    if (level.TowerBatchCD.SecondPass(batchTowerCD / 1000.0f))
                    {
                        level.StepToNextTowerBatchIndex();
                        // A false result restarts the 0.1 s step interval; a true result restarts
                        // the 1 s wait.
                        if (!level.BatchTower())
                        {
                            level.TowerBatchCD.Reset();
                        }
                        else
                        {
                            level.TowerOverBatchCD.Reset();
                        }
                    }
                }
            }

            // The opposing side builds on the 0.1 s interval alone. Once it reports build over,
            // the level returns through ChangeBeforeState to the init-over state.
            if (!level.otherHandle.GetBuildOver())
            {
                if (level.otherHandle.TowerBatchCD.SecondPass(batchTowerCD / 1000.0f))
                {
                    level.otherHandle.StepToNextTowerBatchIndex();
                    if (!level.otherHandle.BatchTower())
                    {
                        level.otherHandle.TowerBatchCD.Reset();
                    }
                    else
                    {
                        level.otherHandle.TowerOverBatchCD.Reset();
                    }
                }
            }
            else
            {
                level.ChangeBeforeState(FSMS_PvpDotaInitOver.Instance);
            }
        }
    }

    public override void Exit(FSM.FSMHandle handle)
    {
    }
}

//  Update monster to level state.
public class FSMS_UpdateMonsterGroups : FSM.FSMState
{
    private static readonly FSMS_UpdateMonsterGroups instance = new FSMS_UpdateMonsterGroups();
    public static FSMS_UpdateMonsterGroups Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Rebuilds the group list from the current batch, restarts the shared group-delay timer and
    /// clears waypoint flags, so every group's delay counts from entry into this state.
    /// </summary>
    public override void Enter(FSM.FSMHandle handle)
    {
        NormalLevel level = handle as NormalLevel;
        if (null != level)
        {
            level.monsterGroups.Clear();
            level.monsterGroupDelay.Reset();
            level.ResetWayPointFlags();
            SpawnBatchInfo info = level.GetNowBatchInfo();
            if (info != null && null != info.batchMonsterInfo)
            {
                MonsterGroupInfo monsterInfo;
                foreach (var monsterGroup in info.batchMonsterInfo)
                {
                    monsterInfo = new MonsterGroupInfo(monsterGroup, level);
                    level.monsterGroups.Add(monsterInfo);
                }
            }
        }
    }

    public override void Execute(FSM.FSMHandle handle)
    {
        NormalLevel level = handle as NormalLevel;
        bool isFinish = true;
        if (null != level)
        {
            // Waypoints with a spawning group on this tick. Indexes come from startWaypointIndex
            // and must be below 10.
            bool[] wayPointFlags = new bool[10];
            foreach (var group in level.monsterGroups)
            {
                MonsterGroupInfo info = group;
                // A group still waiting for its delay keeps the state from finishing.
                if (level.monsterGroupDelay.FramePass(info.groupDelay))
                {
                    if (info.Tick())
                    {
                        isFinish = false;
                        // Marks the waypoint both for this tick and in the level's persistent
                        // flags that drive the effects.
                        wayPointFlags[info.monsterGroup.startWaypointIndex] = level.waypointflags[info.monsterGroup.startWaypointIndex] = true;
                    }
                }
                else
                {
                    isFinish = false;
                }
            }

            // A persistent flag with no spawning on this tick is cleared only when no group at
            // that waypoint is still waiting for its group delay.
            for (int i = 0; i < wayPointFlags.Length; ++i)
            {
                if (!wayPointFlags[i] && level.waypointflags[i])
                {
                    bool hasDelay = true;
                    foreach (var info in level.monsterGroups)
                    {
                        if (info.monsterGroup.startWaypointIndex == i && !level.monsterGroupDelay.FramePass(info.groupDelay))
                        {
                            hasDelay = false;
                            break;
                        }
                    }
                    if (hasDelay) 
                        level.waypointflags[i] = false;
                }
            }

            level.UpdateWayPointEffect();
        }

        // Once every group has passed its delay and finished, control returns to the countdown,
        // whose Enter moves on to the next batch.
        if (isFinish)
            handle.ChangeState(FSMS_MonsterBatchCD.Instance);
    }

    public override void Exit(FSM.FSMHandle handle)
    {
        NormalLevel level = handle as NormalLevel;
        if (null != level)
        {
            level.monsterGroups.Clear();
        }
    }
}

//初始化Dota2主城相机位置的状态对象
public class FSMS_InitPvpDotaLevel : FSM.FSMState
{
    private static readonly FSMS_InitPvpDotaLevel instance = new FSMS_InitPvpDotaLevel();
    public static FSMS_InitPvpDotaLevel Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Timer kept on the shared singleton, so all handles in this state share one start point.
    /// </summary>
    public FrameCompare SequenceCompare = new FrameCompare();

    public override void Enter(FSM.FSMHandle handle)
    {
        SequenceCompare.Reset();
    }

    public override void Execute(FSM.FSMHandle handle)
    {
        // After 0.2 s the camera shakes and the handle returns through ChangeBeforeState(null).
        if (SequenceCompare.SecondPass(0.2f))
        {
            SingletonObj<GameEventMgr>.Get().ShakeCamera(1.5f, 0.2f, 100f);
            handle.ChangeBeforeState(null);
        }
    }

    public override void Exit(FSM.FSMHandle handle)
    {
    }
}

// Pvp Dota monster batch interval state
public class FSMS_PvpDotaMonsterBatchCD : FSMS_MonsterBatchCD
{
    private static readonly FSMS_PvpDotaMonsterBatchCD instance = new FSMS_PvpDotaMonsterBatchCD();
    public static FSMS_PvpDotaMonsterBatchCD Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Keeps Enter from the normal countdown but overrides Execute. It tries to create an elite
    /// monster on every tick and, with no batch left, simply stays in this state.
    /// </summary>
    public override void Execute(FSM.FSMHandle handle)
    {
        PVPDotaLevel level = handle as PVPDotaLevel;
        if (null != level)
        {
            level.CreateEliteMonster();
            SpawnBatchInfo info = level.GetNowBatchInfo();
            if (info == null)
                return;
            // The first batch (index 0) starts at once. Later batches wait for the delay or for
            // this side's monsters all to die.
            if (level.GetNowBatchIndex == 0 ||
                level.monsterBatchCD.SecondPass(info.startDelayMS / 1000.0f) ||
                level.GetActorMgr().IsAllMonsterDie())
            {
                level.RefreshBatchUI();
                handle.ChangeState(FSMS_UpdatePvpDotaMonsterGroups.Instance);
            }
            else
            {
                // A batch also starts when every monster on the opposing side is dead.
                if(level != null && level.otherHandle != null && level.otherHandle.GetActorMgr().IsAllMonsterDie() )
                {
                    level.RefreshBatchUI();
                    handle.ChangeState(FSMS_UpdatePvpDotaMonsterGroups.Instance);
                }
            }
        }
    }

    public override void Exit(FSM.FSMHandle handle)
    {
    }
}

//初始化ai的相机状态对象
public class FSMS_InitPvpDotaLevelEnemy : FSMS_InitPvpDotaLevel
{
}

//初始化ai的出怪时间可的状态对象
public class FSMS_PvpDotaMonsterBatchCDEnemy : FSMS_PvpDotaMonsterBatchCD
{
}

//空的状态，用来判断是否战斗开始。
public class FSMS_PvpDotaInitOver : FSMS_MonsterBatchCD
{
    private static readonly FSMS_PvpDotaInitOver instance = new FSMS_PvpDotaInitOver();
    public static FSMS_PvpDotaInitOver Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Empty Enter so the inherited countdown setup does not step a batch.
    /// </summary>
    public override void Enter(FSM.FSMHandle handle)
    {
    }

    /// <summary>
    /// Waits while the level's sequencer is playing, then returns through ChangeBeforeState(null).
    /// A null sequencer keeps the level here.
    /// </summary>
    public override void Execute(FSM.FSMHandle handle)
    {
        PvpDotaLevelSelf level = handle as PvpDotaLevelSelf;
        if (level != null)
        {
            if (level.Sequencer != null)
            {
                if (!level.Sequencer.IsPlaying)
                {
                    level.ChangeBeforeState(null);
                }
            }
        }
    }

    public override void Exit(FSM.FSMHandle handle)
    {
    }
}

// Update Pvp Dota monster groups state
public class FSMS_UpdatePvpDotaMonsterGroups : FSMS_UpdateMonsterGroups
{
    private static readonly FSMS_UpdatePvpDotaMonsterGroups instance = new FSMS_UpdatePvpDotaMonsterGroups();
    public static FSMS_UpdatePvpDotaMonsterGroups Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Inherits Enter and Exit from the normal spawn state, including its waypoint-flag reset, but
    /// skips waypoint tracking. It returns to the PvP countdown when all groups finish.
    /// </summary>
    public override void Execute(FSM.FSMHandle handle)
    {
        NormalLevel level = handle as NormalLevel;
        PVPDotaLevel dotaLevel = handle as PVPDotaLevel;
        dotaLevel.CreateEliteMonster();
        bool isFinish = true;
        if (null != level)
        {
            foreach (var info in level.monsterGroups)
            {
                if (level.monsterGroupDelay.FramePass(info.groupDelay))
                {
                    if (info.Tick()) isFinish = false;
                }
                else
                    isFinish = false;
            }
        }
        if (isFinish)
        {
            handle.ChangeState(FSMS_PvpDotaMonsterBatchCD.Instance);
        }
    }
}

// Check Fight End, Pick Up Victory Or Fail
public class FSMS_FightEnd : FSM.FSMState
{
    private static readonly FSMS_FightEnd instance = new FSMS_FightEnd();
    public static FSMS_FightEnd Instance
    {
        get { return instance; }
    }

    public override void Enter(FSM.FSMHandle handle)
    {
    }

    /// <summary>
    /// Polled after the last batch. Nothing happens until every monster is dead; then the fight is
    /// reported won, the handle destroyed and all sound stopped.
    /// </summary>
    public override void Execute(FSM.FSMHandle handle)
    {
        NormalLevel level = handle as NormalLevel;
        if (null != level)
        {
            // Check If Monster is die
            if (level.GetActorMgr().IsAllMonsterDie())
            {
                ssLogger.LogError("Congratulations clearance");
                level.OnFightSuccess();
                handle.Destroy();
                Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().StopAllSoundEffect();
                Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().StopBGM();
            }
        }
    }

    public override void Exit(FSM.FSMHandle handle)
    {
    }
}



public class FSMS_FightFail : FSM.FSMState
{
    private static readonly FSMS_FightFail instance = new FSMS_FightFail();
    public static FSMS_FightFail Instance
    {
        get { return instance; }
    }
    /// <summary>
    /// Everything happens on entry. The fight is reported failed, player and NPC actors play Die,
    /// and the handle is destroyed. Only background music is stopped.
    /// </summary>
    public override void Enter(FSM.FSMHandle handle)
    {
        NormalLevel levelHandle = handle as NormalLevel;
        if (null != levelHandle)
        {
            ssLogger.LogError("Heroes You can start over....");
            levelHandle.OnFightFail();
            levelHandle.GetActorMgr().SetActorsState(EActorCamp.ePlayerCamp, EAnimationType.Die);
            levelHandle.GetActorMgr().SetActorsState(EActorCamp.eNpcCamp, EAnimationType.Die);
            handle.Destroy();
            Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().StopBGM();
        }
    }

    public override void Execute(FSM.FSMHandle handle)
    {
    }

    public override void Exit(FSM.FSMHandle handle)
    {
    }
}

public class FSMS_FightWin : FSM.FSMState
{
    private static readonly FSMS_FightWin instance = new FSMS_FightWin();
    public static FSMS_FightWin Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Reports success, sets player and NPC actors to Victory and monsters to Die, destroys the
    /// handle and stops background music.
    /// </summary>
    public override void Enter(FSM.FSMHandle handle)
    {
        NormalLevel levelHandle = handle as NormalLevel;
        if (null != levelHandle)
        {
            levelHandle.OnFightSuccess();
            levelHandle.GetActorMgr().SetActorsState(EActorCamp.ePlayerCamp, EAnimationType.Victory);
            levelHandle.GetActorMgr().SetActorsState(EActorCamp.eNpcCamp, EAnimationType.Victory);
            levelHandle.GetActorMgr().SetActorsState(EActorCamp.eMonsterCamp, EAnimationType.Die);
            handle.Destroy();
            Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().StopBGM();
        }
    }

    public override void Execute(FSM.FSMHandle handle)
    {
    }

    public override void Exit(FSM.FSMHandle handle)
    {
    }
}
