/*
 * A battle-report slot shows one tower card and the army it carried. OnReset reads an
 * SlgTowerFightInfo and draws the card's level, icon, enhance frame and stars. If the card has an
 * army id with a config, it then draws the army name, level stars, icon, frame and battle counts.
 * Each early return leaves the later widgets as they were. Awake binds all widgets by path first,
 * so OnReset must not run before it.
 */
using UnityEngine;

public class FightTowerSlot : UIItemSlot
{
    private UIGrid _gridStarArmy;

    private UISprite _sprFrameArmy;

    private UISprite _sprIconArmy;

    private UILabel _lblGoneEquipCnt;

    private UILabel _lblInjureEquipCnt;

    private UILabel _lblKill;

    private UILabel _lblDamage;

    private UILabel _lblArmyNum;

    private UILabel _lblArmyName;

    private UILabel _lblLevel;

    private UIGrid _gridStar;

    private UISprite _sprFrame;

    private UISprite _sprIcon;

    private SlgTowerFightInfo _itemData;

    public UIGrid gridStarArmy
    {
        get
        {
            return _gridStarArmy;
        }
    }

    public UISprite sprFrameArmy
    {
        get
        {
            return _sprFrameArmy;
        }
    }

    public UISprite sprIconArmy
    {
        get
        {
            return _sprIconArmy;
        }
    }

    public UILabel lblGoneEquipCnt
    {
        get
        {
            return _lblGoneEquipCnt;
        }
    }

    public UILabel lblInjureEquipCnt
    {
        get
        {
            return _lblInjureEquipCnt;
        }
    }

    public UILabel lblKill
    {
        get
        {
            return _lblKill;
        }
    }

    public UILabel lblDamage
    {
        get
        {
            return _lblDamage;
        }
    }

    public UILabel lblArmyNum
    {
        get
        {
            return _lblArmyNum;
        }
    }

    public UILabel lblArmyName
    {
        get
        {
            return _lblArmyName;
        }
    }

    public UILabel lblLevel
    {
        get
        {
            return _lblLevel;
        }
    }

    public UIGrid gridStar
    {
        get
        {
            return _gridStar;
        }
    }

    public UISprite sprFrame
    {
        get
        {
            return _sprFrame;
        }
    }

    public UISprite sprIcon
    {
        get
        {
            return _sprIcon;
        }
    }

    /// <summary>
    /// Resolves every widget by its path under this slot. Widgets under head1/ belong to the army;
    /// those under btn_hero1/ belong to the tower card.
    /// </summary>
    private void DoRegisterItem()
    {
        _gridStarArmy = Util.Get<UIGrid>(base.gameObject, "head1/out_gridStarArmy");
        _sprFrameArmy = Util.Get<UISprite>(base.gameObject, "head1/out_sprFrameArmy");
        _sprIconArmy = Util.Get<UISprite>(base.gameObject, "head1/out_sprIconArmy");
        _lblGoneEquipCnt = Util.Get<UILabel>(base.gameObject, "out_lblGoneEquipCnt");
        _lblInjureEquipCnt = Util.Get<UILabel>(base.gameObject, "out_lblInjureEquipCnt");
        _lblKill = Util.Get<UILabel>(base.gameObject, "out_lblKill");
        _lblDamage = Util.Get<UILabel>(base.gameObject, "out_lblDamage");
        _lblArmyNum = Util.Get<UILabel>(base.gameObject, "out_lblArmyNum");
        _lblArmyName = Util.Get<UILabel>(base.gameObject, "out_lblArmyName");
        _lblLevel = Util.Get<UILabel>(base.gameObject, "btn_hero1/out_lblLevel");
        _gridStar = Util.Get<UIGrid>(base.gameObject, "btn_hero1/out_gridStar");
        _sprFrame = Util.Get<UISprite>(base.gameObject, "btn_hero1/out_sprFrame");
        _sprIcon = Util.Get<UISprite>(base.gameObject, "btn_hero1/out_sprIcon");
    }

    private void Awake()
    {
        DoRegisterItem();
    }

    protected override void OnReset()
    {
        base.OnReset();
        _itemData = GetItemData<SlgTowerFightInfo>();
        // With no bound data, nothing on the slot is touched.
        if (_itemData == null)
        {
            return;
        }

        TowerCard card = _itemData.Card;
        lblLevel.text = card.Level.ToString();
        sprIcon.spriteName = card.GetIconPath();
        // The frame sprite is picked by the card's enhance level through TowerDataManager.
        sprFrame.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(card.EnhanceLevel);
        int i = 0;
        for (; i < gridStar.transform.childCount; i++)
        {
            // A star child stays active while its index is below StarLevel. With StarLevel 3, (3 -
            // 1) >= i holds for i = 0, 1, 2, so three stars show.
            NGUITools.SetActive(gridStar.transform.GetChild(i).gameObject, (card.StarLevel - 1u) >= i);
        }

        // repositionNow asks the grid to lay out its children again after their active states
        // changed.
        gridStar.repositionNow = true;
        ushort armyId = card.GetArmyId();
        // An army id of 0, or an id with no ArmyConfig, stops here. The tower part is already
        // drawn.
        if (armyId == 0)
        {
            return;
        }

        RESINFO.ArmyConfig armyConfigById = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyConfigById(armyId);
        if (armyConfigById == null)
        {
            return;
        }

        byte armyLevel = _itemData.ArmyLevel;
        // The localized config name is followed by Const.RomeNumber indexed by ArmyLevel, so the
        // level must be a valid index into that table.
        lblArmyName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(armyConfigById.szName)) + Const.RomeNumber[armyLevel];
        i = 0;
        for (; i < gridStarArmy.transform.childCount; i++)
        {
            // Army stars count the levels above Const.ArmyStartLevel. If ArmyLevel is two above
            // it, only children 0 and 1 stay active.
            gridStarArmy.transform.GetChild(i).gameObject.SetActive(i < armyLevel - Const.ArmyStartLevel);
        }

        gridStarArmy.repositionNow = true;
        sprIconArmy.spriteName = StringUtility.UTF8BytesToString(armyConfigById.szIcon);
        // The frame sprite is chosen by ArmyMgr from the same army level.
        sprFrameArmy.spriteName = SingleObj<ArmyMgr>.Inst.GetArmyFrameNameByLevel(armyLevel);
        lblArmyNum.text = _itemData.ArmyAmount.ToString();
        // The loss gets a leading minus only when positive, so 0 shows as "0" and 15 as "-15".
        lblDamage.text = (((_itemData.ArmyLoss > 0) ? "-" : "") + _itemData.ArmyLoss);
        lblKill.text = _itemData.KillArmyNum.ToString();
        // Each equipment count uses the localized "{0}件" pattern when positive. When zero or less,
        // it uses the localized "无" text.
        if (_itemData.EquipGoneCnt > 0)
        {
            lblGoneEquipCnt.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("{0}件"), _itemData.EquipGoneCnt);
        }
        else
        {
            lblGoneEquipCnt.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("无");
        }

        if (_itemData.EquipInjureCnt > 0)
        {
            lblInjureEquipCnt.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("{0}件"), _itemData.EquipInjureCnt);
        }
        else
        {
            lblInjureEquipCnt.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("无");
        }
    }
}
