// Stand-in for NGUI: UIAnchor, keeps an object at a side of its container widget or of the screen.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
    public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }

    public Side side = Side.Center;
    public UIWidget container;
    public Vector2 relativeOffset = Vector2.zero;
    public Vector2 pixelOffset = Vector2.zero;
    public bool runOnlyOnce = true;

    void Update()
    {
        float sw = Screen.width * 0.5f, sh = Screen.height * 0.5f;
        // Without a container, the screen is taken as centred on the parent's origin in pixels,
        // while NGUI maps the sides through the UI camera.
        Vector4 r = container != null ? container.drawingDimensions : new Vector4(-sw, -sh, sw, sh);
        float ax = side == Side.BottomLeft || side == Side.Left || side == Side.TopLeft ? 0f : side == Side.TopRight || side == Side.Right || side == Side.BottomRight ? 1f : 0.5f;
        float ay = side == Side.BottomLeft || side == Side.Bottom || side == Side.BottomRight ? 0f : side == Side.TopLeft || side == Side.Top || side == Side.TopRight ? 1f : 0.5f;
        Vector3 p = new Vector3(r.x + (ax + relativeOffset.x) * (r.z - r.x) + pixelOffset.x, r.y + (ay + relativeOffset.y) * (r.w - r.y) + pixelOffset.y, 0f);
        Transform space = container != null ? container.transform : transform.parent;
        if (space != null) p = space.TransformPoint(p);
        transform.position = new Vector3(p.x, p.y, transform.position.z);
        if (runOnlyOnce) enabled = false;
    }
}
