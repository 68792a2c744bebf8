/*
 * Ties an actor's movement controller to its frame animation control. BaseInit creates the
 * animation control and adds a controller through InitNav, and it must run first because the
 * movement methods dereference animationControl. SetDestPos switches the animation to Run, enables
 * the controller and passes on the destination. StopNavAgent halts movement and switches to Idle.
 * The shared navAgentDirty flag is raised while a destination is pending, and IsReached reports
 * false until it clears.
 */
using UnityEngine;
using System.Collections;

public class BaseActor : UBehaviorEx
{
    protected ulong _instanceId;

    protected BaseMoveControler _navAgent;
    /// <summary>
    /// Looks up the component on first access when the field is null. NavAgent below returns the
    /// raw field with no lookup, so it can be null where this property is not.
    /// </summary>
    public BaseMoveControler navAgent
    {        
        get
        {
            if (null == _navAgent)
                _navAgent = gameObject.GetComponent<BaseMoveControler>();
            return _navAgent;
        }
        set
        {
            _navAgent = value;

        }
    }

    public ulong instanceId
    {
        get { return _instanceId; }
    }


    protected bool _isBuild = false;

    private string _desc;


    public BaseMoveControler NavAgent
    {
        get { return _navAgent; }
    }

    protected Animation _animation;
    public Animation animation
    {
        get { return _animation; }
    }


    public override void DoFixedUpdate()
    {

    }


    /// <summary>
    /// Destroys the controller component and clears both references.
    /// </summary>
    public override void DoDestroy()
    {
        _animation = null;
        if (null != _navAgent)
        {
            Destroy(_navAgent);
            _navAgent = null;
        }
    }

    public override void DoLateUpdate()
    {
    }

    protected bool bEnableObstacle = false;
    public void SetNeedObstacle(bool enable)
    {
        bEnableObstacle = enable;
    }

    /// <summary>
    /// Adds a new controller to cashGameobject and gives it a default speed of 2. The mask is one
    /// bit for the Ground layer: if that layer's index were 8, the mask would be 256.
    /// </summary>
    public void InitNav()
    {
        _navAgent = Util.Add<BaseMoveControler>(cashGameobject);
        _navAgent.walkableMask = 1 << LayerMask.NameToLayer("Ground");
        _navAgent.speed = 2;
    }

    public void SetPriority(int value)
    {

    }

    /// <summary>
    /// Casts the EPathLayer value straight to an int bitmask. It uses the lazy property, so the
    /// component is fetched if the field is empty.
    /// </summary>
    public void SetWalkable(EPathLayer mask)
    {
        navAgent.walkableMask = (int)mask;
    }

    public void DestoryNav()
    {
        _navAgent.enabled = false;
    }

    public float disToEnd = float.MaxValue;

    public bool BaseInit(string meshname, EAnimationType type)
    {
        animationControl = new FrameAnimationControl(meshname, type);
        InitNav();
        return true;
    }

    public void SetSpeed(float fspeed)
    {
        if (null != _navAgent)
            _navAgent.speed = fspeed;
    }

    /// <summary>
    /// Also returns false while the controller is disabled or while a destination set by SetDestPos
    /// is still waiting to be sent.
    /// </summary>
    public virtual bool IsReached()
    {
        if (null == navAgent || !navAgent.enabled || navAgentDirty )
            return false;
        else if (navAgent.State == MoveState.eArrive)
            return true;
        return false;
    }

    public bool IsHasPath()
    {
        return true;
    }

    /// <summary>
    /// Does nothing while the object is inactive in the hierarchy.
    /// </summary>
    public void EnbleNavAgent()
    {
        if (null != navAgent && cashGameobject.activeInHierarchy)
        {
            navAgent.enabled = true;
            navAgent.Resume();
            animationControl.SetActorState(EAnimationType.Run,false);
        }
    }

    /// <summary>
    /// Acts only while the controller is in eMove. For a built actor it also disables the
    /// controller, so moving again needs EnbleNavAgent.
    /// </summary>
    public void StopNavAgent()
    {
        if (null != navAgent
            && navAgent.enabled
            && cashGameobject.activeInHierarchy
            && navAgent.State == MoveState.eMove)
        {
            navAgent.Stop();
            animationControl.SetActorState(EAnimationType.Idle, false);
            if (_isBuild)
            {
                navAgent.enabled = false;
                
            }
        }
    }

    /// <summary>
    /// EnbleNavAgent already calls Resume, so Resume runs twice here.
    /// </summary>
    public void ResuemNavMesh()
    {
        if (null != navAgent && cashGameobject.activeInHierarchy)
        {
            EnbleNavAgent();
            navAgent.Resume();
        }
    }

    private Vector3 lastDestPos;
    public bool navAgentDirty = false;
    public FrameAnimationControl animationControl;
    /// <summary>
    /// A built actor or a zero speed stops the agent instead of moving it.
    /// </summary>
    public virtual void SetDestPos(Vector3 dest, bool force = false)
    {

        if (_isBuild)
        {
            StopNavAgent();
            return;
        }

        if (navAgent.speed == 0f)
        {
            StopNavAgent();
            return;
        }

        if ((dest - lastDestPos).magnitude < float.MinValue && !force)
            return;

        if (animationControl.nowState != EAnimationType.Run && animationControl.nowState != EAnimationType.Die)
        {
            animationControl.SetActorState(EAnimationType.Run, false);
        }

        // The destination is recorded and flagged dirty before the activity check. If the object
        // is inactive, the flag stays true and IsReached keeps returning false until a later call
        // sends a destination.
        lastDestPos = dest;
        navAgentDirty = true;
        if (null != navAgent && cashGameobject.activeInHierarchy)
        {
            if (animationControl.nowState != EAnimationType.Run && animationControl.nowState != EAnimationType.Die)
            {
                animationControl.SetActorState(EAnimationType.Run, false);
            }
            {
                if (null != navAgent && animationControl.nowState != EAnimationType.Die)
                {
                    if (!navAgent.enabled)
                        EnbleNavAgent();
                    navAgent.SetDestination(dest);
                }
            }
            navAgentDirty = false;
        }
    }

    /// <summary>
    /// Runs as a coroutine: it waits one frame and then repeats SetDestPos's active branch. Unlike
    /// SetDestPos, it leaves lastDestPos unchanged.
    /// </summary>
    public IEnumerator SetDestPosAsyn(Vector3 dest)
    {
        yield return 0;
        if (null != navAgent && cashGameobject.activeInHierarchy)
        {
            if (animationControl.nowState != EAnimationType.Run && animationControl.nowState != EAnimationType.Die)
            {
                animationControl.SetActorState(EAnimationType.Run,false);
            }
            {
                if (null != navAgent && animationControl.nowState != EAnimationType.Die)
                {
                    if(!navAgent.enabled)
                        EnbleNavAgent();
                    navAgent.SetDestination(dest);
                }
            }
            navAgentDirty = false;
        }
    }


    /// <summary>
    /// Passes the stored Animation to the frame animation control each logic tick.
    /// </summary>
    public override void DoLogicToPerform()
    {
        
            animationControl.RefreshPerform(_animation);
        

    }
}
