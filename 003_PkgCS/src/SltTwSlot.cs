/*
 * Shows one selectable tower card in an item grid. Awake caches the child widgets once, and
 * OnReset, an override of the base slot's reset hook, redraws them from the slot's
 * TowerSelectData. OnReset also decides whether the card may be picked and stores that in
 * _canSelect. btnHeroClick reads that flag and either calls the base OnClick or pops a message
 * explaining why the card is blocked. The selection highlight is kept in step with the data's
 * IsSelect flag, both in OnReset and through the IsTowerSelect setter.
 */
using UnityEngine;
using Assets.Scripts.Common;
using LuaFramework;

public class SltTwSlot : UIItemSlot 
{
    private UISlider _sldArmyNum;
    public UISlider sldArmyNum
    {
        get
        {
            return _sldArmyNum;
        }
    }

    private UILabel _lblArmyNum;
    public UILabel lblArmyNum
    {
        get
        {
            return _lblArmyNum;
        }
    }

    private UISprite _sprArmy;
    public UISprite sprArmy
    {
        get
        {
            return _sprArmy;
        }
    }

    private UIButton _btnHero;
    public UIButton btnHero
    {
        get
        {
            return _btnHero;
        }
    }

    private UILabel _lblArmyNotEnough;
    public UILabel lblArmyNotEnough
    {
        get
        {
            return _lblArmyNotEnough;
        }
    }

    private UISprite _sprSelect;
    public UISprite sprSelect
    {
        get
        {
            return _sprSelect;
        }
    }

    private UILabel _lblLevel;
    public UILabel lblLevel
    {
        get
        {
            return _lblLevel;
        }
    }

    private UIGrid _grid_star;
    public UIGrid grid_star
    {
        get
        {
            return _grid_star;
        }
    }

    private UISprite _sprFrame;
    public UISprite sprFrame
    {
        get
        {
            return _sprFrame;
        }
    }

    private UISprite _sprIcon;
    public UISprite sprIcon
    {
        get
        {
            return _sprIcon;
        }
    }


    #region uitemslot事件

    /// <summary>
    /// Caches each widget by its path under this slot. Paths starting with out_btnHero/ are
    /// children of the hero button, so the level, stars, frame, icon, selection and warning widgets
    /// all sit inside the clickable area. The button's click is bound to btnHeroClick here.
    /// </summary>
    private void DoRegisterItem()
    {
        this._sldArmyNum = Util.Get<UISlider>(gameObject, ("out_sldArmyNum"));

        this._lblArmyNum = Util.Get<UILabel>(gameObject, ("out_lblArmyNum"));

        this._sprArmy = Util.Get<UISprite>(gameObject, ("out_sprArmy"));

        this._btnHero = Util.Get<UIButton>(gameObject, ("out_btnHero"));
        UIEventListener.Get(this._btnHero.gameObject).onClick = btnHeroClick;
        this._lblArmyNotEnough = Util.Get<UILabel>(gameObject, ("out_btnHero/out_lblArmyNotEnough"));

        this._sprSelect = Util.Get<UISprite>(gameObject, ("out_btnHero/out_sprSelect"));

        this._lblLevel = Util.Get<UILabel>(gameObject, ("out_btnHero/out_lblLevel"));

        this._grid_star = Util.Get<UIGrid>(gameObject, ("out_btnHero/out_grid_star"));

        this._sprFrame = Util.Get<UISprite>(gameObject, ("out_btnHero/out_sprFrame"));

        this._sprIcon = Util.Get<UISprite>(gameObject, ("out_btnHero/out_sprIcon"));
    }

    // -- Awake(...) 激发来自系统.
    void Awake()
    {
        // Widgets must be cached here before OnReset or IsTowerSelect touch them; until then every
        // cached field is null.
        this.DoRegisterItem();
    }

    /// <summary>
    /// The data last given to this slot; it is set in OnReset and read by the click handler and by
    /// IsTowerSelect.
    /// </summary>
    TowerSelectData _mData = null;

