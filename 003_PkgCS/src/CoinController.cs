using System.Collections;
using Assets.Scripts.Common;
using UnityEngine;

/// <summary>
/// One resource counter of the shortcut bar: it shows the value of its CoinOrigin and, when that
/// value changes, counts the label over to it (with an icon flying in for a gain when asked).
/// </summary>
public class CoinController : MonoBehaviour
{
    public CoinOrigin MyCoinOrigin;

    private long _shown = -1;
    private UILabel _label;
    private UISprite _icon;

    void Awake()
    {
        _label = GetComponentInChildren<UILabel>();
        _icon = GetComponentInChildren<UISprite>();
    }

    /// <summary>
    /// The change of the value since it was last shown; the first call just shows the value.
    /// </summary>
    public long ChangeCnt()
    {
        long value = MyCoinOrigin.GetValue();
        if (_shown < 0)
            SetShown(value);
        return value - _shown;
    }

    /// <summary>
    /// Counts the label to the current value in steps frames.
    /// </summary>
    public void RefreshCnt(bool needFly, Vector3 fromPos, int steps)
    {
        long value = MyCoinOrigin.GetValue();
        if (needFly && value > _shown && _icon != null)
            SingleObj<FlyResMgr>.Inst.SetFlyRes((uint)Mathf.Clamp(steps, 1, 10), fromPos, _icon, Vector3.one);
        StopAllCoroutines();
        StartCoroutine(CountTo(value, Mathf.Max(1, steps)));
    }

    IEnumerator CountTo(long value, int steps)
    {
        long from = _shown;
        for (int i = 1; i < steps; i++)
        {
            SetShown(from + (value - from) * i / steps);
            yield return null;
        }
        SetShown(value);
    }

    void SetShown(long value)
    {
        _shown = value;
        if (_label != null)
            _label.text = value.ToString();
    }
}
