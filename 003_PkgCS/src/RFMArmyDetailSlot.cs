/*
 * Fills one row of an army list from an ArmyInfoByTowersInfo item: the name with a level numeral,
 * the troop count, level stars, the icon and frame, and up to three lead tower cards in a nested
 * grid. Awake resolves the child widgets by path, and it must run before OnReset, which reads the
 * item data and draws it. When the army has more than three lead cards, a label appears. Holding
 * that label opens HeadTipsForm with the full list, and releasing it pops that form again.
 */
using Assets.Scripts.Common;
using UnityEngine;
using System.Collections.Generic;


public class RFMArmyDetailSlot : UIItemSlot
{
    UILabel _lblMoreTower;
    UIItemGrid _gridTowers;
    Transform _ignore_tower;
    UIGrid _gridStarArmy;
    UISprite _sprFrameArmy;
    UISprite _sprIconArmy;
    UILabel _lblHeroNum;
    UILabel _lblName;
    ArmyInfoByTowersInfo _armyInfo;
    public UILabel lblMoreTower	{ get { return _lblMoreTower;	} }
    public UIItemGrid gridTowers	{ get { return _gridTowers;	} }
    public Transform ignore_tower	{ get { return _ignore_tower;	} }
    public UIGrid gridStarArmy	{ get { return _gridStarArmy;	} }
    public UISprite sprFrameArmy	{ get { return _sprFrameArmy;	} }
    public UISprite sprIconArmy	{ get { return _sprIconArmy;	} }
    public UILabel lblHeroNum	{ get { return _lblHeroNum;	} }
    public UILabel lblName	{ get { return _lblName;	} }

    void DoRegisterItem()
    {
        _lblMoreTower = Util.Get<UILabel>(gameObject,"out_lblMoreTower");
        _gridTowers = Util.Get<UIItemGrid>(gameObject,"out_gridTowers");
        _ignore_tower = Util.Get<Transform>(gameObject,"out_gridTowers/out_ignore_tower");
        _gridStarArmy = Util.Get<UIGrid>(gameObject,"head1/out_gridStarArmy");
        _sprFrameArmy = Util.Get<UISprite>(gameObject,"head1/out_sprFrameArmy");
        _sprIconArmy = Util.Get<UISprite>(gameObject,"head1/out_sprIconArmy");
        _lblHeroNum = Util.Get<UILabel>(gameObject,"out_lblHeroNum");
        _lblName = Util.Get<UILabel>(gameObject,"out_lblName");
    }

    void Awake()
    {
        DoRegisterItem();
        // Uses the grid's first child as the template. This needs DoRegisterItem to have run
        // first, because gridTowers is still null before it.
        gridTowers.m_template = gridTowers.transform.GetChild(0).gameObject;
        UIEventListener.Get(lblMoreTower.gameObject).onPress = OnPressMore;
    }

    List<UIItemData> _towerDataProvider = new List<UIItemData>();
    
    #region override functions

    protected override void OnReset()
    {
        base.OnReset();
        _armyInfo = GetItemData<ArmyInfoByTowersInfo>();
        if (_armyInfo == null)
            return;
        var lv = _armyInfo.ArmyLevel;
        // The suffix is looked up in Const.RomeNumber by the same ArmyLevel that drives the stars
        // and frame below.
        lblName.text = _armyInfo.ArmyName + Const.RomeNumber[_armyInfo.ArmyLevel];
        lblHeroNum.text = _armyInfo.ArmyNum.ToString();

        for (int i = 0; i < gridStarArmy.transform.childCount; i++)
        {
            // Star i shows only while i < lv - ArmyStartLevel. With lv two above ArmyStartLevel,
            // stars 0 and 1 show and the rest hide.
            gridStarArmy.transform.GetChild(i).gameObject.SetActive(i < lv - Const.ArmyStartLevel);
        }
        gridStarArmy.repositionNow = true;

        sprIconArmy.spriteName = _armyInfo.ArmyIcon;
        sprFrameArmy.spriteName = SingleObj<ArmyMgr>.Inst.GetArmyFrameNameByLevel(lv);

        _towerDataProvider.Clear();
        foreach (var item in _armyInfo.LeadCards)
        {
            _towerDataProvider.Add(item);
            // Caps the nested grid at three cards. The full LeadCards list stays on _armyInfo for
            // the tips form.
            if (_towerDataProvider.Count >= 3)
                break;
        }
        gridTowers.DataProvider = _towerDataProvider;

        lblMoreTower.gameObject.SetActive(_armyInfo.LeadCards.Count > 3);
    }

    #endregion

    /// <summary>
    /// onPress fires with pressed true on touch down and false on release, so the tips form stays
    /// open only while the label is held.
    /// </summary>
    void OnPressMore(GameObject btn, bool pressed)
    {
        if (pressed)
        {
            MonoSingleton<FormManager>.Instance().PushForm("HeadTipsForm",true);
            HeadTipsForm.Instance.SetTowersData(btn.transform.position,_armyInfo.LeadCards);
        }
        else
        {
            MonoSingleton<FormManager>.Instance().PopForm();
        }
    }
}
