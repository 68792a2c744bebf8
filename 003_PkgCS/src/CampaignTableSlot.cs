/*
 * Renders one activity tab. When the grid assigns data, OnReset shows the localized title and a
 * red marker whenever the activity has an award, and keeps that marker updated through the data's
 * OnActivityStateChange callback. Selection state is mirrored into the tab's UIToggle.
 */
using Assets.Scripts.Common;
using UnityEngine;

public class CampaignTableSlot : UIItemSlot
{
    private UISprite _sprRed;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public UISprite sprRed
    {
        get
        {
            return _sprRed;
        }
    }

    private UILabel _lblName;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public UILabel lblName
    {
        get
        {
            return _lblName;
        }
    }




    /// <summary>
    /// Auto Generated Code
    /// </summary>
    private void DoRegisterItem()
    {
        _sprRed = Util.Get<UISprite>(gameObject, "out_sprRed");
        _lblName = Util.Get<UILabel>(gameObject, "out_lblName");
    }

    private UIActivityData _activityTitleData;

    private void Awake()
    {
        DoRegisterItem();
    }


    protected override void OnReset()
    {
        base.OnReset();
        _activityTitleData = this.GetItemData<UIActivityData>();
        if (_activityTitleData == null)
            return;
        // Only slots that received activity data are activated.
        gameObject.SetActive(true);
        lblName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(_activityTitleData.activity.Res.Title);
        // Clearing the callback first leaves exactly one handler, this slot's, so earlier bindings
        // of the same data stop firing.
        _activityTitleData.OnActivityStateChange = null;
        _activityTitleData.OnActivityStateChange += RefreshActivityState;
        RefreshActivityState();

    }

    private void RefreshActivityState()
    {
        if (_activityTitleData == null)
            return;
        sprRed.gameObject.SetActive(_activityTitleData.activity.HasAward);
    }

    protected override void OnSelected()
    {
        base.OnSelected();
        gameObject.GetComponent<UIToggle>().value = true;
    }

    protected override void UnSelected()
    {
        base.UnSelected();
        gameObject.GetComponent<UIToggle>().value = false;
    }
}
