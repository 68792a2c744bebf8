/*
 * Moves a position along a direction at a set speed each frame, stopping at a destination and
 * snapping to the ground below. Tick advances the position only while the state is eMove, and
 * setting position marks the item dirty for refresh.
 */
using UnityEngine;
using Assets.Scripts.Scripts3D.Actor.FRI_Actor;

public class FRI_Postion:FrameRefreshItem<Transform>
{
    public float _speed;
    MoveState _state;
    int walkableMask;
    float radius;
    Vector3 Dir;
    public Vector3 _position;
    Vector3 DestPos;
    float Predis;
    float remainingDistance;
    public Vector3 position
    { 
	    get{
		    return _position;
	    } 
	    set{
		    _position = value;
		    dirty = true;
	    }
    }
    float speed{
	    get{
		    return _speed;
	    } 
	    set{
		    _speed = value;
	    }
    }
    public MoveState state{
	    get{return _state;} 
	    set{_state = value;}
    }
    public FRI_Postion(FrameMoveControler ufi):base(ufi)
    {
        state = MoveState.eArrive;
        speed = 0.5f;
        radius = 0.5f;
    }
    public override void Tick()
    {
        if (state == MoveState.eMove)
        { 
            Move(Const.timePerFrame);
        }
    }
    void Move(float timedelta)
    {
        // A zero direction or zero speed ends the move at once.
        Vector3 disVec = Dir * speed;
        if (disVec.magnitude == 0 )
        {
            state = MoveState.eArrive;
            return;
        }
        disVec *= timedelta;

        // x and z are rounded to three decimals, so 0.12345 becomes 0.123; y is left unrounded.
        disVec.x = Mathf.RoundToInt(disVec.x * 1000f) / 1000f;
        disVec.z = Mathf.RoundToInt(disVec.z * 1000f) / 1000f;
        Vector3 destPos = position + disVec;
        // A positive dot product means the step passed the destination along Dir, so the position
        // snaps to the destination and the move ends.
        if (Vector3.Dot((destPos - DestPos), Dir) > 0f)
        {
            destPos = DestPos;
            state = MoveState.eArrive;
        }
        Ray collider = new Ray(destPos + Vector3.up * 5, Vector3.down);
        RaycastHit hit;

        // Casts down from 5 units above the step, over 300 units, against walkableMask; on a hit
        // the actor sits 0.1 above the ground point.
        if (Physics.Raycast(collider, out hit, 300, walkableMask))
        {
            position = hit.point + Vector3.up * 0.1f;
        }
        else
        {
            position = destPos;
        }
    }

}
