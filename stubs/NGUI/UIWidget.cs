// Stand-in for NGUI: UIWidget, the base of every UI element (size, colour, depth, pivot), nothing drawn.
using UnityEngine;

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
    public enum AspectRatioSource { Free, BasedOnWidth, BasedOnHeight }

    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected Pivot mPivot = Pivot.Center;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected int mDepth;
    public bool autoResizeBoxCollider;
    public AspectRatioSource keepAspectRatio = AspectRatioSource.Free;
    public float aspectRatio = 1f;

    public Color color { get { return mColor; } set { mColor = value; } }

    public float alpha
    {
        get { return mColor.a; }
        set { Color c = mColor; c.a = value; mColor = c; }
    }

    public int width
    {
        get { return mWidth; }
        set
        {
            // With BasedOnHeight a new width is still taken and the height is kept, so the ratio
            // breaks, whereas NGUI ignores a new width in that mode.
            if (keepAspectRatio == AspectRatioSource.BasedOnWidth) SetDimensions(value, Mathf.RoundToInt(value / aspectRatio));
            else SetDimensions(value, mHeight);
        }
    }

    public int height
    {
        get { return mHeight; }
        set
        {
            // Likewise, a new height is taken under BasedOnWidth, whereas NGUI ignores it.
            if (keepAspectRatio == AspectRatioSource.BasedOnHeight) SetDimensions(Mathf.RoundToInt(value * aspectRatio), value);
            else SetDimensions(mWidth, value);
        }
    }

    public int depth { get { return mDepth; } set { mDepth = value; } }
    public Pivot pivot { get { return mPivot; } set { mPivot = value; } }
    public Vector2 pivotOffset { get { return NGUIMath.GetPivotOffset(mPivot); } }
    public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

    // The rectangle in local space (left, bottom, right, top) that the pivot puts around the transform.
    public virtual Vector4 drawingDimensions
    {
        get
        {
            Vector2 p = pivotOffset;
            float x0 = -p.x * mWidth, y0 = -p.y * mHeight;
            return new Vector4(x0, y0, x0 + mWidth, y0 + mHeight);
        }
    }

    // Bottom-left, top-left, top-right, bottom-right, as NGUI orders corners.
    public Vector3[] localCorners
    {
        get
        {
            Vector4 d = drawingDimensions;
            return new[] { new Vector3(d.x, d.y), new Vector3(d.x, d.w), new Vector3(d.z, d.w), new Vector3(d.z, d.y) };
        }
    }

    public Vector3[] worldCorners
    {
        get
        {
            Vector3[] c = localCorners;
            for (int i = 0; i < 4; i++) c[i] = transform.TransformPoint(c[i]);
            return c;
        }
    }

    // Nothing is drawn by the stand-in, so no widget has a draw call.
    public UIDrawCall drawCall { get { return null; } }

    public UIPanel panel { get { return NGUITools.FindInParents<UIPanel>(gameObject); } }

    public void SetDimensions(int w, int h)
    {
        mWidth = Mathf.Max(w, 2);
        mHeight = Mathf.Max(h, 2);
        if (autoResizeBoxCollider) ResizeCollider();
        OnResize();
    }

    protected virtual void OnResize() { }

    public void ResizeCollider()
    {
        // Only a 3D BoxCollider is resized here, whereas NGUI also resizes a BoxCollider2D.
        BoxCollider box = GetComponent<BoxCollider>();
        if (box == null) return;
        Vector4 d = drawingDimensions;
        box.center = new Vector3((d.x + d.z) * 0.5f, (d.y + d.w) * 0.5f, box.center.z);
        box.size = new Vector3(d.z - d.x, d.w - d.y, box.size.z);
    }

    public virtual void MakePixelPerfect()
    {
        Vector3 p = transform.localPosition;
        transform.localPosition = new Vector3(Mathf.Round(p.x), Mathf.Round(p.y), p.z);
        Vector3 s = transform.localScale;
        transform.localScale = new Vector3(Mathf.Sign(s.x), Mathf.Sign(s.y), 1f);
    }
}
