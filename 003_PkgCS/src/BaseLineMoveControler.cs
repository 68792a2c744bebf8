/*
 * Walks a game object along the nodes of a BaseLine by handing one node at a time to a
 * BaseMoveControler and advancing when it reports arrival. DoUpdate drives both halves: while the
 * agent is travelling it ticks its movement, and on arrival it picks the next node, or, with
 * IsLoop set, teleports back to node 0 and heads for node 1. A path line must be assigned before
 * Run is set to true or a destination is requested.
 */
using UnityEngine;

public class BaseLineMoveControler : UBehaviorEx
{
    public bool IsLoop = false;
    protected BaseMoveControler _navAgent;

    BaseLine  _pathLine = null;
    /// <summary>
    /// Index of the node currently targeted; node 0 is the start point used by ResetToStartPoint.
    /// </summary>
    int  _nowPathNode = 0 ;
    bool  _isRunning = false;

    public int  NowPathNode
    {
        get
        {
            return _nowPathNode;
        }
        set
        {
            _nowPathNode = value;
        }
    }

    public bool  Run
    {
        set
        {
            // _isRunning is set before SetDestPos runs, so SetDestPos does not set Run again and
            // recurse.
            _isRunning = value;
            navAgent.enabled = value;
            if (_isRunning)
            {
                Vector3 dest = Vector3.zero;
                if (_pathLine.GetNode(NowPathNode, out dest))
                {
                    SetDestPos(dest);
                }
            }
        }
    }

    public BaseLine PathLine
    {
        set
        {
            _pathLine = value;
        }
    }

    /// <summary>
    /// Fetched lazily from the same game object when not assigned or created by InitNav.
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
   
    public void  InitNav()
    {  
        _navAgent = Util.Add<BaseMoveControler>(cashGameobject); 
        // The mask holds only the Ground layer bit.
        _navAgent.walkableMask = 1 << LayerMask.NameToLayer("Ground");
        _navAgent.speed = 2f;
    }

    public virtual bool  IsReached()
    {
        if (null == navAgent || !navAgent.enabled)
            return false;

        if (navAgent.State == MoveState.eArrive )
            return true;
        else
            return false;
    }

    public override void DoUpdate()
    {
        if (_isRunning)
        {
            if (IsReached())
            {
                NowPathNode += 1;
                
                Vector3 dest = Vector3.zero;
                if (_pathLine.GetNode(NowPathNode, out dest))
                {
                    SetDestPos(dest); 
                }
                else 
                {
                    if (IsLoop)
                    {
                        // Looping restarts at node 1 because the actor is first placed on node 0.
                        NowPathNode = 1;
                        if (_pathLine.GetNode(NowPathNode, out dest))
                        {
                            ResetToStartPoint();
                            SetDestPos(dest);
                        }
                    }
                }
            }
            else
            {
                // The agent only moves through this tick, so it stands still while Run is false.
                navAgent.DoAgentTick();
            }
        }

    }

    public void ResetToStartPoint()
    {
        Vector3 dest = Vector3.zero;
        if (_pathLine.GetNode(0, out dest))
        {
            transform.position = dest;  
        }
    }

    public virtual void  SetDestPos(Vector3 dest, bool force = false)
    {
        if (navAgent.speed == 0)
            return;
        if ((dest - transform.position).magnitude < float.MinValue && !force)return;

        if (null != navAgent && cashGameobject.activeInHierarchy)
        {
            if (null != navAgent)
            {
                // Starting Run first points the agent at the current node; the SetDestination
                // below then overrides that with dest.
                if (!_isRunning)
                    Run = true;
                navAgent.SetDestination(dest);
            }
        }
    }

}
