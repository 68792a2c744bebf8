/*
 * Fits the main camera to the bottom face of this object's BoxCollider and lays a 2D ground image
 * under the view. Awake stores the screen rectangle, reads the collider's bottom-face corners in
 * world space, and computes a camera position at a 60 degree pitch and the box's yaw. It moves the
 * camera there and projects the screen corners onto the horizontal plane through the box's
 * bottom-left corner. The child Ground2D is then placed and sized from that view, and nothing
 * happens without a main camera.
 */
using UnityEngine;
using LitJson;

public class DungeonCameraViewer : MonoBehaviour {

    public enum EBoxColliderPoint
    {
        EBLeftBottom = 1,
        EBLeftTop = 2,
        EBRightBottom = 3,
        EBRightTop = 4,
        EULeftBottom = 5,
        EULeftTop = 6,
        EURightBottom = 7,
        EURightTop = 8
    };

    const float maxAngel       = 60.0f;
    const float minAngel       = 45.0f;
    BoxCollider boxCollider    = null;

    bool draging               = false;
    bool onPeach               = false;
    bool bInit                 = false;
    Quaternion qCameraDir      = Quaternion.identity;
    Quaternion qTopCameraDir   = Quaternion.identity;
    float minCameraY           = 0.0f;
    /// <summary>
    /// Yaw of this object, reused as the camera's yaw so the view lines up with the box.
    /// </summary>
    float dragBoxAngle         = 0.0f;
    Vector2 startPos           = Vector2.zero;
    Vector3 vCameraMaxPos      = Vector3.zero;

    /// <summary>
    /// Four rectangle corners: in pixels for screenRect and in world space for the box rects.
    /// center is the midpoint of leftBottom and rightTop and only changes when RefreshCenter is
    /// called after the corners are set.
    /// </summary>
    public struct RectRotInfo
    {
        public Vector3 leftBottom;
        public Vector3 leftTop;
        public Vector3 rightBottm;
        public Vector3 rightTop;
        public Vector3 center;

        public void RefreshCenter()
        {
            center = (leftBottom + rightTop) / 2;
        }

        public void ShowDebugInfo()
        {
            Debug.DrawLine(leftBottom, leftTop);
            Debug.DrawLine(leftBottom, rightBottm);
            Debug.DrawLine(rightTop, rightBottm);
            Debug.DrawLine(rightTop, leftTop);
        }
    }

    /// <summary>
    /// dragboxRect holds the collider's bottom-face corners; dragboxRectResize holds the screen
    /// corners projected onto the ground plane for the current camera pose.
    /// </summary>
    RectRotInfo screenRect;
    RectRotInfo dragboxRect;
    RectRotInfo dragboxRectResize;

    Ground2D ground = null;
    Mesh mesh = null;

    /// <summary>
    /// Builds the chosen corner from center plus or minus size/2 and transforms it with the
    /// collider's transform. EB values lie on the min-y face and EU values on the max-y face,
    /// Left/Right pick min/max x, and Bottom/Top pick min/max z. A null collider returns
    /// Vector3.zero.
    /// </summary>
    public static Vector3 GetBoxColliderPoint(BoxCollider collder, DungeonCameraViewer.EBoxColliderPoint index)
    {
        if (null != collder)
        {
            Vector3 minPos = collder.center - collder.size / 2;
            Vector3 maxPos = collder.center + collder.size / 2;
            switch (index)
            {
                case DungeonCameraViewer.EBoxColliderPoint.EBLeftBottom:
                    return collder.transform.localToWorldMatrix.MultiplyPoint(minPos);
                case DungeonCameraViewer.EBoxColliderPoint.EBLeftTop:
                    return collder.transform.localToWorldMatrix.MultiplyPoint(new Vector3(minPos.x, minPos.y, maxPos.z));
                case DungeonCameraViewer.EBoxColliderPoint.EBRightBottom:
                    return collder.transform.localToWorldMatrix.MultiplyPoint(new Vector3(maxPos.x, minPos.y, minPos.z));
                case DungeonCameraViewer.EBoxColliderPoint.EBRightTop:
                    return collder.transform.localToWorldMatrix.MultiplyPoint(new Vector3(maxPos.x, minPos.y, maxPos.z));
                case DungeonCameraViewer.EBoxColliderPoint.EULeftBottom:
                    return collder.transform.localToWorldMatrix.MultiplyPoint(new Vector3(minPos.x, maxPos.y, minPos.z));
                case DungeonCameraViewer.EBoxColliderPoint.EULeftTop:
                    return collder.transform.localToWorldMatrix.MultiplyPoint(new Vector3(minPos.x, maxPos.y, maxPos.z));
                case DungeonCameraViewer.EBoxColliderPoint.EURightBottom:
                    return collder.transform.localToWorldMatrix.MultiplyPoint(new Vector3(maxPos.x, maxPos.y, minPos.z));
                case DungeonCameraViewer.EBoxColliderPoint.EURightTop:
                    return collder.transform.localToWorldMatrix.MultiplyPoint(maxPos);
            }
        }

        return Vector3.zero;
    }

