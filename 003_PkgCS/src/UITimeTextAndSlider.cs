/*
 * Counts down seconds each frame and redraws a time label and an optional slider through the
 * DirtyNode reset cycle. Setting CountDownTime to 0 or more starts the countdown and marks it
 * dirty. Update then subtracts the frame time and marks the node dirty about once per
 * IntervalTime. At 0 it clamps the time, calls TimeEndCallBack once and stops.
 */
using UnityEngine;

/// <summary>
/// 文本倒计数显示
/// </summary>
public class UITimeTextAndSlider : DirtyNode
{
    public delegate void OnTimeEnd();

    /// <summary>
    /// 文本显示内容的对象
    /// </summary>
    public UILabel _lblTime;

    /// <summary>
    /// 滑动条对象
    /// </summary>
    public UISlider _slTime;

    /// <summary>
    /// 时间是否显示为粗体
    /// </summary>
    public bool _isBlod = false;

    /// <summary>
    /// 结束后的回调
    /// </summary>
    [HideInInspector]
    public OnTimeEnd TimeEndCallBack = null;

    /// <summary>
    /// 间隔时间
    /// </summary>
    [HideInInspector]
    public float IntervalTime = 1.0f;

    /// <summary>
    /// 总时间，用于算百分比
    /// </summary>
    [HideInInspector]
    public float TotalTime;
        
    /// <summary>
    /// 是否开始
    /// </summary>
    bool _isStart = false;


    /// <summary>
    /// 倒计时的秒数
    /// </summary>
    float _countDownTime = 0.0f;
    public float CountDownTime
    {
        get
        {
            return _countDownTime;
        }
        set
        {
            _deltaTime = 0;

            _countDownTime = value;

            // A negative value stops the countdown without redrawing.
            _isStart = _countDownTime >= 0;

            if (_isStart)
                Dirty();
        }
    }

    float _deltaTime = 0;

    public override void DoAwake()
    {
        base.DoAwake();
    }

    protected override void OnReset()
    {
        base.OnReset();

        if(_lblTime != null)
            _lblTime.text = _isBlod ? string.Format("[b]{0}[-]", StringUtility.GetTimeString((int)_countDownTime)) : StringUtility.GetTimeString((int)_countDownTime);

        if(_slTime != null)
        {
            // The slider needs TotalTime to be set; with TotalTime 60 and 15 seconds left, the
            // slider shows 0.75.
            _slTime.value = 1 - _countDownTime / TotalTime;
        }
    }

    protected override void Update()
    {
        // While the countdown is stopped, base.Update is not called either.
        if (!_isStart)
            return;

        base.Update();

        _deltaTime += Time.deltaTime;
        _countDownTime -= Time.deltaTime;
        if(_countDownTime <= 0)
        {
            _countDownTime = 0;

            if (TimeEndCallBack != null)
                TimeEndCallBack();

            _isStart = false;
        }


        // Example: with IntervalTime 1 and 30 ms frames, a redraw is marked on about every 34th
        // frame.
        if(_deltaTime > IntervalTime)
        {
            _deltaTime = 0;
            Dirty();
        }
    }
}
