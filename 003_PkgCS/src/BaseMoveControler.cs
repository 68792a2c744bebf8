/*
 * Moves its transform in a straight line toward one destination, a fixed step per tick, without
 * pathfinding. SetDestination arms a move, DoAgentTick advances it only in the eMove state, and
 * Stop and Resume toggle a pause state in which ticks do nothing.
 */
using UnityEngine;

public class BaseMoveControler : UBehaviorEx
{
    public MoveState State;
    public int walkableMask;
    public float speed;
    public float remainingDistance;
    public float radius;
    public Vector3 Dir;

    public Vector3 DestPos;

    public float Predis;

    public override void DoAwake()
    {
        State = MoveState.eArrive;

        speed = 0.5f;
        radius = 0.5f;
    }

    public void DoAgentTick()
    {
        if (State == MoveState.eMove)
        {
            Move(Const.timePerFrame);
        }
    }
   
    public bool IsPause()
    {
        return State == MoveState.ePause;
    }
    public void Resume()
    {
        State = MoveState.eMove;
    }

    public void Stop()
    {
        State = MoveState.ePause;
    }
    public void SetDestination(Vector3 pos)
    {
        // Targets closer than sqrt(0.1), about 0.32 units, are ignored and the state is left as it
        // was.
        if ((transform.position - pos).sqrMagnitude > 0.1f)
        {
            DestPos = pos;
            Dir =  (DestPos - transform.position).normalized;
            State = MoveState.eMove;
        }
    }

    void Move(float timedelta)
    {
        Vector3 beMove = Dir * speed;        

        // A zero step, as with speed 0, counts as arrival at once.
        if (beMove.magnitude == 0f)
        {
            State = MoveState.eArrive;
        }
        else
        {

            Vector3 nowPos = transform.position;

            beMove *= timedelta;
            // x and z are rounded to three decimals, y is not: a step of 0.12345 becomes 0.123.
            beMove.x = Mathf.RoundToInt(beMove.x * 1000) / 1000f;
            beMove.z = Mathf.RoundToInt(beMove.z * 1000) / 1000f;

            Vector3 res = transform.position + beMove;
            // A positive dot product means the step passed the destination along Dir, so the
            // position snaps to it and the move ends.
            if(Vector3.Dot(res - DestPos, Dir) > 0)
            {
                res = DestPos;
                State = MoveState.eArrive;
            }
        
            transform.position = res;
            if (Dir.sqrMagnitude > 0)
                transform.rotation = Quaternion.LookRotation(Dir);

        }
    }
    
}
