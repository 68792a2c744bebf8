/*
 * Base class of the status classes. init stores the data, target, attacker and source skill, sets
 * the stack to 1 and turns DamageCycleMS into a frame period for DoState. Subclasses extend
 * DoStateAwake, DoState and DoStateEnd and call the base versions. Stack changes go through
 * AddLevel, which reports each change to DoAddLevel.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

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
        set
        {
            // Capped at stateData.MaxAddLevel, then DoAddLevel gets the difference before the
            // value is stored. For example, going from 1 with a max of 3, setting 5 stores 3 and
            // calls DoAddLevel(2); setting the current value calls nothing.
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
        // Must follow the stateData assignment, since the cap reads it. On a new object this calls
        // DoAddLevel only when the cap is below 1.
        AddLevel = 1;
        _attacker = attacker;
        _skill = info;
        _ty = ty;
        // Milliseconds become seconds, then frames; a period of 0 turns off periodic DoWork.
        _damageCycleFrame = Const.secondToFrame( stateData.DamageCycleMS / 1000.0f );
    }

    public Actor3D _attacker;
    //状态开始调用
    public virtual void DoState(ulong frame)
    {
        // Fires at frame 0 and at each multiple, e.g. a 15-frame period runs DoWork at 0, 15, 30.
        if (_damageCycleFrame > 0 && frame % _damageCycleFrame == 0)
            DoWork();
    }
    public virtual void DoStateEnd()
    {

		// A dead target keeps its current animation.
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

        // Set once the arguments pass the checks, even when no skill data exists for SkillID.
        _TriggerFlag = true;
    }
}
