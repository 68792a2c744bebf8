/*
 * Shows one monster army group inside a tower slot. Awake looks up the child widgets by path and
 * caches them behind read-only properties. OnReset then fills the head icon, army icon, soldier
 * count, damage and kill labels from the slot's SlgMonsterTowerInfo.
 */
using UnityEngine;

public class SlgMonsterTowerSlot : UIItemSlot
{
    UISprite _sprFrameArmy;

    public UISprite sprFrameArmy
    {
        get { return _sprFrameArmy; }
    }

    UISprite _sprIconArmy;

    public UISprite sprIconArmy
    {
        get { return _sprIconArmy; }
    }

    UILabel _lblMonsterGoneEquipCnt;

    public UILabel lblMonsterGoneEquipCnt
    {
        get { return _lblMonsterGoneEquipCnt; }
    }

    UILabel _lblMonsterInjureEquipCnt;

    public UILabel lblMonsterInjureEquipCnt
    {
        get { return _lblMonsterInjureEquipCnt; }
    }

    UILabel _lblMonsterKill;

    public UILabel lblMonsterKill
    {
        get { return _lblMonsterKill; }
    }

    UILabel _lblMonsterDamage;

    public UILabel lblMonsterDamage
    {
        get { return _lblMonsterDamage; }
    }

    UILabel _lblMonsterTowerArmyNum;

    public UILabel lblMonsterTowerArmyNum
    {
        get { return _lblMonsterTowerArmyNum; }
    }

    UISprite _sprMonsterTowerFrame;

    public UISprite sprMonsterTowerFrame
    {
        get { return _sprMonsterTowerFrame; }
    }
    UISprite _sprMonsterTowerIcon;

    public UISprite sprMonsterTowerIcon
    {
        get { return _sprMonsterTowerIcon; }
    }

    /// <summary>
    /// Set on each reset from the slot's item data.
    /// </summary>
    SlgMonsterTowerInfo _itemData;

    /// <summary>
    /// The paths are relative to this slot's GameObject, so the prefab must keep the "head1" and
    /// "btn_hero1" children with these names.
    /// </summary>
    private void DoRegisterItem()
    {
        _sprFrameArmy = Util.Get<UISprite>(gameObject, "head1/out_sprFrameArmy");
        _sprIconArmy = Util.Get<UISprite>(gameObject, "head1/out_sprIconArmy");
        _lblMonsterGoneEquipCnt = Util.Get<UILabel>(gameObject, "out_lblMonsterGoneEquipCnt");
        _lblMonsterInjureEquipCnt = Util.Get<UILabel>(gameObject, "out_lblMonsterInjureEquipCnt");
        _lblMonsterKill = Util.Get<UILabel>(gameObject, "out_lblMonsterKill");
        _lblMonsterDamage = Util.Get<UILabel>(gameObject, "out_lblMonsterDamage");
        _lblMonsterTowerArmyNum = Util.Get<UILabel>(gameObject, "out_lblMonsterTowerArmyNum");
        _sprMonsterTowerFrame = Util.Get<UISprite>(gameObject, "btn_hero1/out_sprMonsterTowerFrame");
        _sprMonsterTowerIcon = Util.Get<UISprite>(gameObject, "btn_hero1/out_sprMonsterTowerIcon");
    }

    protected override void OnReset()
    {
        base.OnReset();
        // If there is no item data, the widgets keep whatever they showed before.
        _itemData = GetItemData<SlgMonsterTowerInfo>();
        if (_itemData != null)
        {
            // nIndex from the base slot selects which entry of MonsterConfig.ArmyGroups this slot
            // shows. The army icon comes from the army config looked up by that group's bID.
            sprMonsterTowerIcon.spriteName = StringUtility.UTF8BytesToString(_itemData.MonsterConfig.ArmyGroups[nIndex].szHeadIcon);
            sprIconArmy.spriteName = StringUtility.UTF8BytesToString(ResDataSingleton<ArmyDataMgr>.Instance().GetArmyConfigById(_itemData.MonsterConfig.ArmyGroups[nIndex].bID).szIcon);
            lblMonsterTowerArmyNum.text = _itemData.MonsterConfig.ArmyGroups[nIndex].dwSoldierNum.ToString();
            lblMonsterDamage.text = _itemData.ArmyAmount.ToString();
            lblMonsterKill.text = _itemData.KillArmyNum.ToString();
        }
    }

    void Awake()
    {
        DoRegisterItem();
    }
}