    /// <summary>
    /// RefreshScreenCoord runs first because the ray casts in DoInit read screenRect.
    /// </summary>
    public void Awake()
    {
        RefreshScreenCoord();
        DoInit();
    }

    /// <summary>
    /// Order matters: CalMaxCameraPos uses the box corners and yaw read above. RecalBoxSize and
    /// Set2DGround cast rays from the camera, so they run only after its new pose is set. Without a
    /// BoxCollider the box rect stays at zero and the yaw at 0.
    /// </summary>
    public void DoInit()
    {
        if (null != Camera.main)
        {
            ground = GetComponentInChildren<Ground2D>();
            boxCollider = GetComponent<BoxCollider>();

            if (null != boxCollider)
            {
                dragboxRect.leftBottom  = GetBoxColliderPoint(boxCollider, DungeonCameraViewer.EBoxColliderPoint.EBLeftBottom);
                dragboxRect.leftTop     = GetBoxColliderPoint(boxCollider, DungeonCameraViewer.EBoxColliderPoint.EBLeftTop);
                dragboxRect.rightBottm  = GetBoxColliderPoint(boxCollider, DungeonCameraViewer.EBoxColliderPoint.EBRightBottom);
                dragboxRect.rightTop    = GetBoxColliderPoint(boxCollider, DungeonCameraViewer.EBoxColliderPoint.EBRightTop);
                dragboxRect.RefreshCenter();

                minCameraY = GetBoxColliderPoint(boxCollider, DungeonCameraViewer.EBoxColliderPoint.EULeftTop).y;
                dragBoxAngle = transform.rotation.eulerAngles.y;
            }

            qCameraDir              = Camera.main.transform.rotation;
            vCameraMaxPos           = CalMaxCameraPos();

            Camera.main.transform.rotation = GetRotationByAngle(maxAngel, dragBoxAngle);
            Camera.main.transform.position = vCameraMaxPos;
            
            RecalBoxSize();
            Set2DGround();
        }
    }

    /// <summary>
    /// Puts the ground where the screen-centre ray meets the ground plane. It then cuts the two
    /// bottom-corner rays with a plane facing the camera through that point, and the distance
    /// between the hits becomes the x scale. A missed ray leaves its point at zero.
    /// </summary>
    private void Set2DGround()
    {
        if (null != ground)
        {
            Plane plane = new Plane(Vector3.up, dragboxRect.leftBottom);
            Ray ray = Camera.main.ScreenPointToRay(screenRect.center);
            float fRet = 0;
            if (plane.Raycast(ray, out fRet))
            {
                ground.transform.position = ray.GetPoint(fRet);
            }

            plane = new Plane(Camera.main.transform.forward, ground.transform.position);
            ray = Camera.main.ScreenPointToRay(screenRect.leftBottom);
            Vector3 leftBottom = Vector3.zero;
            if (plane.Raycast(ray, out fRet))
            {
                leftBottom = ray.GetPoint(fRet);
            }

            ray = Camera.main.ScreenPointToRay(screenRect.rightBottm);
            Vector3 rightbottom = Vector3.zero;
            if (plane.Raycast(ray, out fRet))
            {
                rightbottom = ray.GetPoint(fRet);
            }

            ground.transform.localScale = new Vector3((rightbottom - leftBottom).magnitude, 1, 1);

            ground.Init();
            ground.Update();
        }
    }

    private Quaternion GetRotationByAngle(float anglex, float angley, float anglez = 0)
    {
        Quaternion q = new Quaternion();
        q.eulerAngles = new Vector3(anglex, angley, anglez);
        return q;
    }

    private void RefreshScreenCoord()
    {
        Vector3 bottomLeft = Vector3.zero;
        Vector3 topRight = new Vector2(Screen.width, Screen.height);

        screenRect.leftBottom   = new Vector3(bottomLeft.x, bottomLeft.y, 0.0f);
        screenRect.leftTop      = new Vector3(bottomLeft.x, topRight.y, 0.0f);
        screenRect.rightTop     = new Vector3(topRight.x, topRight.y, 0.0f);
        screenRect.rightBottm   = new Vector3(topRight.x, bottomLeft.y, 0.0f);
        screenRect.RefreshCenter();
    }

    /// <summary>
    /// Updates screenRect only; the camera and ground keep their values until DoInit runs again.
    /// </summary>
    public void SetScreenRect(Vector2 size)
    {
        Vector3 bottomLeft = Vector3.zero;
        Vector3 topRight = size;

        screenRect.leftBottom = new Vector3(bottomLeft.x, bottomLeft.y, 0.0f);
        screenRect.leftTop = new Vector3(bottomLeft.x, topRight.y, 0.0f);
        screenRect.rightTop = new Vector3(topRight.x, topRight.y, 0.0f);
        screenRect.rightBottm = new Vector3(topRight.x, bottomLeft.y, 0.0f);
        screenRect.RefreshCenter();
    }

