// Stand-in for NGUI: TweenScale, scales the transform from `from` to `to` (optionally re-laying out parent tables).
using UnityEngine;

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;
    public bool updateTable;

    UITable mTable;

    public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = from * (1f - factor) + to * factor;
        if (!updateTable) return;
        if (mTable == null)
        {
            mTable = NGUITools.FindInParents<UITable>(gameObject);
            if (mTable == null) { updateTable = false; return; }
        }
        mTable.repositionNow = true;
    }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        TweenScale comp = Begin<TweenScale>(go, duration);
        comp.from = comp.value;
        comp.to = scale;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }
}
