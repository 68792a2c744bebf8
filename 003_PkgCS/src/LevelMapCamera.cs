/*
 * Moves a camera between seven preset poses, indexed 0 to 6, each with a position, an Euler
 * rotation, a field of view and an orthographic size, in fMoveInte equal fixed-update steps. Init
 * fills the tables and snaps to pose 0. MovePos computes per-step deltas from the camera's current
 * state, and DoFixedUpdate applies them until the camera is within one step of the target, then
 * snaps. Pose 0 is perspective and every other index switches to orthographic.
 */
using UnityEngine;

public class LevelMapCamera : UBehaviorEx
{
    Vector3 cameraPos;
    Vector3 movePos;
    Vector3 moveRot;
    Camera levelCamera;
    bool moveDone;
    bool moveView;

    float fMoveInte;
    float fieldOfView;
    float ortho;
    float orthoDelta;
    Vector3 rotDelta;
    Vector3 posDelta;    
    float fViewDelta;
    float fDisDelta;
    Vector3[] mPos;
    public Vector3[] mRot;
    float[] fFieldOfView;
    float[] fOrtho;
    int destIndex;

    /// <summary>
    /// There is no Awake here, so the tables exist only after DoStart or a public call triggers
    /// Init.
    /// </summary>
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
        fViewDelta = 0;
        fMoveInte = 22f;
        destIndex = 0;
        ortho = 0f;
        levelCamera = GetComponent<Camera>();
        mPos = new Vector3[]
        {
            new Vector3(51.9f, 100, 22.5f),
            new Vector3(-10, 100, 12),
            Vector3.zero,
            Vector3.zero,
            new Vector3(47.37f, 100, -8.8f),
            new Vector3(53.2f, 100, -51.6f),
            new Vector3(83.3f, 100, 9.9f),
        };
        // mRot is public, so entries can be edited after Init.
        mRot = new Vector3[]
        {
            new Vector3(80f, .38f, 0),
            new Vector3(0f, 0f, 0),
            Vector3.zero,
            Vector3.zero,
            new Vector3(53.2f, -51.1f, 0),
            new Vector3(49.3f, -38.6f, 0),
            new Vector3(43.4f, -89.8f, 0),
        };
        // The first entries of fFieldOfView and fOrtho differ (75 and 72); the remaining entries
        // are equal.
        fFieldOfView = new float[]
        {
            75, 16f, 18f, 10f, 12f, 12f, 13f, 
        };
        fOrtho = new float[]
        {
           72, 16f, 18f, 10f, 12f, 12f, 13f, 
        };
        moveDone = true;
        moveView = false;
        bInit = true;
        SetPos(0);
    }

    public void SetPos(int index)
    {
        if (bInit == false) Init();
        // Indices of 7 or more are ignored.
        if (index >= fFieldOfView.Length) return;
        // The orthographic size is taken from fFieldOfView rather than fOrtho; this only matters
        // for index 0.
        levelCamera.orthographicSize = fFieldOfView[index];
        transform.localPosition = mPos[index];
        transform.localRotation = Quaternion.Euler(mRot[index]);
    }
    
    public void MovePos(int index)
    {
        if (bInit == false) Init();
        if (index >= fFieldOfView.Length) return;
        destIndex = index;
        moveDone = false;
        moveView = true;
        fieldOfView = fFieldOfView[index];
        ortho = fOrtho[index];
        movePos = mPos[index];
        moveRot = mRot[index];
        // The projection switches at the start of the move rather than at the end.
        levelCamera.orthographic = (index > 0);
        Vector3 vCurPos = gameObject.transform.localPosition;
        posDelta = (movePos - vCurPos) / fMoveInte;
        float fov = levelCamera.fieldOfView;
        fViewDelta = (fieldOfView - fov) / fMoveInte;
        float orth = levelCamera.orthographicSize;        
        orthoDelta = (ortho - orth) / fMoveInte;
        cameraPos = gameObject.transform.localPosition;
        fDisDelta = Vector3.Distance(cameraPos, movePos) / fMoveInte;
        Quaternion q = transform.localRotation;
        Vector3 angle = q.eulerAngles;
        // eulerAngles gives yaw in 0..360. Shifting values above 180 to negative lets the delta
        // head toward table yaws such as -51.1 directly; a current yaw of 308.9 becomes -51.1.
        if (angle.y > 179.99f) angle.y -= 360f;
        // Only yaw is unwrapped. Pitch and roll are interpolated from their raw 0..360 values.
        rotDelta = (moveRot - angle) / fMoveInte;  
    }
    public Vector3 GetRot(int index)
    {
        if (bInit == false) Init();
        if (index < mRot.Length) return mRot[index];
        return Vector3.zero;
    }

    public override void DoFixedUpdate()
    {
        if (moveDone == false)
        {
            cameraPos = gameObject.transform.localPosition;
            Quaternion q = transform.localRotation;
            Vector3 angle = q.eulerAngles;
            // The same unwrap is applied here so each step adds rotDelta to an angle in the range
            // it was computed from.
            if (angle.y > 179.99f) angle.y -= 360f;
            Vector3 v = angle + rotDelta;
            // Position distance alone ends the move. At that point field of view, orthographic
            // size and rotation are set exactly, absorbing any accumulated error.
            if (Vector3.Distance(cameraPos, movePos) > fDisDelta)
            {
                gameObject.transform.localPosition = new Vector3(cameraPos.x + posDelta.x, cameraPos.y + posDelta.y, cameraPos.z + posDelta.z);
                levelCamera.fieldOfView += fViewDelta;
                levelCamera.orthographicSize += orthoDelta;
                transform.localRotation = Quaternion.Euler(v);
            }
            else
            {
                gameObject.transform.localPosition = movePos;
                levelCamera.fieldOfView = fieldOfView;
                levelCamera.orthographicSize = ortho;
                transform.localRotation = Quaternion.Euler(moveRot);
                moveDone = true;
            }
        }
    }
}
