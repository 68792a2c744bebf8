// Stand-in for NGUI: UIToggle, an on/off state (one of a group) that flips on click and raises onChange.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
    static readonly List<UIToggle> list = new List<UIToggle>();
    public static UIToggle current;

    public int group;
    public UIWidget activeSprite;
    public bool startsActive;
    public bool optionCanBeNone;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    bool mIsActive = true;
    bool mStarted;

    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set
        {
            if (!mStarted) startsActive = value;
            else if (group == 0 || value || optionCanBeNone || !mIsActive) Set(value);
        }
    }

    void OnEnable() { if (!list.Contains(this)) list.Add(this); }
    void OnDisable() { list.Remove(this); }

    void Start()
    {
        if (mStarted) return;
        mIsActive = !startsActive;
        mStarted = true;
        Set(startsActive);
    }

    void OnClick()
    {
        if (enabled) value = !value;
    }

    void Set(bool state)
    {
        if (!mStarted) { mIsActive = state; startsActive = state; return; }
        if (mIsActive == state) return;
        if (group != 0 && state)
            foreach (UIToggle t in list.ToArray())
                if (t != this && t != null && t.group == group) t.Set(false);
        mIsActive = state;
        // Here the alpha changes at once, whereas NGUI's UIToggle fades it with a short TweenAlpha
        // unless instantTween is set or the toggle is inactive.
        if (activeSprite != null) activeSprite.alpha = state ? 1f : 0f;
        if (current != null) return;
        current = this;
        try { EventDelegate.Execute(onChange); }
        finally { current = null; }
    }
}
