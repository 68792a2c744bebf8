// Stand-in for NGUI: UICenterOnChild, springs the scroll view so that the child nearest its centre is centred.
using UnityEngine;

public class UICenterOnChild : MonoBehaviour
{
    public float springStrength = 8f;
    public SpringPanel.OnFinished onFinished;

    GameObject mCenteredObject;

    public GameObject centeredObject { get { return mCenteredObject; } }

    /// <summary>
    /// Centring happens only here and on explicit calls in this stub; NGUI also hooks the scroll
    /// view's onDragFinished so that each drag ends by recentering.
    /// </summary>
    void Start() { Recenter(); }

    public void Recenter()
    {
        UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (sv == null || sv.panel == null) return;
        Vector3 center = PanelCenter(sv.panel);
        Transform closest = null;
        float min = float.MaxValue;
        Transform t = transform;
        for (int i = 0; i < t.childCount; i++)
        {
            Transform c = t.GetChild(i);
            if (!c.gameObject.activeInHierarchy) continue;
            float d = (c.position - center).sqrMagnitude;
            if (d < min) { min = d; closest = c; }
        }
        CenterOn(closest, sv, center);
    }

    public void CenterOn(Transform target)
    {
        UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (sv != null && sv.panel != null) CenterOn(target, sv, PanelCenter(sv.panel));
    }

    static Vector3 PanelCenter(UIPanel panel)
    {
        Vector3[] c = panel.worldCorners;
        return (c[2] + c[0]) * 0.5f;
    }

    void CenterOn(Transform target, UIScrollView sv, Vector3 panelCenter)
    {
        mCenteredObject = target != null ? target.gameObject : null;
        if (target != null)
        {
            Transform pt = sv.panel.cachedTransform;
            Vector3 offset = pt.InverseTransformPoint(target.position) - pt.InverseTransformPoint(panelCenter);
            if (!sv.canMoveHorizontally) offset.x = 0f;
            if (!sv.canMoveVertically) offset.y = 0f;
            offset.z = 0f;
            SpringPanel.Begin(sv.panel.gameObject, pt.localPosition - offset, springStrength).onFinished = onFinished;
        }
    }
}
