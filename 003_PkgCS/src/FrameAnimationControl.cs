/*
 * Runs a model's animation on a frame clock made of two refresh items: one holds the playback
 * speed and one holds the current animation state. FrameStep adds the current speed to the
 * accumulated animation time and floors the sum into the frame, so the frame advances at the
 * animation speed rather than one per tick. A static name table converts animation names to
 * EAnimationType by array index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FrameAnimationControl : UFrameInterface<Animation>
{
	/// <summary>
	/// Each name's index is its EAnimationType value, so the order must match the enum.
	/// </summary>
	public static string[] AnimationName;

	public static Dictionary<string, EAnimationType> animationDictionary;

	private FRI_AnimationSpeed speedItem;

	private FRI_AnimationState stateItem;

	public EAnimationType nowState
	{
		get
		{
			return stateItem.nowState;
		}
		set
		{
			stateItem.nowState = value;
		}
	}

	/// <summary>
	/// Reads and writes the current action's length; the boss guide effect reads it from the
	/// caster.
	/// </summary>
	public int StateFarmTime
	{
		get
		{
			return stateItem.Actiondata.iActionLength;
		}
		set
		{
			stateItem.Actiondata.iActionLength = value;
		}
	}

	public float nowAnimationSpeed
	{
		get
		{
			return speedItem.nowAnimationSpeed;
		}
		set
		{
			speedItem.nowAnimationSpeed = value;
		}
	}

	static FrameAnimationControl()
	{
		AnimationName = new string[26]
		{
			"born",
			"idle",
			"pose",
			"show",
			"run",
			"die",
			"stun",
			"fear",
			"sleep",
			"victory",
			"fever",
			"s001",
			"s002",
			"s003",
			"s004",
			"s005",
			"s006",
			"s007",
			"s008",
			"s009",
			"s010",
			"s011",
			"s012",
			"s013",
			"s014",
			"s015"
		};
		animationDictionary = null;
	}

	public FrameAnimationControl(string meshname, EAnimationType type = EAnimationType.Born)
	{
		speedItem = new FRI_AnimationSpeed(this);
		stateItem = new FRI_AnimationState(this, meshname);
		// Applies the initial state without forcing it.
		stateItem.SetActorState(type, false);
	}

	/// <summary>
	/// Built lazily on first lookup. The loop count of 26 must equal the array length, and Add
	/// throws on a duplicate name, so every name must stay unique.
	/// </summary>
	public static void InitAnimationDic()
	{
		if (animationDictionary == null)
		{
			animationDictionary = new Dictionary<string, EAnimationType>();
			for (int i = 0; i < 26; i++)
			{
				string key = AnimationName[i];
				animationDictionary.Add(key, (EAnimationType)i);
			}
		}
	}

	public override void FrameStep()
	{
		stateItem.animationTime += speedItem.nowAnimationSpeed;
		// Example: at speed 0.5, the time goes from 3.0 to 3.5 and the frame stays 3. The next
		// step reaches 4.0, so the frame becomes 4.
		_frame = (ulong)Mathf.FloorToInt(stateItem.animationTime);
	}

	/// <summary>
	/// Tries an exact match, then the lower-cased name (so "Run" finds "run"), and falls back to
	/// Idle when neither is found.
	/// </summary>
	public static EAnimationType AnimationReflex(string animation)
	{
		InitAnimationDic();
		if (animationDictionary.ContainsKey(animation))
		{
			return animationDictionary[animation];
		}
		string lowerName = animation.ToLower();
		if (animationDictionary.ContainsKey(lowerName))
		{
			return animationDictionary[lowerName];
		}
		return EAnimationType.Idle;
	}

	public bool SetActorState(EAnimationType type, bool force = false)
	{
		return stateItem.SetActorState(type, force);
	}

	public bool SetActorState(string actionname, bool force = false)
	{
		EAnimationType type = AnimationReflex(actionname);
		return SetActorState(type, force);
	}

	public bool AnimationStillPlaying(EAnimationType type)
	{
		return stateItem.AnimationStillPlaying(type);
	}

	public bool AnimationStillPlaying(string animationname)
	{
		return stateItem.AnimationStillPlaying(animationname);
	}
}
