/*
 * Holds one buff that an attacker applied to a target: its status data, its state entries, its
 * lifetime in frames and its visual effect. Each tick runs the entries and the time trigger.
 * NeedDestory tells the owner when to drop the group, and RemoveState ends it. The status data's
 * iBreakTrigger code picks a follow-up action. Code 1 casts a skill when the target dies, 2 fires
 * on a matching state type, 3 fires at a set time, 4 adds or removes a buff when the attacker
 * hits, 5 grants a random buff on death, and 6 adds a buff when a state breaks.
 */
using UnityEngine;
using System.Collections.Generic;

public class StatesGroup
{
    SingleStatusDataCrypto _data = null;
    public ResEffect resEffect{get{return _resEffect;}set{_resEffect = value;}}
    ResEffect _resEffect;
    public SingleStatusDataCrypto data{get{return _data;}}
    public ulong existFrame { get { return _existFrame; } set { _existFrame = value; } }
    //数据改变
    public bool dirty { get { return _dirty; } set { _dirty = value; } }
    bool _dirty = false;
    ulong _existFrame = 0;
    ulong _beginFrame = 0;
    ulong _lifeFrame = 0;
    ulong _damageCycle = 0;
    Actor3D _srcActor = null;
    Actor3D _targetActor = null;
    List<StateDataInfo> _states = new List<StateDataInfo>();
    public List<StateDataInfo> States { get { return _states; } set { _states = value; } }
    StateContext _stateContext;
    /// <summary>
    /// Set by the first follow-up skill cast, so each group casts at most one.
    /// </summary>
    bool _triggered = false;
    int SkillLevel = 1;
    /// <summary>
    /// The last stealth state pushed; the group ends once that state's target is no longer
    /// stealthed.
    /// </summary>
    StateDataInfo _stealth = null;

    public StatesGroup(StateContext statecontext,ulong begin)
    {
        this._stateContext = statecontext;
        this._srcActor = statecontext.attacker;
		this._targetActor = statecontext.target;
        this._data = statecontext.data;
        this._beginFrame = begin;
        // NoAttack contexts carry their own skill level; other contexts read the attacker's level
        // for the context's skill.
        if (statecontext.ty == BuffType.NoAttack)
            SkillLevel = statecontext.skillLevel;
        else
            SkillLevel = _srcActor.actorInfo.GetSkillLevel(_stateContext.info.skillData);
        dirty = true;
        // Durations are stored in milliseconds and converted to frames, so 3000 becomes
        // secondToFrame(3).
        _lifeFrame = Const.secondToFrame(data.TimeOverTime / 1000f);
        _damageCycle = Const.secondToFrame(data.DamageCycleMS / 1000f);

    }
    public void DoTick(ulong frame)
    {
        existFrame = frame - _beginFrame;
        // Walks the entries from the end, and stops the tick if running an entry empties the list.
        // TimeTrigger runs once per entry, but the _triggered flag still limits the group to one
        // cast.
        for (int i = _states.Count; i > 0; i--)
        {
            StateDataInfo state = _states[i - 1];
            if (null != state)
                state.DoState(existFrame);
            if (0 == _states.Count)
                return;
            TimeTrigger(existFrame);
            if (state.DoStateBreak())
            {
                BreakTrigger( state);
            }
        }
    }
    public bool NeedDestory()
    {
        // The comparison is strict: with a life of 90 frames the group survives frame 90 and is
        // dropped at 91.
        if (_lifeFrame < existFrame)
            return true;
        if (_stealth != null && !_stealth._target.isStealth)
            return true;
        for (int i = _states.Count; i > 0; i--)
        {
            StateDataInfo state = _states[i - 1];
            if (state.DoStateBreak())
                return true;
        }
        return false;
    }
    public void RemoveState(bool doend)
    {
        // A removed group has null data, so a second call returns at once.
        if (null == _data)
            return;
        DieTrigger();
        // Death triggers run before the entries end. With doend every entry ends; otherwise only
        // the stealth entry does. Clearing data, entries, effect lifetime and lifeFrame afterwards
        // makes NeedDestory report true once any frame has passed.
        if (_stealth != null && !doend)
            _stealth.DoStateEnd();
        if(doend)
	        DoStateEnd();
        _data = null;
        _states.Clear();
        if (!(null == resEffect))
            resEffect._liftTime = 0;
        _lifeFrame = 0;
    }
    public void ReplaceResEffect(StatesGroup newstate)
    {
        // Hands the visual effect to the new group and restarts its lifetime from the new data.
        // This group drops its reference, so its own removal will not zero the effect.
        newstate.resEffect = _resEffect;
        if (!(null == newstate.resEffect))
            newstate.resEffect._liftTime = newstate.data.TimeOverTime;
        resEffect = null;
    }
    void DoStateEnd()
    {
        foreach (var state in _states)
        {
            state.DoStateEnd();
        }
    }
    public void PushState(StateDataInfo stateinfo)
    {
        stateinfo.DoStateAwake();
        if (stateinfo.getStateType() == StateDataType.StateStealth)
            _stealth = stateinfo;
        _states.Add(stateinfo);

    }
    public void DoEffect(EffectComment comment,ulong frame)
    {
        // Spawns at most one effect, because the dirty flag is cleared even when no prefab is
        // named.
        if (null == comment || !dirty || null != _resEffect)
            return;
        dirty = false;
        if (data != null && data.PrefabName != "")
        {
            ResEffectCryptoInfo effectInfo = new ResEffectCryptoInfo(
                       "", data.boneName, data.PrefabName, data.PrefabName, Assets.Scripts.Framework.ResDataModule.EEffectType.eOwner);
            // The effect lifetime is passed in seconds.
            _resEffect = comment.DoEffect(effectInfo, Util.InvalidVector3, data.TimeOverTime / 1000f, Vector3.one, true);
        }
    }

