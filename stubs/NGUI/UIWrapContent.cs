// Stand-in for NGUI: UIWrapContent, reuses a few children for a long list by moving those that scroll out to the other end.
using System.Collections.Generic;
using UnityEngine;

public class UIWrapContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

    public int itemSize = 100;
    public int minIndex;
    public int maxIndex;
    public OnInitializeItem onInitializeItem;

    readonly List<Transform> mChildren = new List<Transform>();
    UIScrollView mScroll;
    UIPanel mPanel;
    bool mHorizontal;

    void Start()
    {
        // Children are ordered by name here, whereas NGUI's UIWrapContent orders them by their
        // position along the scroll direction when it starts.
        SortAlphabetically();
        WrapContent();
        if (mPanel != null) mPanel.onClipMove += delegate { WrapContent(); };
    }

    bool CacheScrollView()
    {
        mScroll = NGUITools.FindInParents<UIScrollView>(gameObject);
        mPanel = mScroll != null ? mScroll.panel : NGUITools.FindInParents<UIPanel>(gameObject);
        mHorizontal = mScroll != null && mScroll.movement == UIScrollView.Movement.Horizontal;
        return mPanel != null;
    }

    public void SortAlphabetically()
    {
        mChildren.Clear();
        Transform t = transform;
        for (int i = 0; i < t.childCount; i++) mChildren.Add(t.GetChild(i));
        mChildren.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        CacheScrollView();
        for (int i = 0; i < mChildren.Count; i++)
        {
            Transform c = mChildren[i];
            c.localPosition = mHorizontal ? new Vector3(i * itemSize, 0f, 0f) : new Vector3(0f, -i * itemSize, 0f);
            UpdateItem(c, i);
        }
    }

    // Moves the children that are more than half the list away from the visible centre to the other end.
    public void WrapContent()
    {
        if (mChildren.Count == 0 || !CacheScrollView()) return;
        float extents = itemSize * mChildren.Count * 0.5f;
        Vector3[] corners = mPanel.worldCorners;
        Transform t = transform;
        Vector3 center = t.InverseTransformPoint((corners[0] + corners[2]) * 0.5f);
        // No child is ever hidden here, whereas NGUI with cullContent on deactivates the items
        // outside the panel's clipped area.
        for (int i = 0; i < mChildren.Count; i++)
        {
            Transform c = mChildren[i];
            if (c == null) continue;
            Vector3 pos = c.localPosition;
            float distance = mHorizontal ? pos.x - center.x : pos.y - center.y;
            float shift = distance < -extents ? extents * 2f : distance > extents ? -extents * 2f : 0f;
            if (shift != 0f)
            {
                if (mHorizontal) pos.x += shift; else pos.y += shift;
                int realIndex = mHorizontal ? Mathf.RoundToInt(pos.x / itemSize) : Mathf.RoundToInt(-pos.y / itemSize);
                if (minIndex == maxIndex || minIndex <= realIndex && realIndex <= maxIndex)
                {
                    c.localPosition = pos;
                    UpdateItem(c, i);
                }
            }
        }
    }

    void UpdateItem(Transform item, int index)
    {
        if (onInitializeItem == null) return;
        int realIndex = mHorizontal ? Mathf.RoundToInt(item.localPosition.x / itemSize) : Mathf.RoundToInt(-item.localPosition.y / itemSize);
        onInitializeItem(item.gameObject, index, realIndex);
    }
}
