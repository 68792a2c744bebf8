/*
 * A slot in a Dark Knight monster tower list shows one army group's head icon, army icon and
 * battle numbers. Awake binds the child widgets by path. Each reset reads the bound
 * DarkKnightMonsterTowerInfo and uses the slot's nIndex to pick an entry from the config's
 * ArmyGroup. The army icon comes from a lookup in ArmyDataMgr. The three counts come straight from
 * the item record.
 */
using UnityEngine;

public class DarkKnightMonsterTowerSlot : UIItemSlot
{
    private UISprite _sprFrameArmy;

    private UISprite _sprIconArmy;

    private UILabel _lblMonsterGoneEquipCnt;

    private UILabel _lblMonsterInjureEquipCnt;

    private UILabel _lblMonsterKill;

    private UILabel _lblMonsterDamage;

    private UILabel _lblMonsterTowerArmyNum;

    private UISprite _sprMonsterTowerFrame;

    private UISprite _sprMonsterTowerIcon;

    /// <summary>
    /// The record fetched in OnReset. It stays null when no data of this type is bound.
    /// </summary>
    private DarkKnightMonsterTowerInfo _itemData;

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

    public UILabel lblMonsterGoneEquipCnt
    {
        get
        {
            return _lblMonsterGoneEquipCnt;
        }
    }

    public UILabel lblMonsterInjureEquipCnt
    {
        get
        {
            return _lblMonsterInjureEquipCnt;
        }
    }

    public UILabel lblMonsterKill
    {
        get
        {
            return _lblMonsterKill;
        }
    }

    public UILabel lblMonsterDamage
    {
        get
        {
            return _lblMonsterDamage;
        }
    }

    public UILabel lblMonsterTowerArmyNum
    {
        get
        {
            return _lblMonsterTowerArmyNum;
        }
    }

    public UISprite sprMonsterTowerFrame
    {
        get
        {
            return _sprMonsterTowerFrame;
        }
    }

    public UISprite sprMonsterTowerIcon
    {
        get
        {
            return _sprMonsterTowerIcon;
        }
    }

    /// <summary>
    /// Binds widgets by path under this slot: the army frame and icon under head1/, the tower frame
    /// and icon under btn_hero1/. Awake runs this so the properties are set before any OnReset
    /// reads them.
    /// </summary>
    private void DoRegisterItem()
    {
        _sprFrameArmy = Util.Get<UISprite>(base.gameObject, "head1/out_sprFrameArmy");
        _sprIconArmy = Util.Get<UISprite>(base.gameObject, "head1/out_sprIconArmy");
        _lblMonsterGoneEquipCnt = Util.Get<UILabel>(base.gameObject, "out_lblMonsterGoneEquipCnt");
        _lblMonsterInjureEquipCnt = Util.Get<UILabel>(base.gameObject, "out_lblMonsterInjureEquipCnt");
        _lblMonsterKill = Util.Get<UILabel>(base.gameObject, "out_lblMonsterKill");
        _lblMonsterDamage = Util.Get<UILabel>(base.gameObject, "out_lblMonsterDamage");
        _lblMonsterTowerArmyNum = Util.Get<UILabel>(base.gameObject, "out_lblMonsterTowerArmyNum");
        _sprMonsterTowerFrame = Util.Get<UISprite>(base.gameObject, "btn_hero1/out_sprMonsterTowerFrame");
        _sprMonsterTowerIcon = Util.Get<UISprite>(base.gameObject, "btn_hero1/out_sprMonsterTowerIcon");
    }

    private void Awake()
    {
        DoRegisterItem();
    }

    protected override void OnReset()
    {
        base.OnReset();
        // Drawing needs a record, its DarkKnightConfig, and a nonzero bID at ArmyGroup[nIndex]. If
        // any check fails, nothing is written and the widgets keep their earlier sprites and text.
        _itemData = GetItemData<DarkKnightMonsterTowerInfo>();
        if (_itemData != null && _itemData.DarkKnightConfig != null && _itemData.DarkKnightConfig.ArmyGroup[nIndex].bID != 0)
        {
            sprMonsterTowerIcon.spriteName = StringUtility.UTF8BytesToString(_itemData.DarkKnightConfig.ArmyGroup[nIndex].szHeadIcon);
            // Two lookups: the bID selects an ArmyConfig from ArmyDataMgr, and that config's
            // szIcon bytes are decoded as UTF-8 into the sprite name.
            sprIconArmy.spriteName = StringUtility.UTF8BytesToString(ResDataSingleton<ArmyDataMgr>.Instance().GetArmyConfigById(_itemData.DarkKnightConfig.ArmyGroup[nIndex].bID).szIcon);
            // The army amount, kills and loss are shown as plain numbers, with no sign or format.
            lblMonsterTowerArmyNum.text = _itemData.ArmyAmount.ToString();
            lblMonsterKill.text = _itemData.KillArmyNum.ToString();
            lblMonsterDamage.text = _itemData.ArmyLoss.ToString();
        }
    }
}
