/*
 * Row slot that shows one TowerArmyData entry: the hero card's level, icon, enhance frame and
 * stars, plus the army's name, count, stars, icon and frame. Widgets are bound in Awake, and all
 * drawing happens in OnReset. The hero part is filled whenever data is present. The army part is
 * filled only when the entry has a nonzero ArmyId with a known config, and otherwise those widgets
 * are left untouched.
 */
using Assets.Scripts.Common;
using Assets.Scripts.UI;
using RESINFO;
using UnityEngine;

public class SLGTowerArmySlot : UIItemSlot
{
    public UIGrid gridStarArmy
    {
        get
        {
            return this._gridStarArmy;
        }
    }

    public UISprite sprFrameArmy
    {
        get
        {
            return this._sprFrameArmy;
        }
    }

    public UISprite sprIconArmy
    {
        get
        {
            return this._sprIconArmy;
        }
    }

    public UILabel lblLevel
    {
        get
        {
            return this._lblLevel;
        }
    }

    public UIGrid gridStar
    {
        get
        {
            return this._gridStar;
        }
    }

    public UISprite sprFrame
    {
        get
        {
            return this._sprFrame;
        }
    }

    public UISprite sprIcon
    {
        get
        {
            return this._sprIcon;
        }
    }

    public UILabel lblArmyNum
    {
        get
        {
            return this._lblArmyNum;
        }
    }

    public UILabel lblArmyName
    {
        get
        {
            return this._lblArmyName;
        }
    }

    private void DoRegisterItem()
    {
        this._gridStarArmy = Util.Get<UIGrid>(base.gameObject, "head1/out_gridStarArmy");
        this._sprFrameArmy = Util.Get<UISprite>(base.gameObject, "head1/out_sprFrameArmy");
        this._sprIconArmy = Util.Get<UISprite>(base.gameObject, "head1/out_sprIconArmy");
        this._lblLevel = Util.Get<UILabel>(base.gameObject, "btn_hero1/out_lblLevel");
        this._gridStar = Util.Get<UIGrid>(base.gameObject, "btn_hero1/out_gridStar");
        this._sprFrame = Util.Get<UISprite>(base.gameObject, "btn_hero1/out_sprFrame");
        this._sprIcon = Util.Get<UISprite>(base.gameObject, "btn_hero1/out_sprIcon");
        this._lblArmyNum = Util.Get<UILabel>(base.gameObject, "out_lblArmyNum");
        this._lblArmyName = Util.Get<UILabel>(base.gameObject, "out_lblArmyName");
    }

    private void Awake()
    {
        this.DoRegisterItem();
    }

    /// <summary>
    /// Returns with nothing changed when the slot has no TowerArmyData. The hero part is drawn
    /// before the ArmyId checks, so a hero with no army still shows its card.
    /// </summary>
    protected override void OnReset()
    {
        base.OnReset();
        TowerArmyData itemData = base.GetItemData<TowerArmyData>();
        if (itemData == null)
        {
            return;
        }
        TowerCard card = itemData.Card;
        this.lblLevel.text = card.Level.ToString();
        this.sprIcon.spriteName = card.GetIconPath();
        this.sprFrame.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(card.EnhanceLevel);
        for (int i = 0; i < this.gridStar.transform.childCount; i++)
        {
            // Star child i is lit when i is at most StarLevel minus one. For example, StarLevel 3
            // lights children 0, 1 and 2 and hides the rest.
            NGUITools.SetActive(this.gridStar.transform.GetChild(i).gameObject, card.StarLevel - 1U >= i);
        }
        this.gridStar.repositionNow = true;
        ushort armyId = itemData.ArmyId;
        // Zero means no army, so the army labels, stars and sprites keep whatever they showed
        // before.
        if (armyId == 0)
        {
            return;
        }
        ArmyConfig armyConfigById = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyConfigById(armyId);
        if (armyConfigById == null)
        {
            return;
        }
        byte armyLevel = itemData.ArmyLevel;
        // The config name is passed through the language table, and then the Roman numeral for the
        // army level from Const.RomeNumber is appended.
        this.lblArmyName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(armyConfigById.szName)) + Const.RomeNumber[armyLevel];
        this.lblArmyNum.text = itemData.ArmyNum.ToString();
        for (int i = 0; i < this.gridStarArmy.transform.childCount; i++)
        {
            // The number of lit army stars is armyLevel minus Const.ArmyStartLevel. When that
            // difference is zero or negative, every army star is hidden.
            this.gridStarArmy.transform.GetChild(i).gameObject.SetActive(i < armyLevel - Const.ArmyStartLevel);
        }
        this.gridStarArmy.repositionNow = true;
        this.sprIconArmy.spriteName = StringUtility.UTF8BytesToString(armyConfigById.szIcon);
        this.sprFrameArmy.spriteName = SingleObj<ArmyMgr>.Inst.GetArmyFrameNameByLevel(armyLevel);
    }

    private UIGrid _gridStarArmy;

    private UISprite _sprFrameArmy;

    private UISprite _sprIconArmy;

    private UILabel _lblLevel;

    private UIGrid _gridStar;

    private UISprite _sprFrame;

    private UISprite _sprIcon;

    private UILabel _lblArmyNum;

    private UILabel _lblArmyName;
}
