/*
 * Orbits the main camera around a focus object while the mouse is dragged. The first mouse-down
 * runs Init, which records the camera's distance and starting angles relative to gCenter (or a
 * descendant named Camdot) and turns the camera to face it over half a second. Later mouse moves
 * add scaled, clamped yaw and pitch to those starting angles and place the camera on a sphere of
 * that radius, looking at the centre. Update keeps the centre position current, and a drag
 * switches off CameraCtr shaking until the mouse is released.
 */
using UnityEngine;
using System.Collections;
public class BossCamera : UBehaviorEx
{
    public bool bInit = false;
    Vector2 startPos = Vector2.zero;
    public GameObject gCenter;//移动中心
    public bool draging = false;
    Vector3 _pos;
    /// <summary>
    /// Camera-to-centre distance captured by Init; every drag keeps the camera at this radius.
    /// </summary>
    float length = 0;
    /// <summary>
    /// Accumulated drag angles in degrees relative to beginAngel: x is added to yaw and y to pitch.
    /// Both are clamped to the Xmin..Xmax and Ymin..Ymax fields and reset to zero by Init.
    /// </summary>
    Vector2 rotation = Vector2.zero;
    /// <summary>
    /// Euler angles of the rotation taking world forward onto the centre-to-camera vector at Init,
    /// so zero drag reproduces the starting pose.
    /// </summary>
    Vector3 beginAngel = Vector3.zero;
    public float Xmax = 38;
    public float Xmin = -45;
    public float Ymax = 20;
    public float Ymin = 0;

    void Update()
    {

        if (gCenter != null)
        {
            // Refreshed every frame so the orbit follows a moving centre.
            _pos = gCenter.transform.position;
        }
    }
    Vector3 mainPos;
    Quaternion mainRotation;

