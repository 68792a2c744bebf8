/*
 * Tracks which animation an actor plays and for how long, keyed to the frame counter of its
 * UFrameInterface. SetActorState looks up the action record for the mesh and animation, copies it
 * into ActionData, and on a state change resets the frame count and marks the item dirty; Refresh
 * then plays or cross-fades the clip and sets its time from the frame count. AnimationStillPlaying
 * compares the frame count with the action length, and Tick uses it to move from Born to Idle once
 * the birth clip ends.
 */
using UnityEngine;

public class ActionData
{
    public uint dwActionId;// 动作ID
    public byte[] szActionDescription;// 动作描述
    public byte[] szMeshName;//模型名字
    public byte[] szActionName;//动作名字
    public int iActionLength;// 帧长度
    public sbyte chIsLoop;
    public int iNextAction;// 切换动作ID

    /// <summary>
    /// Copies each field; the byte arrays are shared with the source record, not duplicated.
    /// </summary>
    public void CopyForm(RESINFO.ResActionData _nowResActionData)
    {
        dwActionId = _nowResActionData.dwActionId;// 动作ID
        szActionDescription = _nowResActionData.szActionDescription;// 动作描述
        szMeshName = _nowResActionData.szMeshName;//模型名字
        szActionName = _nowResActionData.szActionName;//动作名字
        iActionLength = _nowResActionData.iActionLength;// 帧长度
        chIsLoop = _nowResActionData.chIsLoop;
        iNextAction = _nowResActionData.iNextAction;// 切换动作ID
    }
}

public class FRI_AnimationState : FrameRefreshItem<Animation>
{
    private EAnimationType _nowState;
    private EAnimationType _preState;
    private string _meshName;
    /// <summary>
    /// Looping mode taken from the action data's chIsLoop on each state change.
    /// </summary>
    private loopType _loop = loopType.NoLoop;
    private RESINFO.ResActionData _nowResActionData = null;
    ActionData M_Actiondata = null;
    float _animationTime = 0f;


    public float animationTime
    {
        get
        {
            return _animationTime;
        }
        set
        {
            _animationTime = value;
        }
    }
    public EAnimationType nowState
    {
        get
        {
            return _nowState;
        }

        set
        {
            SetActorState(value);
        }
    }

    public ActionData Actiondata
    {
        get
        {
            // Created on first access so CopyForm always has a target.
            if (M_Actiondata == null) M_Actiondata = new ActionData();
            return M_Actiondata;
        }
        set
        {
            M_Actiondata = value;
        }
    }

    public FRI_AnimationState(FrameAnimationControl ufi,string meshname):base(ufi)
    {
        _meshName = meshname;
        _preState = EAnimationType.Born;
        // Starting dirty makes the first Refresh play the current state.
        dirty = true;
    }

    public override void Refresh()
    {
        if (null == item)
            return;
        dirty = false;

        // Looping modes wrap the clip; a non-looping clip is clamped on its last frame.
        if (_loop > 0)
        {
            if (frameInterface.frame == 0)
                item[FrameAnimationControl.AnimationName[(int)nowState]].time = UnityEngine.Random.Range(0, 0.2f);
            item[FrameAnimationControl.AnimationName[(int)nowState]].wrapMode = WrapMode.Loop;
        }
        else
        {
            item[FrameAnimationControl.AnimationName[(int)nowState]].wrapMode = WrapMode.ClampForever;
        }

        string animationName = FrameAnimationControl.AnimationName[(int)_nowState];
        // An idle Animation starts the clip directly; one already playing blends to it over 0.1
        // seconds.
        if (!item.isPlaying)
            item.Play(animationName);
        else 
            item.CrossFade(animationName, 0.1f);
        
        AnimationState anim = item[animationName];
        // Clip time follows the frame counter at 30 frames per second: frame 45 sets 1.5 seconds.
        anim.time = frameInterface.frame / 30f;

        // AlwaysAnimate keeps the clip advancing even when the renderer is off screen.
        if (item.cullingType != AnimationCullingType.AlwaysAnimate)
            item.cullingType = AnimationCullingType.AlwaysAnimate;
    }

    public override void Tick()
    {
        if (!AnimationStillPlaying(nowState) && nowState == EAnimationType.Born)
            SetActorState(EAnimationType.Idle);
    }

    public bool SetActorState(EAnimationType type, bool force = false)
    {
        bool ret = false;
        string animationName = FrameAnimationControl.AnimationName[(int)type];
        string actionkey = Util.GetActionKey(_meshName, animationName);
        // Action data is reloaded only when the state changes or none is cached.
        if (type != _nowState || null == _nowResActionData)
        {
            _nowResActionData = ResDataSingleton<SkillDataManager>.Instance().GetActionDataByKey(actionkey);
            if (_nowResActionData != null) Actiondata.CopyForm(_nowResActionData);
        }
        // Missing data is logged and the call returns false, except for AnimationName[0], which
        // proceeds without a record.
        if (_nowResActionData == null && animationName != FrameAnimationControl.AnimationName[0])
        {
            ssLogger.LogError("miss action data  " + actionkey);
        }
        else
        {
            ret = true;
            // force restarts the current clip from frame 0 without changing _preState.
            if (_nowState != type || force)
            {
                dirty = true;
                frameInterface.frame = 0;
                animationTime = 0;
                if (_nowState != type)
                {
                    _preState = _nowState;
                    _nowState = type;
                }

                _loop = (loopType)Actiondata.chIsLoop;
            }
        }
        return ret; 
    }

    /// <summary>
    /// True only for the current state with action data, when it loops or Util.CompareActionLength
    /// accepts the frame against iActionLength.
    /// </summary>
    public bool AnimationStillPlaying(EAnimationType type)
    {
        bool stillplaying = false;
        if (type == _nowState && null != _nowResActionData)
        {
            if (_loop == loopType.Loop 
                || Util.CompareActionLength(frameInterface.frame, Actiondata.iActionLength))
                stillplaying = true;
            if (_loop == loopType.GuideLoop && Util.CompareActionLength(frameInterface.frame, Actiondata.iActionLength))
            {
                SetActorState(type);
                stillplaying = true;
            }

        }
        return stillplaying;
    }

    public bool AnimationStillPlaying(string animationname)
    {
        EAnimationType type = FrameAnimationControl.AnimationReflex(animationname);
        return AnimationStillPlaying(type);
    }
}
