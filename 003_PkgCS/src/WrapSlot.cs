/*
 * Shows only the grid children lying near the clip area of the enclosing NGUI panel and
 * deactivates the rest. Awake finds the parent panel and scroll view and hooks the panel's
 * clip-move callback. InitGrid stores the children and runs a first pass, and every later clip
 * move reruns the same pass. The scroll view's movement setting decides whether x or y positions
 * are tested.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class WrapSlot : MonoBehaviour
{
    protected void Awake()
    {
        _parentPanel = NGUITools.FindInParents<UIPanel>(this.gameObject);
        _parentScrollView = NGUITools.FindInParents<UIScrollView>(this.gameObject);

        if (_parentPanel != null)
        {
            // Assignment replaces any handler already set on onClipMove rather than adding to it.
            _parentPanel.onClipMove = OnMove;
        }
        if (_parentScrollView != null)
        {
            _movementType = _parentScrollView.movement;
        }
    }

    public void InitGrid(List<Transform> targetTransforms)
    {
        // The transforms are copied, so later changes to the caller's list have no effect here.
        _gridChildren.Clear();
        foreach (Transform t in targetTransforms)
        {
            _gridChildren.Add(t);
        }
        WrapGridChildren();
    }
}

partial class WrapSlot
{
    UIPanel _parentPanel = null;
    UIScrollView _parentScrollView = null;
    UIScrollView.Movement _movementType = UIScrollView.Movement.Horizontal;

    List<Transform> _gridChildren = new List<Transform>();

    protected virtual void OnMove(UIPanel panel)
    {
        WrapGridChildren();
    }

    private void WrapGridChildren()
    {
        if (_parentPanel == null || _parentScrollView == null)
            return;

        // The panel's four corners are turned into this object's local space; in NGUI, index 0 is
        // bottom-left and index 2 is top-right, so their midpoint is the clip centre.
        Vector3[] wcArray = _parentPanel.worldCorners;
        for (int i = 0; i < 4; ++i)
        {
            Vector3 v = wcArray[i];
            v = this.transform.InverseTransformPoint(v);
            wcArray[i] = v;
        }

        // 裁剪区域中心
        Vector3 area_center = Vector3.Lerp(wcArray[0], wcArray[2], 0.5f);
        if (_movementType == UIScrollView.Movement.Horizontal)
        {
            int i = 0;
            int cnt = _gridChildren.Count;
            for (; i < cnt; ++i)
            {
                Transform trans = _gridChildren[i];
                float local_x = trans.localPosition.x - area_center.x;
                // The band reaches 100 units past each clip edge. For example, corners at x -200
                // and 200 give a band from -300 to 300, so with a zero offset and a centre at 0, a
                // child at x 250 stays active.
                float area_min_x = wcArray[0].x - 100;
                float area_max_x = wcArray[2].x + 100;
                local_x += _parentPanel.clipOffset.x - this.transform.localPosition.x;
                // A child under a press keeps its current state, so it is not hidden while being
                // touched.
                if (!UICamera.IsPressed(trans.gameObject))
                {
                    NGUITools.SetActive(trans.gameObject, local_x > area_min_x && local_x < area_max_x, false);
                }
            }

        }
        else if (_movementType == UIScrollView.Movement.Vertical)
        {
            int i = 0;
            int cnt = _gridChildren.Count;
            for (; i < cnt; ++i)
            {
                Transform trans = _gridChildren[i];
                float local_y = trans.localPosition.y - area_center.y;
                float area_min_y = wcArray[0].y - 100;
                float area_max_y = wcArray[2].y + 100;
                local_y += _parentPanel.clipOffset.y - this.transform.localPosition.y;
                if (!UICamera.IsPressed(trans.gameObject))
                {
                    // This branch calls SetActive only when the state would change.
                    if (trans.gameObject.activeSelf != (local_y > area_min_y && local_y < area_max_y))
                        NGUITools.SetActive(trans.gameObject, local_y > area_min_y && local_y < area_max_y,false);
                }
            }
        }
    }
}
