// Stand-in for NGUI: UIScrollView, moves its panel's content (position against clip offset) within the content bounds.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }
    public enum DragEffect { None, Momentum, MomentumAndSpring }
    public delegate void OnDragNotification();

    public Movement movement = Movement.Horizontal;
    public DragEffect dragEffect = DragEffect.MomentumAndSpring;
    public bool restrictWithinPanel = true;
    public Vector2 customMovement = new Vector2(1f, 0f);
    public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;
    public Vector3 currentMomentum = Vector3.zero;

    public OnDragNotification onDragFinished;
    public OnDragNotification onMomentumMove;
    public OnDragNotification onStoppedMoving;

    UIPanel mPanel;
    Bounds mBounds;
    bool mCalculatedBounds, mPressed, mMoving;

    public UIPanel panel { get { if (mPanel == null) mPanel = GetComponent<UIPanel>(); return mPanel; } }

    public Bounds bounds
    {
        get
        {
            if (!mCalculatedBounds) { mCalculatedBounds = true; mBounds = NGUIMath.CalculateRelativeWidgetBounds(transform, transform); }
            return mBounds;
        }
    }

    // The visible area in the scroll view's space.
    public Rect clipRange
    {
        get
        {
            Vector4 cr = panel != null ? panel.finalClipRegion : Vector4.zero;
            return new Rect(cr.x - cr.z * 0.5f, cr.y - cr.w * 0.5f, cr.z, cr.w);
        }
    }

    public bool canMoveHorizontally
    {
        get { return movement == Movement.Horizontal || movement == Movement.Unrestricted || movement == Movement.Custom && customMovement.x != 0f; }
    }

    public bool canMoveVertically
    {
        get { return movement == Movement.Vertical || movement == Movement.Unrestricted || movement == Movement.Custom && customMovement.y != 0f; }
    }

    public void InvalidateBounds() { mCalculatedBounds = false; }

    public void ResetPosition()
    {
        InvalidateBounds();
        Vector2 pv = NGUIMath.GetPivotOffset(contentPivot);
        SetDragAmount(pv.x, 1f - pv.y, false);
    }

    // Shows the part of the content at x (0 left .. 1 right) and y (0 top .. 1 bottom); recalculateBounds
    // measures the content again first (after rows were added or laid out).
    public virtual void SetDragAmount(float x, float y, bool updateScrollbars, bool recalculateBounds = false)
    {
        // The updateScrollbars argument is ignored in this stub; NGUI also moves the attached
        // scroll bars when it is true.
        if (recalculateBounds) InvalidateBounds();
        UIPanel p = panel;
        if (p == null) return;
        SpringPanel sp = GetComponent<SpringPanel>();
        if (sp != null) sp.enabled = false;
        Bounds b = bounds;
        if (b.min.x == b.max.x || b.min.y == b.max.y) return;
        Vector4 clip = p.finalClipRegion;
        float hx = clip.z * 0.5f, hy = clip.w * 0.5f;
        float left = b.min.x + hx, right = b.max.x - hx, bottom = b.min.y + hy, top = b.max.y - hy;
        if (p.clipping == UIPanel.Clipping.SoftClip)
        {
            left -= p.clipSoftness.x; right += p.clipSoftness.x;
            bottom -= p.clipSoftness.y; top += p.clipSoftness.y;
        }
        float cx = Mathf.Lerp(left, right, x), cy = Mathf.Lerp(top, bottom, y);
        MoveRelative(new Vector3(canMoveHorizontally ? clip.x - cx : 0f, canMoveVertically ? clip.y - cy : 0f, 0f));
    }

    // Moves the content by `relative` in the panel's space; the clip region stays where it is on screen.
    public virtual void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        UIPanel p = panel;
        if (p != null) p.clipOffset = new Vector2(p.clipOffset.x - relative.x, p.clipOffset.y - relative.y);
    }

    public bool RestrictWithinBounds(bool instant) { return RestrictWithinBounds(instant, true, true); }

    public bool RestrictWithinBounds(bool instant, bool horizontal, bool vertical)
    {
        UIPanel p = panel;
        if (p == null) return false;
        Bounds b = bounds;
        Vector3 constraint = p.CalculateConstrainOffset(b.min, b.max);
        if (!horizontal) constraint.x = 0f;
        if (!vertical) constraint.y = 0f;
        if (constraint.sqrMagnitude <= 0.1f) return false;
        if (!instant && dragEffect == DragEffect.MomentumAndSpring)
            SpringPanel.Begin(p.gameObject, transform.localPosition + constraint, 13f);
        else
            MoveRelative(constraint);
        return true;
    }

    // Touch handling, fed by UIDragScrollView on the content.
    public void Press(bool pressed)
    {
        if (!enabled || !gameObject.activeInHierarchy) return;
        mPressed = pressed;
        if (pressed)
        {
            SpringPanel sp = GetComponent<SpringPanel>();
            if (sp != null) sp.enabled = false;
            currentMomentum = Vector3.zero;
            InvalidateBounds();
            return;
        }
        // No momentum follows a release in this stub, so the content stays where the drag left it
        // apart from this spring back; NGUI first lets it glide by currentMomentum.
        if (restrictWithinPanel) RestrictWithinBounds(dragEffect == DragEffect.None, canMoveHorizontally, canMoveVertically);
        if (onDragFinished != null) onDragFinished();
        if (mMoving) { mMoving = false; if (onStoppedMoving != null) onStoppedMoving(); }
    }

    public void Drag(Vector2 delta)
    {
        if (!mPressed || !enabled) return;
        // The delta is applied as panel units with no hold at the content's edges; NGUI projects
        // the touch through the camera onto the panel plane and resists dragging past the bounds.
        Vector3 move = new Vector3(canMoveHorizontally ? delta.x : 0f, canMoveVertically ? delta.y : 0f, 0f);
        if (movement == Movement.Custom) move = new Vector3(delta.x * customMovement.x, delta.y * customMovement.y, 0f);
        if (move == Vector3.zero) return;
        mMoving = true;
        currentMomentum = move;
        MoveRelative(move);
        if (onMomentumMove != null) onMomentumMove();
    }
}
