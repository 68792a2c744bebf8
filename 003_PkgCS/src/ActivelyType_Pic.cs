/*
 * Shows a single-image activity. Init loads the activity's icon URL into one texture while a
 * loading marker is visible, then swaps the marker for the image when the download callback runs.
 * Reset clears the previous activity and texture, and Init always calls it first.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Info.Activity;
using UnityEngine;

public class ActivelyType_Pic : UBehaviorEx
{
    private Transform _loading;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public Transform loading
    {
        get
        {
            return _loading;
        }
    }

    private UITexture _pic;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public UITexture pic
    {
        get
        {
            return _pic;
        }
    }

    private UISprite _activelyClick;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public UISprite activelyClick
    {
        get
        {
            return _activelyClick;
        }
    }




    /// <summary>
    /// Auto Generated Code
    /// </summary>
    private void DoRegisterItem()
    {
        _loading = Util.Get<Transform>(gameObject, "out_loading");
        _pic = Util.Get<UITexture>(gameObject, "out_pic");
        _activelyClick = Util.Get<UISprite>(gameObject, "out_activelyClick");
        UIEventListener.Get(_activelyClick.gameObject).onClick = activelyClickClick;
    }

    private UIActivityData _activityData;

    private void Awake()
    {
        DoRegisterItem();
    }

    public void Init(UIActivityData activity)
    {
        Reset();
        _activityData = activity;
        pic.gameObject.SetActive(false);
        loading.gameObject.SetActive(true);
        // With an empty URL no request is made, so the picture stays hidden and the loading marker
        // stays visible.
        if (!string.IsNullOrEmpty(_activityData.activity.Res.IconUrl))
            NetImageMgr.Instance().GetTexture(_activityData.activity.Res.IconUrl, pic, () =>
            {
                pic.gameObject.SetActive(true);
                loading.gameObject.SetActive(false);
            });
    }

    public void Reset()
    {
        _activityData = null;
        // Clearing the texture keeps a previous activity's picture from showing when this page is
        // reused.
        pic.mainTexture = null;
    }

    private void activelyClickClick(GameObject button)
    {
    }
}
