// Stand-in for NGUI: NGUIMath, pivot offsets, widget bounds and the spring step used by scrolling.
using UnityEngine;

public static class NGUIMath
{
    // Where the pivot sits in the rectangle: (0,0) bottom-left to (1,1) top-right.
    public static Vector2 GetPivotOffset(UIWidget.Pivot pv)
    {
        Vector2 v = Vector2.zero;
        if (pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Bottom) v.x = 0.5f;
        else if (pv == UIWidget.Pivot.TopRight || pv == UIWidget.Pivot.Right || pv == UIWidget.Pivot.BottomRight) v.x = 1f;
        if (pv == UIWidget.Pivot.Left || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Right) v.y = 0.5f;
        else if (pv == UIWidget.Pivot.TopLeft || pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.TopRight) v.y = 1f;
        return v;
    }

    public static Bounds CalculateRelativeWidgetBounds(Transform trans) { return CalculateRelativeWidgetBounds(trans, trans); }

    // The box around the active widgets under `content`, in the local space of `relativeTo`.
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
    {
        bool any = false;
        Bounds b = new Bounds(Vector3.zero, Vector3.zero);
        if (content == null || relativeTo == null) return b;
        foreach (UIWidget w in content.GetComponentsInChildren<UIWidget>())
        {
            if (!w.enabled) continue;
            foreach (Vector3 corner in w.worldCorners)
            {
                Vector3 p = relativeTo.InverseTransformPoint(corner);
                if (any) b.Encapsulate(p);
                else { b = new Bounds(p, Vector3.zero); any = true; }
            }
        }
        return b;
    }

    // Moves `from` toward `to` as a spring of the given strength would in deltaTime seconds.
    public static Vector3 SpringLerp(Vector3 from, Vector3 to, float strength, float deltaTime)
    {
        return Vector3.Lerp(from, to, 1f - Mathf.Exp(-strength * Mathf.Max(deltaTime, 0f)));
    }

    // The shift that keeps a content rectangle within an area (or, when larger, covering it).
    public static Vector2 ConstrainRect(Vector2 minRect, Vector2 maxRect, Vector2 minArea, Vector2 maxArea)
    {
        return new Vector2(Constrain(minRect.x, maxRect.x, minArea.x, maxArea.x), Constrain(minRect.y, maxRect.y, minArea.y, maxArea.y));
    }

    static float Constrain(float min, float max, float areaMin, float areaMax)
    {
        if (max - min > areaMax - areaMin)
        {
            if (min > areaMin) return areaMin - min;
            if (max < areaMax) return areaMax - max;
            return 0f;
        }
        if (min < areaMin) return areaMin - min;
        if (max > areaMax) return areaMax - max;
        return 0f;
    }
}
