/*
 * Moves the main level camera between an overview pose and a zoomed pose near a chosen point over
 * fMoveInte fixed updates, interpolating position, field of view and roll together. MovePos with
 * Vector3.zero returns to the overview and sets ViewAll to true; any other vector is an offset
 * from a base zoom position and sets ViewAll to false. DoFixedUpdate steps until the camera is
 * within one step of the target, then snaps every value to its final state and invokes the
 * callback.
 */
using UnityEngine;

public class LevelCamera : UBehaviorEx
{
    DoneCallBack DoneCall;
    Vector3 movePos;
    Vector3 moveRot;
    float moveFov;
    Camera levelCamera;
    bool moveDone;
    float fMoveInte;
    float fFieldOfView;
    Vector3 posDelta;
    Vector3 rotDelta;
    float fDisDelta;
    float fViewDelta;
    public bool ViewAll;

    void Awake()
    {
        Init();
    }

    public override void DoStart()
    { 
        if (bInit == false) Init();
    }

    public bool MoveDone
    {
        get { return moveDone; }
    }

    public override void DoDestroy()
    {
        base.DoDestroy();
        moveDone = true;
    }
    bool bInit = false;

    void Init()
    {
        ViewAll = true;
        // There are 15 steps per move, shared by position, field of view and roll.
        fMoveInte = 15f;
        moveFov = 0f;
        levelCamera = GetComponent<Camera>();
        levelCamera.depth = 0;
        levelCamera.orthographic = false;
        levelCamera.fieldOfView = 31f;
        transform.localPosition = new Vector3(90f, 43f, -14.2f);
        transform.localRotation = Quaternion.Euler(new Vector3(25f, -71f, -5f));
        moveDone = true;
        bInit = true;
    }

    public void MovePos(Vector3 vPos, DoneCallBack call = null)
    {
        if (bInit == false) Init();
        DoneCall = call;
        // Vector3.zero is reserved to mean "return to overview", so no zoom offset can be exactly
        // zero.
        if (vPos == Vector3.zero)
        {
            movePos = new Vector3(90f, 43, -14.2f);
            moveRot = new Vector3(25, -71f, -5f);
            moveFov = 30f;
            ViewAll = true;
            // Only the roll (z) changes between poses: from 0 to -5 when returning to the
            // overview, and from -5 to 0 when zooming, in 15 steps of 1/3 degree.
            rotDelta = new Vector3(0, 0, -5f / fMoveInte);
        }
        else
        {
            moveRot = new Vector3(25, -71f, 0);
            moveFov = 16f;
            ViewAll = false;
            // For example, an offset of (2,0,1) gives a target of (81,43,-13).
            movePos = new Vector3(79f, 43f, -14f) + vPos;
            rotDelta = new Vector3(0f, 0f, 5f / fMoveInte);
        }
        Vector3 vCurPos = gameObject.transform.localPosition;
        posDelta = (movePos - vCurPos) / fMoveInte;
        float fov = levelCamera.fieldOfView;
        fViewDelta = (moveFov - fov) / fMoveInte;
        fDisDelta = Vector3.Distance(movePos, vCurPos) / fMoveInte;
        moveDone = false;
    }
    public Vector3 GetRot(int index)
    {
        if (bInit == false) Init();
        // Init runs if needed, and the method returns zero for every index.
        return Vector3.zero;
    }

    public override void DoFixedUpdate()
    {
        if (moveDone == false)
        {
            Vector3 vloc = gameObject.transform.localPosition;
            Quaternion q = transform.localRotation;
            Vector3 angle = q.eulerAngles;
            if (angle.y < 0f) angle.y += 360f;
            if (angle.z < 0f) angle.z += 360f;

            // Adding rotDelta to the current Euler angles changes only the roll each step; pitch
            // and yaw are kept.
            Vector3 v = angle + rotDelta;
            // Only position distance decides when to stop. Field of view and rotation are then
            // forced to their exact targets, absorbing any drift.
            if (Vector3.Distance(vloc, movePos) > fDisDelta)
            {
                gameObject.transform.localPosition = vloc + posDelta;
                levelCamera.fieldOfView += fViewDelta;

                transform.localRotation = Quaternion.Euler(v);
            }
            else
            {
                gameObject.transform.localPosition = movePos;
                levelCamera.fieldOfView = moveFov;
                transform.localRotation = Quaternion.Euler(moveRot);
                moveDone = true;
                if (DoneCall != null) DoneCall();
            }
        }
    }
}
