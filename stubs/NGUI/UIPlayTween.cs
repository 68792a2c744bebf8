// Stand-in for NGUI: UIPlayTween, plays the tweens of a target object when this object is clicked.
using AnimationOrTween;
using UnityEngine;

public class UIPlayTween : MonoBehaviour
{
    public GameObject tweenTarget;
    public int tweenGroup;
    public Direction playDirection = Direction.Forward;
    public bool resetOnPlay;
    public bool includeChildren;

    /// <summary>
    /// Only a click plays here; NGUI can also trigger on hover, press, select and other events.
    /// </summary>
    void OnClick() { if (enabled) Play(true); }

    public void Play(bool forward)
    {
        GameObject go = tweenTarget != null ? tweenTarget : gameObject;
        UITweener[] tweens = includeChildren ? go.GetComponentsInChildren<UITweener>() : go.GetComponents<UITweener>();
        foreach (UITweener tw in tweens)
        {
            if (tw.tweenGroup != tweenGroup) continue;
            if (resetOnPlay) tw.ResetToBeginning();
            if (playDirection == Direction.Toggle) tw.Toggle();
            else tw.Play(forward == (playDirection == Direction.Forward));
        }
    }
}
