// Stand-in for NGUI: SpringPanel, springs a panel's content to a target position over the next frames.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    UIPanel mPanel;
    UIScrollView mDrag;

    void Start()
    {
        mPanel = GetComponent<UIPanel>();
        mDrag = GetComponent<UIScrollView>();
    }

    void Update()
    {
        if (mPanel == null) Start();
        Transform t = transform;
        Vector3 before = t.localPosition;
        Vector3 after = NGUIMath.SpringLerp(before, target, strength, Time.unscaledDeltaTime);
        // The stop distance here is fixed at 0.1 units, while NGUI scales its threshold to the
        // starting distance.
        bool done = (after - target).sqrMagnitude < 0.01f;
        if (done) after = target;
        Vector3 offset = after - before;
        if (mDrag != null) mDrag.MoveRelative(offset);
        else
        {
            t.localPosition = after;
            if (mPanel != null) mPanel.clipOffset = new Vector2(mPanel.clipOffset.x - offset.x, mPanel.clipOffset.y - offset.y);
        }
        if (!done) return;
        enabled = false;
        if (onFinished != null) onFinished();
        if (mDrag != null && mDrag.onStoppedMoving != null) mDrag.onStoppedMoving();
    }

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }
}
