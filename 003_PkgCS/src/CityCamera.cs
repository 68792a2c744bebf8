/*
 * Animates a perspective camera's local position and field of view toward targets over a fixed
 * number of equal fixed-update steps. Init places the camera at a preset pose, and a coroutine
 * starts a move to a second preset position one second later. MovePos and MoveFov each divide the
 * remaining difference by fMoveInte to get a per-step delta. DoFixedUpdate applies those deltas
 * until each target is reached, and MoveDone stays false until both the position move and the
 * field-of-view move have finished.
 */
using UnityEngine;
using System;
using System.Collections;

public class CityCamera : UBehaviorEx
{
    DoneCallBack DoneCall;
    Vector3 movePos;
    Vector3 moveRot;
    Camera cityCamera;
    bool moveDone;
    float fMoveInte;
    float fFieldOfView;
    Vector3 posDelta;
    Vector3 rotDelta;
    float fDisDelta;
    float fovDelta;
    float moveFov;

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
        bMoveFov = false;
        bMovePos = false;
        // Each move takes about 20 fixed updates. For example, the startup move from (170,400,400)
        // to (60,220,200) gives posDelta (-5.5,-9,-10) per step.
        fMoveInte = 20f;
        moveFov = 0f;
        cityCamera = GetComponent<Camera>();
        cityCamera.depth = 0;
        cityCamera.orthographic = false;
        cityCamera.fieldOfView = 15f;
        transform.localPosition = new Vector3(170f, 400f, 400f);
        transform.localRotation = Quaternion.Euler(new Vector3(45f, -150f, 0f));
        moveDone = true;
        bInit = true;
        // The delayed move relies on moveDone and the deltas already being initialised above.
        StartCoroutine(WaitMove());
    }

    IEnumerator WaitMove()
    {
        yield return new WaitForSeconds(1f);
        MovePos(new Vector3(60f, 220f, 200f));
    }
    bool bMoveFov = false;
    bool bMovePos = false;
    public void SetFov(float fov)
    {
        // This is an immediate change with no animation: the offset is added to the current field
        // of view and clamped to 10..30, so 25 plus 10 gives 30.
        moveFov = cityCamera.fieldOfView + fov;
        if (moveFov > 30f) moveFov = 30f;
        if (moveFov < 10f) moveFov = 10f;
        cityCamera.fieldOfView = moveFov;
    }
    public void MoveFov(float fov)
    {
        moveFov = fov;
        if (moveFov > 30f) moveFov = 30f;
        if (moveFov < 10f) moveFov = 10f;
        // The delta is computed from the clamped target, so a request of 50 animates only up to
        // 30.
        fovDelta = (moveFov - cityCamera.fieldOfView) / fMoveInte;
        bMoveFov = true;
        moveDone = false;
    }
    public void MovePos(Vector3 vPos, DoneCallBack call = null)
    {
        if (bInit == false) Init();
        DoneCall = call;
        movePos = vPos;
        Vector3 vCurPos = gameObject.transform.localPosition;
        // The delta is taken from the current position, so calling again mid-move restarts a full
        // fMoveInte-step move from wherever the camera is.
        posDelta = (movePos - vCurPos) / fMoveInte;
        fDisDelta = Vector3.Distance(movePos, vCurPos) / fMoveInte;
        bMovePos = true;
        moveDone = false;
    }
    
    public override void DoFixedUpdate()
    {
        if (moveDone == true) return;
        if (bMovePos)
        {
            Vector3 vPos = gameObject.transform.localPosition;
            // The camera stops once it is within one step length of the target. It then snaps
            // exactly onto movePos so rounding never overshoots, and the callback fires on that
            // final step only.
            if (Vector3.Distance(vPos, movePos) > fDisDelta)
                gameObject.transform.localPosition = vPos + posDelta;
            else
            {
                bMovePos = false;
                gameObject.transform.localPosition = movePos;
                if (DoneCall != null) DoneCall();
            }
        }
        if (bMoveFov)
        {
            float fv = cityCamera.fieldOfView;
            // Absolute values are compared because fovDelta is negative when zooming in.
            if (Math.Abs(fv - moveFov) > Math.Abs(fovDelta))
                cityCamera.fieldOfView = fv + fovDelta;
            else
            {
                cityCamera.fieldOfView = moveFov;
                bMoveFov = false;
            }
        }
        // moveDone turns true only when neither animation is still running.
        if (bMoveFov == false && bMovePos == false) moveDone = true;
    }

    void ResetCameraPos()
    {
    }
}
