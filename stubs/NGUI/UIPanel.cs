// Stand-in for NGUI: UIPanel, the clipping region, depth and alpha of the widgets under it.
using UnityEngine;

public class UIPanel : UIRect
{
    public enum Clipping { None, TextureMask, SoftClip, ConstrainButDontClip }
    public delegate void OnClippingMoved(UIPanel panel);

    public OnClippingMoved onClipMove;
    public bool cullWhileDragging = true;
    public bool softBorderPadding = true;
    public bool showInPanelTool = true;

    [SerializeField] float mAlpha = 1f;
    [SerializeField] int mDepth;
    [SerializeField] Clipping mClipping = Clipping.None;
    [SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
    [SerializeField] Vector2 mClipSoftness = new Vector2(4f, 4f);
    [SerializeField] Vector2 mClipOffset = Vector2.zero;

    public float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
    public int depth { get { return mDepth; } set { mDepth = value; } }
    public Clipping clipping { get { return mClipping; } set { mClipping = value; } }
    public Vector2 clipSoftness { get { return mClipSoftness; } set { mClipSoftness = value; } }
    public Transform cachedTransform { get { return transform; } }

    // Centre x, y and size w, h of the clip area in the panel's space, before the offset.
    public Vector4 baseClipRegion { get { return mClipRange; } set { mClipRange = value; } }

    public Vector2 clipOffset
    {
        get { return mClipOffset; }
        set
        {
            if (Mathf.Abs(mClipOffset.x - value.x) < 0.001f && Mathf.Abs(mClipOffset.y - value.y) < 0.001f) return;
            mClipOffset = value;
            if (onClipMove != null) onClipMove(this);
        }
    }

    // The visible area: the clip region moved by the offset; without clipping, the screen.
    public Vector4 finalClipRegion
    {
        get
        {
            if (mClipping == Clipping.None) return new Vector4(0f, 0f, Screen.width, Screen.height);
            return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, mClipRange.z, mClipRange.w);
        }
    }

    // Bottom-left, top-left, top-right, bottom-right of the visible area in world space.
    public Vector3[] worldCorners
    {
        get
        {
            Vector4 cr = finalClipRegion;
            float x0 = cr.x - cr.z * 0.5f, y0 = cr.y - cr.w * 0.5f, x1 = x0 + cr.z, y1 = y0 + cr.w;
            Transform t = transform;
            return new[] { t.TransformPoint(x0, y0, 0f), t.TransformPoint(x0, y1, 0f), t.TransformPoint(x1, y1, 0f), t.TransformPoint(x1, y0, 0f) };
        }
    }

    // The shift that brings content spanning min..max into the visible area, on the axes asked for.
    public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max, bool horizontal = true, bool vertical = true)
    {
        Vector4 cr = finalClipRegion;
        Vector2 minArea = new Vector2(cr.x - cr.z * 0.5f, cr.y - cr.w * 0.5f);
        Vector2 maxArea = new Vector2(cr.x + cr.z * 0.5f, cr.y + cr.w * 0.5f);
        if (softBorderPadding && mClipping == Clipping.SoftClip) { minArea += mClipSoftness; maxArea -= mClipSoftness; }
        Vector2 offset = NGUIMath.ConstrainRect(min, max, minArea, maxArea);
        return new Vector3(horizontal ? offset.x : 0f, vertical ? offset.y : 0f, 0f);
    }
}
