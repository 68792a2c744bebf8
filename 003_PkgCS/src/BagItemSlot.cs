using UnityEngine;

/// <summary>
/// A bag item shown on a slot object: an item grid (icon, frame, marks, count) built on it.
/// </summary>
public class BagItemSlot : MonoBehaviour
{
    private CItemGrid _grid;
    private int _depth;

    /// <summary>
    /// Takes the drawing depth from the slot's own widgets.
    /// </summary>
    public void Init()
    {
        UIWidget widget = GetComponentInChildren<UIWidget>();
        _depth = widget != null ? widget.depth : 0;
    }

    /// <summary>
    /// Shows the item; the grid (with a click box when bBox) is made on the first call.
    /// </summary>
    public void SetItemInfo(ItemCell cell, string name, bool bBox)
    {
        if (_grid == null)
            _grid = new CItemGrid(gameObject, Vector3.zero, 1f, _depth, bBox);
        _grid.SetItemInfo(cell, name);
    }
}
