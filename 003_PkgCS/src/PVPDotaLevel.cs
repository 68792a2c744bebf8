/*
 * Runs one camp's side of a two-camp tower-defence match on top of NormalLevel, with a shared
 * PvpDotaManager supplying cards, monster id lists, fight scores, path lines and scene transforms.
 * The constructor adds the level to the manager's combined map. InitLevelMonster builds the
 * regular waves, sets the starting coins and then prepares elites from the opposing level's map.
 * The regular waves are later extended on demand in GetNowBatchInfo. Elites are spawned one per
 * CreateEliteMonster call, timed from the first call. Opponent data is read through otherHandle,
 * which must be assigned before InitLevelMonster runs or those property reads throw.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Common;
using Assets.Scripts.Info;
using ResData = RESINFO;

public class PVPDotaLevel : NormalLevel
{
    /// <summary>
    /// Filled by AnalyMonster from the opposing map's monster config; the list is cleared and
    /// rebuilt on each call.
    /// </summary>
    private List<Elite> mEliteMonster = new List<Elite>();
    public SpawnBatchInfo GetEliteBatchInfo
    {
        get
        {
            return mEliteBatchInfo;

        }
    }
    public List<EliteNode> GetListNode
    {
        get
        {
            return ListNode;
        }
    }
    public List<MonsterParam> GetEliteMonsterParam
    {
        get
        {
            return mEliteMonsterParam;
        }
    }
    /// <summary>
    /// AnalyMonster has to run first, because both data-manager calls read EliteMonster. The level
    /// passed for elite params is EnemyPlayerLv when this camp is Camp_Myself and MyPlayerLv
    /// otherwise.
    /// </summary>
    private void InitLevelEliteMonster()
    {
        AnalyMonster(EnemyMapID, ref mEliteMonster);
        mEliteBatchInfo = ResDataSingleton<PvpDotaDataMgr>.Instance().GetEliteBatchInfo(
            EliteMonster,
            0,
            0,
            ListNode,
            EnemyMapID);
        int myfightscore = dotaMgr.GetFightScore(PvpDotaCamp.Camp_Myself);
        int rivalfightscore = dotaMgr.GetFightScore(PvpDotaCamp.Camp_Rival);
        mEliteMonsterParam = ResDataSingleton<PvpDotaDataMgr>.Instance().GetEliteMonsterParamTable(
            EliteMonster,
            (GetCamp() == PvpDotaCamp.Camp_Myself) ? EnemyPlayerLv : MyPlayerLv,
            myfightscore,
            rivalfightscore);
    }

    /// <summary>
    /// Walks the batches in order with count holding the number of elites in earlier batches, so
    /// count + subIndex is an elite's overall number. Example: batches of 2 and 3 elites, group
    /// delays 0 and 5000 ms, per-monster delay 1000 ms, EliteBatchIndex 3. Batch 0 has no match and
    /// count becomes 2. In batch 1, subIndex 1 matches 2 + 1 once more than 6 s have passed, and
    /// that elite is created with param index 1.
    /// </summary>
    public void CreateEliteMonster()
    {
        // -1 marks "not started"; the first call latches the level time, and every later delay is
        // measured from it.
        if (leveldelayTime == -1.0f)
            leveldelayTime = LevelMgr.Get().nowLevelTime;

        int count = 0;
        for (int index = 0; index < mEliteBatchInfo.batchMonsterInfo.Count; index++)
        {
            BatchMonsterInfo data = mEliteBatchInfo.batchMonsterInfo[index];
            for (int subIndex = 0; subIndex < data.monsterCnt; subIndex++)
            {
                // Being past the batch that holds the next elite means that elite is not due yet,
                // and nothing after it can be either.
                if (EliteBatchIndex < count)
                    return;

                // Delays are in milliseconds and are divided by 1000 to compare against level
                // time. At most one elite is created per call; the
                // EliteBatchIndex == count + subIndex check keeps them in order.
                if (LevelMgr.Get().nowLevelTime - leveldelayTime > (data.curGroupDelayMS + data.eachMonsterDelayMS * subIndex) / 1000.0f &&
                    EliteBatchIndex == count + subIndex)
                {
                    CreateEliteMonster(index, data.pathIndex);
                    EliteBatchIndex++;
                    return;
                }
            }
            count += data.monsterCnt;
        }
    }

    private void CreateEliteMonster(int monsterParamindex, int pathindex)
    {
        if (null == this)
            return;

        // The param list is indexed by batch, not by elite, so every elite in one batch shares an
        // entry; an index beyond the list throws.
        MonsterParam param = mEliteMonsterParam[monsterParamindex];
        if (null == param)
            return;

        CreateMonster(param, EActorCamp.eMonsterCamp, pathindex);
    }

    public Vector3 ElitePostion
    {
        get
        {
            return mElitePostion;
        }
    }
    /// <summary>
    /// Set by InitBornPoints from the second born point, which is not registered as a regular born
    /// point.
    /// </summary>
    private Vector3 mElitePostion = new Vector3(0.0f, 0.0f, 0.0f);
    public List<Elite> EliteMonster
    {
        get
        {
            return mEliteMonster;
        }
    }

    public int EnemyMapID
    {
        get
        {
            return _otherHandle.MapID;
        }
    }
    /// <summary>
    /// Assigned by the constructor and used throughout without null checks.
    /// </summary>
    public PvpDotaManager dotaMgr = null;
    /// <summary>
    /// The position in the manager's sequence of monster id lists. InitLevelMonster and each refill
    /// in GetNowBatchInfo consume the current value and advance it.
    /// </summary>
    int genaralIndex = 0;
    public int EnemyPlayerLv
    {
        get
        {
            return _otherHandle.MyPlayerLv;
        }
    }
    public int EnemyMaxTowerLv
    {
        get
        {
            return _otherHandle.TowerMaxLv;
        }
    }
    private PVPDotaLevel _otherHandle = null;
    protected ResData.ResStudyMap _mapConfig;
    public ResData.ResStudyMap MapConfig
    {
        set
        {
            _mapConfig = value;
        }
    }
    public FrameCompare TowerBatchCD = new FrameCompare();

    public override void InitFSM()
    {
        InitLevelInfo(true);
    }

    public virtual void TransformInitOver()
    {
    }

    public PVPDotaLevel otherHandle
    {
        get
        {
            return _otherHandle;
        }
        set
        {
            _otherHandle = value;
        }
    }

    /// <summary>
    /// Every listener added here has a matching removal in UnRegisterEvent, including the input
    /// listener on AppGame, which is a separate dispatcher.
    /// </summary>
    protected override void RegisterEvent()
    {
        gameEventManager.Reset();
        gameEventManager.RegisterEventListener(GameEventType.LuoboHurt, OnLuoboHurt);
        gameEventManager.RegisterEventListener(GameEventType.MonsterDieNeedBack, OnBackMonsterDie);
        gameEventManager.RegisterEventListener(GameEventType.OnCastSkillEvent, OnCastBigSkill);
        gameEventManager.RegisterEventListener(GameEventType.TowerCastSkill, OnCastSkill);
        MonoSingleton<AppGame>.Instance().RegisterEventListener(InputTypeJ2.EMouseNomoveUp, InputLayerJ2.ESecond, TowerGrid.ProcessInputEvent);
        gameEventManager.RegisterEventListener(GameEventType.NormalTowerBuild, OnTowerBuild);
        gameEventManager.RegisterEventListener(GameEventType.NormalTowerSell, OnTowerSell);
    }

    /// <summary>
    /// Each dispatcher is checked for null before removal, so this can run when either one is
    /// absent.
    /// </summary>
    protected override void UnRegisterEvent()
    {
        if (gameEventManager != null)
        {
            gameEventManager.UnregisterEventListener(GameEventType.LuoboHurt, OnLuoboHurt);
            gameEventManager.UnregisterEventListener(GameEventType.MonsterDieNeedBack, OnBackMonsterDie);
            gameEventManager.UnregisterEventListener(GameEventType.OnCastSkillEvent, OnCastBigSkill);
            gameEventManager.UnregisterEventListener(GameEventType.TowerCastSkill, OnCastSkill);
            gameEventManager.UnregisterEventListener(GameEventType.NormalTowerBuild, OnTowerBuild);
            gameEventManager.UnregisterEventListener(GameEventType.NormalTowerSell, OnTowerSell);
        }
        if (null != MonoSingleton<AppGame>.Instance())
        {
            MonoSingleton<AppGame>.Instance().UnregisterEventListener(InputTypeJ2.EMouseNomoveUp, InputLayerJ2.ESecond, TowerGrid.ProcessInputEvent);
        }
    }

    /// <summary>
    /// Builds every card in one pass. It does not touch buildTowerCnt, so GetBuildOver counts only
    /// towers built through BatchTower.
    /// </summary>
    protected void CreateTowers()
    {
        Dictionary<ushort, TowerCard> _localstacks = dotaMgr.GetCards(GetCamp());
        foreach (ushort index in _localstacks.Keys)
        {
            CreateTowerAtIndex(_localstacks[index], index);
        }
    }

    public virtual PvpDotaCamp GetCamp() { return PvpDotaCamp.Camp_Unkown; }

    /// <summary>
    /// The next card slot that BatchTower examines.
    /// </summary>
    private ushort TowerBatchIndex = 0;
    public void StepToNextTowerBatchIndex()
    {
        TowerBatchIndex++;
    }

    private ushort buildTowerCnt = 0;
    public FrameCompare TowerOverBatchCD = new FrameCompare();
    /// <summary>
    /// The card slot plus BaseOffset gives the grid id, so each camp uses its own range of grids.
    /// If no grid exists at that id, nothing is built.
    /// </summary>
    public void CreateTowerAtIndex(TowerCard card, ushort index)
    {
        TowerGrid grid = LevelMgr.Get().GetTowerGrid(index + BaseOffset);
        if (null != grid)
        {
            Actor3D newTower = CreateTower(card,
                                            grid.cashTransform.position,
                                            grid.cashTransform.rotation,
                                            Vector3.left);
            // Without an effectComment yet, the arrival effect waits for the MeshInitOver
            // callback; otherwise it plays at once. ActorLoadEnd clears the callback so the effect
            // fires only once.
            if (newTower.effectComment == null)
                newTower.MeshInitOver = ActorLoadEnd;
            else
                ActorLoadEnd(newTower);
            grid.m_Tower = newTower;

            TowerBuildOrSellEvent evt = new TowerBuildOrSellEvent();
            gameEventManager.Dispatch(evt);

            grid.m_Tower.SetAvailableAllSkills();
            PvpBuffData.Instance().AddBuff(grid.m_Tower, MapID);
            CurrentLevelInfo.CurrenTowertList.Add(grid);
            if (fightForm != null)
            {
                fightForm.SetBuildTower(grid._tower.actorInfo.GetID(), true);
                fightForm.TowerNum += 1;
                fightForm.ReflashTowerNum();
            }
        }
    }

    private void ActorLoadEnd(Actor3D actor)
    {
        AddUpgradeEffect(actor, "yingxiongchuchang");
        actor.MeshInitOver = null;
    }
    public override SpawnBatchInfo GetNowBatchInfo()
    {
        // Once the loaded batches run out, the next monster id list from the manager is appended
        // to both m_levelMonsterInfo and m_ParamsForThisLevel. The counts m_levelMonsterInfo.Count and m_ParamsForThisLevel.Count are passed so the new entries
        // continue the existing numbering. Regular waves therefore never end; they keep extending.
        // The appended monster params use level 1, not the tower-level rule applied in
        // InitLevelMonster.
        if (nowBatchIndex >= GetTotalBatchCount())
        {
            PvpDotaManager tempMgr = dotaMgr;
            List<ushort> allmonster = tempMgr.GetMonsterIds(genaralIndex++);
            m_levelMonsterInfo.AddRange(ResDataSingleton<PvpDotaDataMgr>.Instance().GetBatchInfo(allmonster, m_levelMonsterInfo.Count, m_ParamsForThisLevel.Count));

            int myfightscore = dotaMgr.GetFightScore(PvpDotaCamp.Camp_Myself);
            int rivalfightscore = dotaMgr.GetFightScore(PvpDotaCamp.Camp_Rival);
            m_ParamsForThisLevel.AddRange(ResDataSingleton<PvpDotaDataMgr>.Instance().GetMonsterParamTable(allmonster, 1, myfightscore, rivalfightscore));
        }
        // Returning m_levelMonsterInfo[nowBatchIndex] assumes one refill is enough to cover nowBatchIndex. If a
        // refill adds no batches, this indexing throws.
        return m_levelMonsterInfo[nowBatchIndex];
    }
    private void OnBackMonsterDie(GameEventBase evt)
    {
    }

    /// <summary>
    /// The big skill is paid for with its iUpgradeCost. Example: with 100 coins and a cost of 150,
    /// the method returns and nothing is spent. Tower id 0 or no big skill also ends it without a
    /// charge.
    /// </summary>
    protected virtual void OnCastSkill(GameEventBase evt)
    {
        TowerCastSkillEvent data = evt as TowerCastSkillEvent;
        if (null == data)
            return;

        SkillButtonItemSlot item = data.buttonItem;
        if (data.towerId == 0)
            return;

        SkillInfo skill = actorMgr.GetBigSkill(data.towerId);
        if (null == skill)
            return;

        if (NowCoinNum < skill.skillData.iUpgradeCost)
            return;
        NowCoinNum -= skill.skillData.iUpgradeCost;
        actorMgr.DoBigSkill(data.towerId, data.postion);
    }
    private Transform GetTransform()
    {
        return dotaMgr.GetTransform(GetCamp());
    }

    public void CreateTowerPoints()
    {
        InitTowerPoints();
        InitBornPoints();
        InitEndPoints();
    }

    /// <summary>
    /// Looks up numbered born points under this camp's scene transform. The rival camp skips the
    /// first one, and the second becomes the elite position. Each remaining point is registered
    /// with LevelMgr under i + BaseOffset. A marker mesh is loaded half a unit to the left of it
    /// and kept under the same index for HideStartObjs and ShowStartObjs.
    /// </summary>
    protected override void InitBornPoints()
    {
        m_BornPointList.Clear();
        for (int i = 0; i < Const.MaxBornNum; ++i)
        {
            if (GetCamp() == PvpDotaCamp.Camp_Rival && i == 0)
                continue;
            Transform bornPoint = Util.FindTransfrom(GetTransform(), SAConst.NodesRootName + "/" + SAConst.BornPointName + (i + 1));
            if (null == bornPoint)
                continue;
            SIndexPoint point = new SIndexPoint();
            point.index = i + BaseOffset;
            if (i == 1)
            {
                this.mElitePostion = bornPoint.position;
                continue;
            }

            point.point = bornPoint.position;
            LevelMgr.Get().PushBornPoint(point);

            MeshToUIInfo meshtoUIinfo = new MeshToUIInfo();
            meshtoUIinfo.Reset();
            meshtoUIinfo.meshName = "monster_born";
            meshtoUIinfo.postion = bornPoint.position + Vector3.left * 0.5f;
            meshtoUIinfo.rotation = bornPoint.rotation;
            meshtoUIinfo.scale = Vector3.one;
            meshtoUIinfo.index = i + BaseOffset;
            m_BornPointList.Add(point.index, meshtoUIinfo);
            Util.LoadMesh(meshtoUIinfo, LoadMeshRespond);
        }
    }

    /// <summary>
    /// Hides each marker and moves it half a unit right, cancelling the left offset applied in
    /// InitBornPoints.
    /// </summary>
    public void HideStartObjs()
    {
        if (null != m_BornPointList)
        {
            foreach (MeshToUIInfo info in m_BornPointList.Values)
            {
                info.SetActive(false);
                info.SetPostion(info.postion + Vector3.right * 0.5f);
            }
        }
    }
    
    public void ShowStartObjs()
    {
        if (null != m_BornPointList)
        {
            foreach (MeshToUIInfo info in m_BornPointList.Values)
                info.SetActive(true);
        }
    }

    /// <summary>
    /// luobo is overwritten for each end point found, so with several end points the last one found
    /// is the one kept.
    /// </summary>
    protected override void InitEndPoints()
    {
        for (int i = 0; i < Const.MaxEndNum; ++i)
        {
            Transform endPoint = Util.FindTransfrom(GetTransform(), SAConst.NodesRootName + "/" + SAConst.EndPointName + (i + 1));
            if (null == endPoint)
                continue;
            luobo = CreateLuobo(endPoint.position);
        }
    }

    protected override void InitPathLines()
    {
    }

    /// <summary>
    /// Path indices 4, 5 and 6 use this camp's own lines; every other index uses the shared lines
    /// stored under Camp_Max.
    /// </summary>
    public override BaseLine GetPathLine(int index)
    {
        return (index == 4 ||
                index == 5 ||
                index == 6) ? dotaMgr.GetBaseLine(index, GetCamp()) : dotaMgr.GetBaseLine(index, PvpDotaCamp.Camp_Max);
    }

    public override int GetBornNode(int index)
    {
        return dotaMgr.GetBornNode(GetCamp(), index);
    }

    public override Quaternion GetBornRotation(int index)
    {
        return dotaMgr.GetBornRotation(GetCamp(), index);
    }
    void OnCastBigSkill(GameEventBase e)
    {
        OnCaskSkillEvent evt = e as OnCaskSkillEvent;
        if (evt != null)//big skill
        {
            if (fightForm != null)
            {
                SkillButtonItemSlot[] items = fightForm.skillbuttons;
                foreach (SkillButtonItemSlot item in items)
                {
                    if (item.GetTowerId() == evt.actor.actorInfo.GetID())
                    {
                        SkillInfo skill = actorMgr.GetBigSkill(item.GetTowerId());
                        item.DrawSkillCd(Time.time, skill.coolDownEx);
                        break;
                    }
                }
            }
        }
    }

    public void ResetTowerBatchIndex()
    {
        TowerBatchIndex = 0;
    }

    /// <summary>
    /// Done when the number of towers built through BatchTower equals the number of cards this camp
    /// holds.
    /// </summary>
    public bool GetBuildOver()
    {
        Dictionary<ushort, TowerCard> _localstacks = dotaMgr.GetCards(GetCamp());
        if (_localstacks.Keys.Count == buildTowerCnt)
            return true;
        return false;
    }

    public Dictionary<ushort, TowerCard> GetMySelfCards()
    {
        return dotaMgr.GetCards(GetCamp());
    }
    /// <summary>
    /// Builds at most one tower per call, scanning upward from TowerBatchIndex through
    /// MaxPvpDotaCardCnt inclusive. After a build, TowerBatchIndex is not advanced, so the caller
    /// steps it with StepToNextTowerBatchIndex before the next call; otherwise the same slot is
    /// built again. Example with cards in slots 0 and 2: the first call builds slot 0 and returns
    /// false. After a step, the next call skips slot 1, builds slot 2 and returns true.
    /// </summary>
    public bool BatchTower()
    {
        while (TowerBatchIndex <= Const.MaxPvpDotaCardCnt)
        {
            Dictionary<ushort, TowerCard> _localstacks = dotaMgr.GetCards(GetCamp());
            if (_localstacks.ContainsKey(TowerBatchIndex))
            {
                CreateTowerAtIndex(_localstacks[TowerBatchIndex], TowerBatchIndex);
                buildTowerCnt++;
                return GetBuildOver();
            }
            StepToNextTowerBatchIndex();
        }
        // Reached when no occupied slot remains, so the batch counts as finished even if
        // GetBuildOver would say otherwise.
        return true;
    }

    public virtual void CombinAnimationFinished()
    {
        InitScenePoints();
        CreateEffectAtBornPos();
    }

    /// <summary>
    /// Tries every possible born index shifted by BaseOffset and plays the effect only where
    /// LevelMgr returns a point.
    /// </summary>
    public void CreateEffectAtBornPos()
    {
        for (int index = 0; index < Const.MaxBornNum; index++)
        {
            SIndexPoint point = LevelMgr.Get().GetBornPoint(index + BaseOffset);
            if (point != null)
            {
                DoEffectAtPosition("guaiwuchuchang", point.point, Quaternion.Euler(Vector3.zero), null);
            }
        }
    }

    public void EnabelDragBox()
    {
        dotaMgr.combinMap.EnableDragBox();
    }
    /// <summary>
    /// Each player-camp actor gets a PvpDotaTowerEx component set to auto-cast
    /// TowerFeverSkillIndex. Each skill button bound to a tower then starts its cooldown display
    /// from the current time.
    /// </summary>
    public override void OnGameStart()
    {
        base.OnGameStart();
        List<Actor3D> lista = actorMgr.GetPlayerCampList();
        if (lista != null)
        {
            foreach (Actor3D actor in lista)
            {
                if (actor != null && actor.cashGameobject != null)
                {
                    PvpDotaTowerEx autocast = actor.cashGameobject.AddComponent<PvpDotaTowerEx>();
                    autocast.SetAutoCastSkill(Const.TowerFeverSkillIndex);
                }
            }
        }

        if (fightForm != null)
        {
            foreach (SkillButtonItemSlot item in fightForm.skillbuttons)
            {
                if (item.GetTowerId() > 0)
                {
                    SkillInfo skill = actorMgr.GetBigSkill(item.GetTowerId());
                    if (skill != null)
                        item.DrawSkillCd(Time.time, skill.coolDownEx);
                }
            }
        }
    }

    /// <summary>
    /// Returns one entry per card of this camp, each carrying the same total. The damage is filled
    /// only when HeroDamages has a record for that tower id.
    /// </summary>
    public List<UIItemData> GetHeroDamageDatas()
    {
        uint total = GetHeroTotalDamage();
        List<UIItemData> lists = new List<UIItemData>();
        Dictionary<ushort, TowerCard> _localstacks = GetMySelfCards();
        foreach (TowerCard item in _localstacks.Values)
        {
            HeroDamageData data = new HeroDamageData();
            data.card = item;
            data.totalDamage = total;
            if (HeroDamages.ContainsKey(item.GetTowerId()))
                data.damage = HeroDamages[item.GetTowerId()];
            lists.Add(data);
        }
        return lists;
    }
    public override bool NeedStatistics()
    {
        return true;
    }

    public void StartCombinMap()
    {
        dotaMgr.combinMap.StartCombinMap();
    }
    /// <summary>
    /// The MapID parameter hides the field of the same name. An unknown map leaves the list empty,
    /// and only the first iMonsternum config entries are read.
    /// </summary>
    private void AnalyMonster(int MapID, ref List<Elite> MstLst)
    {
        MstLst.Clear();
        if (ResDataSingleton<PvpDotaDataMgr>.Instance().PvpMapMonsterConfig.ContainsKey(MapID))
        {
            ResData.PvpMapMonsterConfig tempData = ResDataSingleton<PvpDotaDataMgr>.Instance().PvpMapMonsterConfig[MapID];
            for (int idx = 0; idx < tempData.iMonsternum; idx++)
            {
                Elite Mst = new Elite();
                Mst.id = tempData.astMonsterAtb[idx].iId;
                MstLst.Add(Mst);
            }
        }
    }
    protected override void OnTowerBuild(GameEventBase evt)
    {
        NormalTowerBuildEvent data = evt as NormalTowerBuildEvent;
        if (null != data)
        {
            if (NowCoinNum < data.costCoin)
            {
                ssLogger.Log("money not enough!");
            }

            TowerGrid grid = LevelMgr.Get().GetTowerGrid(data.towerGridIndex);
            if (null != grid)
            {
                Actor3D tower = CreateTower(data.buttonType,
                                            grid.cashTransform.position,
                                            grid.cashTransform.rotation,
                                            Vector3.left);

                if (fightForm != null)
                {
                    fightForm.OnTowerBuild((int)data.buttonType);
                    fightForm.TowerNum += 1;
                    fightForm.ReflashTowerNum();
                }
                grid.m_Tower = tower;
                CurrentLevelInfo.CurrenTowertList.Add(grid);
                // Maps the grid id to a zero-based slot. Example: grid 1003 gives 3 % 1000 - 1 =
                // 2.
                GetTowerBuildIndex[(data.towerGridIndex % 1000) - 1] = (int)grid._tower.actorInfo.GetID();
                // In level 3, building button type 103 dispatches no build event, and towers built
                // in level 3 have all their skills activated.
                if (CurrentLevelInfo.CurrentLevel != 3 || data.buttonType != 103)
                {
                    TowerBuildOrSellEvent evt2 = new TowerBuildOrSellEvent();
                    gameEventManager.Dispatch(evt2);
                }
                NowCoinNum -= data.costCoin;
                if (CurrentLevelInfo.CurrentLevel == 3)
                    tower.skillEffectContorl.ActiveAllSkill();
                PvpBuffData.Instance().AddBuff(tower, MapID);
            }
        }
    }

    protected override void OnTowerSell(GameEventBase evt)
    {
        base.OnTowerSell(evt);

        if (fightForm != null)
        {
            fightForm.TowerNum -= 1;
            fightForm.ReflashTowerNum();
        }
    }
    List<GameObject> TowerObjLst = new List<GameObject>();
    GameObject TempParent;
    /// <summary>
    /// Reparents every child of the actor manager's transform under the left-side combine-animation
    /// node named after combinMap.m_blocka. TowerObjLst and TempParent record the objects and their
    /// original parent so MoveBackTower can restore them. If that node is missing, nothing moves
    /// and the list keeps its old contents.
    /// </summary>
    public void MoveTower()
    {
        string name = dotaMgr.combinMap.m_blocka.name;
        GameObject TopLeft = Util.FindObj("CombinMapAnimation_1/left/" + name);
        if (TopLeft == null)
            return;

        TowerObjLst.Clear();
        // Runs from the last child because each reparent removes that child from
        // actorMgr.transform, which shrinks childCount. Going backwards keeps the remaining
        // indices valid.
        for (int i = actorMgr.transform.childCount - 1; i >= 0; --i)
        {
            Transform child = actorMgr.transform.GetChild(i);
            if (TempParent == null)
                TempParent = child.parent.gameObject;
            TowerObjLst.Add(child.gameObject);
            child.parent = TopLeft.transform;
        }
    }
    /// <summary>
    /// Needs a prior MoveTower to have set TempParent. The list is not cleared afterwards, so
    /// calling this again reparents the same objects again.
    /// </summary>
    public void MoveBackTower()
    {
        for (int i = TowerObjLst.Count - 1; i >= 0; --i)
        {
            TowerObjLst[i].transform.parent = TempParent.transform;
        }
    }
    protected override void OnCallMonster(GameEventBase evt)
    {
        NormalCallMonster data = evt as NormalCallMonster;
        if (data.clmonster != null)
        {
            // A called monster's alert range is widened by 50.
            data.clmonster.actorInfo.AlertRange += 50;
        }
    }

    List<EliteNode> ListNode = new List<EliteNode>();
    List<MonsterParam> mEliteMonsterParam;
    /// <summary>
    /// The number of elites created so far, which is also the overall number of the next elite due.
    /// </summary>
    int EliteBatchIndex = 0;
    float leveldelayTime = -1.0f;
    SpawnBatchInfo mEliteBatchInfo;


    /// <summary>
    /// Registering in combinMap.levels lets the combined map reach both camps' levels.
    /// </summary>
    public PVPDotaLevel(int offset, PvpDotaManager mgr)
        : base(offset)
    {
        this.dotaMgr = mgr;
        dotaMgr.combinMap.levels.Add(this);
    }

    /// <summary>
    /// Every monster gets the map's buffs; monsters on an elite path line also have InitTopXueTiao
    /// called.
    /// </summary>
    public override Actor3D CreateMonster(MonsterParam monster, EActorCamp camp, int path)
    {
        Actor3D actor = base.CreateMonster(monster, camp, path);
        if (CombinMap.IsElietPathLine(path))
        {
            PvpBuffData.Instance().AddBuff(actor, MapID);
            actor.InitTopXueTiao();
        }
        else
            PvpBuffData.Instance().AddBuff(actor, MapID);
        return actor;
    }

    protected override void InitLevelMonster()
    {
        List<ushort> allmonster = dotaMgr.GetMonsterIds(genaralIndex++);
        m_levelMonsterInfo = ResDataSingleton<PvpDotaDataMgr>.Instance().GetBatchInfo(allmonster, 0, 0);

        int myfightscore = dotaMgr.GetFightScore(PvpDotaCamp.Camp_Myself);
        int rivalfightscore = dotaMgr.GetFightScore(PvpDotaCamp.Camp_Rival);
        // Regular monster params use the higher of the two camps' max tower levels. Example: own 3
        // and enemy 5 give level 5.
        m_ParamsForThisLevel = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMonsterParamTable(allmonster, (ushort)(this.TowerMaxLv > this.EnemyMaxTowerLv ? this.TowerMaxLv : this.EnemyMaxTowerLv), myfightscore, rivalfightscore);

        this.NowCoinNum = CurrentLevelInfo.Config.dwStartCoin;
        InitLevelEliteMonster();
    }

    /// <summary>
    /// -1 until assigned; passed to PvpBuffData when buffs are added to towers and monsters.
    /// </summary>
    public int MapID = -1;
    public int MyPlayerLv = -1;
    public int TowerMaxLv = -1;
    public List<GameObject> TowerGridList = new List<GameObject>();
}
