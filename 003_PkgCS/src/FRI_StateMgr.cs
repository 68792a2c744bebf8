/*
 * Tracks the buff and state groups applied to one actor: it builds new groups, applies stacking
 * rules, advances them every frame and prunes expired ones. CreateStateInfo rejects contexts whose
 * attacker has a different actorMgr, and it rejects a zero buff type. Otherwise ProcessRepeat
 * settles stacking against live groups with the same buff ID and adds the new group to the list.
 * Then one StateDataInfo is created for each flag in the buff type that has a registered creator.
 * Tick runs each group's DoTick and drops the groups flagged for destruction, and Refresh applies
 * every group's effect to the current view. The creator table is static and is filled by the first
 * instance constructed.
 */
using System;
using System.Collections.Generic;
using Debugger;
using UnityEngine;

public class FRI_StateMgr : FrameRefreshItem<EffectComment>
{
	/// <summary>
	/// Factory that returns a new state instance; it is the value type of the static creator table.
	/// </summary>
	public delegate StateDataInfo StateCreater();

	public List<StatesGroup> states
	{
		get
		{
			return _states;
		}
	}

	private Actor3D actor;

	/// <summary>
	/// Shared by every manager and keyed by a single state flag, so CreateStateInfo can turn each
	/// set bit of a buff type into a state object.
	/// </summary>
	private static Dictionary<StateDataType, StateCreater> _stateDictionary;

	private List<StatesGroup> _states = new List<StatesGroup>();

	public FRI_StateMgr(FrameSkillEffectControl ufi, Actor3D actor)
		: base(ufi)
	{
		this.actor = actor;
		// Only the first manager constructed fills the table; later managers reuse the same
		// entries.
		if (null == _stateDictionary)
		{
			_stateDictionary = new Dictionary<StateDataType, StateCreater>();
			_stateDictionary.Clear();
			_stateDictionary[StateDataType.StateBanish] = StateDataInfo.CreateState<StateBanish>;
			_stateDictionary[StateDataType.StateGain] = StateDataInfo.CreateState<StateGain>;
			_stateDictionary[StateDataType.StatePoison] = StateDataInfo.CreateState<StatePoison>;
			_stateDictionary[StateDataType.StateProtect] = StateDataInfo.CreateState<StateProtect>;
			_stateDictionary[StateDataType.StateRecover] = StateDataInfo.CreateState<StateRecover>;
			_stateDictionary[StateDataType.StateSlowDown] = StateDataInfo.CreateState<StateSlowdown>;
			_stateDictionary[StateDataType.StateVertigo] = StateDataInfo.CreateState<StateVertigo>;
			_stateDictionary[StateDataType.StateFly] = StateDataInfo.CreateState<StateFly>;
			_stateDictionary[StateDataType.StateFlyBack] = StateDataInfo.CreateState<StateFlyBack>;
			_stateDictionary[StateDataType.StateStealth] = StateDataInfo.CreateState<StateStealth>;
			_stateDictionary[StateDataType.ImmunityMagic] = StateDataInfo.CreateState<StateImmunityMagic>;
			_stateDictionary[StateDataType.ImmunityPhysics] = StateDataInfo.CreateState<StateImmunityPhysics>;
		}
	}

	public void ClearAllState()
	{
		// Walks from the last group down to the first. The list is emptied afterwards in any case,
		// so stale entries never remain.
		for (int i = _states.Count; i > 0; i--)
		{
			StatesGroup states = _states[i - 1];
			if (!(null == states))
			{
				states.RemoveState(false);
			}
		}
		_states.Clear();
	}

	public override void Refresh()
	{
		// item is the view that RefreshPerform assigns. Without it there is nothing to apply, and
		// dirty stays set so a later refresh tries again.
		if (null == item)
		{
			return;
		}
		foreach (StatesGroup state in _states)
		{
			state.DoEffect(item, frameInterface.frame);
		}
		// Clearing dirty stops RefreshPerform from calling again until CreateStateInfo marks the
		// manager dirty.
		base.dirty = false;
	}

	public override void Tick()
	{
		// First pass: tick every group from the end and call RemoveState(true) on those that
		// report NeedDestory. The list entries themselves are removed in the second pass.
		int i = _states.Count;
		while (i > 0)
		{
			// Leaves the loop early if the list has become empty while looping.
			if (_states.Count == 0)
			{
				break;
			}
			StatesGroup statesGroup = _states[i - 1];
			if (!(null == statesGroup))
			{
				statesGroup.DoTick(frameInterface.frame);
				if (statesGroup.NeedDestory())
				{
					statesGroup.RemoveState(true);
				}
			}
			i--;
		}
		// Second pass drops null entries and groups flagged for destruction. Going backwards keeps
		// RemoveAt from shifting entries that have not been visited yet.
		for (i = _states.Count; i > 0; i--)
		{
			StatesGroup statesGroup = _states[i - 1];
			if (null == statesGroup)
			{
				_states.RemoveAt(i - 1);
			}
			else if (statesGroup.NeedDestory())
			{
				_states.RemoveAt(i - 1);
			}
		}
	}

