/*
 * Changes an actor's tempo by a factor, stateHash, read on awake from the attacker or the target.
 * When the factor is positive, each skill's action and cooldown frame counts are divided by it,
 * and nav speed and animation speed are multiplied by it. DoWork and DoAddLevel apply this again.
 * DoStateEnd restores the skill timings and the base animation speed and divides the speed back.
 * Factors below 1 slow the actor and factors above 1 speed it up.
 */
using UnityEngine;
using Assets.Scripts.Scripts3D.Core.FSM;
using Assets.Scripts.Scripts3D.Actor.FRI_Actor;
public class StateSlowdown : StateDataInfo
{
    /// <summary>
    /// Holds a speed factor. Zero or below makes awake, stacking and end change nothing.
    /// </summary>
    float stateHash = 0;
    public StateSlowdown()
    {
        _stateType = StateDataType.StateSlowDown;

    }

    public override void DoState(ulong frame)
    {
        base.DoState(frame);
    }

    public override void DoStateAwake()
    {
        base.DoStateAwake();
        if (_ty == BuffType.HaveAttack) stateHash = _attacker.actorInfo.GetStateHaste(stateData.BuffID, _skillLevel);
        else stateHash = _target.actorInfo.GetStateHaste(stateData.BuffID, stateData.BuffLevel);

        if (stateHash > 0)
        {
            foreach (SkillInfo t in _target.ActorSkills)
            {
                if (t == null) continue;
                // With stateHash 0.5, a 1000 ms action lasts twice its normal frame count, and so
                // does the cooldown.
                t.durationEx = (ulong)Mathf.RoundToInt(Const.secondToFrame(t.skillData.iActionTime / 1000f) / stateHash);
                t.coolDownEx = (ulong)Mathf.RoundToInt(Const.secondToFrame(t.skillData.iCooldown / 1000f) / stateHash);
            }
            // Speed is multiplied from the current navAgent speed, not from a stored base, so each
            // call scales whatever speed is already set.
            float speed = _target.navAgent.speed * stateHash;
            if (speed != _target.navAgent.speed)
                _target.navAgent.speed = speed;

			_target.animationControl.nowAnimationSpeed = Const.AnimationSpeed * stateHash;//动作状态配制的时候已经换算

        }
    }

    public override void DoStateEnd()
    {
        base.DoStateEnd();
        if (stateHash > 0)
        {
            foreach (SkillInfo t in _target.ActorSkills)
            {
                if (t == null) continue;
                t.durationEx = Const.secondToFrame(t.skillData.iActionTime / 1000f);
                t.coolDownEx = Const.secondToFrame(t.skillData.iCooldown / 1000f);
            }
            // Divides by stateHash raised to AddLevel. With 0.5 and level 2, the speed is divided
            // by 0.25.
            _target.SetSpeed(_target.navAgent.speed / (float)System.Math.Pow(stateHash,AddLevel));
            _target.animationControl.nowAnimationSpeed = Const.AnimationSpeed;
        }
    }

    public override void DoAddLevel(int num)
    {
        base.DoAddLevel(num);
        if (stateHash > 0)
        {
            foreach (SkillInfo t in _target.ActorSkills)
            {
                if (t == null) continue;
                // Stacking scales by stateHash to the power num. For example, 0.5 with num 2 gives
                // 0.25.
                t.durationEx = (ulong)Mathf.RoundToInt(Const.secondToFrame(t.skillData.iActionTime / 1000f) / (float)System.Math.Pow(stateHash, num));
                t.coolDownEx = (ulong)Mathf.RoundToInt(Const.secondToFrame(t.skillData.iCooldown / 1000f) / (float)System.Math.Pow(stateHash, num));
            }
            float speed = _target.navAgent.speed * (float)System.Math.Pow(stateHash, num);
            if (speed != _target.navAgent.speed)
                _target.navAgent.speed = speed;

			_target.animationControl.nowAnimationSpeed = Const.AnimationSpeed * (float)System.Math.Pow(stateHash, num);//动作状态配制的时候已经换算
        }
    }

    public override void DoWork()
    {
        base.DoWork();
        // Applies the awake scaling again on each work tick.
        foreach (SkillInfo t in _target.ActorSkills)
        {
            if (t == null) continue;
            t.durationEx = (ulong)Mathf.RoundToInt(Const.secondToFrame(t.skillData.iActionTime / 1000f) / stateHash);
            t.coolDownEx = (ulong)Mathf.RoundToInt(Const.secondToFrame(t.skillData.iCooldown / 1000f) / stateHash);
        }
        float speed = _target.navAgent.speed * stateHash;
        if (speed != _target.navAgent.speed)
            _target.navAgent.speed = speed;

		_target.animationControl.nowAnimationSpeed = Const.AnimationSpeed * stateHash;//动作状态配制的时候已经换算
    }
}
