/*
 * A drop container keeps the dropped item and a drag position for other code, and forwards
 * OnDragDropEnd to an optional callback, doing nothing when none is set.
 */
using System;
using UnityEngine;

public class UIDragDropContainerEx : UIDragDropContainer
{
    [HideInInspector]
    public UIDragDropItemSimple DropItem = null;

    [HideInInspector]
    public Vector3 DragItemLocalPosition = Vector3.zero;

    public Action OnDragDropEndCallBack;

    public void OnDragDropEnd()
    {
        if (OnDragDropEndCallBack != null)
            OnDragDropEndCallBack();
    }
}