	/// <summary>
	/// Static variant that inspects another actor's manager through its skillEffectContorl.
	/// </summary>
	public static bool HaveStateType(Actor3D act, StateDataType type)
	{
		foreach (StatesGroup state in act.skillEffectContorl.stateMgr.states)
		{
			if (state != null && state.HaveStateType(type))
			{
				return true;
			}
		}
		return false;
	}

	public bool HaveStateType(StateDataType type)
	{
		foreach (StatesGroup state in _states)
		{
			if (state != null && state.HaveStateType(type))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Matches on the group's BuffID instead of on a state flag; groups without data are skipped.
	/// </summary>
	public bool HaveStateType(int buffid)
	{
		foreach (StatesGroup state in _states)
		{
			if (state != null && state.data != null && state.data.BuffID == buffid)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Pushes the state into its group, then calls BuffTrigger with this type on every group in the
	/// list. That list already holds the new group once ProcessRepeat has added it.
	/// </summary>
	private void PushStateInSet(StatesGroup states, StateDataInfo stateInfo, StateDataType type)
	{
		states.PushState(stateInfo);
		foreach (StatesGroup state in _states)
		{
			state.BuffTrigger(type);
		}
	}

	public StatesGroup CreateStateInfo(StateContext statecontext)
	{
		int buffType = statecontext.data.BuffType;
		Actor3D actor3D = actor;
		// Rejects the context when the attacker has a different actorMgr than this actor, or when
		// the buff type is 0; no group is created in either case.
		if ((statecontext.attacker != null && statecontext.attacker.actorMgr != actor3D.actorMgr) || 0 == buffType)
		{
			return null;
		}
		StatesGroup statesGroup = new StatesGroup(statecontext, frameInterface.frame);
		Type stateTypeEnum = typeof(StateDataType);
		// Stacking is resolved before any states are pushed. A true result means the buff stacked
		// onto an existing group, so the fly label is suppressed below.
		bool processRepeat = ProcessRepeat(statesGroup);
		StateDataType[] values = Enum.GetValues(stateTypeEnum) as StateDataType[];
		// buffType is treated as a bitmask over the enum values. For example, if two set bits both
		// have creators, two StateDataInfo objects go into the same group. Enum values without a
		// creator are skipped.
		foreach (int stateBit in values)
		{
			StateDataType stateDataType = (StateDataType)stateBit;
			if ((buffType & stateBit) != 0 && _stateDictionary.ContainsKey(stateDataType))
			{
				StateDataInfo stateDataInfo = _stateDictionary[stateDataType]();
				stateDataInfo.isShowLab = !processRepeat && statecontext.showFlyLabel;
				stateDataInfo.init(statecontext.skillLevel, statecontext.data, actor3D, statecontext.attacker, statecontext.info, statecontext.ty);
				PushStateInSet(statesGroup, stateDataInfo, stateDataType);
			}
		}
		// Marks the manager dirty so the next RefreshPerform applies the new group.
		base.dirty = true;
		// The group is returned even when ProcessRepeat returned early and did not add it to the
		// list.
		return statesGroup;
	}

	/// <summary>
	/// Compares the new group with live groups that share its BuffID. Lower-level groups are
	/// removed. If any group has a higher level, it returns false before the new group is added.
	/// Same-level groups are collected: the newest one takes the new group's resource effect, and
	/// the result is true. If the same-level count reaches MaxAddLevel, the oldest is removed.
	/// Example with MaxAddLevel 3: two existing give count 2, nothing is removed, and the total
	/// becomes 3. The next one sees count 3, so the oldest goes.
	/// </summary>
	private bool ProcessRepeat(StatesGroup sg)
	{
		bool stacked = false;
		if (sg != null && null != sg.data)
		{
			List<StatesGroup> existStateById = GetExistStateById(sg.data.BuffID);
			List<StatesGroup> list = new List<StatesGroup>();
			foreach (StatesGroup item in existStateById)
			{
				if (item.data.BuffLevel < sg.data.BuffLevel)
				{
					item.RemoveState(true);
					continue;
				}
				if (item.data.BuffLevel > sg.data.BuffLevel)
				{
					return false;
				}
				list.Add(item);
			}
			if (list.Count > 0)
			{
				stacked = true;
				list[list.Count - 1].ReplaceResEffect(sg);
			}
			if (list.Count >= sg.data.MaxAddLevel)
			{
				list[0].RemoveState(true);
			}
			_states.Add(sg);
		}
		return stacked;
	}

	/// <summary>
	/// Skips null groups and groups already flagged for destruction, so groups pending removal
	/// never count toward stacking.
	/// </summary>
	public List<StatesGroup> GetExistStateById(uint id)
	{
		List<StatesGroup> list = new List<StatesGroup>();
		foreach (StatesGroup state in _states)
		{
			if (state != null && !state.NeedDestory() && state.data.BuffID == id)
			{
				list.Add(state);
			}
		}
		return list;
	}
}
