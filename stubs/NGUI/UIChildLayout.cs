// Stand-in for NGUI: the part that UIGrid and UITable share, which children are laid out and when.
using System.Collections.Generic;
using UnityEngine;

public abstract class UIChildLayout : MonoBehaviour
{
    public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }

    public Sorting sorting = Sorting.None;
    public bool hideInactive = true;
    public bool keepWithinPanel;

    protected bool mReposition;

    // Asks for a layout in the next frame.
    public bool repositionNow { set { if (value) { mReposition = true; enabled = true; } } }

    protected virtual void Start()
    {
        Reposition();
        enabled = false;
    }

    public List<Transform> GetChildList()
    {
        Transform t = transform;
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < t.childCount; i++)
        {
            Transform c = t.GetChild(i);
            if (!hideInactive || c.gameObject.activeSelf) list.Add(c);
        }
        if (sorting == Sorting.Alphabetic) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        else if (sorting == Sorting.Horizontal) list.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
        else if (sorting == Sorting.Vertical) list.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
        return list;
    }

    public void Reposition()
    {
        mReposition = false;
        Layout(GetChildList());
        if (keepWithinPanel)
        {
            UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
            if (sv != null) { sv.InvalidateBounds(); sv.RestrictWithinBounds(true); }
        }
    }

    // Places the children, given in layout order.
    protected abstract void Layout(List<Transform> list);
}
