/*
 * Plays a timed colour transition. On open, a coroutine waits half a second, enables the
 * TweenColor found under "colorswitch", then calls switchMiddle halfway through the tween's
 * duration and switchEnd at its end. Callers can subscribe to both delegates.
 */
using UnityEngine;
using System.Collections;
using GameRes;

public class CameraSwitch : Form
{
    #region 成员变量   

    TweenColor tweenColor = null;                               // 变色动画
    float lifetime = 0;                                         // 显示时间
    public delegate void CameraSwitchEndFunc();                 // 动画结束回调
    public CameraSwitchEndFunc switchEnd = null;
    public CameraSwitchEndFunc switchMiddle = null;
    #endregion

    #region  初始化   
    void Awake()
    {            
        tweenColor = Util.GetRecursive<TweenColor>(transform, "colorswitch");            
    }
    protected override void OnOpen()
    {
        base.OnOpen();
        // The empty Finish and Middle are added so the delegates are never null when invoked. Each
        // OnOpen adds them again.
        switchEnd += Finish;
        switchMiddle += Middle;
        // E.g. a duration of 2 fires switchMiddle at 1.5 s and switchEnd at 2.5 s after opening.
        lifetime = tweenColor.duration;
        StartCoroutine(WaitEnd(lifetime));
    }

    #endregion

    #region  变色动画逻辑       
    IEnumerator WaitEnd(float time)
    {
        yield return new WaitForSeconds(0.5f);
        if ( null != tweenColor )
        {
            tweenColor.enabled = true;
        }
        yield return new WaitForSeconds( time / 2 );
        switchMiddle();
        yield return new WaitForSeconds( time / 2 );
        switchEnd();
    }

    public void Finish()
    {
    }

    public void Middle()
    {

    }
    #endregion
}
