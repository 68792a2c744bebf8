/*
 * Fills one tower-card row. It first draws the level, icon, enhance frame and stars from the
 * TowerCard, then the card's army name, have/max count, level stars, icon and frame from the army
 * config tables. The army part runs only after three gates pass: a non-zero army id, an ArmyConfig
 * for that id, and an ArmyUpgradeConfig for that id and level. If any gate fails, OnReset returns
 * with only the tower part written.
 */
using Assets.Scripts.Common;
using UnityEngine;

public class RFMDetailSlot : UIItemSlot
{
    UIGrid _gridStarArmy;
    UISprite _sprFrameArmy;
    UISprite _sprIconArmy;
    UILabel _lblLevel;
    UIGrid _gridStar;
    UISprite _sprFrame;
    UISprite _sprIcon;
    UILabel _lblHeroNum;
    UILabel _lblName;
    public UIGrid gridStarArmy	{ get { return _gridStarArmy;	} }
    public UISprite sprFrameArmy	{ get { return _sprFrameArmy;	} }
    public UISprite sprIconArmy	{ get { return _sprIconArmy;	} }
    public UILabel lblLevel { get { return _lblLevel; } }
    public UIGrid gridStar	{ get { return _gridStar;	} }
    public UISprite sprFrame	{ get { return _sprFrame;	} }
    public UISprite sprIcon	{ get { return _sprIcon;	} }
    public UILabel lblHeroNum	{ get { return _lblHeroNum;	} }
    public UILabel lblName	{ get { return _lblName;	} }

    void DoRegisterItem()
    {
        _gridStarArmy = Util.Get<UIGrid>(gameObject, "head1/out_gridStarArmy");
        _sprFrameArmy = Util.Get<UISprite>(gameObject, "head1/out_sprFrameArmy");
        _sprIconArmy = Util.Get<UISprite>(gameObject, "head1/out_sprIconArmy");
        _lblLevel = Util.Get<UILabel>(gameObject, "btn_hero1/out_lblLevel");
        _gridStar = Util.Get<UIGrid>(gameObject, "btn_hero1/out_gridStar");
        _sprFrame = Util.Get<UISprite>(gameObject, "btn_hero1/out_sprFrame");
        _sprIcon = Util.Get<UISprite>(gameObject, "btn_hero1/out_sprIcon");
        _lblHeroNum = Util.Get<UILabel>(gameObject, "out_lblHeroNum");
        _lblName = Util.Get<UILabel>(gameObject, "out_lblName");
    }

    void Awake()
    {
        DoRegisterItem();
        UIEventListener.Get(gameObject).onClick = OnClickSlot;
    }
    void OnClickSlot(GameObject btn)
    {

    }

    #region override functions
    protected override void OnReset()
    {
        base.OnReset();
        var data = GetItemData<TowerCard>();

        // With null data nothing is written, so the widgets keep whatever they showed before.
        if (data != null)
        { 
            lblLevel.text = data.Level.ToString();
            sprIcon.spriteName = data.GetIconPath();
            sprFrame.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(data.EnhanceLevel);
            int i = 0;
            for (; i < gridStar.transform.childCount;i++ )
            {
                // Star i is active while StarLevel-1 >= i, so StarLevel 3 shows stars 0, 1 and 2.
                NGUITools.SetActive(gridStar.transform.GetChild(i).gameObject,data.StarLevel-1 >= i);
            }
            gridStar.repositionNow = true;


            ushort id = data.GetArmyId();
            // An id of 0 is taken as no army, so the name, count and army widgets are left
            // untouched.
            if (id == 0) return;
            RESINFO.ArmyConfig armyConfig = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyConfigById( id);
            if (armyConfig == null)
                return;
            byte lv = data.GetArmyLevel();
            // This config serves only as a gate here; none of its fields are read below.
            RESINFO.ArmyUpgradeConfig ruc = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyUpgradeConfigByIdANDLevel(id, lv);
            if (ruc == null)
                return;
            // Config names and icons are stored as UTF-8 byte arrays and converted to strings
            // before display.
            lblName.text = StringUtility.UTF8BytesToString(armyConfig.szName);
            // Shown as have/max, for example 5/20.
            lblHeroNum.text = data.GetHaveArmyNum() + "/" + data.GetMaxArmyNum();

            for (i = 0; i < gridStarArmy.transform.childCount; i++)
            {
                // Uses the same rule as the army row slot: star i shows while i < lv -
                // ArmyStartLevel.
                gridStarArmy.transform.GetChild(i).gameObject.SetActive(i < lv - Const.ArmyStartLevel);
            }
            gridStarArmy.repositionNow = true;

            sprIconArmy.spriteName = StringUtility.UTF8BytesToString(armyConfig.szIcon);
            sprFrameArmy.spriteName = SingleObj<ArmyMgr>.Inst.GetArmyFrameNameByLevel(lv);
        }
    }
    #endregion
}
