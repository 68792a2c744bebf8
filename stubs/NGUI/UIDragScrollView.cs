// Stand-in for NGUI: UIDragScrollView, hands presses and drags on a content item to its scroll view.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    UIScrollView target { get { if (scrollView == null) scrollView = NGUITools.FindInParents<UIScrollView>(gameObject); return scrollView; } }

    void OnPress(bool pressed) { if (target != null && enabled) target.Press(pressed); }
    void OnDrag(Vector2 delta) { if (target != null && enabled) target.Drag(delta); }
}
