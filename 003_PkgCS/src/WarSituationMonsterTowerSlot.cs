/*
 * Fills one tower row inside a monster team's detail grid from WarSituationMonsterTowerInfo.
 * OnReset reads the ArmyGroup entry at nIndex from the row's DarkKnightConfig and shows its head
 * icon and soldier count. It then uses that entry's bID to look up the army config in ArmyDataMgr
 * for the army icon and the localized name.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Info.Activity;
using UnityEngine;

public class WarSituationMonsterTowerInfo : UIItemData
{
    public ushort   ArmyId;
    public int      ArmyNum;
    public byte ArmyLevel;
    /// <summary>
    /// Config whose ArmyGroup entry supplies everything the row displays.
    /// </summary>
    public DarkKnightResInfo DarkKnightConfig;
}

public class WarSituationMonsterTowerSlot : UIItemSlot
{

    #region 变量部分

    private UISprite _sprFrameArmy;

    private UISprite _sprIconArmy;

    private UISprite _sprMonsterFrame;

    private UISprite _sprMonsterIcon;

    private UILabel _lblMonsterTowerArmyNum;

    private UILabel _lblMonsterTowerName;


    public UISprite sprFrameArmy
    {
        get { return _sprFrameArmy; }
    }

    public UISprite sprIconArmy
    {
        get { return _sprIconArmy; }
    }

    public UISprite sprMonsterFrame
    {
        get { return _sprMonsterFrame; }
    }

    public UISprite sprMonsterIcon
    {
        get { return _sprMonsterIcon; }
    }

    public UILabel lblMonsterTowerArmyNum
    {
        get { return _lblMonsterTowerArmyNum; }
    }

    public UILabel lblMonsterTowerName
    {
        get { return _lblMonsterTowerName; }
    }

    #endregion

    #region 方法

    private void DoRegisterItem()
    {
        _sprFrameArmy = Util.Get<UISprite>(gameObject, "head1/out_sprFrameArmy");

        _sprIconArmy = Util.Get<UISprite>(gameObject, "head1/out_sprIconArmy");

        _sprMonsterFrame = Util.Get<UISprite>(gameObject, "btn_monsterTower1/out_sprMonsterFrame");

        _sprMonsterIcon = Util.Get<UISprite>(gameObject, "btn_monsterTower1/out_sprMonsterIcon");

        _lblMonsterTowerArmyNum = Util.Get<UILabel>(gameObject, "out_lblMonsterTowerArmyNum");

        _lblMonsterTowerName = Util.Get<UILabel>(gameObject, "out_lblMonsterTowerName");
    }

    void Awake()
    {
        DoRegisterItem();
    }

    #endregion

    #region UITableSlot

    private WarSituationMonsterTowerInfo _itemData;

    protected override void OnReset()
    {
        base.OnReset();

        _itemData = this.GetItemData<WarSituationMonsterTowerInfo>();

        if (_itemData != null)
        {
            // Rows with no config, or whose entry has bID 0, are skipped entirely, so the sprites
            // and labels keep whatever they showed before.
            if (_itemData.DarkKnightConfig != null && _itemData.DarkKnightConfig.ArmyGroup[nIndex].bID != 0)
            {
                // Config names are stored as UTF-8 byte arrays and converted to strings before
                // use.
                sprMonsterIcon.spriteName =
                    StringUtility.UTF8BytesToString(_itemData.DarkKnightConfig.ArmyGroup[nIndex].szHeadIcon);

                sprIconArmy.spriteName = StringUtility.UTF8BytesToString(
                    ResDataSingleton<ArmyDataMgr>.Instance()
                        .GetArmyConfigById(_itemData.DarkKnightConfig.ArmyGroup[nIndex].bID)
                        .szIcon);

                lblMonsterTowerArmyNum.text = _itemData.DarkKnightConfig.ArmyGroup[nIndex].dwSoldierNum.ToString();

                // The localized army name is followed by the Const.RomeNumber entry at ArmyLevel;
                // ArmyLevel indexes that table directly, so it must lie within its bounds.
                lblMonsterTowerName.text =  ResDataSingleton<MultiLangDataManager>.Instance ()
                    .GetLangString(StringUtility.UTF8BytesToString(ResDataSingleton<ArmyDataMgr>.Instance()
                        .GetArmyConfigById(_itemData.DarkKnightConfig.ArmyGroup[nIndex].bID)
                        .szName)) + Const.RomeNumber[_itemData.ArmyLevel];
            }
        }
    }


    #endregion
}
