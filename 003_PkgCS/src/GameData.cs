using UnityEngine;

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

/// <summary>
/// Base for table rows; GetId gives the dictionary key used by ResData.
/// </summary>
public abstract class ContainPrimaryKey
{
	public abstract ulong GetId();
	public ContainPrimaryKey(string param)
	{
	}
}

// 为了ResData所需要的共性操作
// 主资源类
public class ResStringArray : ResText
{
	protected List<string> textArray = new List<string>();

	public ResStringArray(string name)
		:base(name)
	{
	}

	public bool Init(ResBundle bundle)
	{
		base.Init(bundle);

		// Lines are split on CRLF only; a file saved with bare LF yields one long line.
		string[] lines = Regex.Split(text, "\r\n");

		for(int i=0; i<lines.Length; ++i)
		{
			// Empty lines, including a trailing one after the last CRLF, are kept as entries.
			textArray.Add(lines[i]);
		}
		return true;
	}

	public int Count
	{
		get
		{
			return textArray.Count;
		}
	}

	/// <summary>
	/// Out-of-range indexes return null instead of throwing.
	/// </summary>
	public string GetString(int index)
	{
		if(index < textArray.Count && index >= 0)
			return textArray[index];
		return null;
	}
}

// 主资源类
public class ResData<TData, TFactory>
	: ResStringArray
	where TData : ContainPrimaryKey
	where TFactory : IDataFactory<TData>,new()
{
	protected virtual bool ProcessEx(string param)
	{
		return true;
	}

	protected Dictionary<ulong, TData> dataRes = new Dictionary<ulong, TData>();

	public ResData(string name)
		:base(name)
	{
		dataRes.Clear();
	}

	public Dictionary<ulong, TData> getDatas()
	{
		return dataRes;
	}

    public TData GetDataById(ulong id)
	{
		// A missing id is logged and null is returned, so callers must check for null.
		if(dataRes.ContainsKey(id))
			return dataRes[id];
		Util.LogError(ToString() + " Error id " + id);
		return null;
	}
}



/// <summary>
/// Runtime state of one status effect on a target, driven frame by frame.
/// </summary>
public class StateDataInfo
{
    public SingleStatusDataCrypto stateData;
    public Actor3D _target;
    public int _skillLevel;
    public SkillInfo _skill;
    public static readonly int StateCount = 3;
    public BuffType _ty;

    //为控制最大叠加次数而设 不想用state_maxlayer
    public int AddLevel
    {
        // The new level is capped at maxLevel; DoAddLevel gets only the difference, e.g. going
        // from 1 to 3 with max 5 passes 2.
        set
        {
            if (value > maxLevel)
                value = maxLevel;
            if (_addLevel != value)
            {
                DoAddLevel(value - _addLevel);
                _addLevel = value;
            }
        }
        get { return _addLevel; }
    }

    /// <summary>
    /// Starts at 1 so the AddLevel = 1 in init triggers no DoAddLevel on first use.
    /// </summary>
    private int _addLevel = 1; 

    public bool _ZeroFlag=true;
    public bool _TriggerFlag = false;

    private ulong _damageCycleFrame = 0;
    protected StateDataType _stateType = StateDataType.StateNull;

    public bool isShowLab = true;


    public StateDataInfo()
    {}
    public static StateDataInfo CreateState<T>() where T : StateDataInfo, new()
    {
        return new T();
    }

    public int maxLevel
    {
        get { return stateData.MaxAddLevel; }
    }

    public bool isMaxLevel
    {
        get { return _addLevel == maxLevel; }
    }

    public virtual void init(int skillLevel, SingleStatusDataCrypto data, 
                            Actor3D target, Actor3D attacker, SkillInfo info, BuffType ty = BuffType.HaveAttack)
    {
        _skillLevel = skillLevel;
        stateData = data;
        _target = target;
        AddLevel = 1;
        _attacker = attacker;
        _skill = info;
        _ty = ty;
        // Converts the damage period in ms to frames, e.g. 500 ms becomes secondToFrame(0.5); 0
        // turns periodic work off.
        _damageCycleFrame = Const.secondToFrame( stateData.DamageCycleMS / 1000.0f );
    }

    public Actor3D _attacker;
    //状态开始调用
    public virtual void DoState(ulong frame)
    {
        // DoWork fires on frames that are multiples of the period, counted from frame 0.
        if (_damageCycleFrame > 0 && frame % _damageCycleFrame == 0)
            DoWork();
    }
    public virtual void DoStateEnd()
    {

		// A dead target keeps its animation; restoring Idle or Run here would override the death
		// state.
		if (_target.Hp <= 0)
		{
			return;
		}
        //调整目标动画状态为Idle
        if (_target.FSMState != null && _target.FSMState.NowState == NewFSMState.FSM_IDle)
        {
            _target.animationControl.SetActorState(EAnimationType.Idle);
        }
        if (_target.FSMState != null && _target.FSMState.NowState == NewFSMState.FSM_Run)
        {
            _target.animationControl.SetActorState(EAnimationType.Run);
        }
    }
    //状态被添加时调用
    public virtual void DoStateAwake()
    {
        Vector3 temp = Vector3.zero;
        temp.x = float.NaN;
        if (stateData.ShowLab && isShowLab)
        {
            _target.ShowEffectLabel(stateData.ShowContent, "right_m",stateData.FormatId);
        }
    }
    //每次增加时调用 参数为增加次数
    public virtual void DoAddLevel(int num = 0)
    {}
    public virtual bool DoStateBreak()
    {
        return false;
    }

