// Stand-in for NGUI: UIButtonColor, tints a target widget for the normal, hover, pressed and disabled states.
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
    public enum State { Normal, Hover, Pressed, Disabled }

    public GameObject tweenTarget;
    public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
    public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
    public Color disabledColor = Color.grey;
    public float duration = 0.2f;

    protected State mState = State.Normal;
    protected Color mDefaultColor;
    protected UIWidget mWidget;
    bool mInitDone;

    public State state { get { return mState; } set { SetState(value, false); } }

    public virtual bool isEnabled { get { return enabled; } set { enabled = value; } }

    void Init()
    {
        if (mInitDone) return;
        mInitDone = true;
        if (tweenTarget == null) tweenTarget = gameObject;
        mWidget = tweenTarget.GetComponent<UIWidget>();
        // Only a UIWidget target is tinted in this stub, and without one no colour is ever
        // applied; NGUI also tints a Renderer's material or a Light on the target.
        mDefaultColor = mWidget != null ? mWidget.color : Color.white;
    }

    protected virtual void OnPress(bool isPressed)
    {
        if (isEnabled) SetState(isPressed ? State.Pressed : State.Normal, false);
    }

    protected virtual void OnHover(bool isOver)
    {
        if (isEnabled) SetState(isOver ? State.Hover : State.Normal, false);
    }

    public virtual void SetState(State state, bool instant)
    {
        Init();
        mState = state;
        Color c = state == State.Hover ? hover : state == State.Pressed ? pressed : state == State.Disabled ? disabledColor : mDefaultColor;
        ApplyColor(c, instant ? 0f : duration);
    }

    void ApplyColor(Color c, float time)
    {
        if (tweenTarget == null) return;
        if (time > 0f && mWidget != null) TweenColor.Begin(tweenTarget, time, c);
        else if (mWidget != null) mWidget.color = c;
    }
}
