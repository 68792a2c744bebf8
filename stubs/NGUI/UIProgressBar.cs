// Stand-in for NGUI: UIProgressBar, a 0..1 value shown by a foreground widget, raising onChange.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
    public static UIProgressBar current;

    public int numberOfSteps;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] protected UIWidget mBG;
    [SerializeField] protected UIWidget mFG;
    [SerializeField] protected float mValue = 1f;

    public UIWidget foregroundWidget { get { return mFG; } set { mFG = value; ForceUpdate(); } }
    public UIWidget backgroundWidget { get { return mBG; } set { mBG = value; } }

    public float value
    {
        get { return numberOfSteps > 1 ? Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1) : mValue; }
        set
        {
            float before = this.value;
            mValue = Mathf.Clamp01(value);
            float after = this.value;
            if (Mathf.Abs(before - after) < 0.0001f) return;
            ForceUpdate();
            if (current != null) return;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = null; }
        }
    }

    // Shows the value: a filled sprite by its fill amount, another widget by its width along the bar.
    void ForceUpdate()
    {
        if (mFG == null) return;
        float v = value;
        UIBasicSprite sprite = mFG as UIBasicSprite;
        if (sprite != null && sprite.type == UIBasicSprite.Type.Filled) { sprite.fillAmount = v; return; }
        if (mBG != null) mFG.width = Mathf.RoundToInt(mBG.width * v);
    }
}
