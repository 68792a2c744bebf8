/*
 * Runs one gang-dungeon defense level. It loads spawn batches and per-monster parameters for the
 * current level and difficulty, then finds the tower, path and spawn nodes in the scene. It wires
 * mouse input and game events to handlers that build, sell and upgrade towers, cast skills and
 * spend coins. A rally-flag flow runs across MoveMonster, DragFlag and SetFlagPos through shared
 * fields: pick an actor, drag a flag, then drop it. A drop counts only when it lies within the
 * parent actor's attack distance. InitFSM must run before batches are stepped, and HandleUpdate
 * counts the level timer down until it switches to the fail state.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Info;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;

public class GangLevel : NormalLevel
{
    /// <summary>
    /// Spawn batches for the current level and difficulty, indexed by NowBatchIndex. It is null
    /// before InitLevelMonster and after ClearLevelMonster, and GetTotalBatchCount treats null as
    /// zero batches.
    /// </summary>
    protected List<SpawnBatchInfo> BatchInfos;
    /// <summary>
    /// Per-monster parameters by index. InitLevelMonster may set entries to null when the dungeon
    /// data gives them zero HP, so readers must expect null entries.
    /// </summary>
    protected List<MonsterParam> MonsterParam;
    /// <summary>
    /// Set to -1 by InitLevelInfo, so the first StepToNextBatch call moves it to batch 0.
    /// </summary>
    protected int NowBatchIndex;

    public FrameCompare MonsterBatchCd = new FrameCompare();
    public FrameCompare MonsterGroupDelay = new FrameCompare();
    public List<GangLevelMonsterGroupInfo> MonsterGroups = new List<GangLevelMonsterGroupInfo>();
    public int SpawnMonsterCount = 0;

    /// <summary>
    /// Born-point spawn markers, keyed by the 1-based point number (i + 1), while each marker's own
    /// index field holds i.
    /// </summary>
    protected Dictionary<int, MeshToUIInfo> StartObjs;
    public List<Actor3D> AllMonsters;
    public byte TotalMonstersCount;

    /// <summary>
    /// Rotation of the first node of each path line, keyed by line number (i + 1) and read back by
    /// GetBornRotation.
    /// </summary>
    protected Dictionary<int, Quaternion> BornNodeRotaion = new Dictionary<int, Quaternion>();

    /// <summary>
    /// Parent of the picked actor. Its attack distance bounds where the flag may be dropped, and it
    /// is the tower named in the dispatched summon event.
    /// </summary>
    private Actor3D _monsterHost = null;
    /// <summary>
    /// The picked actor itself. Drag distance and the success effect's travel time are measured
    /// from its position.
    /// </summary>
    private Actor3D _monsterSummon = null;

    /// <summary>
    /// Flag objects are created lazily on first use and then reused by later picks.
    /// </summary>
    private GameObject _flagObj = null;
    private GameObject _flagFail = null;
    private GameObject _doneObj = null;

    private ResEffect _flagRes = null;
    private ResEffect _flagFailRes = null;
    private ResEffect _doneRes = null;

    /// <summary>
    /// Ground XZ position of the picked actor, used to tell a real drop from a click in place.
    /// </summary>
    private Vector2 _starPos = Vector2.zero;
    /// <summary>
    /// True from a pick until a mouse-up is accepted. While set, MoveMonster ignores clicks and
    /// DragFlag and SetFlagPos respond.
    /// </summary>
    private bool _bFlag = false;
    /// <summary>
    /// Becomes true once the cursor has moved more than 0.5 from the picked actor. SetFlagPos then
    /// applies the same offset that DragFlag showed.
    /// </summary>
    private bool _bDrag = false;
    /// <summary>
    /// Time of the pick. A mouse-up within 0.1 seconds of it is ignored.
    /// </summary>
    private float _flagTime = 0.0f;

    public GangLevel(int offset = 0)
        : base(offset)
    {
        StartObjs = new Dictionary<int, MeshToUIInfo>();
    }

    protected override void RegisterEvent()
    {
        gameEventManager = MonoSingleton<VD>.Instance().Processor.gameEventManager;
        // Reset runs before any listener below is added to the manager.
        gameEventManager.Reset();


        // Tower-grid and skill handlers listen on the ESecond layer, while spell cancel and the
        // rally-flag handlers listen on EPreAll.
        MonoSingleton<AppGame>.Instance().RegisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.ESecond, new InputCallback(TowerGrid.ProcessInputEvent));
        MonoSingleton<AppGame>.Instance().RegisterEventListener(InputTypeJ2.EMouseDown, InputLayerJ2.ESecond, new InputCallback(TowerGrid.ProcessInputEventDown));
        MonoSingleton<AppGame>.Instance().RegisterEventListener(InputTypeJ2.EMouseMove, InputLayerJ2.ESecond, new InputCallback(ProcShowSkillRange));
        MonoSingleton<AppGame>.Instance().RegisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EPreAll, new InputCallback(CancleSpell));
        MonoSingleton<AppGame>.Instance().RegisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.ESecond, new InputCallback(ProcSpellSkill));

        //移动Monster
        MonoSingleton<AppGame>.Instance().RegisterEventListener(InputTypeJ2.EMouseDown, InputLayerJ2.EPreAll, new InputCallback(MoveMonster));
        MonoSingleton<AppGame>.Instance().RegisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EPreAll, new InputCallback(SetFlagPos));
        MonoSingleton<AppGame>.Instance().RegisterEventListener(InputTypeJ2.EMouseMove, InputLayerJ2.EPreAll, new InputCallback(DragFlag));
    
        gameEventManager.RegisterEventListener(GameEventType.NormalTowerBuild, new EventCallback(OnTowerBuild));
        gameEventManager.RegisterEventListener(GameEventType.NormalTowerSell, new EventCallback(OnTowerSell));
        gameEventManager.RegisterEventListener(GameEventType.NormalLearnSkill, new EventCallback(OnLearnSkill));
        gameEventManager.RegisterEventListener(GameEventType.TowerCastSkill, new EventCallback(OnCastSkill));
        gameEventManager.RegisterEventListener(GameEventType.SetSummonFlagPos, new EventCallback(SetSummonFlagPos));
        gameEventManager.RegisterEventListener(GameEventType.InitFightForm, new EventCallback(OnFightFormInit));
        gameEventManager.RegisterEventListener(GameEventType.NormalRefreshBigSkillUi, new EventCallback(OnRefreshBigSkillUi));
        gameEventManager.RegisterEventListener(GameEventType.NormalTowerDie, new EventCallback(OnTowerDie));
    }

    protected override void UnRegisterEvent()
    {
        // The new delegate instances compare equal to the registered ones, because C# delegate
        // equality goes by method and target.
        if (null != MonoSingleton<AppGame>.Instance())
        {
            MonoSingleton<AppGame>.Instance().UnregisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.ESecond, new InputCallback(TowerGrid.ProcessInputEvent));
            MonoSingleton<AppGame>.Instance().UnregisterEventListener(InputTypeJ2.EMouseDown, InputLayerJ2.ESecond, new InputCallback(TowerGrid.ProcessInputEventDown));
            MonoSingleton<AppGame>.Instance().UnregisterEventListener(InputTypeJ2.EMouseMove, InputLayerJ2.ESecond, new InputCallback(ProcShowSkillRange));
            MonoSingleton<AppGame>.Instance().UnregisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EPreAll, new InputCallback(CancleSpell));
            MonoSingleton<AppGame>.Instance().UnregisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.ESecond, new InputCallback(ProcSpellSkill));
            MonoSingleton<AppGame>.Instance().UnregisterEventListener(InputTypeJ2.EMouseDown, InputLayerJ2.EPreAll, new InputCallback(MoveMonster));
            MonoSingleton<AppGame>.Instance().UnregisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EPreAll, new InputCallback(SetFlagPos));
            MonoSingleton<AppGame>.Instance().UnregisterEventListener(InputTypeJ2.EMouseMove, InputLayerJ2.EPreAll, new InputCallback(DragFlag));
        }
        if (null != gameEventManager)
        {
            gameEventManager.UnregisterEventListener(GameEventType.NormalTowerBuild, new EventCallback(OnTowerBuild));
            gameEventManager.UnregisterEventListener(GameEventType.NormalTowerSell, new EventCallback(OnTowerSell));
            gameEventManager.UnregisterEventListener(GameEventType.NormalLearnSkill, new EventCallback(OnLearnSkill));
            gameEventManager.UnregisterEventListener(GameEventType.TowerCastSkill, new EventCallback(OnCastSkill));
            gameEventManager.UnregisterEventListener(GameEventType.SetSummonFlagPos, new EventCallback(SetSummonFlagPos));
            gameEventManager.UnregisterEventListener(GameEventType.InitFightForm, new EventCallback(OnFightFormInit));
            gameEventManager.UnregisterEventListener(GameEventType.NormalRefreshBigSkillUi, new EventCallback(OnRefreshBigSkillUi));
            gameEventManager.UnregisterEventListener(GameEventType.NormalTowerDie, new EventCallback(OnTowerDie));
        }


        // Born-point markers are reset after the listeners are removed, skipping any null entries.
        foreach (MeshToUIInfo mesh in StartObjs.Values.Where(mesh => mesh != null))
        {
            mesh.Reset();
        }
    }

    public override void InitFSM()
    {
        // Level info must come first, because it loads the monster data and sets the batch index
        // and timer before scene points and the state machine are set up.
        InitLevelInfo();
        InitScenePoints();
        InitFSM(FsmsInitGangLevel.Instance);
    }

    public override void OnGameStart()
    {
        base.OnGameStart();
        // Set after the base start so that this fixed 150 wins over anything the base call set.
        FsmsInitGangLevel.Instance.GangDungeonEndTime = 150.0f;
    }


    public override void ClearLevelInfo()
    {
        base.ClearLevelInfo();
        ClearLevelMonster();
    }
    /// <summary>
    /// Advances first and then reports whether the new index is a real batch. With 3 batches, calls
    /// from -1 give 0, 1 and 2 (true), and then 3 (false).
    /// </summary>
    public bool StepToNextBatch()
    {
        NowBatchIndex++;
        return NowBatchIndex < GetTotalBatchCount();
    }

    public void RefreshBatchUi()
    {
        // Once the index has stepped past the last batch, no batch-change event is sent.
        if (NowBatchIndex >= GetTotalBatchCount())
        {
            return;
        }
        {
            var evt = new ChangeBatchEvent()
            {
                nowIndex = NowBatchIndex,
                maxBatchCount = GetTotalBatchCount()
            };
            GetEventMgr().Dispatch(evt);
        }
    }

    public override SpawnBatchInfo GetNowBatchInfo()
    {
        // Returns null once the index reaches the total count, including when BatchInfos is null.
        return NowBatchIndex < GetTotalBatchCount() ? BatchInfos[NowBatchIndex] : null;
    }
    public List<SpawnBatchInfo> GetBatchInfos()
    {
        return BatchInfos;
    }

    public int GetNowBatchIndex
    {
        get { return NowBatchIndex; }
    }

    public MonsterParam GetMonsterParam(int index)
    {
        // Returns null for an index past the end, or for an entry that InitLevelMonster set to
        // null.
        return index < this.MonsterParam.Count ? this.MonsterParam[index] : null;
    }

    public void OnFightTimeout()
    {
        // Shows the timeout marker when the fight form has one, then reports a timeout result.
        if(null != fightForm && null != fightForm.TimeOut)
        {
            fightForm.TimeOut.SetActive(true);
        }
        var evt = new GangLevelTimeoutEvent()
        {
            Result = FightResult.Result_Timeout
        };
        gameEventManager.Dispatch(evt);
    }

    /// <summary>
    /// Virtual so subclasses can change the clear handling. The base version dispatches a
    /// final-kill result.
    /// </summary>
    public virtual void OnFightClean()
    {
        if (null != fightForm && null != fightForm.TimeOut)
        {
            fightForm.TimeOut.SetActive(true);
        }
        var evt = new GangLevelCleanEvent()
        {
            Result = FightResult.Result_FinalKill
        };
        gameEventManager.Dispatch(evt);
    }

    /// <summary>
    /// Stays at -1 until InitLevelInfo sets it. HandleUpdate then lowers it by one per call.
    /// </summary>
    private int _mLevelTime = -1;
    public int LevelTime { get { return _mLevelTime; } }

    public void SetRally(Actor3D mon)
    {
        // Enters flag mode for the picked actor by recording its XZ position, the pick time, the
        // actor and its parent.
        if (null == mon) return;
        _starPos = new Vector2(mon.transform.position.x, mon.transform.position.z);
        _bFlag = true;
        _bDrag = false;
        _flagTime = Time.time;
        _monsterHost = mon.parent;
        _monsterSummon = mon;

        // An actor with no parent leaves flag mode on but shows no flags. DragFlag then returns
        // false, and SetFlagPos only clears the state.
        if (null == _monsterHost) return;

        // Active children of the parent are stopped and set to idle while the flag is placed.
        if (null != _monsterHost.childs)
        {
            foreach (Actor3D actor in _monsterHost.childs.Where(
                actor => (null != actor) && (actor.IsActive())))
            {
                actor.StopNavAgent();
                actor.animationControl.SetActorState(EAnimationType.Idle);
            }
        }
        // Shows the parent's attack range so the player can see the valid drop area.
        LevelMgr.Get().ShowRange(_monsterHost.transform.position, _monsterHost.actorInfo.GetAttackDistance(), 1);

        // A success effect still running from an earlier drop is stopped when a new pick starts.
        if (null != _doneRes)
        {
            _doneRes.Stop();
            _doneRes = null;
        }

        //大本旗子
		if (null == _flagObj)
		{
			_flagObj = new GameObject();
			_flagObj.name = "Flag";
			_flagObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
			_flagObj.transform.localScale = Vector3.one;
		}

        // The effect is attached only when the flag object has no child yet, so a reused flag does
        // not get a second effect.
        if (_flagObj.transform.childCount < 1)
        {
            _flagRes = SingletonObj<LevelMgr>.Get().DoEffect("summonflag", "summonflag", _flagObj.transform, -1.0f, 1.0f);    
        }
        // The flag sits 0.1 above the picked actor until DragFlag moves it.
        _flagObj.transform.position = mon.transform.position + Vector3.up * 0.1f;

        _flagObj.SetActive(true);

        //卡片旗子
        if (null == _flagFail)
        {
            _flagFail = new GameObject();
            _flagFail.name = "FlagFail";
            _flagFail.transform.localRotation = Quaternion.Euler(Vector3.zero);
            _flagFail.transform.localScale = Vector3.one;
        }

        if (_flagFail.transform.childCount < 1)
        {
            _flagFailRes = SingletonObj<LevelMgr>.Get().DoEffect("summonflagfail", "summonflagfail", _flagFail.transform, -1.0f, 1.0f);
        }
        _flagFail.transform.position = mon.transform.position + Vector3.up * 0.1f;

        // The failure flag starts hidden, and DragFlag swaps it with the success flag depending on
        // distance.
        _flagFail.SetActive(false);
    }

    private bool MoveMonster(Vector2 pos)
    {
        // Clicks are ignored while a flag is being placed, so a second pick cannot replace the
        // current one.
        if (null == Camera.main || _bFlag)
            return false;

        var ray = Camera.main.ScreenPointToRay(pos);
        RaycastHit hitInfo;
        // Only colliders on the Actor layer within 2000 units can be hit.
        var layer = 1 << LayerMask.NameToLayer("Actor");
        if (!Physics.Raycast(ray, out hitInfo, 2000, layer))
            return false;
        // Any actor-layer hit returns true, even when no Actor3D is found; in that case SetRally
        // returns at once on null.
        var actor = hitInfo.collider.GetComponentInParent<Actor3D>();
        SetRally(actor);
        return true;
    }

    private bool DragFlag(Vector2 coord)
    {
        // Outside flag mode this returns false. Inside it, it returns true except when the parent
        // is missing.
        if (!_bFlag)
            return false;

        if (null == Camera.main)
            return true;

        var ray = Camera.main.ScreenPointToRay(coord);
        RaycastHit hitInfo;
        var layer = 1 << LayerMask.NameToLayer("Ground");
        if (!Physics.Raycast(ray, out hitInfo, 2000, layer))
            return true;

        if (null == _monsterHost)
        {
            return false;
        }

        // Small moves within 0.5 of the picked actor leave the flag in place and do not count as a
        // drag.
        float dis = Vector3.Distance(hitInfo.point, _monsterSummon.transform.position);
        if (dis > 0.5 && null != _flagObj)
        {
            _bDrag = true;

            // The flag is offset from the cursor's ground hit. A hit at (10, 0, 5) places it at
            // (8.5, 0.1, 6.5).
            Vector3 pos = hitInfo.point + new Vector3(-1.5f, 0.1f, 1.5f);

            _flagObj.transform.position = pos;
            _flagFail.transform.position = pos;

            //放置大宝判断
            dis = Vector3.Distance(pos, _monsterHost.transform.position);
            if (dis < _monsterHost.actorInfo.GetAttackDistance())
            {
                _flagObj.SetActive(true);
                _flagFail.SetActive(false);
            }
            else
            {
                _flagFail.SetActive(true);
                _flagObj.SetActive(false);
            }

        }

        return true;
    }

    private bool SetFlagPos(Vector2 coord)
    {
        if (!_bFlag)
            return false;

        // An early mouse-up leaves flag mode on, so a later mouse-up can still finish the
        // placement.
        if (Time.time - _flagTime < 0.1f)
        {
            return false;
        }

        // Flag mode ends here whether or not the ray hits and whatever the drop distance.
        _bFlag = false;

        if (null == Camera.main)
            return true;

        var ray = Camera.main.ScreenPointToRay(coord);
        RaycastHit hitInfo;
        int layer = 1 << LayerMask.NameToLayer("Ground");
        if (Physics.Raycast(ray, out hitInfo, 3000, layer))
        {
            // Distance is measured in XZ from the picked actor's start. A drop within 0.5 only
            // clears the state.
            float dis = Vector2.Distance(_starPos, new Vector2(hitInfo.point.x, hitInfo.point.z));

            if (dis > 0.5)
            {
                // The preview effects are stopped so that only the result effect remains on
                // screen.
                if (null != _flagRes)
                {
                    _flagRes.Stop();
                    _flagRes = null;
                }
                if (null != _flagFailRes)
                {
                    _flagFailRes.Stop();
                    _flagFailRes = null;
                }

                LevelMgr.Get().HideRange();

                Vector3 pos = hitInfo.point + Vector3.up * 0.1f;
                if (_bDrag)
                {
                    // Applies the same (-1.5, 0, 1.5) offset as DragFlag, so the result appears
                    // where the dragged flag was shown.
                    pos += new Vector3(-1.5f, 0f, 1.5f);
                }

                if (null != _monsterHost)
                {
                    if (null == _doneObj)
                    {
                        _doneObj = new GameObject();
                        _doneObj.name = "DoneObj";
                        _doneObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                        _doneObj.transform.localScale = Vector3.one;
                    }

                    _doneObj.transform.position = pos;

                    dis = Vector3.Distance(pos, _monsterHost.transform.position);
                    // A valid drop sends the summon event and plays the success effect. An invalid
                    // one plays the failure effect for 2.
                    if (dis < _monsterHost.actorInfo.GetAttackDistance())
                    {
                        if (null != _monsterSummon)
                        {
                            dis = Vector3.Distance(_monsterSummon.transform.position, pos);
                            // The effect lasts for the travel time. For example, 6 units at speed
                            // 3 gives 2.
                            float t = dis / _monsterSummon.navAgent.speed;
                            // The parent stores the raw ground hit, while the event carries the
                            // shown position with its offset and height.
                            _monsterHost.summonFlagPos = hitInfo.point;

                            SetSummonFlagEvent evt = new SetSummonFlagEvent()
                            {
                                position = pos,
                                tower = _monsterHost,
                                towerIndex = LevelMgr.Get().GetTowerIndex(_monsterHost.actorInfo.GetID()),
                            };
                            VD.Instance().Processor.gameEventManager.Dispatch(evt);

                            _doneRes = SingletonObj<LevelMgr>.Get().DoEffect("summonflag", "summonflag", _doneObj.transform, t, 1.0f);
                        }
                    }
                    else
                    {
                        _doneRes = SingletonObj<LevelMgr>.Get().DoEffect("summonflagfail", "summonflagfail", _doneObj.transform, 2.0f, 1.0f);
                    }
                }
            }
        }

        // The start position is cleared after every accepted mouse-up, whatever the outcome.
        _starPos = Vector2.zero;

        return true;
    }

    private void ClearLevelMonster()
    {
        // Each batch's monster list is emptied and detached, then both tables are dropped.
        // GetTotalBatchCount then returns 0 and GetMonsterParam must not be called until the data
        // is loaded again.
        if(null != BatchInfos)
        {
            for(int i = 0, len = BatchInfos.Count; i < len; ++i)
            {
                var batchInfo = BatchInfos[i];
                if (null == batchInfo || null == batchInfo.batchMonsterInfo)
                {
                    continue;
                }

                batchInfo.batchMonsterInfo.Clear();
                batchInfo.batchMonsterInfo = null;
            }
            BatchInfos.Clear();
            BatchInfos = null;
        }
        if (null != this.MonsterParam)
        {
            this.MonsterParam.Clear();
            this.MonsterParam = null;
        }
    }
    protected override void InitLevelMonster()
    {
        AllMonsters = new List<Actor3D>();
        // Batch and parameter tables come from the monster data level and difficulty, not from the
        // scene level number.
        BatchInfos = ResDataSingleton<MonsterDataManager>.Instance().GetBatchInfoByLevel(CurrentLevelInfo.MonsterDataLevel, (int)CurrentLevelInfo.CurLevelDifficulty);
        this.MonsterParam = ResDataSingleton<MonsterDataManager>.Instance().GetMonsterParamTable(CurrentLevelInfo.MonsterDataLevel, (int)CurrentLevelInfo.CurLevelDifficulty);

        // Dungeon monster data overrides the tables only when its group count is nonzero. A
        // nonzero iHp replaces that index's Hp, and a zero iHp nulls the entry. For example, iHp
        // 500 at index 0 sets Hp to 500, and iHp 0 at index 1 makes GetMonsterParam(1) return
        // null.
        if (0 != GangInfo.CurrentDungeonMonsterInfo.GroupMonsterCount)
        {
            for (int i = 0; i < GangInfo.CurrentDungeonMonsterInfo.MonInfo.Length; i++)
            {
                if (0 != GangInfo.CurrentDungeonMonsterInfo.MonInfo[i].iHp)
                {
                    this.MonsterParam[i].Hp = GangInfo.CurrentDungeonMonsterInfo.MonInfo[i].iHp;
                }
                else
                {
                    if (i < this.MonsterParam.Count)
                    {
                        this.MonsterParam[i] = null;
                    }
                }
            }
        }

        // Coins reset to the configured start amount each time monster data is loaded.
        NowCoinNum = CurrentLevelInfo.Config.dwStartCoin;
    }

    public int GetTotalBatchCount()
    {
        return null != BatchInfos ? BatchInfos.Count : 0 ;
    }
    protected override void InitLevelInfo(bool isMyself = true)
    {
        base.InitLevelInfo(isMyself);


        InitLevelMonster();


        NowBatchIndex = -1;

        // The timer is counted in HandleUpdate calls. MaxTime 60 gives 1800 calls before the fail
        // state.
        _mLevelTime = (int)CurrentLevelInfo.MaxTime * 30;
    }

    protected override void InitScenePoints()
    {
        // Path lines are read from the scene root, and tower and born points from the nodes path.
        InitTowerPoints();
        InitPathLines();
        InitBornPoints();
        InitEndPoints();
    }

    protected void OnRefreshBigSkillUi(GameEventBase evt)
    {
        var et = evt as NormalRefreshBigSkillUIEvent;
        if (et == null || (null == et.slot))
        {
            return;
        }
        // The button is enabled from the slot's own flag before the tower check below.
        var isCanUse = et.slot._isCanUse;
        et.slot.EnableBtn(isCanUse);
        var pTowerList = actorMgr.GetPlayerCampList();
        if (null == pTowerList)
        {
            return;
        }
        // The slot's tower counts as present when any player-camp actor's first skill has the same
        // skill id as the slot.
        var isTowerExist = pTowerList.Any(actor => (null != actor) && (et.slot.skilldata != null) && (actor.GetSkill(0) != null) && (actor.GetSkill(0).skillData != null) && actor.GetSkill(0).skillData.dwSkillId == et.slot.skilldata.dwSkillId);

        et.slot.RefreshUI(isTowerExist);
        et.slot.ShowFinger(false);
        et.slot.RefreshBtn();
        et.slot.RefreshSkillHint();
    }

    public override void OnFightFail()
    {
        // The failure event carries batch progress, so the result screen can show how far the
        // player got.
        var evt = new NormalLevelEndEvent()
        {
            Result = FightResult.Result_Failure,
            nowBatchIndex = NowBatchIndex,
            maxBatchCount = GetTotalBatchCount()
        };
        gameEventManager.Dispatch(evt);
        if (null != fightForm)
        {
            fightForm.mFightEnd = true;
        }
    }

    protected override void OnFightFormInit(GameEventBase evt)
    {
        RefreshMoney();
    }

    /// <summary>
    /// The build is refused when coins are short, the grid is unknown or the grid already holds a
    /// tower. Coins are taken only after the tower is placed and recorded.
    /// </summary>
    protected override void OnTowerBuild(GameEventBase evt)
    {
        NormalTowerBuildEvent et = evt as NormalTowerBuildEvent;
        if (null == et)
        {
            return;
        }
        if (NowCoinNum < et.costCoin)
        {
            return;
        }

        //Check have tower
        TowerGrid grid = SingletonObj<LevelMgr>.Get().GetTowerGrid(et.towerGridIndex);
        if (null == grid)
        {
            return;
        }
        if (null != grid.m_Tower)
        {
            return;
        }

        Actor3D tower = CreateTower(et.buttonType, 
            grid.cashTransform.position, 
            grid.cashTransform.rotation, Vector3.left);
        if (null != fightForm)
        {
            fightForm.OnTowerBuild((int)et.buttonType);
        }
        grid.m_Tower = tower;
        CurrentLevelInfo.CurrenTowertList.Add(grid);
        //Hard Code 3关 金雕隐藏规则
        if (CurrentLevelInfo.CurrentLevel != 3 || et.buttonType != 103u)
        {
            // Dispatched unless both the level is 3 and the button type is 103; either one alone
            // still dispatches.
            TowerBuildOrSellEvent buildEvent = new TowerBuildOrSellEvent();
            gameEventManager.Dispatch(buildEvent);
        }
        NowCoinNum -= et.costCoin;
    }

    protected override void OnTowerSell(GameEventBase evt)
    {
        NormalTowerSellEvent et = evt as NormalTowerSellEvent;
        if (null == et)
        {
            return;
        }
        TowerGrid grid = SingletonObj<LevelMgr>.Get().GetTowerGrid(et.towerIndex);
        if (null == grid || null == grid.m_Tower)
        {
            return;
        }
        // The id is read before SellTower runs, so the sell event carries the id of the tower that
        // was on the grid.
        var towerId = grid.m_Tower.actorInfo.GetID();

        // The grid leaves the level's tower list before the tower is sold and the refund is added.
        CurrentLevelInfo.CurrenTowertList.Remove(grid);
        SellTower(grid.m_Tower);
        NowCoinNum += et.coinNum;

        TowerSellEvent sellEvent = new TowerSellEvent();
        sellEvent.TowerId = towerId;

        gameEventManager.Dispatch(sellEvent);
    }

    protected override void RefreshMoney()
    {
        if (null != fightForm)
        {
            fightForm.SetCoins(NowCoinNum);
        }
        // ChangeCoin is 0 because this reports the current total rather than a change.
        CoinChangeEvent evt = new CoinChangeEvent(){ChangeCoin = 0, CurrentCoin = NowCoinNum, SourceType = CoinSourceType.COMMON};
        if (null != gameEventManager)
        {
            gameEventManager.Dispatch(evt);
        }
    }


    protected override void OnCastSkill(GameEventBase evt)
    {
        TowerCastSkillEvent et = evt as TowerCastSkillEvent;
        if (null == et)
        {
            return;
        }

        SkillButtonItemSlot slot = et.buttonItem;

        // Tower id 0 marks no tower, and the event is ignored.
        if (et.towerId == 0)
        {
            return;
        }
        
        //扣费用和消cd
        SkillInfo ski = actorMgr.GetBigSkill(et.towerId);
        if (null == ski)
        {
            return;
        }
        // The cast costs the big skill's iUpgradeCost and is refused when coins are short. Coins
        // are taken before the skill fires.
        if (NowCoinNum < ski.skillData.iUpgradeCost)
        {
            return;
        }
        NowCoinNum -= ski.skillData.iUpgradeCost;

        //放技能
        actorMgr.DoBigSkill(et.towerId, et.postion);

        // A missing button slot still casts the skill but skips the cooldown and hint updates.
        if (null == slot)
        {
            return;
        }

        slot.DrawSkillCd(Time.time, ski.coolDownEx);
        slot.ShowFinger(false);
        slot.RefreshBtn();

        slot.RefreshSkillHint();
    }

    protected override void OnLearnSkill(GameEventBase evt)
    {
        var et = evt as NormalLearnSkillEvent;
        // Tower indices start at 1, so 0 or less is rejected.
        if (et == null || (0 >= et.TowerIndex))
        {
            return;
        }

        TowerGrid grid = SingletonObj<LevelMgr>.Get().GetTowerGrid(et.TowerIndex);
        if (null == grid || (null == grid.m_Tower))
        {
            return;
        }

        var info = grid.m_Tower.needLearnSkills[et.skillIndex];
        // Coins must exceed the cost: with 100 coins, a 100-cost skill is refused.
        if (!(info.skillData.iUpgradeCost < NowCoinNum))
        {
            return;
        }
        {
            NowCoinNum -= info.skillData.iUpgradeCost;
            var skilInfo = grid.m_Tower.needLearnSkills[et.skillIndex];
            grid.m_Tower.skillEffectContorl.ActiveSkill(skilInfo);

            AddUpgradeEffect(grid.m_Tower, Const.TowerUpgradeName);
        }
    }

    public void AddUpgradeEffect(Actor3D actor, string name)
    {
        ResEffectCryptoInfo effectCrypto = new ResEffectCryptoInfo("", "base_m", name, name, EEffectType.eOwner);

        Vector3 offset = new Vector3();
        offset.x = float.NaN;
        actor.DoEffect(effectCrypto, offset, 1000000);
    }

    protected string GetSceneRootPath()
    {
        // Empty when the combined scene root is missing. Otherwise the path is root, then the
        // scene name plus scene index, with a trailing slash.
        string path = "";
        if (null != Util.FindObj(SAConst.AllSceneRootName, true))
        {
            path = SAConst.AllSceneRootName + "/" + SAConst.SceneRootName + CurrentLevelInfo.CurrentSceneIndex + "/";
        }
        return path;
    }
    protected string GetSceneNodesPath()
    {
        string path = GetSceneRootPath();
        // With no scene root, the fallback root name is used alone, and the path always ends with
        // a slash.
        if (path == "")
        {
            path = path + Const.SceneRootName;
        }
        else
        {
            path = path + SAConst.NodesRootName;
        }
        path = path + "/";
        return path;
    }

    protected override void InitTowerPoints()
    {
        // Node names are 1-based from BaseOffset. With BaseOffset 10, the search starts at tower
        // point 11, and grid numbers match the names.
        for (int i = BaseOffset; i < Const.MaxTowerGrid + BaseOffset; ++i)
        {
            GameObject point = Util.FindObj(GetSceneNodesPath() + SAConst.TowerPointName + (i + 1), false);
            if (null != point)
            {
                CreateTowerGrid(point, i + 1, false);
            }
        }
    }

    protected override void InitPathLines()
    {
        for (int i = BaseOffset; i < BaseOffset + Const.MaxPathNum; ++i)
        {
            // Missing lines are skipped, so gaps in numbering are allowed.
            GameObject line = Util.FindObj(GetSceneRootPath() + SAConst.PathLineName + (i + 1), false);
            if (null == line)
            {
                continue;
            }
            BaseLine bl = Util.GetBaseLine(line.transform, i + 1);
            BornNodeRotaion[i + 1] = bl.firstNodeRotaion;
            SingletonObj<LevelMgr>.Get().PushPath(bl);
        }
    }

    public override int GetBornNode(int index)
    {
        // Always 0, whatever the index.
        return 0;
    }

    public override Quaternion GetBornRotation(int index)
    {
        // An unknown line number gives the identity rotation.
        return BornNodeRotaion.ContainsKey(index) ? BornNodeRotaion[index] : Quaternion.Euler(0f, 0f, 0f);
    }
    protected override void InitEndPoints()
    {

    }

    public void SetStartPointShow(int index, bool bActive)
    {
        // An index below 1 applies to every marker; otherwise only the marker with that born
        // number changes, and an unknown number is ignored.
        if (index < 1)
        {
            foreach (MeshToUIInfo obj in StartObjs.Values.Where(obj => (obj != null)))
            {
                obj.SetActive(bActive);
            }
            return;
        }
        MeshToUIInfo mesh = null;
        if (StartObjs.TryGetValue(index, out mesh))
        {
            mesh.SetActive(bActive);
        }
    }

    protected override void InitBornPoints()
    {
        // Clearing first keeps the Add below from hitting a duplicate key on a repeated call.
        StartObjs.Clear();
        for (int i = BaseOffset; i < BaseOffset + Const.MaxBornNum; ++i)
        {
            GameObject point = Util.FindObj(GetSceneNodesPath() + SAConst.BornPointName + (i + 1), false);
            if (null == point)
            {
                continue;
            }
            SIndexPoint sp = new SIndexPoint();
            sp.index = i + 1;
            sp.point = point.transform.position;

            // Each found point goes to LevelMgr under its 1-based number before its marker is
            // built.
            SingletonObj<LevelMgr>.Get().PushBornPoint(sp);

            MeshToUIInfo mesh = new MeshToUIInfo();
            mesh.Reset();
            mesh.meshName = "monster_born";
            mesh.postion = point.transform.position;
            mesh.rotation = point.transform.rotation;
            mesh.scale = Vector3.one;
            mesh.index = i;
            StartObjs.Add(sp.index, mesh);
            // LoadMeshRespond is passed as the callback that receives the loaded mesh and this
            // marker.
            Util.LoadMesh(mesh, LoadMeshRespond);

            GameObject Arrow = Util.FindObj(GetSceneNodesPath() + SAConst.BornArrowPointName + (i + 1), false);

            // The arrow effect is optional, and created effects go into StartEffects.
            if (null != Arrow)
            {
                string effectName = "jiantouzhishi";
                Vector3 pos = Arrow.transform.position;
                Quaternion rot = Arrow.transform.rotation;

                this.DoEffectAtPosition(effectName, pos, rot, delegate(GameObject obj)
                {
                    StartEffects.Add(obj);
                });
            }
        }
    }

    protected void LoadMeshRespond(ResMeshObj mesh, MeshToUIInfo info)
    {
        // A failed load leaves the marker without a mesh.
        if (mesh == null)
        {
            return;
        }
        info.SetMesh(mesh);
        // The mesh is moved to the Default layer, and its idle clip plays when there is one.
        Util.ChangeLayer(mesh._obj, LayerMask.NameToLayer("Default"));
        var ani = mesh._obj.GetComponentInChildren<Animation>();
        if (null != ani)
        {
            if (ani.GetClip("idle") != null)
            {
                ani.Play("idle", PlayMode.StopAll);
            }
        }
        // Only the marker with index 0 is shown; that is born point 1, and only when BaseOffset is
        // 0.
        info.SetActive(info.index == 0);
    }

    protected override void SetSummonFlagPos(GameEventBase evt)
    {
        var et = evt as SetSummonFlagEvent;
        if (null == et)
        {
            return;
        }

        if (null != et.tower)
        {
            // Forwards the event position to the tower named in the event; an event without a
            // tower is ignored.
            et.tower.SetSummonFlagPos(et.position);
        }
    }

    /// <summary>
    /// Empty override, so this level does nothing on this event.
    /// </summary>
    protected override void OnLuoboHurt(GameEventBase evt)
    {

    }

    protected override void OnTowerDie(GameEventBase evt)
    {
        NormalTowerDieEvent et = evt as NormalTowerDieEvent;
        if (et == null)
        {
            return;
        }

        // Only events of the tower-die type are counted.
        ++TowerDieNum;
        ssLogger.Log("tower die");
    }

    public override void HandleUpdate()
    {
        base.HandleUpdate();
        // Decremented once per update after the base update. At zero or below, the timeout marker
        // is shown and the state changes to fight fail.
        _mLevelTime--;
        if (_mLevelTime <= 0)
        {
            if (null != fightForm && null != fightForm.TimeOut)
            {
                fightForm.TimeOut.SetActive(true);
            }
            ChangeState(FSMS_FightFail.Instance);
        }
    }
}
