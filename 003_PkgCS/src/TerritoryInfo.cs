
/// <summary>
/// Displays one territory search result in a grid slot, switching between a gang layout and a
/// player layout. Awake resolves the child widgets by their out_ paths under this slot, and the
/// read-only properties expose them. OnReset then fetches the slot's TerritoryData and, if data is
/// bound, Refresh shows the matching set of widgets. Clicking the view widget asks SLGMapLevel for
/// person-type world map data for the entry's uid.
/// </summary>
public class TerritoryInfo : UIItemSlot
{
    #region FIX

    UILabel _num;

    public UILabel num
    {
        get
        {
            return _num;
        }
    }
    UISprite _picon;

    public UISprite picon
    {
        get
        {
            return _picon;
        }
    }
    UISprite _gangflag;

    public UISprite gangflag
    {
        get
        {
            return _gangflag;
        }
    }
    UnityEngine.Transform _view;

    public UnityEngine.Transform view
    {
        get
        {
            return _view;
        }
    }
    UILabel _level;

    public UILabel level
    {
        get
        {
            return _level;
        }
    }
    UILabel _name;

    public UILabel name
    {
        get
        {
            return _name;
        }
    }
    UnityEngine.Transform _playerhead;

    public UnityEngine.Transform playerhead
    {
        get
        {
            return _playerhead;
        }
    }
    UISprite _playerhead_vipbg;

    public UISprite playerhead_vipbg
    {
        get
        {
            return _playerhead_vipbg;
        }
    }
    UISprite _playerhead_vipbg_num;

    public UISprite playerhead_vipbg_num
    {
        get
        {
            return _playerhead_vipbg_num;
        }
    }
    UISprite _playerhead_head;

    public UISprite playerhead_head
    {
        get
        {
            return _playerhead_head;
        }
    }

    TerritoryData _data;

    void DoRegisterItem()
    {
        // Each lookup is relative to this slot's gameObject, and nested paths such as
        // out_playerhead/out_vipbg reach grandchildren.
        _num = Util.Get<UILabel>(gameObject,"out_num");
        _picon = Util.Get<UISprite>(gameObject,"out_picon");
        _gangflag = Util.Get<UISprite>(gameObject,"out_gangflag");
        _view = Util.Get<UnityEngine.Transform>(gameObject,"out_view");
        // viewClick reads _data, so it relies on OnReset having bound data before the view is
        // clicked.
        UIEventListener.Get((_view).gameObject).onClick = viewClick;
        _level = Util.Get<UILabel>(gameObject,"out_level");
        _name = Util.Get<UILabel>(gameObject,"out_name");
        _playerhead = Util.Get<UnityEngine.Transform>(gameObject,"out_playerhead");
        _playerhead_vipbg = Util.Get<UISprite>(gameObject,"out_playerhead/out_vipbg");
        _playerhead_vipbg_num = Util.Get<UISprite>(gameObject,"out_playerhead/out_vipbg/out_num");
        _playerhead_head = Util.Get<UISprite>(gameObject,"out_playerhead/out_head");
    }

    // <-- Link UI components --- Put New UI Fields Above This
    void Awake()
    {
        DoRegisterItem();
    }

    protected override void OnReset()
    {
        base.OnReset();

        // Fetched on every reset so the slot shows the data currently bound to it; with no data,
        // Refresh is skipped and the widgets keep their previous state.
        _data = GetItemData<TerritoryData>();

        if(_data == null) return;

        Refresh();
    }

    void Refresh()
    {
        // A positive member count selects the gang layout. Player rows built by
        // TerritorySearchForm leave memberNum at 0, so they take the player layout.
        if (_data.memberNum > 0)
        {
            NGUITools.SetActive(playerhead.gameObject, false);
            NGUITools.SetActive(level.gameObject, false);
            NGUITools.SetActive(gangflag.gameObject, true);
            NGUITools.SetActive(picon.gameObject, true);
            NGUITools.SetActive(num.gameObject, true);
            // The member count is appended after the localized string looked up with the key
            // "[b]".
            num.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[b]") + _data.memberNum;
            gangflag.spriteName = _data.flag;
            name.text = _data.name;
        }
        else
        {
            NGUITools.SetActive(playerhead.gameObject, true);
            NGUITools.SetActive(level.gameObject, true);
            NGUITools.SetActive(gangflag.gameObject, false);
            NGUITools.SetActive(picon.gameObject, false);
            NGUITools.SetActive(num.gameObject, false);
            NGUITools.SetActive(playerhead_vipbg.gameObject, false);
            level.text = "[b]LV " + _data.Level;
            // The VIP digit sprite name is built from the level, so vipLevel 3 gives
            // interface_134_3.
            playerhead_vipbg_num.spriteName = "interface_134_" + _data.vipLevel;
            playerhead_head.spriteName = _data.head;
            name.text = _data.name;
        }
    }
    #endregion

    private void viewClick(UnityEngine.GameObject button)
    {
        // uid is cast from ulong to uint here, so only its low 32 bits are passed.
        SLGMapLevel.GetWorldMapData(PkgCS.eMapType.eMapTypePerson, (uint)_data.uid, null); 
    }
}
