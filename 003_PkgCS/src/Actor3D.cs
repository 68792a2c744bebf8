/*
 * Drives one combat unit (monster, tower or summon) on a level. Init records the create info,
 * starts the asynchronous mesh load through Load and SpawnCallBack, places the actor on its path
 * or born point and builds the FrameSkillEffectControl that holds its skills. Each frame
 * DoActorTick advances a frame counter, ticks animation and skill effects, and after a short born
 * window runs effects, health-bar expiry, navigation and the shared FSM AI. Skill animations raise
 * effect records; OnAnimationEffect fans them out to targets or points, and DoAnimationEffect
 * dispatches them by effect type to missiles, links, camera, audio or skill work. The
 * BehaviorLibrary node methods pick, approach and cast skills, follow, walk the path, and end the
 * actor through Kill or Delete.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
	
using FSM;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Common;
using Assets.Scripts.Scripts3D.Core.FSM;
using Assets.Scripts.Scripts3D.GUI.Boss;
public class Actor3D:BaseActor
{
    /// <summary>
    /// Assigned only at the end of Init, as a snapshot of the skill control's invalid list, so it
    /// shows the locked skills as they were at creation.
    /// </summary>
    public SkillInfo[] needLearnSkills;//未解锁技能列表
    /// <summary>
    /// Activeskills, Avbskl and m_AvailablesKills all return this same array. Every skill getter
    /// reaches through _skillEffectContorl, which stays null until Init creates it, so none of them
    /// may be called before Init.
    /// </summary>
    private SkillInfo[] Availableskills//可用技能列表
    {
        get { return skillEffectContorl.validSkills; }
    }
    public SkillInfo[] Activeskills
    {
        get { return Availableskills; }
    }
    public SkillInfo[] InvalidSkills
    {
        get { return skillEffectContorl.invalidSkills; }
    }
    public List<SkillInfo> ActorSkills { get { return skillEffectContorl.skills; } }
    /// <summary>
    /// Bounds-checked access: any index outside 0..Count-1, including a negative one, returns null
    /// instead of throwing.
    /// </summary>
    public SkillInfo GetSkill(int index)
    {
        if (0 <= index && index < ActorSkills.Count) return ActorSkills[index];
        else return null;
    }
    /// <summary>
    /// Linear search that returns the first skill whose skillData.dwSkillId matches, or null when
    /// none does.
    /// </summary>
    public SkillInfo GetSkillById(int skillid)
    {
        return ActorSkills.FirstOrDefault(info => skillid == info.skillData.dwSkillId);
    }

    private int[] _aiParam;
    private BehaviorLibrary.ActorAI _actorAI;
    private Actor3D _follow;
    
    public SkillInfo selectedSkill;
    private ActorCreateInfo _actorCreateInfo;
    public ActorCreateInfo actorCreateInfo { get { return _actorCreateInfo; } }
    private bool enableAI = false;
    /// <summary>
    /// Loop variable of asynBury; Init resets it to 0.
    /// </summary>
    private float fBuryTime = 0;
    private bool turnRound = false;
    private Transform childMesh = null;
    private float realTime = 0;
    private int _energy = 0;						// 角色能量
    private int _maxenergy = 0;						// 角色最大能量值
    private int _nowPathNode = 0;
    private Vector3 skillTargetPos = new Vector3();
    public Vector3 summonFlagPos = new Vector3();//召唤标记点
    public Vector3 summonPosDir = new Vector3();//召唤标记方向

    private ActorMgr _actorMgr = null;
    private BaseLevel _gameLevel = null;
    public bool ignoreTime = false;
	private Renderer[] renders = null;
    public Color[] mainColor = null;
    public ResMeshObj mesh = null;
    public float speedModify = 1.0f;		//暂用于低速度怪的动画速度修正
    public bool spellSkill = false;
    public XueTiaoPrefab xuetiaoPrefab = null;
    public Vector3 PosCall = new Vector3();
    private bool bChangeSummonPos = false;
    public int pathinddex;
    public EffectComment effectComment;

    public ActorMgr actorMgr
    {
        get { return _actorMgr; }
        set { _actorMgr = value; }
    }
    public BaseLevel gameLevel
    {
        get { return _gameLevel; }
        set { _gameLevel = value; }
    }

    /// <summary>
    /// Counts ticks that were not skipped by a global pause or a conversation; DoActorTick and
    /// IsActive compare it with bornProtectFrame.
    /// </summary>
    private ulong actorExistFrame = 0;        //角色诞生后的帧数
    public ulong m_actorExistFrame { get { return actorExistFrame; } }
    public Vector3 m_skillTargetPos { get { return skillTargetPos; } }
    /// <summary>
    /// With the value 3, ticks 1 to 3 only run animation, skill effects and perform refresh, and
    /// the rest of DoActorTick starts on tick 4. IsActive already turns true on tick 3 because it
    /// tests with &lt; rather than &lt;=.
    /// </summary>
    private ulong bornProtectFrame = 3;
    private bool m_ImmuneMagic = false;     //是否免疫魔法伤害
    public bool ImmuneMagic
    {
        get { return m_ImmuneMagic; }
        set { m_ImmuneMagic = value; }
    }
    private bool m_ImmunePhysics = false;   //是否免疫物理伤害
    public bool ImmunePhysics
    {
        get { return m_ImmunePhysics; }
        set { m_ImmunePhysics = value; }
    }
    private uint _damage = 0;
    /// <summary>
    /// Write-only accumulator: positive values add to the unsigned total, while zero and negative
    /// values are ignored. DoStatistics reads the total through Damage when a tower dies.
    /// </summary>
    public int CauseDamage
    {
        set
        {
            if (value > 0)
                _damage += (uint)value;
        }
    }
    public uint Damage { get { return _damage; } }
    public FrameSkillEffectControl skillEffectContorl { get { return _skillEffectContorl; } }
//##################FSM opt##################//
    private FSMStateBase m_FSMState = null;
    public FSMStateBase FSMState
    {
        get { return m_FSMState; }
        set { m_FSMState = value; }
    }
    private List<FSMConditionBase> m_FSMTriggerList = null;
    private List<FsmTrigger> m_TriggerList = null;
    private Vector3 m_BuildPos = new Vector3();
    private Vector3 _SkillFirstPos = new Vector3();
    public Vector3 SkillFirstPos { get { return _SkillFirstPos; } set { _SkillFirstPos = value; } }
    private FrameSkillEffectControl _skillEffectContorl = null;
    private bool m_FlagHurtEffect = false;
    public bool FlagHurtEffect
    {
        get { return m_FlagHurtEffect; }
        set { m_FlagHurtEffect = value; }
    }
    public SkillInfo[] Avbskl
    {
        get { return Availableskills; }
    }
    /// <summary>
    /// The setter tints only renderers whose material shader is named "Diffuse". Before
    /// SpawnCallBack fills renders, the colour is only stored, and SpawnCallBack then applies it.
    /// Renderer.material gives each renderer its own material instance, so shared materials are
    /// left untouched.
    /// </summary>
    public Color TextureColor
    {
        get { return _textureColor; }
        set
        {
            _textureColor = value;
            if (null != renders)
            {
                for (int i = 0, j = renders.Length; i < j; i++)
                {
                    if (renders[i].material.shader.name == "Diffuse")
                        renders[i].material.color = _textureColor;
                }
            }
        }
    }
    public void DoActorTick()
    {
        // Paused and conversation frames return before the counter moves, so born protection and
        // every tick-driven effect freeze along with them.
        if (actorMgr.pauseAll)
            return;    
        if (SingleObj<ConversationManager>.Inst.isConversationTime)
            return;
        actorExistFrame++;
        // Animation state is advanced before skill effects run, and both run before
        // DoLogicToPerform refreshes the perform state from the skill control. These three run
        // even during born protection.
        animationControl.FrameTick();       //角色状态切换
        skillEffectContorl.FrameTick();     //技能效果执行，伤害计算
        DoLogicToPerform();

        // The first tick freezes the animation at speed 0 and tick bornProtectFrame restores speed
        // 1, so the Born animation is held for two ticks.
        if (actorExistFrame == 1)
            animationControl.nowAnimationSpeed = 0.0f;
        else if (actorExistFrame == bornProtectFrame)
            animationControl.nowAnimationSpeed = 1.0f;

        if (actorExistFrame <= bornProtectFrame)
            return;
        DoAnimationTick();      //影响动作效果的帧先总体运行
        NeedShowHp();
        DoEffectExts();
        // From here on nothing runs for an actor that is dying, inactive, still waiting for its
        // mesh, playing its Born animation or in the Fever state.
        if (!IsActive()) return;
        if (null == mesh) return;
        if (DoingBorn()) return;
        if (animationControl.nowState == EAnimationType.Fever) return;
        
        // The cast makes the null test use UnityEngine.Object's equality, which also treats a
        // destroyed component as null.
        if (null != (UnityEngine.Object)navAgent)
        {
            DoAgentTick();
        }
        
        // AI is skipped while a skill is being spelled, while stunned (bVertigo) and while
        // bNoAIMove is set, which SetSummonFlagPos does during a teleport. The shared FSMAI
        // instance is pointed at this actor by InitAI immediately before UpdataAI, so these two
        // calls belong together and in this order.
        if (!spellSkill && !bVertigo && !bNoAIMove)
        { 
            if(FSMAI.GetInstance().AIPass && this != null)
            {
                FSMAI.GetInstance().InitAI(FSMAI.GetInstance(), this);
                FSMAI.GetInstance().UpdataAI();
            }
        }

        // Set by SetSummonFlagPos; ChangingSummonFlagPos clears it once no active child is still
        // travelling to its new flag slot.
        if (bChangeSummonPos)
        {
            ChangingSummonFlagPos();
        }
    }

	public int maxenergy
	{
        set 
        {
            _maxenergy = value;
        }
        get
        {
            return _maxenergy;
        }
    }
	/// <summary>
	/// The clamp applies only when maxenergy is positive. For example, with maxenergy 100, setting
	/// 130 stores 100, while with maxenergy 0 any value is stored unchanged. Negative values are
	/// not clamped. Listeners are notified on every set, even when the value does not change.
	/// </summary>
	public int energy
	{
		set 
		{
			_energy = value;
			if (_energy >= maxenergy && maxenergy>0)//判断英雄是否释放技能
			{
				_energy = maxenergy;
			}
            BoardCastAttrDataChanged();
		}
		get
		{
			return _energy;
		}
	}
    public long MaxHp
    {
        get
        {
            return actorInfo.maxHp;
        }
    }
    public long Hp
    {
        get { return actorInfo.Hp; }
    }
    public delegate void OnAttrDataChanged();
    public OnAttrDataChanged onAttrDataChanged = null;
    public void BoardCastAttrDataChanged()
    {
        if (onAttrDataChanged != null)
        {
            onAttrDataChanged.Invoke();
        }
    }
    /// <summary>
    /// With maxenergy still 0, any non-negative energy counts as full.
    /// </summary>
    public bool IsEnergyFull()
    {
        return energy >= maxenergy ;
    }
	
	/// <summary>
	/// Only notifies listeners; the HP that listeners read lives in actorInfo.
	/// </summary>
	public void UpdateHp(long delta)
	{
        BoardCastAttrDataChanged();
        return;
    }
    //此处不能直接用gameObject.layer=index
    private Vector3 meshScale = Vector3.one;
    /// <summary>
    /// Kept so SpawnCallBack can apply the layer again through Util.ChangeLayer after the mesh,
    /// which loads later, has been parented under this object.
    /// </summary>
    private int LayerIndex = 0;
	
	/// <summary>
	/// Fixed-size summon slots: CreateChild writes into a given index, RemoveDieChilds nulls dead
	/// entries without shrinking the array, and ClearChilds kills every child and drops the array.
	/// </summary>
	public Actor3D[] childs = null; 		//召唤生物
	public Actor3D parent = null;
	public Actor3D hateActor = null; 		//应该攻击的目标
    public bool bVertigo = false;       //眩晕状态
    public bool bNoAIMove = false;      //AI移动状态

    public Actor3D LastActor = null;
    public Actor3D AttackActor = null;
    /// <summary>
    /// NeedShowHp hides the health bar once the level frame passes this value plus
    /// Const.FramesPerSeconed * 5.
    /// </summary>
    public ulong lastUpdateHpTime = 0;  //血条最后一次更新时间
	public ActorInfo actorInfo = null; 			//角色信息
	/// <summary>
	/// PushState and BackToAnotherCamp both lock on this list before changing it.
	/// </summary>
	public List<StateDataInfo> states = new List<StateDataInfo> ();
    public BaseLine pathLine = null;
    public Color _textureColor = Color.gray;
    public bool bDying = false;

    private Shader _defaultShader = null;
    public void SetLayer(int index)
    {
        LayerIndex = index;
        Util.ChangeLayer(gameObject,LayerIndex);
    }
    public List<ResEffectCryptoInfo> EffectInfosExt = null;     //外部增加的动画效果列表
    public int FlagCall = 0;

    private Vector3 m_CallPostion = new Vector3(0, 0, 0);
    private Vector3 m_MovePos = new Vector3(0, 0, 0);
    private int m_FlagOfMark = 0;

    public EFlagOfTrigger m_FlagOfTrigger = EFlagOfTrigger.EMax; //fsm trigger
    private int m_Weight = 0;

    private bool m_FirstCall = false;
    public bool FirstCall
    {
        get { return m_FirstCall; }
        set { m_FirstCall = value; }
    }
    public Vector3 BuildPos
    {
        get { return m_BuildPos; }
        set { m_BuildPos = value; }
    }
    public ACTOR_DIRECTION Direction
    {
        get { return _direction; }
        set { _direction = value; }
    }
    private ACTOR_DIRECTION _direction = ACTOR_DIRECTION.DIRECTION_GO_AHEAD;
    /// <summary>
    /// The getter reports negative protection as 0, while the setter stores the raw value and
    /// forwards it to the boss form when that form exists.
    /// </summary>
    public int Protect
    {
        get { return m_Protect > 0 ? m_Protect : 0; }
        set
        {
            if(BossForm.Instance != null)
                BossForm.Instance.SetProtect(value);
            m_Protect = value;
        }
    } 
    public bool Select
    {
        get { return m_Select; }
        set { m_Select = value; }
    }
    private bool m_Select = true;
    private int m_Protect = 0;  //对boss的保护力度
    public System.Action<Actor3D> MeshInitOver = null;          //mesh 初始化后执行
    public bool isStealth = false;

    public Vector3 CallPostion
    { get { return m_CallPostion; } set { m_CallPostion = value; } }
    public int FlagOfMark
    { get { return m_FlagOfMark; } set { m_FlagOfMark = value; } }
    public Vector3 MovePos
    {
        get { return m_MovePos; }
        set { m_MovePos = value; }
    }
    public List<FsmTrigger> TriggerList { get { return m_TriggerList; } set { m_TriggerList = value; } }
    public List<FSMConditionBase> FSMTriggerList
    {
        get { return m_FSMTriggerList; }
        set { m_FSMTriggerList = value; }
    }
    public int Weight
    {
        set { m_Weight = value; }
        get { return m_Weight; }
    }
    public BaseLine PathLine { get { return pathLine; } set { pathLine = value; } }
    public int NowPathNode { get { return _nowPathNode; } set { _nowPathNode = value; } }
    public SkillInfo[] m_AvailablesKills { get { return Availableskills; } }

    public Actor3D FollowTarget { get { return _follow; } set { _follow = value; } }
    //动作数组
	public static ActorActionDelegate CreateAction(string funName)
	{
		ActorActionDelegate resuFun = null;
		if (null == funName)
		{
			return null;
		}
		try
		{
			if (!_pawnActions.ContainsKey(funName))
			{
				System.Type pawnType = typeof(Actor3D);
				System.Reflection.MethodInfo methodInfo = pawnType.GetMethod(funName,System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
				ActorActionDelegate pfun = (ActorActionDelegate)System.Delegate.CreateDelegate(typeof(ActorActionDelegate),methodInfo);
				_pawnActions.Add(funName, pfun);
				resuFun = pfun;
			}
			else resuFun = _pawnActions[funName];
		}
		catch (System.Exception except)
		{
			Util.Log(funName + "\t" + except);
		}
		return resuFun;
	}

	/// <summary>
	/// Static cache shared by all actors and keyed by method name; it is filled only by
	/// CreateAction.
	/// </summary>
	private static Dictionary<string, ActorActionDelegate> _pawnActions = new Dictionary<string, ActorActionDelegate>();
    #region BaseActor

    /// <summary>
    /// Unity raises trigger events only when one of the colliding objects has a Rigidbody. A
    /// kinematic body without gravity lets the trigger capsule added in SpawnCallBack report
    /// contacts while position stays under script and navigation control.
    /// </summary>
    public override void DoStart() 
	{
        //添加碰撞器
        Rigidbody rigi = cashGameobject.GetComponent<Rigidbody>();
        if (rigi == null)
        {
            rigi = cashGameobject.AddComponent<Rigidbody>();
        }
        rigi.isKinematic = true;
        rigi.useGravity = false;
    }
	
    /// <summary>
    /// Summoned children are killed first, then the mesh is handed back to ResManager and the
    /// mount-point effects are cleared, so nothing keeps referring to this actor's transforms.
    /// </summary>
    public override void DoDestroy() 
	{
		renders = null;
        ClearChilds();
        
        if (null != mesh)
        {
            SingletonObj<ResManager>.Get().DestroyRes(mesh);
        }
        if (null != (UnityEngine.Object)effectComment)
        {
            effectComment.ClearEffect();
        }
		_navAgent = null;
		_actorAI = null;
		actorInfo = null;
        ignoreTime = false;
    }

    /// <summary>
    /// Returns false with pos set to Vector3.zero when there is no EffectComment or the bone name
    /// is not a mount point; the Do* effect methods then fall back to the actor's own position.
    /// </summary>
    public bool GetMountPointPos(string name, out Vector3 pos)
    {
        bool resu = false;
        pos = Vector3.zero;
        if (null != (UnityEngine.Object)effectComment && effectComment.mountPoints.ContainsKey(name))
        {
            pos = effectComment.mountPoints[name].position;
            resu = true;
        }
        return resu;
    }
	
	public Renderer[] GetRenders()
	{
		return renders;
	}
    #endregion
    /// <summary>
    /// Each non-null child goes through doKill, which kills bosses with a fade-out and others
    /// normally; the array itself is then dropped.
    /// </summary>
    public void ClearChilds()
    {
        if (null != childs)
        {
            Actor3D _child;
            foreach (Actor3D child in childs)
            {
                _child = child;
                if (null != _child)
                    _child.doKill();
            }
            childs = null;
        }
    }
    private bool DoingBorn()
    {
        return animationControl.nowState == EAnimationType.Born;
    }
    private AnimationState preAnimationState = null;
    private int preIndex = 0;
    private bool firstloop = false;

    public void EnableAI(bool enable)
    {
        enableAI = enable;
    }

    public bool GetEnableAI()
    {
        return enableAI;
    }

    public void SetAIParam(int[] param)
    {
        _aiParam = param;
    }

    private void InitShadow()
    {
        // A shadow is skipped for one specific mesh name, for player-camp actors, and when the
        // scale-adjusted agent radius ratio is below 0.8. For example, at scale 1 a radius of 0.3
        // gives 0.6 and no shadow, while 0.5 gives 1.0 and a shadow at scale 1. SpawnCallBack must
        // set _navAgent.radius before calling this.
        if (name == "pylon2_200000" || GetSelfCamp() == EActorCamp.ePlayerCamp || (((transform.localScale * _navAgent.radius) / 0.5f).x) < 0.8f) return;
        Transform shadow = Util.CreatePrefab<Transform>("mesh/ShadowPrefab", cashTransform);
        shadow.localPosition = Vector3.zero;
        shadow.localScale = (transform.localScale * _navAgent.radius) / 0.5f;
    }
    
    /// <summary>
    /// Runs as the Util.LoadMesh callback. The order matters: the agent radius is taken from the
    /// collider before InitShadow reads it, EffectComment is initialised before anything looks up
    /// mount points, and the layer is applied again after the mesh has been parented. For example,
    /// a collider radius of 0.5 with scale 1.2 gives an agent radius of 0.6.
    /// </summary>
    public void SpawnCallBack(ResMeshObj meshobj)
    {
        mesh = 	meshobj;
		GameObject _mesh = mesh._obj;
		
		// If the loaded object is missing, mesh is still recorded but renders, effectComment, the
		// collider and the shadow are left unset.
		if( null == _mesh )return ;

        _mesh.SetActive(true);

        CapsuleCollider collider = _mesh.GetComponent<CapsuleCollider>();
        float scale = actorInfo.GetScale();
        meshScale = Vector3.one * scale;
        if (null == collider)
        {
            collider = _mesh.AddComponent<CapsuleCollider>();
        }

        collider.isTrigger = true;
        _navAgent.radius = collider.radius * scale;
        effectComment = _mesh.GetComponent<EffectComment>() ?? _mesh.AddComponent<EffectComment>();
        effectComment.Init(this);
        speedModify = 1.0f;

        //获取模型中动画控件
        _animation = _mesh.GetComponent<Animation>();
        if (null != _animation)
            _animation.playAutomatically = false;

		//显示模型
		_mesh.transform.position = cashTransform.position;
		// The mesh takes the actor's position and rotation before it is parented, so it starts
		// exactly on the actor, and its scale comes from actorInfo.
		_mesh.transform.localScale = new Vector3(scale , scale , scale);
        _mesh.transform.rotation = cashTransform.rotation;
        _mesh.transform.parent = transform;

        renders = _mesh.GetComponentsInChildren<Renderer>();
        // mainColor is sized to the renderer list and filled with each renderer's colour here;
        // DarkEffect reads it by the same index.
        if (renders.Length > 0)
        {
            mainColor = new Color[renders.Length];

            for (int i = 0, j = renders.Length; i < j; i++)
            {
                if (renders[i].material.shader.name == "Diffuse")
                    renders[i].material.color = TextureColor;
                mainColor[i] = renders[i].material.color;
            }

            SkinnedMeshRenderer sr = mesh._obj.GetComponentInChildren<SkinnedMeshRenderer>();
            if (sr.material.shader.name == "Self-Illumin/Diffuse")
                TextureColor = sr.material.color;
            _defaultShader = sr.material.shader;
        }

        childMesh = Util.GetRecursive<Transform>(cashTransform, "childmesh");
        InitShadow();
        Util.ChangeLayer(gameObject, LayerIndex);
        // MeshInitOver fires only after EffectComment, renderers, shadow and layer are all ready.
        if (MeshInitOver != null)
            MeshInitOver(this);
    }

    private void AddRing()
    {
        // A position whose x is NaN means "no explicit point"; DoEffect then attaches the ring to
        // the named bone. The lifetime is a large positive value rather than the negative
        // keep-forever value, and the scale is radius / 0.5, so a radius of 0.5 gives scale 1.
        ResEffectCryptoInfo effectData = new ResEffectCryptoInfo("", "base_m", "ring", "ring", EEffectWorkType.eShowEffect, EEffectGraphicType.eNormal, EEffectTarget.eSelf);
        Vector3 position = Vector3.zero;
        position.x = float.NaN;
        DoEffect(effectData, position, 1000000f, _navAgent.radius / 0.5f);
    }
	
    /// <summary>
    /// Links actorInfo and the actor both ways, starts the Born animation state, sets speed, and
    /// only then requests the mesh, whose arrival is handled later by SpawnCallBack. It returns
    /// true once all of these calls have been made.
    /// </summary>
    protected bool Load(ActorInfo info)
    {
        actorInfo = info;
        info.actor = this;
		SetAI(actorInfo.GetAIName());
        
		BaseInit(info.GetMeshName(),EAnimationType.Born);
        SetSpeed(actorInfo.GetSpeed());
        Util.LoadMesh(info.GetMeshName(), SpawnCallBack);
        return true;
    }

    public bool Load(MonsterParam monsterdata)
    {
        ActorInfo info = new MonsterInfo(monsterdata);
        return Load(info);
    }
    public bool Load(TowerCard towerdata)
    {
        ActorInfo info = new TowerInfo(towerdata);
        return Load(info);
    }

    /// <summary>
    /// A negative path index places the actor at the fixed born point. Otherwise the path comes
    /// from LevelMgr, and when no path is found the position is left as it was.
    /// </summary>
    private void InitBornPos(ActorCreateInfo info , BaseLevel level)
    {
        pathinddex = info.pathIndex;
        if(info.pathIndex < 0)
        {
            transform.position = info.bornPoint;
        }
        else
        {
            pathLine = SingletonObj<LevelMgr>.Get().GetPath(info.pathIndex, level);
            if (null != pathLine)
            {
                InitActorPath();   //这时候的position已经为转向后的节点一了
            }
        }
    }
    /// <summary>
    /// 设置actor层
    /// </summary>
    /// <param name="info"></param>
    public void SetActorLayer(ActorCreateInfo info)
    {
        // Monster and player-summon camps go on the "Actor" layer and the player camp on "Tower";
        // any other camp keeps its current layer.
        if (info.campType == EActorCamp.eMonsterCamp)
            SetLayer(LayerMask.NameToLayer("Actor"));
        else if (info.campType == EActorCamp.ePlayerCamp)
            SetLayer(LayerMask.NameToLayer("Tower"));
        else if (info.campType == EActorCamp.ePlayerSummonCamp)
            SetLayer(LayerMask.NameToLayer("Actor"));
    }

    /// <summary>
    /// The order matters. The manager must be set before GetActorId, Load must give actorInfo
    /// before InitSummonFlagPos reads its attack distance, and the skill control is built only
    /// after the actor is placed. Actors whose FSM AI is Tower keep their default skill levels.
    /// </summary>
    public bool Init(ActorCreateInfo info, ActorMgr mgr, BaseLevel level)
    {
        bool bInit = false;
        _actorMgr = mgr;
        _gameLevel = level;
        fBuryTime = 0;
        _actorCreateInfo = info;
        // Sets the initial facing as faceTo degrees around the up axis; InitActorPath may replace
        // it later when the actor is put on a path.
        transform.rotation = Quaternion.AngleAxis(info.faceTo, Vector3.up);       //免得披墙了
        _instanceId = actorMgr.GetActorId(info.campType);
        turnRound = false;

        enableAI = true;
        SetActorLayer(info);
        
        // GetType() == typeof is an exact match, so a subclass of either create-info type loads
        // nothing and bInit stays false.
        if (info.GetType() == typeof(MonsterCreateInfo))
        {
            MonsterCreateInfo monsterInfo = (MonsterCreateInfo)info;
            if (monsterInfo.monsterParam.meshName == "jiabaili")
            {
                ssLogger.Log("----");
            }
            bInit = Load(monsterInfo.monsterParam);
        }
        else if (info.GetType() == typeof(TowerCreateInfo))
        {
            TowerCreateInfo towerInfo = (TowerCreateInfo)info;
            bInit = Load(towerInfo.towerData);
        }

        
        
        InitBornPos(info, level);
        InitSummonFlagPos();
        _skillEffectContorl = new FrameSkillEffectControl(this);
        _skillEffectContorl.ActiveDefaultSkills();
        //初始化可用技能 默认激活默认技能位置
        if (actorInfo.GetFsmAI() != EFSMAI.Tower)
        {
            _skillEffectContorl.ChangeSkillLV(actorInfo.GetCurrentLevel());
        }
        needLearnSkills = skillEffectContorl.invalidSkills;
        return bInit;
    }

    /// <summary>
    /// A health bar is shown only when the mesh has a "head_m" mount point and HealthBarPrefab
    /// exists. It uses scale 0.7, the level's colour for this camp and the elite flag.
    /// </summary>
    public void InitTopXueTiao()
    {
        if (effectComment != null)
        {
            if (effectComment.mountPoints.ContainsKey("head_m"))
            {
                float scale = 0.7f;

                EActorCamp curCamp = GetSelfCamp();
                if (HealthBarPrefab.Instance != null)
                    xuetiaoPrefab = HealthBarPrefab.Instance.ShowHealthBar(effectComment.mountPoints["head_m"], gameLevel.GetCampHpBarColor(curCamp), scale,actorInfo.GetisElite());
            }
        }
    }

    /// <summary>
    /// IsActive adds born protection to IsAlive, while IsActiveNoBornProtect looks at the Die
    /// animation state instead of bDying and ignores born frames. RemoveDieChilds uses the last
    /// one, so children that are still being born are kept.
    /// </summary>
    public bool IsActive()
    {
        return !bDying && Active && !(actorExistFrame < bornProtectFrame);
    }

    //是否可以攻击
    public bool IsAlive()
    {
        return !bDying && Active;
    }

    public bool IsActiveNoBornProtect()
    {
        return animationControl.nowState != EAnimationType.Die && Active;
    }
    //在之后属性不为空的环节取属性
    public void OnAnimationEffect(ResEffectCryptoInfo fxdata, SkillInfo skill)
    {
        // When the skill has neither a target nor a valid point, SkillPointChose picks a target
        // here, and the choice stays stored on the skill.
        if (skill == null || null == fxdata) return;
        if (skill.Target == null && !Util.IsValidVector3(skill.position))
        {
            skill.Target = SkillPointChose.GetPointActor(this, skill);
        }
        OnAnimationEffect(fxdata, skill.Target, skill.position, skill);
    }

    public void OnAnimationEffect(ResEffectCryptoInfo fxdata, Actor3D tar, Vector3 pos, SkillInfo skill)
    {
        // The Fever effect always plays on the actor itself with no target point and skips target
        // fan-out.
        if (fxdata.szAnimationName == Const.Fever_effect)
        {
            DoAnimationEffect(fxdata, this, Util.InvalidVector3, skill);
            return;
        }
        // A real point fans the effect out over up to iMaxValidPoint random positions around it. A
        // NaN x means the skill is target-based, so the effect fans out over up to that many
        // targets chosen around tar.
        if (!float.IsNaN(pos.x))
        {
            List<Vector3> posList = SkillPointChose.GetRandomPostion(skill, this, pos, skill.skillData.iMaxValidPoint);
            foreach (Vector3 workpos in posList)
                DoAnimationEffect(fxdata, tar, workpos, skill);
        }
        else
        {
            List<Actor3D> tarList = SkillPointChose.GetRandomTarget(skill, this, tar, skill.skillData.iMaxValidPoint);
            foreach (Actor3D target in tarList)
                DoAnimationEffect(fxdata, target, pos, skill);
        }
    }

    /// <summary>
    /// Dispatches on the effect type. Several projectile-style cases pass selectedSkill rather than
    /// the skill argument, so what they do depends on the skill the AI currently has selected.
    /// </summary>
    public void DoAnimationEffect(ResEffectCryptoInfo fxdata, Actor3D target, Vector3 location, SkillInfo skill)
    {
        switch ((EEffectType)fxdata.iEffectType)
        {
            case EEffectType.eOwner:
                DoEffect(fxdata, location, -1f, 1f,true);
                break;
            case EEffectType.eTarget:
                // A target effect falls back to playing on this actor when there is no target.
                if (null != target) 
                    target.DoEffect(fxdata, location, -1f, 1f,true);
                else DoEffect(fxdata, location, -1f, 1f,true);
                break;
            case EEffectType.eSkill:
                SkillContext context = new SkillContext()
                {
                    srcActor = this,
                    targetActor = target,
                    location = location,
                    skillInfo = skill
                };
                DoSkillWork(context, fxdata);       //额外属性处理 做效果测试
                break;
            case EEffectType.eShakeCamera:
                SingletonObj<GameEventMgr>.Get().ShakeCamera(fxdata.fLastTime, 0.06f, 100f);
                break;
            case EEffectType.eMissile:
                DoMissile(fxdata, skill, target, location);
                break;
            // Position effects do nothing here.
            case EEffectType.ePosition:
                break;
            case EEffectType.eSimMissile:
                DoEffect(fxdata, location,-1,1,false);
                break;
            case EEffectType.eBezierMissile:
                DoBezierMissile(fxdata, selectedSkill, target, location);
                break;
            case EEffectType.eLink:
                DoLink(fxdata, selectedSkill, target, location);
                break;
            case EEffectType.eBezierMissileEx:
                DoMissile(fxdata, selectedSkill, target, location, 1);
                break;
            case EEffectType.eBullet:
                DoBullet(fxdata, selectedSkill, target, location);
                break;
            case EEffectType.eChainLink:
                DoChainLink(fxdata, selectedSkill, target, location);
                break;
            case EEffectType.eMissilePoint:
                DoMissilePoint(fxdata, selectedSkill, target, location);
                break;
            case EEffectType.eDirEffect:
                DoDirEffect(fxdata, selectedSkill, target, location);
                break;
            case EEffectType.eAudio:
                // Audio plays only when the SoundManager has not stopped all effects and the level
                // has voice enabled.
                if (!MonoSingleton<SoundManager>.Instance().stopAllEffect && IsAudioVoiceEnable(fxdata))
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect(fxdata.effectName);
                break;
            case EEffectType.eParabolicEffect:
                DoParabolicEffect(fxdata, selectedSkill, target, location);
                break;
            case EEffectType.eBezierExtEffect:
                DoBezierExtMissile(fxdata, selectedSkill, target, location);
                break;
            case EEffectType.eMoveToTarget:
                DoMoveToTarget(fxdata, selectedSkill, target, location);
                break;
            case EEffectType.eMoveBackOriGin:
                DoMoveBackToAttack(fxdata, selectedSkill, target, location);
                break;
            case EEffectType.eCamera:
                if (gameLevel.IsScreenEffectEnabel())
                    DoCamera(fxdata, location);
                break;
            // A trigger is handled like a launch: a missile goes to the target, then DoLaunch
            // chains further missiles from that target.
            case EEffectType.eTrigger:
            case EEffectType.eLaunch:
                DoMissile(fxdata, skill, target, location);
                // DoLaunch takes the caster's camp here because the missiles it chains are fired
                // from the target, whose own camp is different.
                DoLaunch(fxdata, target, skill, location, (int)GetSelfCamp()); // GetSelfCamp在这里为集团技能发射源的阵营，之后DoLaunch获取的技能才是正确的
                break;
        }
    }

    public bool IsAudioVoiceEnable(ResEffectCryptoInfo fxdata)
    {
        return gameLevel.IsVoiceEnabel();
    }
    //修补美术的效果信息有漏的现象
    public ResEffectCryptoInfo ReviseEffect(ResEffectCryptoInfo fxdata)
    {
        // The comparison is against the literal text "null" coming from the effect data, not a
        // null reference. A null record, or a record of type 3 whose name or bundle is "null", is
        // replaced by the mesh's hurt effect, and null is returned when no mesh is loaded yet.
        if (fxdata == null || (((fxdata.effectName == "null" || fxdata.bundleName == "null") && fxdata.iEffectType == 3)))
        {
            if (null == mesh) return null;
            return ResDataSingleton<SkillDataManager>.Instance().GetHurtEffectDataByName(mesh.resName);
        }
        return fxdata;
    }
    //如果时间值小于0则永久保持
    public ResEffect DoEffect(ResEffectCryptoInfo infxdata, Vector3 pos, float lifetime = -1f, float scalebox = 1f, bool bind = true)
    {
        ResEffect retE = null;
        ResEffectCryptoInfo fxdata = ReviseEffect(infxdata);
        // A record that is still unusable after ReviseEffect is skipped, and null is returned.
        if (fxdata == null || fxdata.effectName == "null" || fxdata.bundleName == "null") return retE;
        retE = effectComment.DoEffect(fxdata, pos, lifetime, scalebox * Vector3.one, bind);
        return retE;
    }

    public void DoMissile(ResEffectCryptoInfo fxdata, SkillInfo useskill, Actor3D target, Vector3 pos, int extype = 0)
    {//发射类型基础效果
        // Checks only real null references; "null" text is filtered by DoEffect and DoCamera, not
        // here.
        if (fxdata.bundleName == null || fxdata.effectName == null) return;
        Vector3 startVec = Vector3.zero;
        // The missile starts at the effect's bone when the mesh has that mount point, otherwise at
        // the actor's root position.
        if (!GetMountPointPos(fxdata.boneName, out startVec)) startVec = cashTransform.position;
        EffectInfo effectInfo = new EffectInfo();
        effectInfo.Init(this, target, startVec, pos, Vector3.zero, meshScale, 0f, useskill);        //为保证战斗资源显示的一些可能性，发射类型特效目前采用使用最终目标位置的处理方式
        EffectEndInfo endInfo = new EffectEndInfo(effectInfo, fxdata);
        // The end record goes to the target's EffectComment when the target has one, otherwise to
        // this actor's.
        if (null != effectInfo.targetActor && null != effectInfo.targetActor.effectComment)
            effectInfo.targetActor.effectComment.AddEffectEnd(endInfo);
        else effectComment.AddEffectEnd(endInfo);
        BaseEffect.CreateEffect<MissileEffect>(effectInfo, fxdata, extype);
    }

    public void DoMissilePoint(ResEffectCryptoInfo fxdata, SkillInfo useskill, Actor3D target, Vector3 pos, int extype = 0)
    {   
        //发射特效无实体，速度极快的特效，常作为技能效果的打点特效特殊类型
        if (fxdata.bundleName == null || fxdata.effectName == null) return;
        Vector3 startVec = Vector3.zero;
        if (!GetMountPointPos(fxdata.boneName, out startVec)) startVec = cashTransform.position;
        EffectInfo effectInfo = new EffectInfo();
        // The end point is the target's root position, so target must not be null here;
        // DoDirEffect has the same requirement.
        effectInfo.Init(this, target, startVec, target.cashTransform.position, Vector3.zero, meshScale, 0f, useskill);        //没目标则呈水平放置
        EffectEndInfo endInfo = new EffectEndInfo(effectInfo, fxdata);
        if (null != effectInfo.targetActor && null != effectInfo.targetActor.effectComment)
            effectInfo.targetActor.effectComment.AddEffectEnd(endInfo);
        else effectComment.AddEffectEnd(endInfo);

        BaseEffect.CreateEffect<MissilePointEffect>(effectInfo, fxdata, extype);
    }

    public void DoParabolicEffect(ResEffectCryptoInfo fxdata, SkillInfo useskill, Actor3D target, Vector3 pos, int extype = 0)
    {   
        if (fxdata.bundleName == null || fxdata.effectName == null) return;
        Vector3 startDir = Vector3.zero;
        Vector3 startPos = Vector3.zero;
        if (!GetMountPointPos(fxdata.boneName, out startPos)) startPos = cashTransform.position;
        // The start direction is the bone's forward axis in world space, and it stays Vector3.zero
        // when the bone is missing.
        if (effectComment.mountPoints.ContainsKey(fxdata.boneName))
        {
            startDir = effectComment.mountPoints[fxdata.boneName].TransformDirection(Vector3.forward);
        }
        Vector3 toPos = pos;
        if(target != null)
        {
            // Aims at the target's "base_m" mount point when it has one, otherwise at the given
            // position.
            if(target.effectComment.mountPoints.ContainsKey("base_m"))
            {
                toPos = target.effectComment.mountPoints["base_m"].position;
            }
        }
        EffectInfo effectInfo = new EffectInfo();
        effectInfo.Init(this, target, startPos,toPos, startDir, meshScale, 0f, useskill);        //没目标则呈水平放置
        BaseEffect.CreateEffect<ParabolicEffect>(effectInfo, fxdata, extype);
    }
    
    public void ShowEffectLabel(string content, string bone , uint formatId)
    {

        // Labels are shown only for active actors and only while fly-label effects are enabled
        // globally.
        if (!IsActive()) return;
        //临时特殊处理
        if (!SingleObj<FlyResMgr>.Inst.EnabelGameFlyLabelEffect)
            return;

        string sbone = "head_m";
        Vector3 pos = Vector3.zero;
        //特殊处理布鲁奇奈的血条上显示的文字不再平血条显示，而是待显示宿主的上方。
        if (actorInfo.GetFsmAI() == EFSMAI.Bose)
        {
            sbone = "hurt_m";
        }
        Vector3 ret = Vector3.zero;
        Vector3 headpos, offset, scenepos;
        if (effectComment.mountPoints.ContainsKey(sbone))
        {
            headpos = effectComment.mountPoints[sbone].position;

            if (actorInfo.GetFsmAI() == EFSMAI.Bose && effectComment.mountPoints.ContainsKey(bone))
            {
                //特殊处理布鲁奇奈。
                pos = effectComment.mountPoints[bone].position;
            }
            else
            {
                pos = effectComment.mountPoints[sbone].position;
            }
            // The label point is lifted one unit above the anchor bone's height.
            pos.y = headpos.y + 1f;
            // Vector3 converts to Vector4 with w = 0, so each of these matrix products uses only
            // the rotation and scale of its matrix, not its translation. The result is returned
            // relative to the actor's position.
            offset = (Vector3)(this.transform.worldToLocalMatrix * pos - this.transform.worldToLocalMatrix * headpos);
            scenepos = (Vector3)(Camera.main.worldToCameraMatrix * headpos);
            offset = scenepos + offset;
            pos = (Vector3)(Camera.main.cameraToWorldMatrix * offset);
            ret = pos - this.transform.position;
        }
        else
        {
            // Without the anchor bone, pos is still zero, so the offset is the negated actor
            // position.
            ret = pos - this.transform.position;
        }
        ResLabelFormatCryptoInfo formatInfo = new ResLabelFormatCryptoInfo(ResDataSingleton<SkillDataManager>.Instance().GetResLabelFormatDataById(formatId));
        if (actorInfo.GetFsmAI() == EFSMAI.Bose)
        {
            formatInfo.bOverflow = 2;
            formatInfo.bAlignment = 2;
        }
        SingleObj<FlyResMgr>.Inst.ShowLabOnScene(this.gameObject, content, formatInfo, ret,false);
    }

   
    public void GetOffsetPos(string bone)
    {
    }

    public void DoDirEffect(ResEffectCryptoInfo fxdata, SkillInfo useskill, Actor3D target, Vector3 pos, int extype = 0)
    {
        if (fxdata.bundleName == null || fxdata.effectName == null) return;
        Vector3 startVec = Vector3.zero;
        if (!GetMountPointPos(fxdata.boneName, out startVec)) startVec = cashTransform.position;
        EffectInfo effectInfo = new EffectInfo();
        effectInfo.Init(this, target, startVec, target.cashTransform.position, Vector3.zero, meshScale, 0f, useskill);        //没目标则呈水平放置
        BaseEffect.CreateEffect<DirEffect>(effectInfo, fxdata, extype);
    }

    public void DoBullet(ResEffectCryptoInfo fxdata, SkillInfo useskill, Actor3D target, Vector3 pos)
    {
        if (fxdata.bundleName == null || fxdata.effectName == null) return;
        Vector3 startVec = Vector3.zero;
        if (!GetMountPointPos(fxdata.boneName, out startVec)) startVec = cashTransform.position;
        EffectInfo effectInfo = new EffectInfo();
        // Unlike the other projectiles, the bullet gets fLastTime as its duration and no extra
        // type.
        effectInfo.Init(this, target, startVec, pos, Vector3.zero, meshScale, fxdata.fLastTime, useskill);        //子弹会落地。 百步穿杨
        BaseEffect.CreateEffect<BulletEffect>(effectInfo, fxdata);
    }

    public void DoBezierMissile(ResEffectCryptoInfo fxdata, SkillInfo useskill, Actor3D target, Vector3 pos, int extype = 0)
    {
        if (fxdata.bundleName == null || fxdata.effectName == null) return;
        Vector3 startVec = Vector3.zero;
        Vector3 startPos = Vector3.zero;
        if (!GetMountPointPos(fxdata.boneName, out startPos)) startPos = cashTransform.position;
        if (effectComment.mountPoints.ContainsKey(fxdata.boneName))
        {
            startVec = effectComment.mountPoints[fxdata.boneName].TransformDirection(Vector3.forward);
        }
        EffectInfo effectInfo = new EffectInfo();
        effectInfo.Init(this, target, startPos, pos, startVec, meshScale, 0f, useskill);        //没目标则呈水平放置
        BaseEffect.CreateEffect<BezierEffect>(effectInfo, fxdata, extype);
    }

    public void DoBezierExtMissile(ResEffectCryptoInfo fxdata, SkillInfo useskill, Actor3D target, Vector3 pos, int extype = 0)
    {
        if (fxdata.bundleName == null || fxdata.effectName == null) return;
        Vector3 startVec = Vector3.zero;
        Vector3 startPos = Vector3.zero;
        if (!GetMountPointPos(fxdata.boneName, out startPos)) startPos = cashTransform.position;
        if (effectComment.mountPoints.ContainsKey(fxdata.boneName))
        {
            startVec = effectComment.mountPoints[fxdata.boneName].TransformDirection(Vector3.forward);
        }
        EffectInfo effectInfo = new EffectInfo();
        // Draws a ten-unit debug line along the start direction; it shows only in the Unity debug
        // views.
        Debug.DrawLine(cashTransform.position, cashTransform.position + startVec * 10 );
        effectInfo.Init(this, target, startPos, pos, startVec, meshScale, 0f, useskill);        //没目标则呈水平放置
        BaseEffect.CreateEffect<BezierExtEffect>(effectInfo, fxdata, extype);
    }

    /// <summary>
    /// 向目标运动
    /// </summary>
    /// <param name="fxdata"></param>
    /// <param name="useskill"></param>
    /// <param name="target"></param>
    /// <param name="pos"></param>
    /// <param name="extype"></param>
    public void DoMoveToTarget(ResEffectCryptoInfo fxdata, SkillInfo useskill, Actor3D target, Vector3 pos, int extype = 0)
    {
        // The start argument is Vector3.zero here. The movement component is added the first time
        // and reused afterwards, and StartEffect is called on it in both cases.
        Vector3 dir = Vector3.zero;

        EffectInfo effectInfo = new EffectInfo();
        effectInfo.Init(this, target, dir, pos, Vector3.zero, meshScale, fxdata.fLastTime, useskill);
        if (gameObject.GetComponent<MoveToTargetEffect>() == null)
        {
            gameObject.AddComponent<MoveToTargetEffect>();
            gameObject.GetComponent<MoveToTargetEffect>().StartEffect(effectInfo, fxdata);
        }
        else
            gameObject.GetComponent<MoveToTargetEffect>().StartEffect(effectInfo, fxdata);
    }

    /// <summary>
    /// 向目标运动然后返回原始点进行攻击
    /// </summary>
    /// <param name="fxdata"></param>
    /// <param name="useskill"></param>
    /// <param name="target"></param>
    /// <param name="pos"></param>
    /// <param name="extype"></param>
    public void DoMoveBackToAttack(ResEffectCryptoInfo fxdata, SkillInfo useskill, Actor3D target, Vector3 pos, int extype = 0)
    {
        // Same pattern as DoMoveToTarget, but uses the MoveBackToAttack component.
        Vector3 dir = Vector3.zero;

        EffectInfo effectInfo = new EffectInfo();
        effectInfo.Init(this, target, dir, pos, Vector3.zero, meshScale, fxdata.fLastTime, useskill);
        if (gameObject.GetComponent<MoveBackToAttack>() == null)
        {
            gameObject.AddComponent<MoveBackToAttack>();
            gameObject.GetComponent<MoveBackToAttack>().StartEffect(effectInfo, fxdata);
        }
        else
            gameObject.GetComponent<MoveBackToAttack>().StartEffect(effectInfo, fxdata);
    }

    public void DoLink(ResEffectCryptoInfo fxdata, SkillInfo useskill, Actor3D target, Vector3 pos)
    {
        if (fxdata.bundleName == null || fxdata.effectName == null) return;
        Vector3 startVec = Vector3.zero;
        if (!GetMountPointPos(fxdata.boneName, out startVec)) startVec = cashTransform.position;
        EffectInfo effectInfo = new EffectInfo();
        effectInfo.Init(this, target, startVec, pos, Vector3.zero, meshScale, fxdata.fLastTime, useskill);        //没目标则呈水平放置
        BaseEffect.CreateEffect<LinkEffect>(effectInfo, fxdata);
    }

    public void DoChainLink(ResEffectCryptoInfo fxdata, SkillInfo useskill, Actor3D target, Vector3 pos)
    {
        if (fxdata.bundleName == null || fxdata.effectName == null) return;
        Vector3 startVec = Vector3.zero;
        EffectInfo effectInfo = new EffectInfo();
        // The first link starts from Vector3.zero with the effect's bone name set, and the target
        // list is chosen by SkillTargetChose from a context built from this effect info.
        effectInfo.Init(this, target, Vector3.zero, pos, Vector3.zero, meshScale, fxdata.fLastTime, useskill);        //没目标则呈水平放置
        effectInfo.boneName = fxdata.boneName;
        SkillContext context = new SkillContext()
        {
            skillInfo = effectInfo.skill,
            targetActor = effectInfo.targetActor,
            srcActor = effectInfo.srcActor,
            location = effectInfo.targetPos,
        };
        List<Actor3D> targets = SkillTargetChose.GetTargets(context);
        if (targets != null && targets.Count > 0)
        {
            context.targetActor = targets[0];
            // Damage falls off geometrically along the chain: target i takes fSplashPercent^i of
            // full damage. For example, with 0.5 and three targets the damage is 100%, 50% and
            // 25%. An empty or null target list does nothing.
            context.skillInfo.doDamageByPercentage(context.srcActor, targets[0], 1);//第一个100%伤害
            BaseEffect.CreateEffect<LinkEffect>(effectInfo, fxdata);
            for (int i = 1; i < targets.Count; i++)
            {
                EffectInfo _effectInfo = new EffectInfo();
                Vector3 startPos = Vector3.zero;        //没目标则呈水平放置
                // The NaN start stays in place when the previous target slot is null; otherwise
                // each link starts from the previous target's "hurt_m" bone or its root.
                startPos.x = float.NaN;

                if(targets[i-1] != null)
                {
                    if (!targets[i-1].GetMountPointPos("hurt_m", out startPos)) startPos = targets[i-1].cashTransform.position; 
                }
                _effectInfo.Init(targets[i - 1], targets[i], startPos, pos, Vector3.zero, meshScale, fxdata.fLastTime, useskill);        //没目标则呈水平放置
                BaseEffect.CreateEffect<LinkEffect>(_effectInfo, fxdata);
                //和上个目标的伤害比值[100% 100*fChasePercent% 100*fChasePercent^2% ...]
                float percent = context.skillInfo.skillData.fSplashPercent;
                float totalPercent = (float)Math.Pow(percent, i);
                context.skillInfo.doDamageByPercentage(context.srcActor, targets[i], totalPercent);//和上个目标的伤害比值
            }
            // States and effects are applied once over the whole target list after all damage has
            // been dealt, not once per link.
            context.skillInfo.DoStateAndEffect(context, null, targets);//连锁伤害特殊处理，避免伤效果影响一次，每个都影响一次
        }
    }

    public void DoCamera(ResEffectCryptoInfo infxdata, Vector3 pos, float lifetime = -1f, float scalebox = 1f)
    {
        try
        {
            ResEffectCryptoInfo fxdata = ReviseEffect(infxdata);
            if (fxdata == null || fxdata.effectName == "null" || fxdata.bundleName == "null") return;
            // The effect is built inside the bundle-load callback. The callback first checks this
            // actor and its EffectComment with Unity's null test, so a destroyed actor gets
            // nothing.
            SingletonObj<ResManager>.Get().LoadResObject(fxdata.bundleName, bundle =>
            {
                ResBundle b = bundle;
                if (null == this || null == this.effectComment) return;
                ResEffect e = bundle.GetCachObj(fxdata.effectName) as ResEffect;
                // A cached effect object from the bundle is reused and b is cleared before Init;
                // otherwise a new ResEffect is created and given the bundle.
                if (null == e)
                {
                    e = new ResEffect(fxdata.effectName);
                }
                else b = null;
                Vector3 scale = meshScale * scalebox;

                // A real position wins. With a NaN x, the effect goes to the named bone, where
                // type 6 is given the mount point object itself and other types its transform, and
                // with no such bone it goes to the actor's position.
                if (!float.IsNaN(pos.x))
                {
                    e.Init(b, scale, pos);
                }
                else if (effectComment.mountPoints.ContainsKey(fxdata.boneName))
                {
                    //需要跟随主人的效果需要兼容跟随目标的旋转、缩放
                    if (fxdata.iEffectType == 6)
                    {
                        e.Init(b, scale, effectComment.mountPoints[fxdata.boneName]);
                    }
                    else
                    {
                        e.Init(b, scale, effectComment.mountPoints[fxdata.boneName].transform);

                    }
                }
                else
                {
                    e.Init(b, scale, cashTransform.position);
                }
                effectComment.AddEffect(e);
                // A positive lifetime argument wins; otherwise the unrevised record's fLastTime is
                // used when it is positive, and with neither the effect gets no lifetime set.
                if (lifetime > 0f)   //延时于 上一级的 收
                {
                    e.SetLifeTime(lifetime);
                }
                else
                {
                    if (infxdata.fLastTime > 0.0f)
                        e.SetLifeTime(infxdata.fLastTime);
                }
                // The effect object is moved under the camera that renders its layer and placed at
                // the world origin.
                e._obj.gameObject.transform.SetParent(NGUITools.FindCameraForLayer(e._obj.gameObject.layer).transform);
                e._obj.gameObject.transform.position = new Vector3(0,0,0);
            });
        }
        catch (Exception e)
        {
            Util.Log(e.ToString());
        }
    }
    public void DoTrigger()
    {
    }		
    public void DoLaunch(ResEffectCryptoInfo fxdata, Actor3D target, SkillInfo skill, Vector3 pos,int m_Camp)
    {
        // Missiles are fired from the target, not from this actor. Each round calls
        // LaunchFindTarget with the shared list and fires at entry i. The loop stops at iAoeMaxNum
        // rounds or at the first round without an i-th entry. For example, with iAoeMaxNum 3 and a
        // list that reaches two entries, two missiles fly.
        Actor3D launchSource = target;
        List<Actor3D> LaunchActorList = new List<Actor3D>();
        for (int i = 0; i < skill.skillData.iAoeMaxNum; i++)
        {
            SkillContext context = new SkillContext()
            {
                srcActor = launchSource,
                skillInfo = skill,
            };
            SkillTargetChose.LaunchFindTarget(context, ref LaunchActorList, m_Camp);
            if (LaunchActorList.Count > i && LaunchActorList[i] != null)
            {
                context.srcActor = LaunchActorList[i];
                
                launchSource.DoMissile(fxdata, skill, LaunchActorList[i], pos);//飞行道具
            }
            else
            {
                return;
            }
        }
    }
    
	
    public void DoSkillWork(SkillContext context, ResEffectCryptoInfo fxdata)
    {

        // A missing skill is logged with the source object's name and the effect id instead of
        // running any work.
        if (null == context.skillInfo)
            ssLogger.LogError(@"Error context.skillInfo  is NULL -- " + context.srcActor.gameObject.name+"  eftId="+fxdata.dwEfId);
        else
            context.skillInfo.DoWork(context, fxdata);
    }

    /// <summary>
    /// Each call appends; DoStateAwake runs before the state joins the list, under the same lock.
    /// </summary>
    public void PushState(StateDataInfo stateinfo, StateDataType statety = StateDataType.StateNull)
    {
        lock (states)
        {
            bool samedata = false;
            StateDataInfo sameinfo = null;
            
            stateinfo.DoStateAwake();           //获取状态注意事项
            states.Add(stateinfo);
        }
    }
    
	public IEnumerator asynBury () 
	{
		// The actor sinks 0.2 units per second for two seconds, about 0.4 units in total. Yielding
		// 1 waits one frame in a Unity coroutine. After that the actor is destroyed if it still
		// exists.
		for(fBuryTime = 0; fBuryTime < 2 ; fBuryTime += Time.deltaTime)
		{
            if(null != cashTransform)
			    cashTransform.position = new Vector3(cashTransform.position.x , cashTransform.position.y - Time.deltaTime * 0.2f,cashTransform.position.z);
			yield return 1;
		}
		if (null != this) 
		{
			Util.DestroyUObj (this);
		}
		yield return 0;
	}
	
	public void Bury()
	{
        // Player-camp actors are not sunk or destroyed here.
        if(GetSelfCamp() != EActorCamp.ePlayerCamp)
		    StartCoroutine(asynBury());
	}

	public void TurnRound(Vector3 dir, bool reset = false)
	{
		// A direction shorter than 0.0001 only clears turnRound.
		if(dir.magnitude <= 0.0001)
		{
			turnRound = false;
			return ;
		}
		
		float anglebegin = 0.0f;
		Vector3 dest = dir.normalized;
		Vector3 orig = cashTransform.forward.normalized;
		float dot = Vector3.Dot(dest, orig);
        if (mesh == null || null == mesh._obj)
            return;
        // The angle is measured from the root's forward and applied as the mesh's local rotation,
        // so only the mesh turns. For example, forward (0,0,1) and dir (1,0,0) give a cross
        // product y of -1 and a sign of +1, and acos(0) is 90, so the mesh turns +90 degrees
        // around Y.
        if (null == childMesh && dir.magnitude > 0)
		{
			float angcross = Vector3.Cross(dest, orig).y > 0.0f ? -1.0f : 1.0f;
			float angle = Util.RadianToEuler(Mathf.Acos(dot)) * angcross;
			if (reset)
				angle = 0.0f;			//重置怪物朝向
            if (mesh != null && null != mesh._obj)
                anglebegin = mesh._obj.transform.localEulerAngles.y;
            StartCoroutine(AsynTurnRound(mesh._obj.transform, anglebegin, angle, Vector3.up));
		}
		else if (null != childMesh) 
		{
			float angcross = Vector3.Cross(dest, orig).y > 0.0f ? 1.0f : -1.0f;
			float angle = Util.RadianToEuler(Mathf.Acos(dot)) * angcross;
			if (reset)
				angle = 0.0f;			//重置怪物朝向
			dir.y = 0;
			Vector3 ang = childMesh.localEulerAngles;
			anglebegin = ang.x;
			if(ang.y >= 179)
				anglebegin = 180-ang.x;
			if(anglebegin < 0) anglebegin+=360;
			StartCoroutine(AsynTurnRound(childMesh, anglebegin, angle, Vector3.right));
		}
	}
	
	public IEnumerator AsynTurnRound(Transform mesh,float anglebegin, float angle , Vector3 dirUp) 
	{
		// Mathf.Acos returns NaN when dot drifts slightly outside -1..1, and that case is treated
		// as a zero angle.
		if (float.IsNaN(angle))
			angle = 0.0f;			//重置怪物朝向
		
		// The turn rate is 720 degrees per second. The target angle is mapped into 0..360 and the
		// difference is wrapped into -180..180, so the shorter way round is taken. For example, a
		// start of 350 and a target of 10 give -340, which becomes +20. At 12 degrees per frame
		// there is one step to 362, then a snap to 10.
		float deltaAngle = Time.deltaTime * 720;
		float nowangle = 0;
		if (angle < 0)
		{
			angle += 360;
		}
		float diff = angle - anglebegin;
		if(diff > 180)diff = -360+diff;
		else if(diff < -180)diff += 360;
		//朝向相差
		while (nowangle + deltaAngle < Mathf.Abs(diff))		
		{
			nowangle += deltaAngle;
			float crossdif = (diff < 0)? -1: 1;
            if (null != mesh)
                mesh.localRotation = Quaternion.AngleAxis(anglebegin + nowangle * crossdif, dirUp);
			yield return 0;
			deltaAngle = Time.deltaTime * 720;
		}
        // The loop stops one step short, and this line snaps the mesh to the exact target angle.
        if (null != mesh)
            mesh.localRotation = Quaternion.AngleAxis(angle, dirUp);
		turnRound = false;
	}

    public void doKill()
    {
        // Boss-AI actors fade out, and all others die normally.
        if (actorInfo.GetFsmAI() == EFSMAI.Bose)
            Kill(EdieWay.FadeOut);
        else
            Kill(EdieWay.Normal);
    }

    /// <summary>
    /// SpellSkill, BuffSpellSkill and SpellSkillAtPosition share one pattern: they store the point
    /// on the actor and on the skill, then queue the animation mapped from the skill's action name,
    /// and the skill control plays the effects from that animation. Only active actors can cast.
    /// </summary>
    public void SpellSkill(int index,Vector3 positon)
    {
        if (!this.IsActive()) return;
        skillTargetPos = positon;
        SkillInfo skill = this.GetSkill(index);
        skill.position = positon;
        skillEffectContorl.PushEffectExt(FrameAnimationControl.AnimationReflex(skill.skillData.szAction));
    }

    public void BuffSpellSkill(SkillInfo skill, Vector3 positon)//For buff 技能点随机位置
    {
        if (!this.IsActive()) return;
        skillTargetPos = positon;
        skill.position = positon;
        skillEffectContorl.PushEffectExt(FrameAnimationControl.AnimationReflex(skill.skillData.szAction));
    }
    
    public void AiUseSkill(SkillInfo skill, Actor3D _target, Vector3 positon)
    {
    }

    public void SpellSkillAtPosition(SkillInfo skill, Vector3 positon)
    {
        if (!this.IsActive()) return;
        skillTargetPos = positon;
        skill.position = positon;
        skillEffectContorl.PushEffectExt(FrameAnimationControl.AnimationReflex(skill.skillData.szAction));
    }

    /// <summary>
    /// Scales the colours captured in SpawnCallBack, not the current ones, so repeated calls do not
    /// compound and a scale of 1 restores the original. Unity's Color * float scales alpha too, so
    /// 0.5 also halves each renderer's alpha.
    /// </summary>
    public void DarkEffect(float scale)
    {
		Renderer[] r = GetRenders ();
        if (null != r)
        {
            for (int i = 0, j = r.Length; i < j; i++)
            {
				if( r[i].material.shader.name == "Diffuse")
                	r[i].material.color = mainColor[i] * scale;
            }
        }
    }

	/// <summary>
	/// Always returns Success after refreshing the effect settings.
	/// </summary>
	public BehaviorLibrary.BehaviorReturnCode UpdateSetting()
	{
        effectComment.UpdateSetting();
		return BehaviorLibrary.BehaviorReturnCode.Success;
	}

    public void SetAvailableskillsByIndex(int index)
    {
        skillEffectContorl.ActiveSkill(index);
    }

    public void SetAvailableAllSkills()
    {
        skillEffectContorl.ActiveAllSkill();
    }

    public void backToDistance(float distance)
    {
        // A positive distance walks the actor backwards along its path, and a negative one walks
        // it forward. Segments are measured in straight lines from the current point, and the
        // actor stops partway along the segment where the distance runs out. For example, going
        // ahead at node 5 with distance 3, node 4 is 2 away and node 3 is 4 further. The actor
        // passes node 4, then stops a quarter of the way toward node 3, with node 4 as the next
        // target.
        int targetNode = 0;
        Vector3 curPos = new Vector3(transform.position.x, transform.position.y, transform.position.z);
        float movedDis = 0;
        bool goAhead = Direction == ACTOR_DIRECTION.DIRECTION_GO_AHEAD;
        bool forward = false;
        if (distance < 0)
        {
            forward = true;
            distance *= -1;
        }
        targetNode = _nowPathNode;
        int checkNode = _nowPathNode;
        if (!forward)
            checkNode = goAhead ? targetNode - 1 : targetNode + 1;
        while (true)
        {
            // The path bounds end the walk, and the actor then stays on the last node it fully
            // reached.
            if ((goAhead && !forward && checkNode < 0) || ((!goAhead || forward) && checkNode >= PathLine.GetNodeCount()))
                break;
            Vector3 nodePos = Vector3.zero;
            if (pathLine.GetNode(checkNode, out nodePos))
            {
                float nodeDis = Vector3.Distance(curPos, nodePos);
                if (movedDis + nodeDis < distance)
                {
                    movedDis += nodeDis;
                    curPos = nodePos;
                    targetNode = checkNode + (forward ? 0 : (goAhead ? 1 : -1));
                }
                else
                {
                    float leftDis = distance - movedDis;
                    curPos = new Vector3(leftDis * (nodePos.x - curPos.x) / nodeDis + curPos.x,
                                         leftDis * (nodePos.y - curPos.y) / nodeDis + curPos.y,
                                         leftDis * (nodePos.z - curPos.z) / nodeDis + curPos.z);
                    targetNode = checkNode + (forward ? 0 : (goAhead ? 1 : -1));
                    break;
                }
            }
            if (goAhead && !forward)
                checkNode--;
            else checkNode++;
        }
        Vector3 destPos = Vector3.zero;
        pathLine.GetNode(targetNode, out destPos);
        _nowPathNode = targetNode;
        transform.position = curPos;
        // When the new point lies within sqrt(0.1) of the target node, the next node in the travel
        // direction becomes the destination.
        if ((transform.position - destPos).sqrMagnitude <= 0.1f)
        {
            if (goAhead) _nowPathNode++;
            else _nowPathNode--;
            pathLine.GetNode(_nowPathNode, out destPos);
        }
        SetDestPos(destPos, false);
    }
    
    private void InitSummonFlagPos()
    {
        // Places the flag 0.65 of the attack distance in front of the actor. For example, an
        // attack distance of 10 puts it 6.5 units ahead.
        summonFlagPos = this.transform.position + (this.transform.forward * this.actorInfo.GetAttackDistance()) * 0.65f;//召唤标记点
        summonPosDir = Vector3.left;//召唤标记方向
    }

    public bool CanSummon()
    {
        bool haveSummonSkill = false;
        for (int i = 0; i < Availableskills.Length; i++)
        {
            if (Availableskills[i] != null && Availableskills[i].IsSummonSkill())
            {
                haveSummonSkill = true;
                break;
            }
        }

        return haveSummonSkill;
    }

    /// <summary>
    /// The flag position is stored even when there are no children.
    /// </summary>
    public void SetSummonFlagPos(Vector3 postion)//召唤设置标记点
    {
        summonFlagPos = postion;
        int i = 0;
        Vector3 flagPos = new Vector3(0, 0, 0);
        if (childs == null) return;
        // i counts only active children, but leftSummonNum counts every non-null slot. With
        // exactly three, the second and third active children take slots 2 and 4 instead of 1 and
        // 2.
        Vector3[] localPos = FsmConstFunc.CreateSpeed(summonFlagPos);//选择七个位置中的最优位置
        int leftSummonNum = 0;
        for (int n = 0; n < childs.Length; n++)
        {
            if (childs[n] != null)
                leftSummonNum++;
        }
        foreach (Actor3D child in childs)
        {
            if (null != child && child.IsActive())
            {
                SingletonObj<LevelMgr>.Get().DoEffect("chuansong", "chuansong", child.cashTransform);

                // bNoAIMove keeps the FSM AI from moving the child until ChangingSummonFlagPos
                // sees it arrive.
                child.bNoAIMove = true;//此时在瞬移，进入该房间召唤的tower(虽然可以配置朝向，不进入朝向)
                flagPos = localPos[i];
                if (i == 1 && leftSummonNum == 3)
                    flagPos = localPos[2];
                if (i == 2 && leftSummonNum == 3)
                    flagPos = localPos[4];

                // Drops the child's hate link, clearing the enemy's link back to the child,
                // lowering the enemy's mark count, and also clearing the follow target. The follow
                // target is cleared only inside this branch, when there was a hate target.
                if (child.hateActor != null)//hatlist在赋值时候会做自己的资源处理
                {
                    if (child.hateActor.hateActor != null && child.hateActor.hateActor == child)
                    {
                        child.hateActor.hateActor = null;
                    }
                    child.hateActor.FlagOfMark -= 1;
                    child.hateActor = null;

                    if (child.FollowTarget != null)
                    {
                        child.FollowTarget = null;
                    }
                }

                child.summonFlagPos = flagPos;
                child.SetDestPos(flagPos , false);

                child.TurnRound(child.transform.forward);
                i++;
            }
        }
        // From now on, DoActorTick calls ChangingSummonFlagPos every frame until every child has
        // arrived.
        bChangeSummonPos = true;
    }

    public void RemoveDieChilds()
    {
        if (childs == null) return;
        // Dead entries are nulled in place, so the array length, and with it the slot indexes used
        // by CreateChild, stays the same.
        for (int i = childs.Length - 1; i >= 0; i--)
        {
            if (childs[i] != null && !childs[i].IsActiveNoBornProtect())
                childs[i] = null;
        }
    }
    private void ChangingSummonFlagPos()
    {
        bool bChangeOver = false;
        Actor3D child;
        foreach (Actor3D ch in childs)
        {
            child = ch;
            if (null != child && child.IsActive())
            {
                if (child.bNoAIMove)//此时在瞬移，进入该房间召唤的tower(虽然可以配置朝向，不进入朝向)
                {
                    // An arrived child returns to Idle and its AI resumes; one still travelling
                    // keeps the polling flag set.
                    if (child.IsReached())
                    {
                        child.animationControl.SetActorState(EAnimationType.Idle, false);
                        child.bNoAIMove = false;
                    }
                    else bChangeOver = true;
                }
            }
        }
        if (!bChangeOver) bChangeSummonPos = false;
    }

    public bool HaveHateList()
    {
        // True for monster and player-summon camps whose hate target is missing or inactive;
        // NeedPushHateList tests the same condition.
        return ((GetSelfCamp() == EActorCamp.eMonsterCamp || GetSelfCamp() == EActorCamp.ePlayerSummonCamp) && (null == hateActor || !hateActor.IsActive()));
    }

    public bool NeedPushHateList()
    {
        bool nishate = ((GetSelfCamp() == EActorCamp.ePlayerSummonCamp ||
            GetSelfCamp() == EActorCamp.eMonsterCamp) && (null == hateActor || !hateActor.IsActive())) ;
        return nishate;
    }

    public void DispatchMsg(GameEventBase evt)
    {
        if(gameLevel != null && null != gameLevel.GetEventMgr()) 
        {
            gameLevel.GetEventMgr().Dispatch(evt);
        }
    }

    public void NeedShowHp()
    {
        // Towers keep their bar. Other actors lose it once no HP update has happened for
        // Const.FramesPerSeconed * 5 level frames, and elites keep it until their HP reaches 0.
        if (null != xuetiaoPrefab && actorInfo.GetFsmAI() == EFSMAI.Tower)//防御塔
        {
            return;
        }
        else if (null != xuetiaoPrefab && lastUpdateHpTime + Const.FramesPerSeconed * 5 < SingletonObj<LevelMgr>.Get().nowLevelFrame) 
        {
            if (actorInfo.GetisElite())
            {
                if (Hp <= 0)
                {
                    NGUITools.SetActive(xuetiaoPrefab.gameObject, false);
                    xuetiaoPrefab = null;
                }
                return;
            }
                
            NGUITools.SetActive(xuetiaoPrefab.gameObject, false);
            xuetiaoPrefab = null;
        }
    }

    public static Actor3D CreateMonster(Actor3D srcActor, MonsterCreateInfo Monsterinfo)
    {
        
        // The new actor gets this actor as parent but is not stored in childs.
        Actor3D CreateActor = srcActor.actorMgr.CreateActor(Monsterinfo, srcActor.gameLevel);
        CreateActor.parent = srcActor;
        return CreateActor;
    }
    public Actor3D CreateChild(MonsterCreateInfo childinfo, int childindex)
    {
        Actor3D ChildMonster = actorMgr.CreateActor(childinfo, gameLevel);
        if (ChildMonster != null)
        {
            // childs must already be allocated with a slot at childindex. Every valid
            // passive-derive skill then passes its action's effect records on to the new child.
            childs[childindex] = ChildMonster;
            //技能 被动 触发类型转换成召唤类型的实现代码
            for (int i = 0; i < this.Availableskills.Length; i++)
            {
                SkillInfo si = this.Availableskills[i];
                if (si != null && si.IsPassiveDerive())
                {
                    List<ResEffectCryptoInfo> actioneffects = this.GetEffectByActionName(si.skillData.szAction);
                    si.DoPassiveDerive(ChildMonster, actioneffects);
                }
            }
        }

        if (ChildMonster != null)
            ChildMonster.parent = this;
        return ChildMonster;
    }
    
    public List<ResEffectCryptoInfo> GetEffectByActionName(string actionName)
    {
        List<ResEffectCryptoInfo> effects = new List<ResEffectCryptoInfo>();
        // Returns a new list, empty when no event's animation name matches.
        foreach (ResEffectCryptoInfo x in effectComment.eventList)
        {
            if (x.szAnimationName == actionName)
            {
                effects.Add(x);
            }
        }
        return effects;
    }
    
    void DoEffectExts()
    {
        // Queued external effects wait until the mesh exists, then each plays once on its bone
        // (NaN x, permanent lifetime), and the queue is dropped.
        if (EffectInfosExt != null && null != mesh)
        {
            Vector3 pos;
            foreach (ResEffectCryptoInfo extEffect in EffectInfosExt)
            {
                pos = Vector3.zero;
                pos.x = float.NaN;
                DoEffect(extEffect, pos, -1f, 1f,true);
            }
            EffectInfosExt = null;
        }
    }
    //animation 影响效果
    private void DoAnimationTick()
    {
        if (null == effectComment) return;
        effectComment.EffectTick();
    }
    public Actor3D SkillFindActor()
    {
        return this;
    }
    public void ResetActorAi()
    {
        // Returns every FSM and summon bookkeeping field to its initial value.
        EffectInfosExt = null;
        FlagCall = 0;
        PosCall = Vector3.zero;
        m_CallPostion = new Vector3(0, 0, 0);
        m_FSMTriggerList = null;
        m_TriggerList = null;
        m_FlagOfMark = 0;
        m_Weight = 0;
        m_Select = true;
        m_Protect = 0;
    }
    public void HurtEffect()
    {
        // The flag prevents overlapping flashes while one is still running.
        if (m_FlagHurtEffect) return;
        StartCoroutine(IEHurtEffect());
    }
    IEnumerator IEHurtEffect()
    {
        if (mesh == null) 
            yield break;//与播放效果得顺序相关
        // A banished actor gets no flash.
        if (FRI_StateMgr.HaveStateType(this, StateDataType.StateBanish))
            yield break;
        m_FlagHurtEffect = true;
        Color color = default(Color);
        bool check = false;
        SkinnedMeshRenderer r = mesh._obj.GetComponentInChildren<SkinnedMeshRenderer>();
        Shader defaultShader = r.material.shader;
        if (r.material.shader.name == "Self-Illumin/Diffuse")
        {
            color = r.material.GetColor("_Color");
        }
        else check = true;

        // For 0.05 seconds the skinned renderer switches to the rim shader with a grey main colour
        // and a white _Color.
        r.material.shader = Shader.Find("Custom/ColoredRimShader");
        Color maincolor = new Color(0.49f,0.49f,0.49f,1);
        r.material.color = maincolor;
        r.material.SetColor("_RimColor", maincolor);
        Color linecolor = new Color(1, 1, 1, 1);
        r.material.SetColor("_Color", linecolor);
        yield return new WaitForSeconds(0.05f);
        // The shader is restored only when no banish state appeared during the flash. If one did,
        // m_FlagHurtEffect stays true and later HurtEffect calls return at once.
        if (!FRI_StateMgr.HaveStateType(this, StateDataType.StateBanish))
        {
            // Other shaders get back their original shader object, while the self-illuminated one
            // is looked up by name again and its _Color restored.
            if(check)
            {
                r.material.shader = defaultShader;
            }
            else
            {
                r.material.shader = Shader.Find("Self-Illumin/Diffuse");
                r.material.SetColor("_Color", color);
            }
            m_FlagHurtEffect = false;
        }
    }
    public void AddBigLight()
    {
        SkinnedMeshRenderer r = mesh._obj.GetComponentInChildren<SkinnedMeshRenderer>();
        // Switches to the rim shader only when it is not already in use, with white main, rim and
        // _Color values.
        if (r.material.shader.name != "Custom/ColoredRimShader")
        {
            r.material.shader = Shader.Find("Custom/ColoredRimShader");
            Color linecolor = new Color(1, 1, 1, 1);
            r.material.color = linecolor;
            r.material.SetColor("_RimColor", linecolor);
            linecolor = new Color(1, 1, 1, 1);
            r.material.SetColor("_Color", linecolor);
        }
    }
    public void RemoveBigLight()
    {
        SkinnedMeshRenderer r = mesh._obj.GetComponentInChildren<SkinnedMeshRenderer>();
        // Restores the shader recorded in SpawnCallBack, and for the self-illuminated one also
        // TextureColor.
        r.material.shader = _defaultShader;
        if(_defaultShader.name == "Self-Illumin/Diffuse")
            r.material.SetColor("_Color", TextureColor);
    }

    public override void DoLogicToPerform()
    {
        base.DoLogicToPerform();
        skillEffectContorl.RefreshPerform(effectComment);
    }

    private void DoAgentTick()
    {
        Vector3 prepos = transform.position;
        navAgent.DoAgentTick();
        // Predis tracks the 2D distance covered along the path, added when Direction matches the
        // level's default for this path and subtracted otherwise. For example, with AllDis 100,
        // moving 30 along the default direction leaves disToEnd at 70, and moving 5 back raises it
        // to 75.
        if (prepos != transform.position)
        {
            float gapdistance = 0;
            gapdistance = VDMath.GetDistanceTo2DFloat(prepos, transform.position);

            int nIndex = 0;
            if (pathLine != null)
                nIndex = pathLine.index;
            if (Direction == gameLevel.GetDefultDerection(nIndex))
                navAgent.Predis += gapdistance;
            else navAgent.Predis -= gapdistance;
            if (null != pathLine) disToEnd = pathLine.AllDis - navAgent.Predis;
        }
    }
    
    
    private void InitActorPath()
    {
        // On a NormalLevel the born node, facing and direction come from the level. Other levels
        // start at node 0 with the path's first-node rotation and leave NowPathNode and Predis
        // untouched.
        NormalLevel normalLevel = gameLevel as NormalLevel;
        if (normalLevel != null)
        {
            Vector3 bornPosition = Vector3.zero;
            pathLine.GetNode(normalLevel.GetBornNode(pathLine.index), out bornPosition);
            transform.position = bornPosition;
            Vector3 rotation = normalLevel.GetBornRotation(pathLine.index).eulerAngles;
            NowPathNode = normalLevel.GetBornNode(pathLine.index);
            transform.rotation = Quaternion.AngleAxis(rotation.y, Vector3.up);
            Direction = normalLevel.GetDefultDerection(pathLine.index);

            // Both branches add the 2D segment lengths between node 0 and the born node to Predis.
            // For example, a born node of 2 with segments 4 and 6 starts Predis 10 units further
            // on.
            if (Direction == ACTOR_DIRECTION.DIRECTION_GO_AHEAD && NowPathNode > 0)
            {
                for (int i = 0; i < NowPathNode; i++ )
                {
                    Vector3 prePos = Vector3.zero;
                    if (PathLine.GetNode(i, out prePos))
                    {
                        Vector3 afterPos = Vector3.zero;
                        if (PathLine.GetNode(i + 1, out afterPos))
                        {
                            NavAgent.Predis += VDMath.GetDistanceTo2DFloat(prePos, afterPos);
                        }
                    }
                }
            }
            else if (Direction == ACTOR_DIRECTION.DIRECTION_GO_BACK && NowPathNode < PathLine.GetNodeCount())
            {
                for (int i = NowPathNode; i > 0; i-- )
                {
                    Vector3 prePos = Vector3.zero;
                    if (PathLine.GetNode(i, out prePos))
                    {
                        Vector3 afterPos = Vector3.zero;
                        if (PathLine.GetNode(i - 1, out afterPos))
                        {
                            NavAgent.Predis += VDMath.GetDistanceTo2DFloat(prePos, afterPos);
                        }
                    }
                }
            }
        }
        else
        {
            Vector3 bornPosition = Vector3.zero;
            pathLine.GetNode(0, out bornPosition);
            transform.position = bornPosition;
            Vector3 rotation = pathLine.firstNodeRotaion.eulerAngles;
            transform.rotation = Quaternion.AngleAxis(rotation.y, Vector3.up);
        }
    }

    #region 行为树节点

    public BehaviorLibrary.BehaviorReturnCode SetAI(string name)
    {
        return BehaviorLibrary.BehaviorReturnCode.Failure;
    }

    public Actor3D GetAim()
    {
        // The aim is the selected skill's current aim target, or null when no skill is selected.
        if( selectedSkill != null )
            return selectedSkill.GetAimTarget();
        return null;
    }

    public bool CanBeCured(){
        return actorInfo.Hp<actorInfo.maxHp;
    }

    public bool IsHpLessThan(int percent)
    {
        //检查角色生命值是否低于给定生命值
        return actorInfo.Hp * 100 / actorInfo.maxHp < percent;
    }

    public EActorCamp GetSelfCamp()
    {
        // Comes from the create info, so it is valid only after Init.
        return actorCreateInfo.campType;
    }

    public EActorCamp GetOppositeCamp()
    {
        // Both player camps oppose monsters, while monsters oppose the player-summon camp rather
        // than the player camp. Any other camp is logged and treated as facing monsters.
        if (GetSelfCamp() == EActorCamp.ePlayerCamp || GetSelfCamp() == EActorCamp.ePlayerSummonCamp)
            return EActorCamp.eMonsterCamp;
        else if (GetSelfCamp() == EActorCamp.eMonsterCamp)
            return EActorCamp.ePlayerSummonCamp;
        else
        {
            Util.Log("Actor3D's Camp Error");
            return EActorCamp.eMonsterCamp;
        }
    }

    public BehaviorLibrary.BehaviorReturnCode ChoseSkill()//Actor 主动Choose Skill 
    {
        // An existing selection is kept; a new one is chosen only when none is pending.
        if (null == selectedSkill)
        {
            // Higher slots are tried first. For example, with five skills the slots 3, 2, 1 and 0
            // are checked. Because of short-circuit evaluation, LocateAttackPoint is called only
            // for actors that cannot chase.
            for (int i = Availableskills.Length - 2; i >= 0; --i) // Availableskills.Length-2 去除输出和追随——技能技能优先级最低
            {
                SkillInfo skill = Availableskills[i];
                if (skill == null || skill.IsCooling() || skill.IsPassive())
                    continue;
                if (CanChase() == BehaviorLibrary.BehaviorReturnCode.Failure && !skill.LocateAttackPoint(this))//不能追捕或者不再攻击距离内
                    continue;
                if (skill.IsSummonSkill() && !skill.NeedSummonMonster(this))//召唤技能召唤满了
                    continue;

                selectedSkill = skill;//选择到最适合释放的技能
                break;
            }
        }

        if (selectedSkill != null)
        {
            return BehaviorLibrary.BehaviorReturnCode.Success;
        }
        else
        {
            return BehaviorLibrary.BehaviorReturnCode.Failure;
        }
    }

    public BehaviorLibrary.BehaviorReturnCode ChoseRangePoint()//AI 都是ChoseSkill 之前挑选好的
    {
        if (null != selectedSkill && selectedSkill.LocateAttackPoint(this))
        {
            // Player summons must also move into range, so their result comes from
            // CloseToRangePoint.
            if (GetSelfCamp() == EActorCamp.ePlayerSummonCamp)
                return CloseToRangePoint();
            else 
                return BehaviorLibrary.BehaviorReturnCode.Success;
        }
        else
        {
            return BehaviorLibrary.BehaviorReturnCode.Failure;
        }
    }

    public BehaviorLibrary.BehaviorReturnCode CloseToRangePoint()//接近目标，选择技能
    {
        Actor3D aim = GetAim();
        if (aim == null || null == selectedSkill) return BehaviorLibrary.BehaviorReturnCode.Failure;
        float fAimRadio = 0;

        fAimRadio = aim._navAgent.radius;

        float dis = VDMath.GetDistanceTo2D(aim.cashTransform.position, cashTransform.position);
        // The actor is in range when the 2D distance minus the aim's agent radius is below the
        // skill range plus the actor's attack distance. For example, a distance of 6, a radius of
        // 0.5, a skill range of 3 and an attack distance of 2.5 give 5.5 < 5.5, which is false, so
        // the actor keeps closing in.
        if (dis - fAimRadio < selectedSkill.skillData.fAttackDistance + actorInfo.GetAttackDistance())
        {
            StopNavAgent();
            animationControl.SetActorState(EAnimationType.Idle, false);
            TurnRound(aim.cashTransform.position -cashTransform.position);
            return BehaviorLibrary.BehaviorReturnCode.Success;
        }
        // Out of range, an actor that cannot chase fails; otherwise it heads to the aim and
        // reports Running until the range test passes.
        if (CanChase() == BehaviorLibrary.BehaviorReturnCode.Failure)
            return BehaviorLibrary.BehaviorReturnCode.Failure;

        SetDestPos(aim.cashTransform.position, false);
        return BehaviorLibrary.BehaviorReturnCode.Running;
    }

    public BehaviorLibrary.BehaviorReturnCode ChoseAvengeSkill()
    {
        // The first cooled, non-passive skill that reaches hateActor is chosen and aimed at it,
        // and the last slot is never considered. hateActor must be non-null, as CanAvenge checks.
        for (int i = 0; i < Availableskills.Length - 1; ++i)
        {
            if (Availableskills[i] == null || Availableskills[i].IsCooling() || Availableskills[i].IsPassive())
                continue;
            float hateradio = hateActor._navAgent.radius;
            float dis = VDMath.GetDistanceTo2D(hateActor.cashTransform.position, cashTransform.position);
            if (dis - hateradio < Availableskills[i].skillData.fAttackDistance + actorInfo.GetAttackDistance())
            {
                selectedSkill = Availableskills[i];
                selectedSkill.Target = hateActor;
                return BehaviorLibrary.BehaviorReturnCode.Success;
            }
        }
        return BehaviorLibrary.BehaviorReturnCode.Failure;
    }



    public BehaviorLibrary.BehaviorReturnCode CanAvenge()
    {
        if (null == hateActor || !hateActor.IsActive())
            return BehaviorLibrary.BehaviorReturnCode.Failure;
        // Unlike ChoseAvengeSkill, skills that are cooling and the last slot also count here, and
        // a match stops the agent.
        for (int i = 0; i < Availableskills.Length; ++i)
        {
            if (Availableskills[i] == null || Availableskills[i].IsPassive())
                continue;
            float hateradio = hateActor._navAgent.radius;
            float dis = VDMath.GetDistanceTo2D(hateActor.cashTransform.position, cashTransform.position);
            if (dis - hateradio < Availableskills[i].skillData.fAttackDistance + actorInfo.GetAttackDistance())
            {
                StopNavAgent();			//到达目地，需停下来并换动作
                return BehaviorLibrary.BehaviorReturnCode.Success;
            }
        }
        return BehaviorLibrary.BehaviorReturnCode.Failure;
    }

    /// <summary>
    /// Tracks a cast over several calls. The first call starts the action animation and stamps
    /// beginTime. It returns Running while the animation plays. When the animation ends, it stamps
    /// postTime and idles. Once the skill reports Finished, it resets the skill and clears the
    /// selection.
    /// </summary>
    public BehaviorLibrary.BehaviorReturnCode UseSkill()
    {
        if (null == _animation || null == selectedSkill)
        {
            return BehaviorLibrary.BehaviorReturnCode.Failure;
        }
        // A cast that has not started fails when its aim target is no longer active; a cast
        // already running continues.
        if (null != selectedSkill.GetAimTarget() && !selectedSkill.GetAimTarget().IsActive() && !selectedSkill.running) return BehaviorLibrary.BehaviorReturnCode.Failure;
        // Any skill whose iSkillFunc is not 6 ends stealth.
        if (isStealth && selectedSkill.skillData.iSkillFunc != 6) isStealth = false;
        if (!selectedSkill.running)
        {
            animationControl.SetActorState(FrameAnimationControl.AnimationReflex(selectedSkill.skillData.szAction), false);
            selectedSkill.running = true;
            selectedSkill.beginTime = SingletonObj<LevelMgr>.Get().nowLevelFrame;
        }

        if (animationControl.AnimationStillPlaying(selectedSkill.skillData.szAction))
        {
            return BehaviorLibrary.BehaviorReturnCode.Running;
        }
        else
        {
            if (selectedSkill.postTime == 0)
            {
                // When the animation ends but the state has already changed away from this action,
                // the cast fails.
                if (!(animationControl.nowState == FrameAnimationControl.AnimationReflex(selectedSkill.skillData.szAction)))
                    return BehaviorLibrary.BehaviorReturnCode.Failure;
                selectedSkill.postTime = SingletonObj<LevelMgr>.Get().nowLevelFrame;
                animationControl.SetActorState(EAnimationType.Idle, false);
            }

            if (selectedSkill.Finished())
            {
                selectedSkill.running = false;
                selectedSkill.postTime = 0;
                selectedSkill.ClearAimTarget();
                selectedSkill = null;

                return BehaviorLibrary.BehaviorReturnCode.Success;
            }
            else return BehaviorLibrary.BehaviorReturnCode.Running;
        }
    }

    public BehaviorLibrary.BehaviorReturnCode Follow()
    {
        // A missing or inactive follow target is replaced by the one ActorMgr finds. The distance
        // test uses the selected skill's range, so a skill must be selected.
        if (_follow == null || !_follow.IsActive())
        {
            _follow = actorMgr.FindFollowTarget(this);
        }
        if (_follow == null) return BehaviorLibrary.BehaviorReturnCode.Failure;
        Vector3 followPosition = _follow.cashTransform.position;
        float selfRadius = 0.0f;
        float dis = VDMath.GetDistanceTo2D(followPosition, cashTransform.position);
        if (dis - selfRadius < selectedSkill.skillData.fAttackDistance)
        {
            StopNavAgent();			//到达目地，需停下来并换动作
            animationControl.SetActorState(EAnimationType.Idle, false);
            return BehaviorLibrary.BehaviorReturnCode.Success;
        }
        SetDestPos(followPosition , false);

        return BehaviorLibrary.BehaviorReturnCode.Running;
    }

    public BehaviorLibrary.BehaviorReturnCode Kill(EdieWay dy)
    {
        //发死亡事件前设置好状态,状态参数传到监听里面去
        NeedShowHp();
        if (GetSelfCamp() == EActorCamp.eMonsterCamp)
            SoundFunc.PlayMonsterDieAudio(this);
		if(GetSelfCamp() == EActorCamp.ePlayerSummonCamp)
		{
            // A dying summon gives back one mark on each enemy it held as hate target, follow
            // target or skill target, never taking a count below 0.
            if (null != hateActor)
			{
                if (hateActor.FlagOfMark >= 1)
                    hateActor.FlagOfMark -= 1;
            }
            if (null != FollowTarget)
            {
                if (FollowTarget.FlagOfMark >= 1)
                    FollowTarget.FlagOfMark -= 1;
            }
            if (null != selectedSkill && null != selectedSkill.Target)
            {
                if (selectedSkill.Target.FlagOfMark >= 1)
                    selectedSkill.Target.FlagOfMark -= 1;
            }
        }
        if (GetSelfCamp() == EActorCamp.ePlayerCamp)
        {
            // A dying tower records its damage total first, then dispatches the tower-death event
            // with its instance id.
            DoStatistics();
            NormalTowerDieEvent towerDie = new NormalTowerDieEvent();
            towerDie.TowerUID = FsmConstFunc.GetTowerInstanceID((int)actorInfo.GetID());
            MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(towerDie);
        }
        if (GetSelfCamp() == EActorCamp.eMonsterCamp)
        {
            ResEffectCryptoInfo effectInfo = new ResEffectCryptoInfo("all", "null", "gold", "gold", EEffectType.eOwner);
            DoEffect(effectInfo, cashTransform.position);
            if (null != gameLevel)
            {
                if (gameLevel.fightForm != null && gameLevel.fightForm.spr_coin != null)
                {
                    // The world position is converted to screen space, then to UI camera world
                    // space at z 0, so the coin flies from where the monster died. Without the
                    // coin sprite, the coin is added at once.
                    Vector3 uiPos = Camera.main.WorldToScreenPoint(this.transform.position);
                    uiPos.z = 0;
                    uiPos = UICamera.mainCamera.ScreenToWorldPoint(uiPos);
                    if (actorInfo != null)
                        SingleObj<FlyResMgr>.Inst.SetFlyRes((uint)actorInfo.GetCoin(), uiPos, gameLevel.fightForm.spr_coin, new Vector3(0.3f, 0.3f, 0.3f), 0.4f, 0, AddCoin);
                }
                else
                {
                    if (actorInfo != null) AddCoin((uint)actorInfo.GetCoin());
                }
            }
        }
        // Runs for every death way: the nav agent is removed, the actor detached from its parent,
        // marked dying, HP set to 0 and all states cleared before the death way is chosen.
        DestoryNav();
        cashTransform.parent = null;//只用transform.parent = null，将对象直接销毁的话，公告会出错
        hateActor = null;
        
        bDying = true;
        actorInfo.Hp = 0;
        _skillEffectContorl.ClearAllState();

        if (dy == EdieWay.Disappear)
        {
            // Disappear destroys the actor at once, with no animation.
            Util.DestroyUObj(this);
            return BehaviorLibrary.BehaviorReturnCode.Success;
        }
        
        else if (dy == EdieWay.FadeOut)
        {
            // FadeOut stops movement and event handling through bVertigo, hides the shadow, clears
            // effects and hands over to FadeOutDie.
            bVertigo = true;//怪物运动停止 事件不再处理 打钱的逻辑在下方 有强制终场的情况出现代码审查需要确保终场的时候不会处理该行为
            if (transform.FindChild("ShadowPrefab(Clone)") != null)
                NGUITools.SetActive(transform.FindChild("ShadowPrefab(Clone)").gameObject, false);
            if (null != effectComment)
            {
                effectComment.ClearEffect();
            }
            StartCoroutine(FadeOutDie());
            
            return BehaviorLibrary.BehaviorReturnCode.Success;
        }
 
        
        // The normal way plays Die and buries, which leaves player-camp actors in place.
        animationControl.SetActorState(EAnimationType.Die, false);
            
        Bury();
        return BehaviorLibrary.BehaviorReturnCode.Success;
    }

    IEnumerator FadeOutDie()
    {
        int now = 0;
        animationControl.SetActorState(EAnimationType.Die, false);
        // The fade takes StateFarmTime steps of 0.033 s. Alpha is 6/255 times the remaining steps,
        // capped at 1. For example, with 60 steps the mesh stays opaque until about 42 steps
        // remain, and it reaches 0 on the last step.
        int totalTime = animationControl.StateFarmTime;
        if (mesh != null)
        {
            SkinnedMeshRenderer sr = mesh._obj.GetComponentInChildren<SkinnedMeshRenderer>();
            Shader _defaultShader = Shader.Find("Custom/Alpha_TwoTexAdd");
            sr.material.shader = _defaultShader;
            mesh.TextureColor = Color.white;
            while (now < totalTime)
            {
                // The fade shader is applied again every step in case something else swapped it
                // meanwhile.
                if (sr.material.shader != _defaultShader)
                    sr.material.shader = _defaultShader;
                yield return new WaitForSeconds(0.033f);//33ms播放1帧
                now++;
                if (sr != null)
                {
                    float fNowPercent = (6f / 255f) * (totalTime - now);
                    if (fNowPercent > 1.0f)
                    {
                        fNowPercent = 1.0f;
                    }
                    Color fadeColor = new Color(0.588f, 0.588f, 0.588f, fNowPercent);
                    sr.material.color = fadeColor;
                    sr.material.SetColor("_MainColor", fadeColor);
                }
            }
        }

        // Also reached at once when there is no mesh, so the actor is destroyed with no fade.
        Util.DestroyUObj(this);
    }
    /// <summary>
    /// The coinCount argument is not used; the coin count is read from actorInfo again.
    /// </summary>
    private void AddCoin(uint coinCount)
    {
            // Adds the actor's coin value to the counter of whichever level type applies and plays
            // the collect animation when a fight form exists.
            NormalLevel nLevel = gameLevel as NormalLevel;
            if (nLevel != null) 
            {
                if(actorInfo != null)
                    nLevel.NowCoinNum += actorInfo.GetCoin();
            }
            //增加判断如果为公会关卡

            GangLevel gLevel = gameLevel as GangLevel;
            if (gLevel != null)
            {
                if (actorInfo != null)
                    gLevel.NowCoinNum += actorInfo.GetCoin();
            }

        if (gameLevel.fightForm != null)
        {
            gameLevel.fightForm.PlayCollectAnimation();
        }
    }

    public void DoStatistics()
    {
        // Only tower actors count, and only when the level asks for statistics. Damage is summed
        // per tower id across deaths.
        if (gameLevel.NeedStatistics() && (actorInfo as TowerInfo) != null)
        {
            if (gameLevel.HeroDamages.ContainsKey((actorInfo as TowerInfo).GetID()))
            {
                gameLevel.HeroDamages[(actorInfo as TowerInfo).GetID()] += Damage;
            }
            else
            {
                gameLevel.HeroDamages[(actorInfo as TowerInfo).GetID()] = Damage;
            }
        }
    }
    IEnumerator BackToAnotherCamp()
    {
        yield return 0;
        // Waits one frame, ends the states newest first under the lock, resets the AI fields and
        // asks the level, through MonsterDieNeedBackEvent, to take the actor back.
        lock (states)
        {
            for (int i = states.Count - 1; i >= 0; i--)
            {
                StateDataInfo state = states[i];
                if (state != null)
                {    
                    state.DoStateEnd();
                }

                states.RemoveAt(i);
            }
            states.Clear();
        }
        hateActor = null;
        ResetActorAi();
        //原有逻辑会导致怪物回收时候的抛送，现改变为直接运算，
        MonsterDieNeedBackEvent bEvent = new MonsterDieNeedBackEvent();
        bEvent.actor = this;
        _gameLevel.GetEventMgr().Dispatch(bEvent);
    }

    public BehaviorLibrary.BehaviorReturnCode Delete()
    {
        // A quiet removal: no rewards, events or mark bookkeeping, just the Die animation and
        // Bury.
        _skillEffectContorl.ClearAllState();
        actorInfo.Hp = 0;
        bDying = true;
        animationControl.SetActorState(EAnimationType.Die, false);
        DestoryNav();
        Bury();
        return BehaviorLibrary.BehaviorReturnCode.Success;
    }

    public BehaviorLibrary.BehaviorReturnCode HpLess()
    {
        // Needs SetAIParam to have supplied at least one value, which is the HP threshold.
        if (_aiParam.Length < 1)
        {
            Util.LogError("Error param HpLess ");
            return BehaviorLibrary.BehaviorReturnCode.Failure;
        }
        if (actorInfo.hp < _aiParam[0])
        {
            return BehaviorLibrary.BehaviorReturnCode.Success;
        }
        else return BehaviorLibrary.BehaviorReturnCode.Failure;
    }

    public BehaviorLibrary.BehaviorReturnCode PlayAction()
    {
        if (_aiParam.Length < 1)
        {
            Util.LogError("Error param PlayAction ");
            return BehaviorLibrary.BehaviorReturnCode.Failure;
        }
        // Only values 0 to 25 are accepted as EAnimationType states.
        if (0 <= _aiParam[0] && _aiParam[0] < 26)
        {
            animationControl.SetActorState((EAnimationType)_aiParam[0], false);
        }
        else return BehaviorLibrary.BehaviorReturnCode.Failure;
        return BehaviorLibrary.BehaviorReturnCode.Success;
    }

    public BehaviorLibrary.BehaviorReturnCode NeedFight()
    {
        // The actor fights when an enemy is in sight or it has a summon skill available.
        if (null != actorMgr.FindActorInSight(this) || CanSummon())//搜索该英雄的攻击操作
        {
            return BehaviorLibrary.BehaviorReturnCode.Success;
        }
        else return BehaviorLibrary.BehaviorReturnCode.Failure;
    }

    public BehaviorLibrary.BehaviorReturnCode HaveHateTarget()
    {
        if (null != hateActor)
            return BehaviorLibrary.BehaviorReturnCode.Success;
        return BehaviorLibrary.BehaviorReturnCode.Failure;
    }

    public BehaviorLibrary.BehaviorReturnCode NeedMove()
    {
        if(null != pathLine)
        {
            return BehaviorLibrary.BehaviorReturnCode.Success;
        }        
        else
        {
            // Without a path the agent is stopped so the actor does not keep drifting.
            StopNavAgent();
            return BehaviorLibrary.BehaviorReturnCode.Failure;
        }
    }
	
	public BehaviorLibrary.BehaviorReturnCode CanMove()
	{
		if(actorInfo.GetSpeed() == 0)
			return BehaviorLibrary.BehaviorReturnCode.Failure;
		else return BehaviorLibrary.BehaviorReturnCode.Success;
	}

    public BehaviorLibrary.BehaviorReturnCode CanChase()
    {
        // Monsters never chase, and neither does any actor with zero speed.
        if (actorInfo.GetSpeed() == 0 || GetSelfCamp() == EActorCamp.eMonsterCamp)//怪物不移动
            return BehaviorLibrary.BehaviorReturnCode.Failure;
        else return BehaviorLibrary.BehaviorReturnCode.Success;
    }

    public BehaviorLibrary.BehaviorReturnCode Move()
    {
        BehaviorLibrary.BehaviorReturnCode ret = BehaviorLibrary.BehaviorReturnCode.Success;
		if(null != pathLine)
		{
			// A paused agent first resets the mesh to face forward and then resumes.
			if (_navAgent.IsPause())
			{
				TurnRound(cashTransform.forward, true);
				ResuemNavMesh();
			}
			// On reaching a node the index advances. When the next node does not exist, the path
			// is finished and Move fails.
			if (IsReached()) 
			{
				_nowPathNode ++;
                Vector3 nextNode = Vector3.zero;

                if (pathLine.GetNode(_nowPathNode, out nextNode))
                    SetDestPos(nextNode, false);
                else ret = BehaviorLibrary.BehaviorReturnCode.Failure;
			}
		}
		return ret;
    }

    #endregion
}
