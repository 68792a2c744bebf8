/*
 * Runs one battle level's shared rules: a coin total capped by the level config, the actor manager
 * that creates towers, the luobo and monsters, the tower grid tiles, and the aim-and-cast flow for
 * tower skills. InitLevelInfo must run before any Create method, because actorMgr stays null until
 * it does and ClearLevelInfo sets it back to null. Each coin assignment recomputes whether a tower
 * can be built and sends coin and build-state events. While a skill is being aimed, HandleUpdate
 * re-highlights the actors in its area every frame until SpellSkill or CancleSpell clears the
 * aiming flag and the highlights. Subclasses override the virtual hooks for event registration,
 * direction, bar colours and feature switches.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Assets.Scripts.Info;
using Assets.Scripts.UI;
using Assets.Scripts.Common;
using LuaInterface;
using LuaFramework;

public class BaseLevel : FSM.FSMHandle
{
    /// <summary>
    /// 关卡类型
    /// </summary>
    public LevelType lvTp;

    // CurrentLevelInfo.GameMode 中塔防 PVP 与远征的取值
    public const int GameMode_Pvp_Dota = (int)GameMode.GAME_MODE_PVPDOTA;
    public const int GameMode_Anabasis = (int)GameMode.GAME_MODE_ESPEDITION;

    /// <summary>
    /// Returns the array itself, not a copy, so a caller that writes into it changes
    /// mTowerBuildIndex.
    /// </summary>
    public int[] GetTowerBuildIndex
    {
        get
        { return mTowerBuildIndex; }
    }
    private int _nowCoinNum;
    /// <summary>
    /// 当前金币数量
    /// </summary>
    public int NowCoinNum
    {
        get
        {
            return _nowCoinNum;
        }
        // Clamps only from above, then always calls RefreshMoney, even when the value is
        // unchanged. For example, with MaxCoin 5000, assigning 5200 stores 5000 and still sends
        // the refresh events.
        set
        {
            _nowCoinNum = value;
            if (_nowCoinNum > Assets.Scripts.Info.CurrentLevelInfo.Config.MaxCoin)
            {
                _nowCoinNum = (int)Assets.Scripts.Info.CurrentLevelInfo.Config.MaxCoin;
            }

            RefreshMoney();
        }
    }
    protected ActorMgr actorMgr = null;

    protected GameEventManager gameEventManager = null;

    public BaseFightForm fightForm;

    /// <summary>
    /// Set once by the constructor and fixed for the life of the level.
    /// </summary>
    protected readonly int BaseOffset = 0;

    /// <summary>
    /// Cached answer from GetCanBuildTower, recomputed by RefreshMoney on every coin assignment.
    /// </summary>
    public bool _CanBuildTower = true;

    private int m_TowerDieNum;
    public BaseLevel(int offset = 0)
    { 
        BaseOffset = offset;
    }
    public GameEventManager GetEventMgr()
    {
        return gameEventManager;
    }
    public int TowerDieNum
    {
        get { return m_TowerDieNum; }
        set { m_TowerDieNum = value; }
    }
    //释放技能用数据
    protected List<Actor3D> _actorsInRange = new List<Actor3D>();
    public ActorMgr GetActorMgr()
    {
        return actorMgr;
    }

    /// <summary>
    /// The base level ignores index and gives every caller the same forward direction.
    /// </summary>
    public virtual ACTOR_DIRECTION GetDefultDerection(int index = 0)
    {
        return ACTOR_DIRECTION.DIRECTION_GO_AHEAD;
    }

    /// <summary>
    /// 塔牌上架
    /// </summary>
    public virtual void SetCard()
    {
        // Each battle tower gets a free build event with a 1-based grid index, so towers [A, B] go
        // to grid 1 and grid 2. Events go through the VD processor's manager, and the build mark
        // goes to LevelInfoCenter's levelHandle, not necessarily this instance.
        List<uint> towers = null;
        towers = CurrentLevelInfo.TowersForBattle;

        if (towers != null && towers.Count > 0)
        {
            for (int i = 0; i < towers.Count; i++)
            {
                NormalTowerBuildEvent e = new NormalTowerBuildEvent();
                e.towerGridIndex = i + 1;
                e.buttonType = towers[i];
                e.costCoin = 0;
                MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(e);
                BaseLevel level = LevelInfoCenter.Instance().levelHandle;
                level.fightForm.SetBuildTower(e.buttonType, true);
            }
        }
    }

    /// <summary>
    /// 刷新金钱显示
    /// </summary>
    protected virtual void RefreshMoney()
    {
        // The UI coin label is skipped when no fight form is attached, but the events below are
        // still sent.
        if (fightForm != null)
            fightForm.SetCoins(NowCoinNum);
        // Recomputed before any event is sent, so listeners that read _CanBuildTower see the new
        // coin total.
        _CanBuildTower = GetCanBuildTower();

        // The event carries only the new total: ChangeCoin is fixed at 0 and the source is COMMON.
        var tmpEvent = new CoinChangeEvent();
        tmpEvent.ChangeCoin = 0;
        tmpEvent.CurrentCoin = NowCoinNum;
        tmpEvent.SourceType = CoinSourceType.COMMON;
        if (null != gameEventManager)
            gameEventManager.Dispatch(tmpEvent);

        RefreshBuildTowerState();
    }
    public void RefreshBuildTowerState()
    {
        var tmpEvent = new BuildTowerStateEvent();

        if (null != gameEventManager)
            gameEventManager.Dispatch(tmpEvent);
    }
    /// <summary>
    /// 判断能否建塔
    /// </summary>
    /// <returns>true.能</returns>
    /// <c>false</c>
    /// 不能
    private bool GetCanBuildTower()
    {
        bool everCanBuildTower = false;
        // If the form already holds at least as many built towers as the battle list, nothing is
        // left to build. Without a fight form, every listed tower counts as unbuilt.
        if (fightForm != null && fightForm.BuildTower.Count >= CurrentLevelInfo.TowersForBattle.Count)
        {
            everCanBuildTower = false;
        }
        else
        {
            
            TowerDataManager.TowerInfo towerInfo;
            // Stops at the first unbuilt tower whose cost fits the coins. With 150 coins and
            // unbuilt costs 200 and 120, the second tower makes the result true.
            foreach (uint towerId in CurrentLevelInfo.TowersForBattle)
            {
                //任一没有造的塔足够金钱建造则为true
                if (fightForm != null && fightForm.BuildTower.Contains(towerId))
                {
                    continue;
                }
                towerInfo = ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo((ushort)towerId);
                if (towerInfo != null && towerInfo.BaseInfo.mBuildCost <= NowCoinNum)
                {
                    everCanBuildTower = true;
                    break;
                }
            }
        }       
        return everCanBuildTower;
    }
    /// <summary>
    /// Damage totals keyed by hero id.
    /// </summary>
    public Dictionary<uint, uint> HeroDamages = new Dictionary<uint, uint>(); //主角Id 伤害统计 

    protected virtual void InitLevelInfo(bool isMyself = true)
    {
        // Clears any previous actor manager first, so a restart does not leave a stale manager in
        // LevelMgr's list or keep handlers registered twice.
        ClearLevelInfo();

        actorMgr = Util.CreateUObj<ActorMgr>();

        LevelMgr.Get().actorMgrList.Add(actorMgr);
        actorMgr.levelHandle = this;
        // Only the player's own level publishes its manager through CurrentLevelInfo.
        if (isMyself)
            CurrentLevelInfo.actorMgr = actorMgr;
        // Registration comes last and is paired with UnRegisterEvent in ClearLevelInfo.
        RegisterEvent();
    }
    public virtual void ClearLevelInfo()
    {
        if (null != actorMgr)
            actorMgr.ClearAll();
        // The removal runs even when actorMgr is already null.
        LevelMgr.Get().actorMgrList.Remove(actorMgr);
        actorMgr = null;
        // Resets the shared reference even if this level was not the one that published it.
        CurrentLevelInfo.actorMgr = null;
        UnRegisterEvent();
    }
    public virtual void RestartGame()
    {
    }
    protected virtual void RegisterEvent()
    {
    }

    protected virtual void UnRegisterEvent()
    {
    }

    /// <summary>
    /// 创建塔
    /// </summary>
    /// <param name="type"></param>
    /// <param name="position"></param>
    /// <returns></returns>
    public virtual Actor3D CreateTower(uint type, Vector3 position, Quaternion quat, Vector3 summondir)
    {
        // If no card is found, the overload below returns null instead of creating anything.
        TowerCard card = GetTowerCardById(type);
        return CreateTower(card, position, quat, summondir);
    }

    public TowerCard GetTowerCardById(uint ID)
    {
        TowerCard card = null;
        // On levels up to 4 that have a non-empty guide card list, cards come from that list. For
        // example, level 3 with guide cards uses them, and level 5 uses the owned card pack.
        if (CurrentLevelInfo.CurrentLevel <= 4 && CurrentLevelInfo.NewGuideCards != null && CurrentLevelInfo.NewGuideCards.Count > 0)
            card = CurrentLevelInfo.GetNewGuideCard(ID);
        else
            card = CardPack.GetOwnedTowerCard(ID);
        return card;
    }
    /// <summary>
    /// 德鲁伊创建精灵
    /// </summary>
    /// <param name="card"></param>
    /// <param name="position"></param>
    /// <param name="quat"></param>
    /// <returns></returns>
    public Actor3D CreateTower(TowerCard card, Vector3 position, Quaternion quat, Vector3 summondir)
    {
        Actor3D actor = null;
        if (null != card)
        {
            Vector3 towerQuatEuler = quat.eulerAngles;
            // Only the yaw of quat reaches the tower. It is always created in the player camp.
            TowerCreateInfo towerInfo = new TowerCreateInfo(card,
                                                    EActorCamp.ePlayerCamp,
                                                    position, towerQuatEuler.y ,"");

            actor = actorMgr.CreateActor(towerInfo, this);
            // The summon direction and build position are stored on the actor after CreateActor
            // returns.
            actor.summonPosDir = summondir;
            actor.BuildPos = position;
        }
        return actor;
    }

    /// <summary>
    /// 召唤萝卜.
    /// </summary>
    /// <returns>The luobo.</returns>
    /// <param name="vpos">Position.</param>
    public virtual Actor3D CreateLuobo(Vector3 vpos)
    {
        // The luobo is a player-side NPC that starts at full health and never moves: Hp equals
        // MaxHp, Speed is 0, and it has no rotation.
        MonsterParam param = new MonsterParam();
        param.aiName = "luobo";
        param.Hp = CurrentLevelInfo.MaxLuoHp;
        param.MaxHp = CurrentLevelInfo.MaxLuoHp;
        param.bundleName = CurrentLevelInfo.Config.LuoboName;
        param.meshName = CurrentLevelInfo.Config.LuoboName;
        param.Speed = 0;
        param.scale = CurrentLevelInfo.Config.LuoboScale;
        MonsterCreateInfo monsterInfo = new MonsterCreateInfo(param,
                                          EActorCamp.eNpcCamp,
                                          vpos, 0f);

        Actor3D luobo = actorMgr.CreateActor(monsterInfo, this);
        luobo.cashGameobject.AddComponent<Luobo3D>();
        // Three tutorial triggers fire in this fixed order, each keyed by the current level
        // number.
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(16, CurrentLevelInfo.CurrentLevel);
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(1, CurrentLevelInfo.CurrentLevel);
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(2, CurrentLevelInfo.CurrentLevel);
        return luobo;
    }


    /// <summary>
    /// Ten slots, exposed only through GetTowerBuildIndex.
    /// </summary>
    private int[] mTowerBuildIndex = new int[10];
    protected virtual GameObject CreateTowerGrid(GameObject towerpoint, int towerindex, bool isHide)
    {
        // The empty parent object is created and returned even if the prefab fails to load, in
        // which case it has no tile under it.
        GameObject gridobj = new GameObject();
        gridobj.name = "TowerGrid_" + towerindex;
        TowerGrid towerClass = Util.CreatePrefabObj<TowerGrid>("Prefebs/", null);
        if (null != towerClass)
        {
            // Hidden grids go to the Hidden layer instead of TowerBase, so the tile stays out of
            // that layer's rendering and raycasts.
            if (!isHide)
                Util.ChangeLayer(towerClass.gameObject, LayerMask.NameToLayer("TowerBase"));
            else
                Util.ChangeLayer(towerClass.gameObject, LayerMask.NameToLayer("Hidden"));

            // The parent has no parent of its own, so localPosition here equals the tower point's
            // world position.
            gridobj.transform.localPosition = towerpoint.transform.position;
            gridobj.transform.localRotation = Quaternion.Euler(Vector3.zero);

            gridobj.transform.localScale = Vector3.one;
            towerClass.gameObject.transform.parent = gridobj.transform;
            towerClass.gameObject.transform.localPosition = Vector3.zero;
            // The tile is tilted 90 degrees on X to lie flat on the ground, follows the tower
            // point's yaw and is drawn at twice its size.
            towerClass.gameObject.transform.rotation = Quaternion.Euler(90.0f, towerpoint.transform.rotation.eulerAngles.y, 0.0f);
            towerClass.gameObject.transform.localScale = Vector3.one * 2;
            towerClass.TowerGridIndex = towerindex;
            towerClass.gameObject.name = gridobj.name;

            towerClass.isHide = isHide;

            if (LevelMgr.Get().dragBox != null)
            {
                // An effect that already exists under the drag box's tower point is reused. Only
                // when none is found is a new effect spawned on the tile.
                towerClass.towerEffect = Util.FindTransfrom(LevelMgr.Get().dragBox.transform, SAConst.TowerPointName + towerindex + "/towereffect", false);
                if (null == towerClass.towerEffect)
                    towerClass.towerEmptyEffect = LevelMgr.Get().DoEffect("towereffect", "towereffect", towerClass.gameObject.transform, Const.MaxExistTime, 1f);
            }

            // Registers the tile with LevelMgr so it can be looked up later by index.
            LevelMgr.Get().PushTowerGrid(towerClass);
        }
        return gridobj;

    }

    /// <summary>
    /// 创建怪物
    /// </summary>
    /// <param name="monster"></param>
    /// <param name="camp"></param>
    /// <param name="path"></param>
    /// <returns></returns>
    public virtual Actor3D CreateMonster(MonsterParam monster,EActorCamp camp,int path)
    {


        // The creation info uses eMonsterCamp and the given path index.
        MonsterCreateInfo monsterInfo = new MonsterCreateInfo(monster,
                                            EActorCamp.eMonsterCamp, path);

        Actor3D actor = actorMgr.CreateActor(monsterInfo,this);

        return actor;
    }

    /// <summary>
    /// 卖塔.
    /// </summary>
    /// <param name="tower">Tower.</param>
    public void SellTower(Actor3D tower)
    {
        // The health bar is hidden and detached before the actor is destroyed, so no later code on
        // this actor can reach it.
        if (tower != null && tower.xuetiaoPrefab != null)
        {
            NGUITools.SetActive(tower.xuetiaoPrefab.gameObject, false);
            tower.xuetiaoPrefab = null;
        }
        actorMgr.DestroyActor(tower);
    }
    /// <summary>
    /// 显示大招效果区域光效
    /// </summary>
    public void ShowBigLight()
    {
        foreach (Actor3D item in _actorsInRange)
        {
            if (null != item)
            {
                item.AddBigLight();
            }
        }
    }

    /// <summary>
    /// 去除大招效果区域光效
    /// </summary>
    public void RemoveBigLight()
    {
        foreach (Actor3D item in _actorsInRange)
        {
            if (null != item)
            {
                item.RemoveBigLight();
            }
        }
        // Emptied after the lights are removed, so the next highlight pass starts from an empty
        // set.
        _actorsInRange.Clear();
    }

    /// <summary>
    /// 显示技能范围,分多态共用    如:(玩法,拖动...)
    /// </summary>
    /// <param name="pos">Position.</param>
    public bool ProcShowSkillRange(Vector2 pos)
    {
        // Returns true whenever a skill is being aimed and a main camera exists, even if the ray
        // misses the ground, so the caller treats the input as handled.
        if (null != SingletonObj<LevelMgr>.Get().SpellingSkill && null != Camera.main)
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(new Vector3(pos.x, pos.y, 0));
            int mask = 1 << LayerMask.NameToLayer("Ground");
            if (Physics.Raycast(ray, out hit, 300f, mask))
            {
                MonoSingleton<LuaManager>.Instance().EndTutorial();
                SingletonObj<LevelMgr>.Get().NowMousePos = hit.point;
                // Setting this flag makes HandleUpdate start highlighting the actors in the
                // skill's area each frame.
                bUsingBigSkill = true;
                // The range marker is lifted 0.1 units so it does not sink into the ground.
                SingletonObj<LevelMgr>.Get().SpellingSkill.ShowSkillRange(SingletonObj<LevelMgr>.Get().NowMousePos + Vector3.up * 0.1f);
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// 取消释放技能
    /// </summary>
    /// <param name="pos"></param>
    /// <returns></returns>
    public bool CancleSpell(Vector2 pos)
    {
        // Dropping the aim onto any UILayer collider within 300 units cancels the skill and resets
        // the aiming state, the range display and the highlights.
        if (null != SingletonObj<LevelMgr>.Get().SpellingSkill && null != UICamera.currentCamera)
        {
            RaycastHit hit;
            Ray ray = UICamera.currentCamera.ScreenPointToRay(pos);
            int mask = 1 << LayerMask.NameToLayer("UILayer");
            if (Physics.Raycast(ray, out hit, 300f, mask))
            {
                bUsingBigSkill = false;
                SingletonObj<LevelMgr>.Get().SpellingSkill = null;
                SingletonObj<LevelMgr>.Get().HideRange();
                RemoveBigLight();
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 拖动释放技能
    /// </summary>
    /// <param name="pos"></param>
    /// <returns></returns>
    public bool SpellSkill(Vector2 pos, bool isFree = false)
    {
        // Casting is refused while the game is paused or almost paused.
        if (Time.timeScale < 0.1f)
            return false;
        if (null != Camera.main)
        {
            Vector3 center = Vector3.zero;
            TowerCastSkillEvent e = new TowerCastSkillEvent();
            // The tower id comes from the skill being aimed, or from LevelMgr's stored tower id
            // when no skill is aimed.
            e.towerId = null != SingletonObj<LevelMgr>.Get().SpellingSkill ? SingletonObj<LevelMgr>.Get().SpellingSkill.GetTowerId() : SingletonObj<LevelMgr>.Get().SpellingTowerId;
            // A zero position means auto-target. The target is the active monster with the least
            // path left, so a monster with 5 left wins over one with 12. Monsters with 1000 or
            // more left are never picked.
            if (pos == Vector2.zero)
            {
                List<Actor3D> Monsters = new List<Actor3D>();
                // Camp list 1 is read here, as in FindTargetV3. If the camp count
                // is 1 or less, the list stays empty and the center stays at zero.
                if (actorMgr.m_Camps.Length > 1)
                {
                    Monsters = actorMgr.m_Camps[1];
                }
                float nearestDis = 1000f;
                float remainingDis;
                if (Monsters != null)
                {
                    foreach (var j in Monsters)
                    {
                        if (j == null || !j.IsActive())
                            continue;
                        remainingDis = j.pathLine.AllDis - j.navAgent.Predis;// 距离终点或者障碍物距离
                        if (remainingDis < nearestDis)
                        {
                            nearestDis = remainingDis;
                            center = j.transform.position;
                        }
                    }
                }

                // Skills whose function is 1 aim at the monster with the lowest health ratio
                // instead.
                if(null != SingletonObj<LevelMgr>.Get().SpellingSkill
                    && null != SingletonObj<LevelMgr>.Get().SpellingSkill.skilldata
                    && SingletonObj<LevelMgr>.Get().SpellingSkill.skilldata.iSkillFunc == 1)
                {
                    center = FindTargetV3();
                }
            }
            else
            {
                RaycastHit hit;
                Ray ray = Camera.main.ScreenPointToRay(new Vector3(pos.x, pos.y, 0));
                int mask = 1 << LayerMask.NameToLayer("Ground");
                if (Physics.Raycast(ray, out hit, 300f, mask))
                {
                    center = hit.point + Vector3.up * 0.1f;
                }
            }
            // A centre at exactly the world origin is treated as no target.
            if (center != Vector3.zero)
            {
                // With no tower id, control falls through to the reset below, which zeroes
                // NowMousePos and returns false.
                if (e.towerId > 0)
                {
                    e.begintime = Time.time;
                    e.buttonItem = SingletonObj<LevelMgr>.Get().SpellingSkill;
                    e.postion = center;
                    e.isFree = isFree;
                    // After the cast event is sent, every piece of aiming state is reset so the
                    // next drag starts clean.
                    gameEventManager.Dispatch(e);
                    SingletonObj<LevelMgr>.Get().NowMousePos = center;
                    SingletonObj<LevelMgr>.Get().SpellingSkill = null;
                    SingletonObj<LevelMgr>.Get().SpellingTowerId = 0;
                    SingletonObj<LevelMgr>.Get().HideRange();
                    MonoSingleton<SoundManager>.Instance().PlaySoundEffect(@"map_chapter");
                    bUsingBigSkill = false;
                    RemoveBigLight();
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
        SingletonObj<LevelMgr>.Get().NowMousePos = Vector3.zero;
        return false;
    }

    /// <summary>
    /// 玩法技能释放流程
    /// </summary>
    /// <param name="pos"></param>
    /// <returns></returns>
    public bool ProcSpellSkill(Vector2 pos)
    {
        // Always casts the paid version, because isFree keeps its default of false.
        return SpellSkill(pos);
    }

    /// <summary>
    /// 获取走向某点的路线
    /// </summary>
    /// <returns>The path line.</returns>
    /// <param name="index">目标点.</param>
    public virtual BaseLine GetPathLine(int index)
    {
       return LevelMgr.Get().GetPath(index);
    }

    /// <summary>
    /// 陈营血条颜色控制.
    /// </summary>
    /// <returns>The camp hp bar color.</returns>
    /// <param name="camp">Camp.</param>
    public virtual Color GetCampHpBarColor(EActorCamp camp)
    {
        // Player and summon camps get green, monsters get red, and any other camp keeps the green
        // default.
        Color barColor = Color.green;
        switch (camp)
        {
            case EActorCamp.ePlayerCamp:
            case EActorCamp.ePlayerSummonCamp:
                barColor = Color.green;
                break;
            case EActorCamp.eMonsterCamp:
                barColor = Color.red;
                break;
        }
        return barColor;
    }

    /// <summary>
    /// 针对不同的关卡开放语音
    /// </summary>
    /// <returns></returns>
    public virtual bool IsVoiceEnabel()
    {
        return true;
    }

    /// <summary>
    /// 是否开放屏幕特效频道
    /// </summary>
    /// <returns></returns>
    public virtual bool IsScreenEffectEnabel()
    {
        return true;
    }

    public virtual bool NeedStatistics()
    {
        return false;
    }

    public virtual bool TargetNameCheck(string[] names, string tname)
    {
        // Exact, case-sensitive comparison. An empty array returns false.
        foreach (string a in names)
        {
            if (a == tname)
                return true;
        }
        return false;
    }

    public virtual bool NeedTutorial(string objname)
    {
        bool Need = true;
        TutorialData Tutorial = ResDataSingleton<TutorialDataManager>.Instance().GetTutorialData(Singleton<PlayerGameInfo>.Instance().CurrentTutorialId);
        if (null != Tutorial)
        {
            string[] str = new string[0];
            if (str.Length > 1 && str[0] == "press" && objname != str[1])
            {
                Need = false;
            }
        }
        return Need;
    }

    /// <summary>
    /// 更新实时监控技能影响区域单位
    /// </summary>
    public override void HandleUpdate()
    {
        // The state machine updates first, then the skill highlights are refreshed.
        base.HandleUpdate();
        UpdateActorsInSkillRange();
    }

    /// <summary>
    /// Set by ProcShowSkillRange and cleared by CancleSpell or a successful SpellSkill.
    /// </summary>
    private bool bUsingBigSkill = false;
    /// <summary>
    /// 监控区域内单位变化，区域标记
    /// </summary>
    private void UpdateActorsInSkillRange()
    {
        if (bUsingBigSkill && null != SingletonObj<LevelMgr>.Get().SpellingSkill)
        {
            // RemoveBigLight already empties the list, so the area is rebuilt from scratch every
            // frame.
            RemoveBigLight();
            _actorsInRange.Clear();
            EActorCamp camp = EActorCamp.eMonsterCamp;
            // A work target of 1 makes the skill affect the player camp, otherwise it affects
            // monsters. The search radius is the skill's AOE distance around NowMousePos.
            if (SingletonObj<LevelMgr>.Get().SpellingSkill.skilldata.iWorkTarget == 1)
                camp = EActorCamp.ePlayerCamp;
            actorMgr.FindActorsByRadius(camp, SingletonObj<LevelMgr>.Get().NowMousePos, SingletonObj<LevelMgr>.Get().SpellingSkill.skilldata.fAoeDistance, _actorsInRange, true, ESkillType.EST_Initiative);
            ShowBigLight();
        }
    }

    /// <summary>
    /// 找到所有怪物中 生命最少的为目标释放技能
    /// </summary>
    public Vector3 FindTargetV3()
    {
        Vector3 center = new Vector3(0f, 0f, 0f);
        List<Actor3D> Monsters = new List<Actor3D>();
        // Camp index 1 is used as the monster list. If there are fewer camps, no monster is
        // checked.
        if (actorMgr.m_Camps.Length > 1)
        {
            Monsters = actorMgr.m_Camps[1];
        }
        if (Monsters != null)
        {
            float lowestHpPer = 1000f;
            foreach (var j in Monsters)
            {
                if (j == null || !j.IsActive())
                    continue;
                float hpPer;
                // The float multiply forces float division, so 30 Hp of 120 gives 0.25 and beats a
                // monster at 0.5. A maxHp of 0 gives infinity or NaN, and neither passes the
                // less-than test.
                hpPer = j.actorInfo.Hp * 1f / j.actorInfo.maxHp;// 血量百分比
                if (hpPer < lowestHpPer)
                {
                    lowestHpPer = hpPer;
                    center = j.transform.position;
                }
            }
        }
        // Returns the zero vector when no active monster is found, which SpellSkill treats as no
        // target.
        return center;
    }
}
