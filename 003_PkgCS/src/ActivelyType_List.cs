/*
 * Holds the widget references for the list-style activity page: Awake binds the title texture, a
 * refresh container, a scroll view, an item grid and its template slot by path. CampaignForm's
 * SwitchActivity only activates this page, and no activity data is filled in here.
 */
using UnityEngine;

public class ActivelyType_List : UBehaviorEx
{


    private UITexture _titleLogo;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public UITexture titleLogo
    {
        get
        {
            return _titleLogo;
        }
    }

    private Transform _goScrollRefresh;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public Transform goScrollRefresh
    {
        get
        {
            return _goScrollRefresh;
        }
    }

    private UIScrollView _scroll;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public UIScrollView scroll
    {
        get
        {
            return _scroll;
        }
    }

    private UIItemGrid _grid;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public UIItemGrid grid
    {
        get
        {
            return _grid;
        }
    }

    private UISprite _slot_ProcessSlot_List;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public UISprite slot_ProcessSlot_List
    {
        get
        {
            return _slot_ProcessSlot_List;
        }
    }




    /// <summary>
    /// Auto Generated Code
    /// </summary>
    private void DoRegisterItem()
    {
        // The scroll view, grid and template slot all sit under out_goScrollRefresh, so renaming
        // that node breaks every lookup after this one.
        _titleLogo = Util.Get<UITexture>(gameObject, "out_titleLogo");
        _goScrollRefresh = Util.Get<Transform>(gameObject, "out_goScrollRefresh");
        _scroll = Util.Get<UIScrollView>(gameObject, "out_goScrollRefresh/out_scroll");
        _grid = Util.Get<UIItemGrid>(gameObject, "out_goScrollRefresh/out_scroll/out_grid");
        _slot_ProcessSlot_List = Util.Get<UISprite>(gameObject, "out_goScrollRefresh/out_scroll/out_grid/out_slot_ProcessSlot_List");
    }

    private void Awake()
    {
        DoRegisterItem();
    }
}