    public virtual void DoWork()
    {
       

    }

    public virtual StateDataType getStateType()
    {
        return _stateType;
    }

    /// <summary>
    /// Casts a skill from Atk at Target's position; _TriggerFlag is set even when the skill id
    /// isn't found.
    /// </summary>
    public void AttackUseSkill(Actor3D Atk, Actor3D Target, uint SkillID)
    {
        if (Atk == null || Target == null || SkillID == 0)
            return;

        ResSkillCryptoInfo tempResSkill = ResDataSingleton<SkillDataManager>.Instance().GetSkillDataById(SkillID);
        if (tempResSkill != null)
        {
            SkillInfo tempSkillInfo = new SkillInfo(tempResSkill);
            Atk.BuffSpellSkill(tempSkillInfo, Target.cashTransform.localPosition);
        }

        _TriggerFlag = true;
    }
}

/// <summary>
/// Stun-like state: stops movement, blocks selection and swaps the shader while active.
/// </summary>
public class StateBanish : StateDataInfo
{
    public StateBanish()
    {
        _stateType = StateDataType.StateBanish;
    }

    //状态开始调用
    public override void DoState(ulong frame)
    {   
        base.DoState(frame);
        if(_target.xuetiaoPrefab != null )
        {
			// With Damage 0 the health bar stays hidden for the whole state.
			if (stateData.Damage == 0)
			{
				_target.xuetiaoPrefab.gameObject.SetActive(false);
			}
        }
    }
    //状态被添加时调用
    public override void DoStateAwake()
    {
        base.DoStateAwake();
        if (_target != null && _target.IsActive())
        {
            _target.StopNavAgent();
            _target.bVertigo = true;
            _target.Select = false;
            _target.FlagHurtEffect = true;
            _target.animationControl.SetActorState(EAnimationType.Stun);
            if (_target.mesh != null)
            {
                SkinnedMeshRenderer meshRenderer = _target.mesh._obj.GetComponentInChildren<SkinnedMeshRenderer>();
                if (meshRenderer != null)
                {
					// Damage doubles as alpha, scaled over 255 and capped at 1.
					float f = stateData.Damage / 255.0f;
					if (f > 1)
						f = 1;

                    meshRenderer.material.shader = Shader.Find("Custom/Alpha_TwoTexAdd");
					Color c = new Color(150 / 255.0f, 150 / 255.0f, 150 / 255.0f, f);
					meshRenderer.material.color = c;
                    meshRenderer.material.SetColor("_MainColor", c);
                }
            }
        }


    }
    //状态被移除时调用
    public override void DoStateEnd()
    {
        // Movement is restored before base.DoStateEnd so the animation picks Run or Idle from the
        // current FSM state.
        _target.bVertigo = false;
		if (null != _target.navAgent && _target.cashGameobject.activeInHierarchy)
		{
			_target.navAgent.enabled = true;
			_target.navAgent.Resume();
		}
        base.DoStateEnd();
        _target.FlagHurtEffect = false;
        if (_target != null && _target.IsActive())
        {
            if (_target.mesh != null)
            {
                SkinnedMeshRenderer meshRenderer = _target.mesh._obj.GetComponentInChildren<SkinnedMeshRenderer>();
                if (meshRenderer != null)
                {
                    meshRenderer.material.shader = Shader.Find("Self-Illumin/Diffuse"); //改变复原
					Color c = new Color(183 / 255.0f, 193 / 255.0f, 199 / 255.0f, 1.0f);
					meshRenderer.material.color = c;
                    meshRenderer.material.SetColor("_MainColor", c);
                }
            }
            _target.Select = true;
            //计算一次伤害 

			int damage = Assets.Scripts.Scripts3D.Actor.FRI_Actor.FRI_HurtCalculate.GetStateDamage(_attacker, _target, stateData,_skillLevel);
			_target.actorInfo.Hp -= damage;

			if (damage > 0)
			{
				// Type 13 marks labels on the player's side, 1 on others.
				uint type = (uint)(_target.GetSelfCamp() == EActorCamp.ePlayerCamp ||
					_target.GetSelfCamp() == EActorCamp.ePlayerSummonCamp ? 13 : 1);
				_target.ShowEffectLabel("-" + damage, "head_m",type);
			}


			// Kill returns early so the health bar isn't rebuilt for a dead target.
			if (_target.actorInfo.Hp <= 0)
			{
				_target.Kill(FSM.EdieWay.Normal);
				return;
			}
        }

		// Rebuilds the health bar hidden during the state when it is missing or inactive.
		if (null != _target && (null == _target.xuetiaoPrefab || !_target.xuetiaoPrefab.gameObject.activeSelf))
			_target.InitTopXueTiao();
    }
    public override void DoAddLevel(int num = 0)
    {
        base.DoAddLevel();
    }
}

