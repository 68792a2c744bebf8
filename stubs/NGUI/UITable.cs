// Stand-in for NGUI: UITable, lays its children out in rows and columns sized by their widgets' bounds.
using System.Collections.Generic;
using UnityEngine;

public class UITable : UIChildLayout
{
    public enum Direction { Down, Up }

    public int columns;
    public Direction direction = Direction.Down;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    public UIWidget.Pivot cellAlignment = UIWidget.Pivot.TopLeft;
    public Vector2 padding = Vector2.zero;

    protected virtual void LateUpdate()
    {
        if (mReposition) Reposition();
        enabled = false;
    }

    protected override void Layout(List<Transform> list)
    {
        int n = list.Count, cols = columns > 0 ? Mathf.Min(columns, Mathf.Max(n, 1)) : Mathf.Max(n, 1);
        int rows = columns > 0 ? (n + cols - 1) / cols : 1;
        Bounds[] cell = new Bounds[n];
        float[] colW = new float[cols], rowH = new float[Mathf.Max(rows, 1)];
        for (int i = 0; i < n; i++)
        {
            Transform t = list[i];
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(t, t);
            Vector3 s = t.localScale;
            b = new Bounds(Vector3.Scale(b.center, s), Vector3.Scale(b.size, new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z))));
            cell[i] = b;
            colW[i % cols] = Mathf.Max(colW[i % cols], b.size.x);
            rowH[i / cols] = Mathf.Max(rowH[i / cols], b.size.y);
        }

        Vector2 align = NGUIMath.GetPivotOffset(cellAlignment);
        float top = 0f;
        for (int r = 0; r < rows; r++)
        {
            float left = 0f;
            for (int c = 0; c < cols && r * cols + c < n; c++)
            {
                int i = r * cols + c;
                Bounds b = cell[i];
                // Cell from (left + padding) across colW, rows going down (or up) from the table's origin.
                float x = left + padding.x + (colW[c] - b.size.x) * align.x - b.min.x;
                float y = direction == Direction.Down
                    ? -top - padding.y - (rowH[r] - b.size.y) * (1f - align.y) - b.max.y
                    : top + padding.y + (rowH[r] - b.size.y) * align.y - b.min.y;
                Vector3 pos = list[i].localPosition;
                list[i].localPosition = new Vector3(x, y, pos.z);
                left += colW[c] + padding.x * 2f;
            }
            top += rowH[r] + padding.y * 2f;
        }

        if (pivot != UIWidget.Pivot.TopLeft && n > 0)
        {
            Bounds all = NGUIMath.CalculateRelativeWidgetBounds(transform, transform);
            Vector2 po = NGUIMath.GetPivotOffset(pivot);
            Vector3 shift = new Vector3(Mathf.Lerp(all.min.x, all.max.x, po.x), Mathf.Lerp(all.min.y, all.max.y, po.y), 0f)
                - new Vector3(all.min.x, all.max.y, 0f);
            foreach (Transform t in list) t.localPosition -= shift;
        }
    }
}