    protected override void OnReset()
    {
        base.OnReset();

        // If no data or no card is attached, the method stops before touching any widget, so the
        // slot keeps whatever it showed before.
        _mData = this.GetItemData<TowerSelectData>();

        if (_mData == null)
            return;

        TowerCard card = _mData.Towercard;

        if (card == null)
            return;

        lblLevel.text = card.Level.ToString();

        sprIcon.spriteName = card.GetIconPath();

        sprFrame.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(card.EnhanceLevel);

        // Shows the first StarLevel star children and hides the rest. With StarLevel 3 and five
        // children, children 0, 1 and 2 pass (3 - 1) >= i, and 3 and 4 are hidden. A StarLevel of
        // 0 hides them all.
        for (int i = 0; i < grid_star.transform.childCount; i++)
        {
            NGUITools.SetActive(grid_star.transform.GetChild(i).gameObject, (card.StarLevel - 1) >= i);
        }

        // Asks the NGUI grid to lay out its children again, so the stars left visible above are
        // rearranged.
        grid_star.repositionNow = true;

        // The army count is read once here for the label and slider below; the ENOMAL case reads
        // it again for its own check.
        int nNumArmy = _mData.Towercard.GetHaveArmyNum();
        NGUITools.SetActive(sprSelect.gameObject, _mData.IsSelect);

        // Each blocking state clears _canSelect, shows the warning label with a localized text
        // looked up by key and blacks out the icon. Only a normal state with an army count above
        // zero makes the card selectable, hides the warning and restores a white icon.
        switch (card.GetTowerState())
        {
            case TowerState.ETRAINING:
                _canSelect = false;
                lblArmyNotEnough.gameObject.SetActive(true);
                lblArmyNotEnough.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[b]训练中");
                sprIcon.color = Color.black;
                break;
            case TowerState.EREPAIRING:
                _canSelect = false;
                lblArmyNotEnough.gameObject.SetActive(true);
                lblArmyNotEnough.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[b]修理中");
                sprIcon.color = Color.black;
                break;
            case TowerState.ELUNCHFORCEING:
                _canSelect = false;
                lblArmyNotEnough.gameObject.SetActive(true);
                lblArmyNotEnough.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[b]已出战");
                sprIcon.color = Color.black;
                break;
            case TowerState.ENOMAL:
                if (_mData.Towercard.GetHaveArmyNum() <= 0)
                {
                    _canSelect = false;
                    lblArmyNotEnough.gameObject.SetActive(true);
                    lblArmyNotEnough.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[b]兵力不足");
                    sprIcon.color = Color.black;
                }
                else
                {
                    _canSelect = true;
                    lblArmyNotEnough.gameObject.SetActive(false);
                    sprIcon.color = Color.white;
                }
                break;
        }

        //兵力需要最大值
        int nLimitArmy = _mData.Towercard.GetMaxArmyNum();
        // Both numbers are cast to uint for GetCoinString, so the label reads as current/max, for
        // example 150/300.
        lblArmyNum.text = string.Format("[b]{0}/{1}", StringUtility.GetCoinString((uint)nNumArmy), StringUtility.GetCoinString((uint)nLimitArmy));
        // Multiplying by 1f makes this a float division; with plain ints, 150 / 300 would give 0
        // instead of 0.5.
        sldArmyNum.value = nNumArmy * 1f / nLimitArmy;

        RESINFO.ArmyConfig config = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyConfigById(card.GetArmyId());
        // When no army config matches the card's army id, the army sprite keeps its previous name.
        if (config != null)
        {
            sprArmy.spriteName = StringUtility.UTF8BytesToString(config.szIcon);
        }
    }
    /// <summary>
    /// Reads and writes the selection flag on the current data. The setter also shows or hides the
    /// highlight so the sprite matches the flag. It relies on OnReset having assigned _mData.
    /// </summary>
    public bool IsTowerSelect
    {
        get
        {
            return _mData.IsSelect;
        }

        set
        {
            _mData.IsSelect = value;
            NGUITools.SetActive(sprSelect.gameObject, _mData.IsSelect);
        }
    }

    /// <summary>
    /// Whether a click counts as a selection; it is written only by OnReset's state switch and read
    /// by btnHeroClick.
    /// </summary>
    private bool _canSelect = true;

    void btnHeroClick(GameObject button)
    {
        // 引导-清除聚光灯.
        MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
        // These tutorial calls run on every click, before the data check, so they fire even for
        // empty or blocked slots.
        MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(7, 107, 0);
        if (_mData == null)
            return;

        if (_canSelect)
        {
            // A selectable card is handed to the base slot's OnClick.
            OnClick();
        }
        else
        {
            // A blocked card pops a message instead. The card's state is read again here, so the
            // message follows the state at click time; for a normal state, a message appears only
            // while the army count is zero or below.
            switch (_mData.Towercard.GetTowerState())
            {
                case TowerState.ETRAINING:
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("该英雄正在训练中"), null);
                    break;
                case TowerState.EREPAIRING:
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("该英雄正在修理中"), null);
                    break;
                case TowerState.ELUNCHFORCEING:
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("该英雄已出战"), null);
                    break;
                case TowerState.ENOMAL:
                    if (_mData.Towercard.GetHaveArmyNum() <= 0)
                    {
                        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("兵力不足"), null);
                    }
                    break;
            }
        }
    }
    #endregion
}