    //---------------------------buff 破裂处理
    //buff死亡处理
    public void BreakTrigger(StateDataInfo stateinfo)
    {
        // Code 6: the break adds the status at iBreakSkillID, level iBreakCdn, to the attacker.
        if (null != _data && _data.iBreakTrigger == 6)
        {
            AddStateBuff(_srcActor, _targetActor);
        }
    }
    //死亡触发
    public void DieTrigger()
    {
        if (_data.iBreakTrigger == 1)
        {
            // Code 1 casts iBreakSkillID when the target is dead or inactive.
            if (_targetActor.actorInfo.Hp <= 0 || !_targetActor.IsActive())
                AttackUseSkill(_srcActor, _targetActor, (uint)_data.iBreakSkillID);
        }
        if (_data.iBreakTrigger == 5)
        {
            if (_targetActor.actorInfo.Hp <= 0 || !_targetActor.IsActive())
            {
                // Code 5 picks one of the configured random buffs; an id or level of 0 means no
                // buff is given.
                int buffIndex = VDMath.Random(0, 4);

                int ID = _stateContext.data.iRandBuffId[buffIndex];
                int Lvl = _stateContext.data.iRandBuffLv[buffIndex];
                if (ID == 0 || Lvl == 0)
                    return;

                //获取该buff数据
                SingleStatusDataCrypto data = ResDataSingleton<Assets.Scripts.Framework.ResDataModule.SceneConfigManager>.Instance().StatusData.GetSingleStatusData((uint)ID, Lvl);
                if (data == null)
                    return;
                StateContext _stateContext1 = default(StateContext);

                _stateContext1.attacker = _srcActor;
                _stateContext1.data = data;
                _stateContext1.info = _stateContext.info;
                _stateContext1.skillLevel = SkillLevel;
                _stateContext1.target = _srcActor;
                // The buff goes to the actor that last attacked the target, as both its attacker
                // and its target. If there is no such actor, nothing is created.
                if (_targetActor != null && _targetActor.AttackActor != null)
                {
                    _stateContext1.target = _targetActor.AttackActor;
                    _stateContext1.attacker = _targetActor.AttackActor;
                    _stateContext1.ty = BuffType.HaveAttack;

                    _targetActor.AttackActor.skillEffectContorl.CreateStateInfo(_stateContext1);
                }
            }
        }
    }
    //buff条件触发
    public void BuffTrigger(StateDataType Ty)
    {
        if (null != _data && _data.iBreakTrigger == 2)
        {
            // Code 2 fires when the state type's numeric value equals iBreakCdn.
            if ((int)Ty == _data.iBreakCdn)
                AttackUseSkill(_srcActor, _targetActor, (uint)_data.iBreakSkillID);
        }
    }
    //时间触发
    public void TimeTrigger(ulong farm)
    {
        // Code 3: iBreakCdn is in seconds and is converted to a frame count that must equal the
        // group's age exactly, so the trigger fires only on that one frame.
        if (_data.iBreakTrigger == 3 && Const.secondToFrame(_data.iBreakCdn) == farm)
        {
            if (_targetActor.IsActive())
                AttackUseSkill(_srcActor, _targetActor, (uint)_data.iBreakSkillID);
        }
    }
    //buff瞬间破裂//自身
    public void AttackSameGoalTrigger(Actor3D Srctor, Actor3D _target)
    {
        // Code 4 runs from GetSkillDamage before damage is computed. If the attacker's last target
        // is the actor hit now, the status at iBreakSkillID, level iBreakCdn, goes onto the
        // attacker. Otherwise the attacker's groups with that id are removed and ended.
        if (null != _data && _data.iBreakTrigger == 4)
        {
            if (_targetActor.IsActive())
            {
                if (Srctor.LastActor == _target)
                {
                    SingleStatusDataCrypto data = ResDataSingleton<Assets.Scripts.Framework.ResDataModule.SceneConfigManager>.Instance().StatusData.GetSingleStatusData((uint)_stateContext.data.iBreakSkillID, _stateContext.data.iBreakCdn);
                    if (data == null)
                        return;
                    StateContext stateContext = default(StateContext);

                    stateContext.attacker = Srctor;
                    stateContext.data = data;
                    stateContext.info = _stateContext.info;
                    stateContext.skillLevel = _srcActor.actorInfo.GetSkillLevel(_stateContext.info.skillData);
                    stateContext.target = Srctor;
                    stateContext.ty = BuffType.HaveAttack;
                    Srctor.skillEffectContorl.CreateStateInfo(stateContext);
                }
                else
                {
                    List<StatesGroup> arry = Srctor.skillEffectContorl.stateMgr.GetExistStateById((uint)_stateContext.data.iBreakSkillID);
                    for (int i = 0; i < arry.Count; i++)
                    {
                        arry[i].RemoveState(true);
                    }
                }
            }
        }
    }