    /// <summary>
    /// Projects each screen corner onto the ground plane; a ray parallel to the plane or pointing
    /// away from it leaves that corner's previous value.
    /// </summary>
    private void RecalBoxSize()
    {
        Plane plane = new Plane(Vector3.up, dragboxRect.leftBottom);
        float enter = 0.0f;

        Ray ray = Camera.main.ScreenPointToRay(screenRect.leftBottom);
        if (plane.Raycast(ray, out enter))
        {
            dragboxRectResize.leftBottom = ray.GetPoint(enter);
        }

        ray = Camera.main.ScreenPointToRay(screenRect.leftTop);
        if (plane.Raycast(ray, out enter))
        {
            dragboxRectResize.leftTop = ray.GetPoint(enter);
        }

        ray = Camera.main.ScreenPointToRay(screenRect.rightTop);
        if (plane.Raycast(ray, out enter))
        {
            dragboxRectResize.rightTop = ray.GetPoint(enter);
        }

        ray = Camera.main.ScreenPointToRay(screenRect.rightBottm);
        if (plane.Raycast(ray, out enter))
        {
            dragboxRectResize.rightBottm = ray.GetPoint(enter);
        }
    }

    /// <summary>
    /// Turns the camera to the target pitch and yaw only to read ray directions, which depend on
    /// rotation and not position. Each direction is reversed and started at a box corner, so it
    /// points back toward where the camera would sit for that corner to land on that screen corner.
    /// Two corner pairings give two candidates; the original rotation is restored and the higher
    /// candidate is returned.
    /// </summary>
    private Vector3 CalMaxCameraPos()
    {
        Plane plane             = new Plane(Vector3.up, dragboxRect.leftBottom);
        Quaternion curRotation  = Camera.main.transform.rotation;

        Quaternion q            = GetRotationByAngle(maxAngel, dragBoxAngle);
        Camera.main.transform.rotation = q;
        qTopCameraDir = q;

        Ray ray0 = Camera.main.ScreenPointToRay(screenRect.leftBottom);
        ray0.origin = dragboxRect.leftBottom;
        ray0.direction = ray0.direction * -1;

        Ray ray1 = Camera.main.ScreenPointToRay(screenRect.rightBottm);
        ray1.origin = dragboxRect.rightBottm;
        ray1.direction = ray1.direction * -1;
        Vector3 line0Pt = GetRayIntersection(ray0, ray1);

        Ray ray0_ = Camera.main.ScreenPointToRay(screenRect.leftTop);
        ray0_.origin = dragboxRect.leftBottom;
        ray0_.direction = ray0_.direction * -1;

        Ray ray1_ = Camera.main.ScreenPointToRay(screenRect.leftBottom);
        ray1_.origin = dragboxRect.rightBottm;
        ray1_.direction = ray1_.direction * -1;
        Vector3 line1Pt = GetRayIntersection(ray0_, ray1_);

        Camera.main.transform.rotation = curRotation;

        if (line0Pt.y > line1Pt.y)
        {
            return line0Pt;
        }

        return line1Pt;
    }

    /// <summary>
    /// Walks along raya to the point whose projection on the line between the origins is the
    /// midpoint; rayb supplies only its origin. For origins 10 apart and raya at 60 degrees to that
    /// line, the distance is 5 / 0.5 = 10. If raya is perpendicular to that line, dotValue is 0 and
    /// the distance becomes infinite.
    /// </summary>
    private Vector3 GetRayIntersection(Ray raya, Ray rayb)
    {
        Vector3 originDir = rayb.origin - raya.origin;
        float originLenght = originDir.magnitude / 2;

        Vector3 pt0 = raya.GetPoint(5);
        Vector3 dir0 = pt0 - raya.origin;

        float dotValue = Vector3.Dot(dir0, originDir.normalized);

        float tmpLenght = originLenght / dotValue * 5;
        return raya.GetPoint(tmpLenght);
    }

    /// <summary>
    /// Replaces the ground mesh with a quad whose vertices are the given world-space corners. The
    /// transform is reset first so those positions are not moved again. The two triangles share the
    /// leftTop-rightBottm diagonal.
    /// </summary>
    private void RefreshGroudMesh(RectRotInfo rect)
    {
        ground.transform.rotation = Quaternion.identity;
        ground.transform.localScale = Vector3.one;
        ground.transform.position = Vector3.zero;

        ground.GetComponent<MeshFilter>().mesh = mesh = new Mesh();
        Vector3[] vectors = { rect.leftTop, rect.leftBottom, rect.rightBottm, rect.rightTop };
        Vector2[] uv = { new Vector2(0, 1), new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 1) };
        int[] triangles = {0, 2, 1, 
                           0, 3, 2};
        mesh.vertices = vectors;
        mesh.uv = uv;
        mesh.triangles = triangles;
        mesh.RecalculateBounds();
    }
}
