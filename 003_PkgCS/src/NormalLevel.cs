/*
 * Runs a monster-wave tower-defence level. InitFSM loads the batch table, the monster parameters,
 * the starting coin and the timer. It then finds tower grids, path lines, born points and the end
 * point in the scene before entering FSMS_InitLevel. RegisterEvent connects input callbacks and
 * game-event handlers that build, sell and upgrade towers, cast big skills and track coins, luobo
 * damage and tower deaths. A rally flow runs across ClickTower, SetRally, DragFlag and SetFlagPos,
 * which share the bFlag/bDrag/flagTime state. It ends by dispatching a SetSummonFlagEvent, which
 * SetSummonFlagPos applies to the tower. HandleUpdate counts m_LevelTime down and enters
 * FSMS_FightFail at zero.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Info;
using Assets.Scripts.Framework.ResDataModule;
using Object = UnityEngine.Object;

/// <summary>
/// 有兵基本(Normal)关卡类
/// </summary>
public class NormalLevel : BaseLevel
{
    #region params define

    /// <summary>
    /// 每批次数据表
    /// </summary>
    protected List<SpawnBatchInfo> m_levelMonsterInfo = null;

    /// <summary>
    /// 当前关卡的怪物参数列表
    /// </summary>
    protected List<MonsterParam> m_ParamsForThisLevel = null;

    /// <summary>
    /// 罗伯指针
    /// </summary>
    public Actor3D luobo = null;

    /// <summary>
    /// 当前索引
    /// </summary>
    protected int nowBatchIndex = -1;

    /// <summary>
    /// 出生点对象
    /// </summary>
    protected ResPrefabObj bornObj = null;

    /// <summary>
    /// 出生点列表
    /// </summary>
    protected Dictionary<int, MeshToUIInfo> m_BornPointList = null;

    /// <summary>
    /// monsterHost is the actor whose childs are rallied and whose attack distance clamps the flag;
    /// monsterSummon is the actor that was clicked. SetRally sets both, and DragFlag and SetFlagPos
    /// read them.
    /// </summary>
    private Actor3D monsterHost;
    private Actor3D monsterSummon;
    /// <summary>
    /// flagObj and flagFail are made on the first rally and reused after that. DoneObj carries the
    /// effect that confirms a placed rally point.
    /// </summary>
    private GameObject flagObj;
    private GameObject flagFail;
    private GameObject DoneObj;
    private ResEffect flagRes;
    private ResEffect flagFailRes;
    private ResEffect DoneRes;
    /// <summary>
    /// bFlag is true from SetRally until the first mouse-up that SetFlagPos accepts. While it is
    /// set, ClickTower and MoveMonster do nothing and DragFlag moves the flag.
    /// </summary>
    private bool bFlag;
    /// <summary>
    /// bDrag records that the flag was dragged more than 0.5 units from the summon. SetFlagPos then
    /// adds the same (-1.5, 0, 1.5) offset that DragFlag used.
    /// </summary>
    private bool bDrag;
    /// <summary>
    /// flagTime is the Time.time of SetRally. SetFlagPos ignores any mouse-up that comes less than
    /// 0.1 s later.
    /// </summary>
    private float flagTime;
    /// <summary>
    /// starPos is the summon's position when the rally started. SetFlagPos needs the tap to land
    /// more than 0.5 units from it.
    /// </summary>
    private Vector3 starPos = Vector3.zero;

    /// <summary>
    /// 出生点目标朝向
    /// </summary>
    protected Dictionary<int, Quaternion> _bornNodeRotaion = new Dictionary<int, Quaternion>();
    public FrameCompare monsterBatchCD = new FrameCompare();//当前波怪下一批刷的CD
    public FrameCompare monsterGroupDelay = new FrameCompare();//刷新某一批怪物组

    /// <summary>
    /// 怪物组(临近同一时间刷新的怪) - 用于减少每次刷新时候的cpu消耗
    /// </summary>
    public List<MonsterGroupInfo> monsterGroups = new List<MonsterGroupInfo>();
    /// <summary>
    /// 点击路点标记
    /// </summary>
    private bool[] _waypointflags = new bool[10];
    /// <summary>
    /// The getter returns the array itself, so callers write the ten flags directly.
    /// UpdateWayPointEffect then pushes them to the born points.
    /// </summary>
    public bool[] waypointflags { get { return _waypointflags; } }

    #endregion

    #region setter & getter

    /// <summary>
    /// Only clears the flags. The born-point particles keep their state until UpdateWayPointEffect
    /// runs.
    /// </summary>
    public void ResetWayPointFlags()
    {
        for (int i = 0; i < _waypointflags.Length; i++)
        {
            _waypointflags[i] = false;
        }
    }

    /// <summary>
    /// Flag i is sent to the born point whose key is i. Indexes with no born point of that key are
    /// skipped inside SetBornEffect.
    /// </summary>
    public void UpdateWayPointEffect()
    {
        for (int i = 0; i < _waypointflags.Length; i++)
        {
            SetBornEffect(i, _waypointflags[i]);
        }
    }
    #endregion
    /// <summary>
    /// 构造有兵示例
    /// </summary>
    /// <param name="offset"></param>
    public NormalLevel(int offset = 0) : base(offset)
    {
        // Made here, not in InitBornPoints, so the Clear in InitBornPoints and the loop in
        // UnRegisterEvent always have a dictionary to work on.
        m_BornPointList = new Dictionary<int, MeshToUIInfo>();
    }

    #region override functions
    /// <summary>
    /// 事件注册(在OnStart的时候开始注册) - 虚基类扩展
    /// </summary>
    protected override void RegisterEvent()
    {
        // The processor's event manager is cached and Reset before any game-event listener is
        // added. UnRegisterEvent later removes the listeners from this same instance.
        gameEventManager = VD.Instance().Processor.gameEventManager;
        gameEventManager.Reset();
        // Delegates to the same static method compare equal in C#. So the new InputCallback made
        // in UnRegisterEvent names the same handler as this one.
        AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseNomoveUp, InputLayerJ2.ESecond, new InputCallback(TowerGrid.ProcessInputEvent));
        AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseDown, InputLayerJ2.ESecond, new InputCallback(TowerGrid.ProcessInputEventDown));
        AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseMove, InputLayerJ2.EFirst, ProcShowSkillRange);
        AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EPreAll, CancleSpell);
        AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EFirst, ProcSpellSkill);
        AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EPreAll, SetFlagPos);
        AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseMove, InputLayerJ2.EPreAll, DragFlag);
        AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseDown, InputLayerJ2.EPreAll, ClickTower);
        gameEventManager.RegisterEventListener(GameEventType.NormalTowerBuild, OnTowerBuild);
        gameEventManager.RegisterEventListener(GameEventType.NormalTowerSell, OnTowerSell);
        gameEventManager.RegisterEventListener(GameEventType.NormalLearnSkill, OnLearnSkill);
        gameEventManager.RegisterEventListener(GameEventType.TowerCastSkill, OnCastSkill);
        gameEventManager.RegisterEventListener(GameEventType.SetSummonFlagPos, SetSummonFlagPos);
        gameEventManager.RegisterEventListener(GameEventType.LuoboHurt, OnLuoboHurt);
        gameEventManager.RegisterEventListener(GameEventType.NormalTowerDie, OnTowerDie);
        gameEventManager.RegisterEventListener(GameEventType.NormalCallMonster, OnCallMonster);
        gameEventManager.RegisterEventListener(GameEventType.InitFightForm, OnFightFormInit);
        gameEventManager.RegisterEventListener(GameEventType.NormalRefreshBigSkillUi, OnRefreshBigSkillUI);
        gameEventManager.RegisterEventListener(GameEventType.NewGuideTowerBuild, OnNewGuideTowerBuild);
    }

    /// <summary>
    /// 事件销毁(在OnDestroy的时候销毁) - 虚基类扩展
    /// </summary>
    protected override void UnRegisterEvent()
    {
        //先销毁全局相关事件
        if (null != AppGame.Instance())
        {
            // AppGame may already be gone at teardown, hence the null check before removing input
            // listeners.
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseNomoveUp, InputLayerJ2.ESecond, new InputCallback(TowerGrid.ProcessInputEvent));
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseDown, InputLayerJ2.ESecond, new InputCallback(TowerGrid.ProcessInputEventDown));
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseMove, InputLayerJ2.EFirst, ProcShowSkillRange);
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EPreAll, CancleSpell);
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EFirst, ProcSpellSkill);
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EPreAll, SetFlagPos);
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseMove, InputLayerJ2.EPreAll, DragFlag);
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseDown, InputLayerJ2.EPreAll, ClickTower);
        }
        //再销毁当前gameEvtMgr中的相关事件
        if (null != gameEventManager)
        {
            gameEventManager.UnregisterEventListener(GameEventType.NormalTowerBuild, OnTowerBuild);
            gameEventManager.UnregisterEventListener(GameEventType.NormalTowerSell, OnTowerSell);
            gameEventManager.UnregisterEventListener(GameEventType.NormalLearnSkill, OnLearnSkill);
            gameEventManager.UnregisterEventListener(GameEventType.TowerCastSkill, OnCastSkill);
            gameEventManager.UnregisterEventListener(GameEventType.SetSummonFlagPos, SetSummonFlagPos);
            gameEventManager.UnregisterEventListener(GameEventType.LuoboHurt, OnLuoboHurt);
            gameEventManager.UnregisterEventListener(GameEventType.NormalCallMonster, OnCallMonster);
            gameEventManager.UnregisterEventListener(GameEventType.NormalTowerDie, OnTowerDie);
            gameEventManager.UnregisterEventListener(GameEventType.InitFightForm, OnFightFormInit);
            gameEventManager.UnregisterEventListener(GameEventType.NormalRefreshBigSkillUi, OnRefreshBigSkillUI);
            gameEventManager.UnregisterEventListener(GameEventType.NewGuideTowerBuild, OnNewGuideTowerBuild);
        }

        // Every born-point MeshToUIInfo is Reset here. Null entries are skipped.
        foreach (MeshToUIInfo meshUi in m_BornPointList.Values)
        {
            if(meshUi!=null)
                meshUi.Reset();
        }
    }
    /// <summary>
    /// 关卡模型状态机初始化 - 重写基类的方法
    /// </summary>
    public override void InitFSM()
    {
        // Level data must exist before the scene is read: InitLevelInfo sets the coin, timer and
        // batch index, and the state machine starts only after the scene points are registered.
        InitLevelInfo();
        InitScenePoints();
        InitFSM(FSMS_InitLevel.Instance);
    }

    /// <summary>
    /// 退出当前关卡 - 对象模型即将销毁 - 清理资源数据
    /// </summary>
    public override void ClearLevelInfo()
    {
        // The base cleanup runs first, then the batch and monster-param lists are released.
        base.ClearLevelInfo();
        ClearLevelMonster();
    }

    /// <summary>
    /// 刷新到下一波
    /// </summary>
    /// <returns>刷新成功？</returns>
    public bool StepToNextBatch()
    {
        // nowBatchIndex starts at -1, so the first call moves to batch 0. With 3 batches, calls
        // return true for 0, 1 and 2 and false at 3. The index still goes up on the call that
        // returns false.
        ++nowBatchIndex;
        return nowBatchIndex < GetTotalBatchCount();
    }

    /// <summary>
    /// 刷新波数
    /// </summary>
    public void RefreshBatchUI()
    {
        // The check is only an upper bound, so before the first StepToNextBatch the event carries
        // nowIndex -1. With no batch data the count is 0 and nothing is sent.
        if (nowBatchIndex < GetTotalBatchCount())
        {
            ChangeBatchEvent evt = new ChangeBatchEvent();
            evt.nowIndex = nowBatchIndex;
            evt.maxBatchCount = GetTotalBatchCount();
            GetEventMgr().Dispatch(evt);
        }
    }

    /// <summary>
    /// 获取当前怪批次信息 
    /// </summary>
    /// <returns>怪列表</returns>
    public virtual SpawnBatchInfo GetNowBatchInfo()
    {
        // Returns null once the index reaches the batch count, or when no batch data is loaded.
        return nowBatchIndex < GetTotalBatchCount() ? m_levelMonsterInfo[nowBatchIndex] : null;
    }

    /// <summary>
    /// 获取当前索引
    /// </summary>
    public int GetNowBatchIndex { get { return nowBatchIndex; } }

    /// <summary>
    /// 获取怪数据 - 供怪物模型获取怪配置
    /// </summary>
    /// <param name="index">怪ID</param>
    /// <returns>怪物配置表</returns>
    public MonsterParam GetMonsterParam(int index)
    {
        // Needs the parameter list from InitLevelMonster, since it is read without a null check.
        // An index at or past its Count gives null.
        return index < m_ParamsForThisLevel.Count ? m_ParamsForThisLevel[index] : null;
    }

    /// <summary>
    /// 过关
    /// </summary>
    public virtual void OnFightSuccess()
    {
        // Only Result is filled in. The failure event in OnFightFail also carries the batch
        // progress.
        NormalLevelEndEvent levelEndEvent = new NormalLevelEndEvent();
        levelEndEvent.Result = FightResult.Result_Success;
        gameEventManager.Dispatch(levelEndEvent);
    }
    #endregion
    /// <summary>
    /// 关卡时间
    /// </summary>
    int m_LevelTime = -1;

    public int LevelTime
    {
        get
        {
            return m_LevelTime;
        }
    }
    /// <summary>
    /// Starts a rally: it remembers where the summon stood and opens the flag state. The group then
    /// stops moving and the range and flag effects appear.
    /// </summary>
    public void SetRally(Actor3D mon)
    {
        if (mon != null)
        {
            starPos = mon.transform.position;
            bFlag = true;
            bDrag = false;
            flagTime = Time.time;
            monsterHost = mon.parent;
            monsterSummon = mon;
            // Two cases. If mon has a parent, the parent is the host and its childs are the group.
            // If mon has no parent but has childs, mon is its own host. If mon has neither, bFlag
            // is still set but monsterHost stays null, so DragFlag returns false and SetFlagPos
            // skips the placement branch.
            if (monsterHost != null || mon.childs != null)
            {
                Actor3D[] group = null;
                if (monsterHost != null)
                    group = monsterHost.childs;
                else
                {
                    group = mon.childs;
                    monsterHost = mon;
                }
                // Each active group member stops its nav agent and goes idle, so nobody walks off
                // while the player picks a point.
                foreach (Actor3D item in group)
                {
                    if (item != null && item.IsActive())
                    {
                       item.StopNavAgent();
                       item.animationControl.SetActorState(EAnimationType.Idle, false);                      
                    }
                }

                // Shows a ring around the host whose radius is the host's attack distance. This is
                // the same limit later used to clamp the flag.
                SingletonObj<LevelMgr>.Get().ShowRange(monsterHost.transform.position, monsterHost.actorInfo.GetAttackDistance(), 1);
                //集结效果
                if (DoneRes != null)
                {
                    DoneRes.Stop();
                    DoneRes = null;
                }
                // The flag holders are made once and kept between rallies.
                if (flagObj == null)
                {
                    flagObj = new GameObject();
                    flagObj.name = "Flag";
                    flagObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    flagObj.transform.localScale = Vector3.one;
                }
                // The "summonflag" effect is added only when flagObj has no child yet, so repeat
                // rallies do not stack effects.
                if (flagObj.transform.childCount < 1)
                    flagRes = SingletonObj<LevelMgr>.Get().DoEffect("summonflag", "summonflag", flagObj.transform, -1, 1);
                // The flag starts 0.1 units above the summon.
                flagObj.transform.position = mon.transform.position + Vector3.up * 0.1f;
                flagObj.SetActive(true);

                if (flagFail == null)
                {
                    flagFail = new GameObject();
                    flagFail.name = "FlagFail";
                    flagFail.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    flagFail.transform.localScale = Vector3.one;
                }
                if (flagFail.transform.childCount < 1)
                    flagFailRes = SingletonObj<LevelMgr>.Get().DoEffect("summonflagfail", "summonflagfail", flagFail.transform, -1, 1);
                flagFail.transform.position = mon.transform.position + Vector3.up * 0.1f;
                // The fail marker is placed with the flag but starts hidden. DragFlag decides
                // which marker shows.
                flagFail.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Same TowerBase raycast as ClickTower, without the check for a spell being cast. It returns
    /// true only when the hit grid holds a tower and a rally starts.
    /// </summary>
    private bool MoveMonster(Vector2 pos)
    {
        if (null != Camera.main && !bFlag)
        {
            Ray ray = Camera.main.ScreenPointToRay(pos);
            RaycastHit rayHit;
            int towerMask = 1 << LayerMask.NameToLayer("TowerBase");

            if (Physics.Raycast(ray, out rayHit, 2000f, towerMask))
            {
                TowerGrid tg = rayHit.collider.transform.GetComponent<TowerGrid>();
                if (tg != null && tg._tower != null)
                {
                    SetRally(tg._tower);
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// While a rally is open this returns true whether or not the ground is hit. It returns false
    /// only when no rally is open or the host is null.
    /// </summary>
    private bool DragFlag(Vector2 coord)
    {
        if (bFlag)
        {
            if (null != Camera.main)
            {
                Ray ray = Camera.main.ScreenPointToRay(coord);
                RaycastHit rayHit;
                int towerMask = 1 << LayerMask.NameToLayer("Ground");
                if (Physics.Raycast(ray, out rayHit, 2000f, towerMask))
                {
                    if (monsterHost == null)
                        return false;
                    // Movement of 0.5 units or less from the summon counts as no drag, so the flag
                    // stays on the summon.
                    float distance = Vector3.Distance(rayHit.point, monsterSummon.transform.position);
                    if (distance > 0.5f && flagObj != null)
                    {
                        bDrag = true;
                        // The flag sits at the ground hit plus (-1.5, 0.1, 1.5). SetFlagPos
                        // applies the same shift when bDrag is set.
                        Vector3 dragPos = rayHit.point + new Vector3(-1.5f, 0.1f, 1.5f);
                        flagObj.transform.position = dragPos;
                        flagFail.transform.position = dragPos;
                        distance = Vector3.Distance(dragPos, monsterHost.transform.position);
                        float range = monsterHost.actorInfo.GetAttackDistance();
                        // Inside the host's attack distance the flag shows as valid and the fail
                        // marker is hidden.
                        if (distance < range)
                        {
                            flagObj.SetActive(true);
                            flagFail.SetActive(false);
                        }
                        else
                        {

                            Vector3 center = monsterHost.transform.position;
                            //点距离圆心过远，则靠近。
                            flagObj.transform.position = Vector3.Lerp(Vector3.zero, dragPos - center, range / (dragPos - center).magnitude) + center;
                            flagObj.SetActive(true);
                        }
                    }
                }
            }
            return true;
        }
        return false;
    }
    #region 点击塔会显示集结点
    /// <summary>
    /// Mouse-down on a TowerBase collider. It opens a rally only if none is open and no skill is
    /// being cast, and returns true when it does.
    /// </summary>
    private bool ClickTower(Vector2 coord)
    {
        if (null != Camera.main && !bFlag && null == SingletonObj<LevelMgr>.Get().SpellingSkill)
        {
            Ray ray = Camera.main.ScreenPointToRay(coord);
            RaycastHit rayHit;
            int towerMask = 1 << LayerMask.NameToLayer("TowerBase");

            if (Physics.Raycast(ray, out rayHit, 2000f, towerMask))
            {
                TowerGrid tg = rayHit.collider.transform.GetComponent<TowerGrid>();
                if (tg != null && tg._tower != null)
                {
                    SetRally(tg._tower);
                    return true;
                }
            }
        }
        return false;
    }
    #endregion


    #region 设置集结
    /// <summary>
    /// Mouse-up that closes a rally. If it comes less than 0.1 s after SetRally it is ignored and
    /// the rally stays open. Any later mouse-up clears bFlag, whether or not a point is placed.
    /// </summary>
    private bool SetFlagPos(Vector2 coord)
    {
        if (bFlag)
        {
            if (Time.time - flagTime < 0.1f)
                return false;
            bFlag = false;
            if (null != Camera.main)
            {
                Ray ray = Camera.main.ScreenPointToRay(coord);
                RaycastHit rayHit;
                int towerMask = 1 << LayerMask.NameToLayer("Ground");
                if (Physics.Raycast(ray, out rayHit, 3000, towerMask))
                {
                    float distance = Vector3.Distance(starPos, rayHit.point);
                    // A tap within 0.5 units of the starting summon position places nothing.
                    // starPos is then cleared and false is returned.
                    if (distance > 0.5)
                    {
                        // The flag and fail effects are stopped and dropped. The range ring is
                        // hidden and the tutorial ends before the new point is worked out.
                        if (flagRes != null)
                        {
                            flagRes.Stop();
                            flagRes = null;
                        }
                        if (flagFailRes != null)
                        {
                            flagFailRes.Stop();
                            flagFailRes = null;
                        }
                        SingletonObj<LevelMgr>.Get().HideRange();
                        LuaFramework.LuaManager.Instance().EndTutorial();
                        Vector3 tapPos = rayHit.point + Vector3.up * 0.1f;
                        // Keeps the placed point under the dragged flag, which DragFlag drew
                        // shifted by (-1.5, 0.1, 1.5) from the cursor hit.
                        if (bDrag)
                            tapPos += new Vector3(-1.5f, 0, 1.5f);
                        if (monsterHost != null)
                        {
                            if (DoneObj == null)
                            {
                                DoneObj = new GameObject();
                                DoneObj.name = "DoneObj";
                                DoneObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
                                DoneObj.transform.localScale = Vector3.one;
                            }
                            distance = monsterHost.actorInfo.GetAttackDistance();
                            float tapDistance = Vector3.Distance(tapPos, monsterHost.transform.position);

                            Vector3 flagPos = tapPos;
                            // Same clamp as in DragFlag: a tap past the host's attack distance is
                            // pulled back onto the circle around the host.
                            if (tapDistance > distance)
                            {
                                Vector3 center = this.monsterHost.transform.position;
                                flagPos = Vector3.Lerp(Vector3.zero, tapPos - center, distance / (tapPos - center).magnitude) + center;
                            }

                            if (monsterSummon != null)
                            {
                                //用flagPos和召唤物的cur位置来判断，不用分母是因为表现上offset会很小，从而直接无动作
                                distance = Vector3.Distance(monsterSummon.transform.position, flagPos);
                                // The check uses the summon's current position, not starPos. A
                                // move of 0.5 units or less sends no event and shows no
                                // confirmation.
                                if (distance > 0.5f)
                                {
                                    //estimate arrive time:
                                    float moveTime = distance / monsterSummon.navAgent.speed;
                                    // The host stores the point itself, and the event also goes to
                                    // the processor's manager, where SetSummonFlagPos hands it to
                                    // the tower.
                                    monsterHost.summonFlagPos = flagPos;
                                    SetSummonFlagEvent setFlagEvent = new SetSummonFlagEvent();
                                    setFlagEvent.position = flagPos;
                                    setFlagEvent.tower = monsterHost;
                                    setFlagEvent.towerIndex = SingletonObj<LevelMgr>.Get().GetTowerIndex(monsterHost.actorInfo.GetID());
                                    VD.Instance().Processor.gameEventManager.Dispatch(setFlagEvent);
                                    DoneObj.transform.position = flagPos;
                                    DoneRes = SingletonObj<LevelMgr>.Get().DoEffect("summonflag", "summonflag", DoneObj.transform, moveTime, 1);
                                    return true;
                                }
                            }
                        }
                    }
                }
                // Reached only when no rally point is placed. Vector2.zero converts to the Vector3
                // zero.
                starPos = Vector2.zero;
            }
            return false;
        }
        return false;
    }

    #endregion

    #region 关卡基本信息

    /// <summary>
    /// 清理关卡怪数据
    /// </summary>
    private void ClearLevelMonster()
    {
        // Each batch's batchMonsterInfo is cleared and dropped before the outer list, then the
        // parameter list goes too. After this GetTotalBatchCount returns 0.
        if (null != m_levelMonsterInfo)
        {
            // 清理行为数据
            for (int i = 0, cnt = m_levelMonsterInfo.Count; i < cnt; ++i)
            {
                SpawnBatchInfo batchInfo = m_levelMonsterInfo[i];
                if (null != batchInfo && null != batchInfo.batchMonsterInfo)
                {
                    batchInfo.batchMonsterInfo.Clear();
                    batchInfo.batchMonsterInfo = null;
                }
            }

            m_levelMonsterInfo.Clear();
            m_levelMonsterInfo = null;
        }

        if (null != m_ParamsForThisLevel)
        {
            m_ParamsForThisLevel.Clear();
            m_ParamsForThisLevel = null;
        }
    }

    /// <summary>
    /// 初始化关卡怪物信息总开关
    /// </summary>
    protected virtual void InitLevelMonster()
    {
        // Batches and monster params are both fetched by MonsterDataLevel and difficulty (cast to
        // int). The coin balance is reset to the level's starting coin.
        m_levelMonsterInfo = ResDataSingleton<MonsterDataManager>.Instance().GetBatchInfoByLevel(
            CurrentLevelInfo.MonsterDataLevel, (int)CurrentLevelInfo.CurLevelDifficulty);
        m_ParamsForThisLevel = ResDataSingleton<MonsterDataManager>.Instance().GetMonsterParamTable(
            CurrentLevelInfo.MonsterDataLevel, (int)CurrentLevelInfo.CurLevelDifficulty);
        NowCoinNum = CurrentLevelInfo.Config.dwStartCoin;
    }

    /// <summary>
    /// 获取总批次数
    /// </summary>
    /// <returns>总批数</returns>
    protected int GetTotalBatchCount()
    {
        // A missing batch list counts as zero batches, so StepToNextBatch returns false and
        // GetNowBatchInfo returns null.
        return m_levelMonsterInfo != null ? m_levelMonsterInfo.Count : 0;
    }

    /// <summary>
    /// 初始化关卡信息
    /// isMyself 是否是玩家自己的塔(有些props使用Normal场景信息但无需塔表现等)
    /// </summary>
    protected override void InitLevelInfo(bool isMyself = true)
    {
        // After the base setup and monster data, the batch cursor goes back to -1 so the first
        // StepToNextBatch gives batch 0. The tower-death count also starts again at zero.
        base.InitLevelInfo(isMyself);
        InitLevelMonster();
        nowBatchIndex = -1;
        m_LevelTime = (int)CurrentLevelInfo.MaxTime * 30;
        TowerDieNum = 0;
    }

    #endregion

    #region 场景信息初始(暂定支持设计师数据配置好场景信息的特性)

    /// <summary>
    /// 初始化场景信息
    /// </summary>
    protected virtual void InitScenePoints()
    {
        // The order matters: InitPathLines fills _bornNodeRotaion, which GetBornRotation reads.
        // InitEndPoints creates luobo.
        InitTowerPoints();
        InitPathLines();
        InitBornPoints();
        InitEndPoints();
    }

    /// <summary>
    /// Sets the slot's button from _isCanUse. It then checks whether any player-camp card's first
    /// skill has the slot's skill id. If the camp list is null it returns before the slot's UI
    /// refresh calls.
    /// </summary>
    protected void OnRefreshBigSkillUI(GameEventBase evt)
    {
        var e = evt as NormalRefreshBigSkillUIEvent;
        if (e != null && null != e.slot)
        {
            if (e.slot._isCanUse)
                e.slot.EnableBtn(true);
            else
                e.slot.EnableBtn(false);

            var cards = actorMgr.GetPlayerCampList();
            if (null == cards)
                return;

            bool isInTowerSlot = false;
            foreach (var card in cards)
            {
                if (null != card && null != e.slot.skilldata && null != card.GetSkill(0) && null != card.GetSkill(0).skillData && card.GetSkill(0).skillData.dwSkillId == e.slot.skilldata.dwSkillId)
                {
                    isInTowerSlot = true;
                    break;
                }
            }
            e.slot.RefreshUI(isInTowerSlot);
            e.slot.ShowFinger(false);
            e.slot.RefreshBtn();
            e.slot.RefreshSkillHint();
        }
    }
    #endregion

    #region 事件处理

    /// <summary>
    /// 关卡失败
    /// </summary>
    public virtual void OnFightFail()
    {
        // Unlike OnFightSuccess, the failure event also reports how far the waves got. It also
        // marks the fight form as ended.
        NormalLevelEndEvent levelEndEvent = new NormalLevelEndEvent()
        {
            Result = FightResult.Result_Failure,
            nowBatchIndex = nowBatchIndex,
            maxBatchCount = GetTotalBatchCount()
        };
        gameEventManager.Dispatch(levelEndEvent);
        if (fightForm != null)
            fightForm.mFightEnd = true;
    }

    /// <summary>
    /// Normal关卡FightForm开启事件响应 - 重写基类虚方法
    /// 主要负责调用UI,显示金币以及刷波次
    /// </summary>
    protected virtual void OnFightFormInit(GameEventBase evt)
    {
        //初始化金币
        RefreshMoney();
    }

    /// <summary>
    /// Tutorial build. It returns early when coins are short. useMySelfTower builds from the tower
    /// id, tells the fight form and adds the grid to CurrenTowertList. Otherwise a card is built
    /// from id, level, star and enhance levels, and the grid is not listed. Both paths dispatch
    /// TowerBuildOrSellEvent and take the cost.
    /// </summary>
    protected virtual void OnNewGuideTowerBuild(GameEventBase evt)
    {
        NewGuideTowerBuildEvent buildEvent = evt as NewGuideTowerBuildEvent;
        if (null == buildEvent)
            return;

        if (NowCoinNum < buildEvent.costCoin)
        {
            ssLogger.Log("money not enough!");
            return;
        }

        TowerGrid tg = SingletonObj<LevelMgr>.Get().GetTowerGrid(buildEvent.towerGridIndex);
        if (null != tg)
        {
            Actor3D towerObj = null;
            if (buildEvent.useMySelfTower)
                towerObj = CreateTower(buildEvent.towerId, tg.cashTransform.position, tg.cashTransform.rotation, Vector3.left);
            else
            {
                TowerCard card = CardCreator.CreateCard(CardCreator.BuildCardData(1, buildEvent.towerId, buildEvent.level, buildEvent.starLevel, buildEvent.enhancelLevel)) as TowerCard;
                towerObj = CreateTower(card, tg.cashTransform.position, tg.cashTransform.rotation, Vector3.left);
            }

            if (buildEvent.useMySelfTower)
            {
                if (fightForm != null)
                    fightForm.OnTowerBuild((int)buildEvent.towerId);
                CurrentLevelInfo.CurrenTowertList.Add(tg);
            }
            tg.m_Tower = towerObj;

            TowerBuildOrSellEvent evt_ = new TowerBuildOrSellEvent();
            gameEventManager.Dispatch(evt_);
            NowCoinNum -= buildEvent.costCoin;
        }
    }


    /// <summary>
    /// 塔建造事件响应
    /// </summary>
    protected virtual void OnTowerBuild(GameEventBase evt)
    {
        // Builds the requested tower on the grid, records it in the level's tower list and in
        // GetTowerBuildIndex, and takes the cost.
        NormalTowerBuildEvent buildEvent = evt as NormalTowerBuildEvent;
        if (null == buildEvent)
            return;
        if (NowCoinNum < buildEvent.costCoin)
        {
            ssLogger.Log("money not enough!");
        }
        TowerGrid tg = SingletonObj<LevelMgr>.Get().GetTowerGrid(buildEvent.towerGridIndex);
        if (null != tg)
        {
            Actor3D towerObj = CreateTower(buildEvent.buttonType, tg.cashTransform.position, tg.cashTransform.rotation, Vector3.left);
            if (fightForm != null)
                fightForm.OnTowerBuild((int)buildEvent.buttonType);
            tg.m_Tower = towerObj;
            CurrentLevelInfo.CurrenTowertList.Add(tg);
            // The slot is the grid index mod 1000, minus one. For example, grid 1003 gives slot 2,
            // which then holds the new tower's actor id.
            GetTowerBuildIndex[buildEvent.towerGridIndex % 1000 - 1] = (int)tg._tower.actorInfo.GetID();
            // In level 3 a build with button type 103 does not send TowerBuildOrSellEvent. Every
            // other build does.
            if (CurrentLevelInfo.CurrentLevel != 3 || buildEvent.buttonType != 103u)
            {
                TowerBuildOrSellEvent evt_ = new TowerBuildOrSellEvent();
                gameEventManager.Dispatch(evt_);
            }
            NowCoinNum -= buildEvent.costCoin;

            //新手教程 直接激活技能
            if (CurrentLevelInfo.CurrentLevel == 3)
            {
                towerObj.skillEffectContorl.ActiveAllSkill();
            }
        }
    }

    /// <summary>
    /// 塔销毁事件响应
    /// </summary>
    protected virtual void OnTowerSell(GameEventBase evt)
    {
        // Only a grid that holds a tower is sold. The tower id is read before SellTower runs so
        // TowerSellEvent can carry it. The refund amount comes from the event.
        NormalTowerSellEvent sellEvent = evt as NormalTowerSellEvent;
        if (null == sellEvent)
            return;
        TowerGrid tg = SingletonObj<LevelMgr>.Get().GetTowerGrid(sellEvent.towerIndex);
        if (null != tg && null != tg.m_Tower)
        {
            uint towerId = tg.m_Tower.actorInfo.GetID();
            CurrentLevelInfo.CurrenTowertList.Remove(tg);
            SellTower(tg.m_Tower);
            NowCoinNum += sellEvent.coinNum;
            TowerSellEvent sevt = new TowerSellEvent();
            sevt.TowerId = towerId;
            gameEventManager.Dispatch(sevt);
        }
    }

    /// <summary>
    /// 大招释放
    /// </summary>
    protected virtual void OnCastSkill(GameEventBase evt)
    {
        // An event with tower id 0 is ignored, as is a tower with no big skill. A paid cast with
        // too few coins is dropped with no message. A free cast skips the cost check and the
        // deduction.
        TowerCastSkillEvent castEvent = evt as TowerCastSkillEvent;
        if (null == castEvent)
            return;
        SkillButtonItemSlot buttonItem = castEvent.buttonItem;
        if (castEvent.towerId != 0)
        {
            SkillInfo bigSkill = actorMgr.GetBigSkill(castEvent.towerId);
            if (null == bigSkill)
                return;
            if (castEvent.isFree || (NowCoinNum >= bigSkill.skillData.iUpgradeCost))
            {
                if(!castEvent.isFree)
                    NowCoinNum -= bigSkill.skillData.iUpgradeCost;
                actorMgr.DoBigSkill(castEvent.towerId, castEvent.postion);
                if (null != buttonItem)
                {
                    // The cooldown is drawn from now for the skill's coolDownEx, then the button's
                    // finger, state and hint are refreshed.
                    buttonItem.DrawSkillCd(Time.time, bigSkill.coolDownEx);
                    buttonItem.ShowFinger(false);
                    buttonItem.RefreshBtn();
                    buttonItem.RefreshSkillHint();
                }
            }
        }
    }

    /// <summary>
    /// 升级技能
    /// </summary>
    protected virtual void OnLearnSkill(GameEventBase evt)
    {
        // Needs a positive TowerIndex and a tower on that grid. skillIndex picks from
        // needLearnSkills. If the coins do not cover iUpgradeCost, nothing changes.
        NormalLearnSkillEvent learnEvent = evt as NormalLearnSkillEvent;
        if (null == learnEvent)
            return;

        if (0 < learnEvent.TowerIndex)
        {
            TowerGrid tg = SingletonObj<LevelMgr>.Get().GetTowerGrid(learnEvent.TowerIndex);
            if (null != tg && null != tg.m_Tower)
            {
                SkillInfo skill = tg.m_Tower.needLearnSkills[learnEvent.skillIndex];
                //检测金币是否足够
                if (skill.skillData.iUpgradeCost > NowCoinNum)
                {
                    ssLogger.Log("money not enough!");
                    return;
                }
                NowCoinNum -= skill.skillData.iUpgradeCost;
                SkillInfo soo = tg.m_Tower.needLearnSkills[learnEvent.skillIndex];
                tg.m_Tower.skillEffectContorl.ActiveSkill(soo);
                AddUpgradeEffect(tg.m_Tower, Const.TowerUpgradeName);
            }
        }
    }

    /// <summary>
    /// Plays the named effect from "base_m" on the actor as an eOwner effect, with these position
    /// and repeat values.
    /// </summary>
    public void AddUpgradeEffect(Actor3D actor, string name)
    {
        //设置特效信息
        ResEffectCryptoInfo effInfo = new ResEffectCryptoInfo("", "base_m", name, name, EEffectType.eOwner);
        Vector3 pos = Vector3.zero;
        pos.x = float.NaN;
        float repeatTimes = 1000000f;
        actor.DoEffect(effInfo, pos, repeatTimes, 1.0f, true);
    }

    /// <summary>
    /// 获取关卡根节点路径
    /// </summary>
    /// <returns></returns>
    protected string GetSceneRootPath()
    {
        // Returns an empty string when the all-scene root object is missing. Otherwise it returns
        // AllSceneRootName/SceneRootName plus the current scene index, followed by "/".
        string sceneRootPath = "";
        if (null != Util.FindObj(Const.AllSceneRootName, true))
        {
            sceneRootPath = Const.AllSceneRootName + "/" + Const.SceneRootName + CurrentLevelInfo.CurrentSceneIndex + "/";
        }
        return sceneRootPath;
    }

    /// <summary>
    /// 获取关卡节点父路径
    /// </summary>
    /// <returns>当前路径</returns>
    protected string GetSceneNodesPath()
    {
        // With no root, the path is SceneRootName + "/". Otherwise NodesRootName + "/" is added
        // under the scene path. The result always ends in "/", so callers add a node name
        // directly.
        string path = GetSceneRootPath();
        path += (path == "") ? Const.SceneRootName : Const.NodesRootName;
        return path + "/";
    }

    /// <summary>
    /// 初始化塔点位置(土地块)
    /// </summary>
    protected virtual void InitTowerPoints()
    {
        // Looks for TowerPointName followed by 1-based numbers from BaseOffset+1 to
        // BaseOffset+MaxTowerGrid. A grid is made for each one found, and the inactive state of
        // its object is passed along.
        GameObject sceneRoot = Util.FindObj(GetSceneNodesPath(), true);

        if (null != sceneRoot)
        {
            for (int i = BaseOffset; i < Const.MaxTowerGrid + BaseOffset; ++i)
            {
                Transform root = Util.FindTransfrom(sceneRoot.transform, SAConst.TowerPointName + (i + 1), false);
                if (null != root)
                {
                    CreateTowerGrid(root.gameObject, i + 1, !root.gameObject.activeSelf);
                }
            }
        }
    }

    /// <summary>
    /// 初始化路径
    /// </summary>
    protected virtual void InitPathLines()
    {
        // Path lines are searched under the scene root path, not the nodes path. Missing lines,
        // and objects that give no BaseLine, are skipped.
        for (int i = BaseOffset; i < BaseOffset + Const.MaxPathNum; ++i)
        {
            GameObject lineRoot = Util.FindObj(GetSceneRootPath() + SAConst.PathLineName + (i + 1), false);
            if (null != lineRoot)
            {
                BaseLine line = Util.GetBaseLine(lineRoot.transform, i + 1);
                if (null == line)
                    continue;
                // Keyed by the loop number i+1, which GetBornRotation later looks up. EffectPaths,
                // by contrast, is checked against line.index.
                _bornNodeRotaion[i + 1] = line.firstNodeRotaion;
                if (null != line)
                    SingletonObj<LevelMgr>.Get().PushPath(line);
                if(CurrentLevelInfo.Config.EffectPaths.Contains((uint)line.index))
                {
                    CreateMonsterArrowEffect(line);
                }
            }
        }
    }

    /// <summary>
    /// 获得第一个节点的索引
    /// </summary>
    /// <param name="index">出生索引</param>
    /// <returns>有怪指针节点索引</returns>
    public virtual int GetBornNode(int index)
    {
        // The base level always starts monsters at node 0, whatever the index.
        return 0;
    }

    /// <summary>
    /// 获得第一个节点的朝向
    /// </summary>
    /// <param name="index">出生索引</param>
    /// <returns>朝向</returns>
    public virtual Quaternion GetBornRotation(int index)
    {
        // A born index with no recorded path rotation gets the identity rotation.
        if (_bornNodeRotaion.ContainsKey(index))
            return _bornNodeRotaion[index];
        else
            return Quaternion.Euler(0, 0, 0);
    }
    /// <summary>
    /// 初始化终点
    /// </summary>
    protected virtual void InitEndPoints()
    {
        // Only the first end point found is used to make luobo. The loop returns at once, so any
        // further end points are ignored.
        for (int i = BaseOffset; i < BaseOffset + Const.MaxEndNum; ++i)
        {
            GameObject root = Util.FindObj(GetSceneNodesPath() + SAConst.EndPointName + (i + 1), false);
            if (null != root)
            {
                luobo = CreateLuobo(root.transform.position);
                return;
            }
        }
    }

    /// <summary>
    /// 打开出生点光效
    /// </summary>
    /// <param name="index">出生点id</param>
    public void SetBornEffect(int index)
    {
        // Turns on every particle object under the born-point mesh, inactive ones included. It
        // reads info.mesh, so it is meant for points whose mesh LoadMeshRespond has already set.
        MeshToUIInfo infoBorn = null;
        if (m_BornPointList.TryGetValue(index, out infoBorn))
        {
            ParticleSystem[] particles = infoBorn.mesh._obj.GetComponentsInChildren<ParticleSystem>(true);
            for (int i = 0; i < particles.Length; i++)
            {
                particles[i].gameObject.SetActive(true);
            }
            
        }
    }

    public void SetBornTime(int index,float fTime)
    {
        if (fTime>0)
        {
            Transform parent = FormManager.Instance().UIRoot.transform;
            MeshToUIInfo infoBorn = null;
            if (m_BornPointList.TryGetValue(index, out infoBorn))
            {
                Transform trsCircle = infoBorn.mesh._obj.transform.FindChild("zhongbiao");
                if (trsCircle!=null)
                {
                }
            }
        }
    }

    /// <summary>
    /// 设置出生点光效开关
    /// </summary>
    /// <param name="index">出生点id</param>
    public void SetBornEffect(int index,bool bActive)
    {
        // An id with no born point is ignored silently.
        MeshToUIInfo info = null;
        if (m_BornPointList.TryGetValue(index, out info))
        {
            // Like the one-argument overload, this includes inactive children, so particles that
            // were turned off can be turned back on.
            ParticleSystem[] particles = info.mesh._obj.GetComponentsInChildren<ParticleSystem>(true);
            for(int i=0;i<particles.Length;i++)
            {
                particles[i].gameObject.SetActive(bActive);
            }
        }
    }

    /// <summary>
    /// 初始化怪出生点
    /// </summary>
    protected virtual void InitBornPoints()
    {
        // The BornPoint prefab is loaded and kept hidden as the template that InitBornUI clones.
        // The born-point dictionary is then rebuilt from the scene.
        bornObj = Util.LoadPrefabObj("BornPoint");
        if (bornObj.resObj != null)
            bornObj.resObj.SetActive(false);
        m_BornPointList.Clear();

        for (int i = BaseOffset; i < BaseOffset + Const.MaxBornNum; ++i)
        {
            GameObject root = Util.FindObj(GetSceneNodesPath() + SAConst.BornPointName + (i + 1), false);
            if (null != root)
            {
                SIndexPoint bornPoint = new SIndexPoint();
                bornPoint.index = i + 1;
                bornPoint.point = root.transform.position;
                // Each born point found is registered with LevelMgr under its 1-based number, and
                // the same number keys m_BornPointList.
                SingletonObj<LevelMgr>.Get().PushBornPoint(bornPoint);

                MeshToUIInfo info = new MeshToUIInfo();
                info.Reset();
                info.meshName = "monster_born";
                info.postion = root.transform.position;
                info.rotation = root.transform.rotation;
                info.scale = Vector3.one;
                info.index = i + 1;

                 
                // The entry is added before the mesh load. The dictionary already holds the
                // MeshToUIInfo that LoadMeshRespond fills in.
                m_BornPointList.Add(bornPoint.index,info);
                Util.LoadMesh(info, LoadMeshRespond);
                
                GameObject t_lineRoot = Util.FindObj(GetSceneNodesPath() + SAConst.BornArrowPointName + (i + 1), false);
                if (null != t_lineRoot)
                {
                    string strEffectName = "jiantouzhishi";
                    Vector3 effectpos = t_lineRoot.transform.position;
                    Quaternion effsectpro = t_lineRoot.transform.rotation;

                    // The arrow effect at the matching arrow node is added to StartEffects, which
                    // OnGameStart hides.
                    DoEffectAtPosition(strEffectName, effectpos, effsectpro, (obj) =>
                    {
                        StartEffects.Add(obj);
                    });

                }


            }
        }
        Transform trans = FormManager.Instance().UIRoot.transform;
    }

    /// <summary>
    /// Load callback for born-point meshes. A null mesh leaves the info unset. Otherwise the mesh
    /// is moved to the Default layer, plays "idle" if it has that clip, is named by its index and
    /// is shown.
    /// </summary>
    public static void LoadMeshRespond(ResMeshObj mesh, MeshToUIInfo info)
    {
        if (null == mesh)
            return;


        if (mesh!= null)
        {
            info.SetMesh(mesh);
            Util.ChangeLayer(mesh._obj, LayerMask.NameToLayer("Default"));
            Animation anim = mesh._obj.GetComponentInChildren<Animation>();
            if (anim != null)
            {
                if (anim.GetClip("idle") != null)
                {
                    anim.Play("idle", PlayMode.StopAll);
                }
            }
            info.mesh._obj.name = info.index.ToString();
            info.SetActive(true);
            Transform trsCircle = info.mesh._obj.transform.FindChild("zhongbiao");
            if (trsCircle != null)
            {
            }

            // Without the include-inactive flag only active particle objects are found. All of
            // these are switched off, so the born points start without effects until SetBornEffect
            // turns them on.
            ParticleSystem[] particles = info.mesh._obj.GetComponentsInChildren<ParticleSystem>();
            for (int i = 0; i < particles.Length; i++)
            {
                particles[i].gameObject.SetActive(false);
            }
        }

    }

    /// <summary>
    /// Replaces any child of parent already named by index with a fresh copy of the BornPoint
    /// template. It needs bornObj from InitBornPoints.
    /// </summary>
    private void InitBornUI(int index, Vector3 pos, Transform parent)
    {
        Transform oldBornUI = parent.FindChild(index.ToString());
        if (oldBornUI != null)
            Object.Destroy(oldBornUI.gameObject);

        GameObject bornUI = Object.Instantiate(bornObj.resObj) as GameObject;
        bornUI.transform.parent = parent;
        bornUI.name = index.ToString();
        bornUI.transform.localScale = Vector3.one;
        bornUI.transform.localRotation = Quaternion.Euler(Vector3.zero);
        bornUI.SetActive(true);

    }

    /// <summary>
    /// 设置集结点
    /// </summary>
    /// <param name="evt"></param>
    protected virtual void SetSummonFlagPos(GameEventBase evt)
    {
        // Passes the event's position to its tower's SetSummonFlagPos. An event without a tower is
        // ignored.
        SetSummonFlagEvent evt_ = evt as SetSummonFlagEvent;
        if (null != evt_)
        {
            TowerGrid tg = SingletonObj<LevelMgr>.Get().GetTowerGrid(evt_.towerIndex);
            if (evt_.tower != null)
                evt_.tower.SetSummonFlagPos(evt_.position);
        }
    }

    /// <summary>
    /// 罗伯被攻击的事件响应
    /// </summary>
    /// <param name="evt"></param>
    protected virtual void OnLuoboHurt(GameEventBase evt)
    {
        // Damage comes off luobo's Hp and off the fight form's copy. At 0 or below the state goes
        // to failure. For example, Hp 5 hit for 2 leaves 3, which shows both the heart and the
        // hurt effect because 3 is under 4.
        LuoboHurtEvent lhevent = evt as LuoboHurtEvent;
        if (lhevent != null)
        {
            luobo.actorInfo.Hp -= lhevent.damage;
            if (null != fightForm)
            {
                fightForm.currentluobohp -= lhevent.damage;
            }
            if (luobo.actorInfo.Hp <= 0)
                ChangeState(FSMS_FightFail.Instance);
            SoundManager.Instance().PlayAudioEffect("battle_health");
            if (FightForm.Instance != null)
            {
                FightForm.Instance.ShowLuoBoHeart();
                if (luobo.actorInfo.Hp < 4)
                    FightForm.Instance.ShowLuoBoHurt();
            }
        }
    }
    /// <summary>
    /// 塔死亡回调
    /// </summary>
    /// <param name="evt"></param>
    protected virtual void OnTowerDie(GameEventBase evt)
    {
        // Both branches add a death and fail the level once the count reaches
        // TowersForBattle.Count. For example, with 3 towers the third death fails. A nonzero
        // TowerUID also has its hp entry in AnabasisMgr set to 0.
        NormalTowerDieEvent ntd = evt as NormalTowerDieEvent;
        if (ntd == null)
            return;

        if (ntd.TowerUID != 0)
        {

            SingleObj<AnabasisMgr>.Inst.TowerHpList[ntd.TowerUID] = 0;//标记该塔已死亡
            TowerDieNum++;
            if (TowerDieNum >= CurrentLevelInfo.TowersForBattle.Count)
                ChangeState(FSMS_FightFail.Instance);
        }
        else
        {
            TowerDieNum++;
            if (TowerDieNum >= CurrentLevelInfo.TowersForBattle.Count)
                ChangeState(FSMS_FightFail.Instance);
        }
    }

    /// <summary>
    /// 召唤怪回调
    /// </summary>
    protected virtual void OnCallMonster(GameEventBase evt)
    {
        NormalCallMonster normalEvent = evt as NormalCallMonster;
    }
    #endregion

    #region override callbacks
    /// <summary>
    /// Runs the base update, then spends one tick of level time. At 0 or below the timeout marker
    /// shows and the state moves to failure.
    /// </summary>
    public override void HandleUpdate()
    {
        base.HandleUpdate();
        --m_LevelTime;

        if (m_LevelTime <= 0)
        {
            if (fightForm != null && fightForm.TimeOut != null)
                fightForm.TimeOut.SetActive(true);
            ChangeState(FSMS_FightFail.Instance);
        }
    }

    public override void Destroy()
    {
        // Each non-null player-camp tower records its statistics before the base teardown.
        if (NeedStatistics())
        {
            List<Actor3D> towers = actorMgr.GetPlayerCampList();
            if (towers != null && towers.Count > 0)
            {
                foreach (Actor3D tower in towers)
                {
                    if (tower != null)
                        tower.DoStatistics();
                }
            }
        }
        base.Destroy();

    }

    public uint GetHeroTotalDamage()
    {
        uint damage = 0;
        // Sums every hero's damage as uint. In an unchecked context a total above uint.MaxValue
        // wraps around.
        foreach (uint dmg in HeroDamages.Values)
        {
            damage += dmg;
        }
        return damage;
    }

    #endregion
    #region effects


    /// <summary>
    /// 记录路点上的光效 退出后消除
    /// </summary>
    protected List<GameObject> StartEffects = new List<GameObject>();


    private void LoadEffect(string name, Action<ResEffect> callback)
    {
        // Reuses a cached effect of this name if the bundle has one and passes no bundle to Init.
        // Otherwise it makes a new ResEffect around the loaded bundle. The callback gets the
        // effect only once the load callback runs.
        SingletonObj<ResManager>.Get().LoadResObject(name, delegate(ResBundle bundle)
        {
            ResBundle newbundle = bundle;
            ResEffect fx = bundle.GetCachObj(name) as ResEffect;
            if (null == fx)
                fx = new ResEffect(name);
            else
                newbundle = null;
            fx.Init(newbundle, new Vector3(1, 1, 1), null);
            if (callback != null)
                callback(fx);
        }, true, ResType.Res_Bundle);
    }

    /// <summary>
    /// Places the loaded effect at pos with the given rotation and hands its GameObject to
    /// callBack. The try covers only the LoadEffect call; if ResManager runs the load callback
    /// later, exceptions inside it are not caught here.
    /// </summary>
    public void DoEffectAtPosition(string name, Vector3 pos, Quaternion rotation, Action<GameObject> callBack = null)
    {
        try
        {
            LoadEffect(name, delegate(ResEffect fx)
            {
                fx._obj.transform.position = pos;
                fx._obj.transform.rotation = rotation;
                if (callBack != null)
                    callBack(fx._obj);
            });

        }
        catch (Exception err)
        {
            Util.Log(err.ToString());
        }
    }

    /// <summary>
    /// Needs a line with at least two nodes; the direction from node 0 to node 1 sets the heading.
    /// Three arrows follow the line on looping BaseLineMoveControler roots. The first uses the
    /// loaded object and the others are clones.
    /// </summary>
    private void CreateMonsterArrowEffect(BaseLine line)
    {
        LoadEffect("jiantou", delegate(ResEffect fx)
        {
            Vector3 startPoint = Vector3.zero;
            if (line.GetNode(0, out startPoint))
            {
                Vector3 nextPoint = Vector3.zero;
                if (line.GetNode(1, out nextPoint))
                {
                    Vector3 dir = (nextPoint - startPoint).normalized;
                    int cnt = 7;
                    for (int i = 0; i < 3; i++)
                    {
                        UnityEngine.GameObject arrow;
                        if (i == 0)
                            arrow = fx._obj;
                        else
                            arrow = UnityEngine.Object.Instantiate(fx._obj) as GameObject;

                        GameObject EffRoot = new GameObject("pathEffect");
                        BaseLineMoveControler m_control = EffRoot.AddComponent<BaseLineMoveControler>();
                        arrow.transform.parent = EffRoot.transform;
                        EffRoot.transform.rotation = Quaternion.LookRotation(dir);
                        m_control.IsLoop = true;
                        m_control.InitNav();
                        m_control.PathLine = line;
                        m_control.ResetToStartPoint();
                        // After the reset, roots 1 and 2 are moved 7 and 14 units back along their
                        // own forward axis, so the three arrows follow each other along the path.
                        if (cnt * i > 0)
                        {
                            EffRoot.transform.position = EffRoot.transform.TransformPoint(Vector3.back * cnt*i);
                        }
                        m_control.Run = true;

                        StartEffects.Add(EffRoot);
                    }

                }
            }
        });
    }


    /// <summary>
    /// After the base start, every effect in StartEffects is hidden, so path and born arrows show
    /// only before the fight begins.
    /// </summary>
    public override void OnGameStart()
    {
        base.OnGameStart();
        foreach (var effect in StartEffects)
        {
            effect.SetActive(false);
        }
    }

    #endregion

}