    void AttackUseSkill(Actor3D Atk, Actor3D Target, uint SkillID)
    {
        // A null actor, a skill id of 0 or an earlier cast stops the call. The flag is set before
        // the skill lookup, so a skill that is not found still uses up the one cast.
        if (Atk == null || Target == null || SkillID == 0 || _triggered)
            return;
        _triggered = true;
        SkillInfo skill = Atk.GetSkillById((int)SkillID);
        if(skill != null)
        {
            // The skill is aimed at the target's local position.
            Atk.BuffSpellSkill(skill, Target.cashTransform.localPosition);
        }
    }
    void AddStateBuff(Actor3D Srctor, Actor3D _target)
    {
        // The status lookup uses iBreakSkillID as the id and iBreakCdn as the level, and the new
        // buff's attacker and target are both Srctor.
        SingleStatusDataCrypto data = ResDataSingleton<Assets.Scripts.Framework.ResDataModule.SceneConfigManager>.Instance().StatusData.GetSingleStatusData((uint)_stateContext.data.iBreakSkillID, _stateContext.data.iBreakCdn);
        if (data == null)
            return;
        StateContext stateContext = default(StateContext);

        stateContext.attacker = Srctor;
        stateContext.data = data;
        stateContext.info = _stateContext.info;
        stateContext.skillLevel = _srcActor.actorInfo.GetSkillLevel(_stateContext.info.skillData);
        stateContext.target = Srctor;
        stateContext.ty = BuffType.HaveAttack;
        Srctor.skillEffectContorl.CreateStateInfo(stateContext);
    }
    public bool HaveStateType(StateDataType type)
    {
        // True if any non-null entry has the given state type.
        foreach (var item in _states)
        {
            if (null != item && type == item.getStateType())
                return true;
        }
        return false;
    }
    public bool HaveStateType(int buffid)
    {
        // Matches against the group's own BuffID.
        if(data.BuffID == buffid)
            return true;
        return false;
    }
}