    public override void DoEnable()
    {
        if (AppGame.Instance() != null)
        {
            AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseDown, InputLayerJ2.EFirst, BeginDrag);
            AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EFirst, EndDrag);
            AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseMove, InputLayerJ2.EFirst, DoDrag);
        }
    }


    public override void DoDisable()
    {
        if (AppGame.Instance() != null)
        {
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseDown, InputLayerJ2.EFirst, BeginDrag);
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EFirst, EndDrag);
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseMove, InputLayerJ2.EFirst, DoDrag);
        }
    }

    bool BeginDrag(Vector2 coord)
    {
        Init();

        Camera mainCamera = Camera.main;

        if (mainCamera)
        {
            CameraCtr ctr = mainCamera.transform.GetComponent<CameraCtr>();
            // Shake is switched off for the drag so it does not move the camera while the orbit
            // places it; EndDrag switches it back on.
            if (ctr) ctr.isShakeCameraEnabel = false;            
        }

        startPos = coord;
        draging = true;

        return false;
    }


    bool EndDrag(Vector2 coord)
    {

        Camera mainCamera = Camera.main;
        if (mainCamera)
        {
            CameraCtr ctr = mainCamera.transform.GetComponent<CameraCtr>();
            if (ctr) ctr.isShakeCameraEnabel = true;
        }

        draging = false;

        return false;
    }

    bool DoDrag(Vector2 coord)
    {
        // Moves can arrive with no press, and Init may have returned early, so nothing happens
        // until both flags are set.
        if (!draging || !bInit)
        {
            return false;
        }
        // The input delta is scaled to degrees: a move of 100 in x adds 4 to rotation.x, which is
        // 4 degrees of yaw.
        Vector2 offset = (coord - startPos) * 0.04f;



        // The start point advances on every move, so each delta is measured from the last move,
        // not from the press.
        startPos = coord;
        rotation += offset;

        // Example: a rotation.x of 40 is cut to 38, and a rotation.y below 0 is raised to 0, so
        // pitch can only move up to 20 degrees one way from the start angle.
        rotation.x = Mathf.Min(Xmax, rotation.x);
        rotation.x = Mathf.Max(Xmin, rotation.x);

        rotation.y = Mathf.Min(Ymax, rotation.y);
        rotation.y = Mathf.Max(Ymin, rotation.y);

        // Pitch goes in the Euler x slot and yaw in the y slot; roll stays zero.
        Quaternion appendRotation = Quaternion.Euler(rotation.y + beginAngel.x, rotation.x + beginAngel.y, 0);

        Vector3 orignalDir = Vector3.forward * length;
        // Rotating forward*length by the combined angles gives the centre-to-camera offset; at
        // zero drag this is the offset measured in Init.
        Vector3 dir = appendRotation * orignalDir;
        Vector3 position = dir + _pos;
        Camera.main.transform.position = position;
        Camera.main.transform.forward = _pos - position;


        return false;

    }

    public void Init()
    {
        // Returns without setting bInit when there is no centre or no main camera, so the next
        // press tries again.
        if (bInit || null == gCenter) return;

        if (null == Camera.main) return;

        // A descendant named Camdot, when present, replaces gCenter as the focus from then on.
        if (FindGameChildObject(gCenter, "Camdot") != null)
        {
            gCenter = FindGameChildObject(gCenter, "Camdot");
        }
        _pos = gCenter.transform.position;

        length = (Camera.main.transform.position - _pos).magnitude;

        beginAngel = Quaternion.FromToRotation(Vector3.forward, Camera.main.transform.position - _pos).eulerAngles;
        bInit = true;

        // The camera is pointed at the centre only to read the look-at Euler angles, then its old
        // facing is restored so the coroutine can tween from it.
        Vector3 dir = Camera.main.transform.forward;
        Camera.main.transform.forward = _pos - Camera.main.transform.position;
        Vector3 euler = Camera.main.transform.rotation.eulerAngles;
        Camera.main.transform.forward = dir;
        

        // The target position equals the current one, so the tween only turns the camera toward
        // the centre.
        StartCoroutine(AsynMoveCamera(Camera.main.transform.position, euler, 0.5f));
        
        rotation = Vector2.zero;
    }

    public override void DoUpdate()
    {
        ShowDebugInfo();
    }

    void ShowDebugInfo()
    {
        if (gCenter != null && Camera.main != null)
        {
            // Debug lines start at the world origin, not at the centre: white is the unrotated
            // radius vector and green is the same vector after the current drag rotation.
            Quaternion appendRotation = Quaternion.Euler(rotation.y + beginAngel.x, rotation.x + beginAngel.y, 0);

            Vector3 toward = Vector3.forward * length;
            Vector3 dir = appendRotation * toward;

            Debug.DrawLine(Vector3.zero, toward, Color.white);
            Debug.DrawLine(Vector3.zero, dir, Color.green);
        }
    }



    #region 飞向boss

    /// <summary>
    /// Tweens camera position and Euler angles linearly over time seconds, one step per frame.
    /// </summary>
    IEnumerator AsynMoveCamera(Vector3 destpos, Vector3 destangle, float time)
    {
        float dt = 0f;

        // draging stays true for the whole tween and is cleared at its end, whatever the mouse is
        // doing.
        draging = true;

        Vector3 begin = Camera.main.transform.position;
        Vector3 beangle = Camera.main.transform.rotation.eulerAngles;

        while (dt < time)
        {
            dt += Time.deltaTime;

            float per = dt / time;

            Camera.main.transform.position = Vector3.Lerp(begin, destpos, per);

            Camera.main.transform.rotation = Quaternion.Euler(Vector3.Lerp(beangle, destangle, per));

            yield return 1;

        }

        // Lerp clamps per at 1, and this snap sets the exact target after the loop.
        Camera.main.transform.position = destpos;

        Camera.main.transform.rotation = Quaternion.Euler(destangle);

        draging = false;
        mainPos = Camera.main.transform.position;
        mainRotation = Quaternion.Euler(destangle);
    }


    #endregion

    /// <summary>
    /// Depth-first search that checks the node itself before its children and returns the first
    /// match, or null.
    /// </summary>
    private GameObject FindGameChildObject(GameObject parent, string targetName)
    {
        if (parent != null && targetName != null)
        {
            if (parent.name == targetName)
            {
                return parent;
            }
            for (int i = 0; i < parent.transform.childCount; i++)
            {
                GameObject found = FindGameChildObject(parent.transform.GetChild(i).gameObject, targetName);
                if (found)
                    return found;
            }
        }
        return null;
    }
}
