/*
 * Shows one resource requirement: the resource icon scaled to its atlas aspect, the count held, a
 * met or unmet state sprite, and a get-more button. That button appears only when IsResEnough is
 * false and opens the storehouse form.
 */
using UnityEngine;

public class LvUpLimitSlot : UIItemSlot {

    
    private UIButton _btnGetMore;
    public UIButton btnGetMore { get { return _btnGetMore; } }
    private UISprite _sprState;
    public UISprite sprState { get { return _sprState; } }
    private UILabel _lblResNum;
    public UILabel lblResNum { get { return _lblResNum; } }
    private UISprite _sprResIcon;
    public UISprite sprResIcon { get { return _sprResIcon; } }

    void DoRegisterItem() {
		_btnGetMore = Util.Get<UIButton> (gameObject, "out_btnGetMore");
        UIEventListener.Get (_btnGetMore.gameObject).onClick = btnGetMoreClick;
		_sprState = Util.Get<UISprite> (gameObject, "out_sprState");
		_lblResNum = Util.Get<UILabel> (gameObject, "out_lblResNum");
		_sprResIcon = Util.Get<UISprite> (gameObject, "out_sprResIcon");
	}

	void Awake() {
        DoRegisterItem();
	}

    private ItemData _itemData;

    protected override void OnReset()
    {
        base.OnReset();

        _itemData = this.GetItemData<ItemData>();
        if (_itemData == null)
            return;
        sprResIcon.spriteName = _itemData.GetIconSpriteName();

        // Keeps the widget's width and scales its height by the atlas sprite's aspect: a width of
        // 60 with a 120x80 atlas sprite gives a ratio of 0.5 and a height of 40.
        float atlasRatio = (float)sprResIcon.width / sprResIcon.GetAtlasSprite().width;
        sprResIcon.height = (int)(atlasRatio * sprResIcon.GetAtlasSprite().height);

        if (_itemData.IsResEnough())
        {
            lblResNum.text = _itemData.Count.ToString();
            btnGetMore.gameObject.SetActive(false);
            SetSprState(sprState, true);
        }
        else
        {
            // The NGUI color tag tints the count when the resource is short.
            lblResNum.text = "[fe4e4e]" + _itemData.Count;
            btnGetMore.gameObject.SetActive(true);
            SetSprState(sprState, false);
        }
    }

    void SetSprState(UISprite sprite, bool enable)
    {
        // Switches between the two state sprites and resizes the widget to the chosen sprite's
        // atlas size; the resize is skipped if the atlas has no sprite by that name.
        sprite.spriteName = enable ? "interface_021_yuren" : "interface_021_xukong";
        if (sprite.GetAtlasSprite() != null)
        {
            sprite.width = sprite.GetAtlasSprite().width;
            sprite.height = sprite.GetAtlasSprite().height;
        }
    }

    void btnGetMoreClick(GameObject button) {
        FormManager.Instance().PushForm("StorehouseForm", true);
    }
}
