using UnityEngine;

/// <summary>
/// An item dragged inside a UIDragDropContainerEx: it follows the drag, and on release tells its
/// container which item was dropped and where.
/// </summary>
public class UIDragDropItemSimple : MonoBehaviour
{
    void OnDrag(Vector2 delta)
    {
        transform.localPosition += new Vector3(delta.x, delta.y, 0f);
    }

    void OnDragEnd()
    {
        UIDragDropContainerEx container = NGUITools.FindInParents<UIDragDropContainerEx>(gameObject);
        if (container == null)
            return;
        container.DropItem = this;
        container.DragItemLocalPosition = transform.localPosition;
        container.OnDragDropEnd();
    }
}