/// <summary>
/// Knock-up: the target rises and falls back to its start point over TimeOverTime.
/// </summary>
public class StateFly : StateDataInfo
{
    private Vector3 vSpeed;
    private Vector3 vG = Vector3.down * 9.8f;
    private Vector3 vPos = Vector3.zero;

    public StateFly()
    {
        _stateType = StateDataType.StateFly;
    }

    //状态开始调用
    public override void DoState(ulong frame)
    {
        base.DoState(frame);
        // frame counts from the start of the state, so t is elapsed time in seconds.
        float t = Const.timePerFrame * frame;

		_target.transform.localPosition = vPos + vSpeed * t + 0.5f * vG * t * t;
    }

    //状态被添加时调用
    public override void DoStateAwake()
    {
        base.DoStateAwake();

        _target.StopNavAgent();
        _target.bVertigo = true;

        // EffectValue1 scales gravity, so it sets the jump height for a fixed duration.
        vG *= stateData.EffectValue1;

        float sec = stateData.TimeOverTime / 1000.0f;

        // Initial speed -0.5 * g * T makes the position return to vPos at t = T; e.g. g = -9.8, T
        // = 1 gives an upward speed of 4.9.
        vSpeed = -0.5f * vG * sec;
        vPos = _target.transform.localPosition;
    }
    //状态被移除时调用
    public override void DoStateEnd()
    {
		// Snaps back to the start in case the last frame stopped short of t = T.
		if (_target.transform.localPosition != vPos)
			_target.transform.localPosition = vPos;
        _target.bVertigo = false;
		if (null != _target.navAgent && _target.cashGameobject.activeInHierarchy)
		{
			_target.navAgent.enabled = true;
			_target.navAgent.Resume();
		}
        base.DoStateEnd();
    }

	public override void DoAddLevel(int num = 0)
    {
        base.DoAddLevel();
    }
}

/// <summary>
/// Knock-back: the target is thrown back along its path toward the previous node over TimeOverTime.
/// </summary>
public class StateFlyBack : StateDataInfo
{
	private Vector3 vSpeed;
    private float Distance = 2.0f;
	private Vector3 vG = Vector3.down * 9.8f;
	private Vector3 vPos = Vector3.zero;

    public StateFlyBack()
    {
        _stateType = StateDataType.StateFlyBack;
    }

    //状态开始调用
    public override void DoState(ulong frame)
    {
        base.DoState(frame);
        float t = Const.timePerFrame * frame;

		_target.transform.position = vPos + vSpeed * t + 0.5f * vG * t * t;
    }

    //状态被添加时调用
    public override void DoStateAwake()
    {
        base.DoStateAwake();

        _target.StopNavAgent();
        _target.bVertigo = true;

        vG *= stateData.EffectValue1;

        float sec = stateData.TimeOverTime / 1000.0f;

		vPos = _target.cashTransform.transform.position;
		Vector3 targetPos = FindPos();
        // The zero vector means no previous node, so the target lands where it stands.
        if (targetPos == new Vector3(0f, 0f, 0f))
        {
            targetPos = _target.cashTransform.transform.position;
        }
		// Speed chosen so that p(T) = targetPos: v = (target - start - 0.5 * g * T^2) / T.
		vSpeed = (targetPos - _target.cashTransform.transform.position - 0.5f * vG * sec * sec) / sec;
        
    }
    //状态被移除时调用
    public override void DoStateEnd()
    {
		if (null != _target.navAgent && _target.cashGameobject.activeInHierarchy)
		{
			_target.navAgent.enabled = true;
			_target.navAgent.Resume();
		}
        _target.bVertigo = false;
        base.DoStateEnd();
    }

    public override void DoAddLevel(int num = 0)
    {
        base.DoAddLevel();
    }

    /// <summary>
    /// Returns the previous path node when closer than Distance, else the point Distance away
    /// toward it; zero when there is no previous node.
    /// </summary>
    private Vector3 FindPos()
    {
        if (_target != null && _target.NowPathNode - 1 >= 0)
        {
            Vector3 p;
            p = new Vector3();
            _target.PathLine.GetNode(_target.NowPathNode - 1, out p);
            float d = Vector3.Distance(_target.cashTransform.position, p);
            if (d < Distance)
            {
                return p;
            }
            else
            {
                // Lerp by Distance / d moves exactly Distance units, e.g. d = 5 gives 0.4 of the
                // way.
                return Vector3.Lerp(_target.cashTransform.position, p, Distance / d);
            }
        }
        else
            return new Vector3(0f,0f,0f);
    }
}
