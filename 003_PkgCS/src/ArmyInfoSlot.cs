/*
 * Fills one army entry of the detail view from an ArmyLevelInfo item: a stat grid, the name,
 * level, stars, icon, frame and description, a lock sprite, and a grid of skill icons. Awake binds
 * the named child widgets, makes the skill grid clone an ArmySkillExSlot template, and forwards
 * presses on every stat cell to ArmyDetailForm. Each OnReset reads the item data and, when it is
 * present, refreshes the stats, then the base info, then the skills. All three refreshes read the
 * cached _armyInfo.
 */
using System.Collections.Generic;
using UnityEngine;

public class ArmyInfoSlot : UIItemSlot
{

    private UISprite _sprUnlock;
    public UISprite sprUnlock { get { return _sprUnlock; } }
    private UILabel _lblLockState;
    public UILabel lblLockState { get { return _lblLockState; } }
    private UIGrid _gridStar;
    public UIGrid gridStar { get { return _gridStar; } }
    private UISprite _sprFrame;
    public UISprite sprFrame { get { return _sprFrame; } }
    private UISprite _sprIcon;
    public UISprite sprIcon { get { return _sprIcon; } }
    private UILabel _lblName;
    public UILabel lblName { get { return _lblName; } }
    private UILabel _lblLevel;
    public UILabel lblLevel { get { return _lblLevel; } }
    private UIGrid _gridPro;
    public UIGrid gridPro { get { return _gridPro; } }
    private UILabel _lblCost;
    public UILabel lblCost { get { return _lblCost; } }
    private UILabel _lblAtkMut;
    public UILabel lblAtkMut { get { return _lblAtkMut; } }
    private UILabel _lblLoad;
    public UILabel lblLoad { get { return _lblLoad; } }
    private UILabel _lblAtkRange;
    public UILabel lblAtkRange { get { return _lblAtkRange; } }
    private UILabel _lblSpeed;
    public UILabel lblSpeed { get { return _lblSpeed; } }
    private UILabel _lblDef;
    public UILabel lblDef { get { return _lblDef; } }
    private UILabel _lblHp;
    public UILabel lblHp { get { return _lblHp; } }
    private UILabel _lblFightScore;
    public UILabel lblFightScore { get { return _lblFightScore; } }
    private UILabel _lblAmyDesc;
    public UILabel lblAmyDesc { get { return _lblAmyDesc; } }
    private UIItemGrid _gridSkill;
    public UIItemGrid gridSkill { get { return _gridSkill; } }

    /// <summary>
    /// Looks up each widget by its path under this object; the stat labels sit in numbered children
    /// of out_gridPro, and the unlock sprite's click handler is wired here.
    /// </summary>
    void DoRegisterItem()
    {
        _sprUnlock = Util.Get<UISprite>(gameObject, "out_sprUnlock");
        UIEventListener.Get(_sprUnlock.gameObject).onClick = sprUnlockClick;
        _lblLockState = Util.Get<UILabel>(gameObject, "out_lblLockState");
        _gridStar = Util.Get<UIGrid>(gameObject, "head/out_gridStar");
        _sprFrame = Util.Get<UISprite>(gameObject, "head/out_sprFrame");
        _sprIcon = Util.Get<UISprite>(gameObject, "head/out_sprIcon");
        _lblName = Util.Get<UILabel>(gameObject, "out_lblName");
        _lblLevel = Util.Get<UILabel>(gameObject, "out_lblName/out_lblLevel");
        _gridPro = Util.Get<UIGrid>(gameObject, "out_gridPro");
        _lblCost = Util.Get<UILabel>(gameObject, "out_gridPro/8/out_lblCost");
        _lblAtkMut = Util.Get<UILabel>(gameObject, "out_gridPro/7/out_lblAtkMut");
        _lblLoad = Util.Get<UILabel>(gameObject, "out_gridPro/6/out_lblLoad");
        _lblAtkRange = Util.Get<UILabel>(gameObject, "out_gridPro/5/out_lblAtkRange");
        _lblSpeed = Util.Get<UILabel>(gameObject, "out_gridPro/4/out_lblSpeed");
        _lblDef = Util.Get<UILabel>(gameObject, "out_gridPro/3/out_lblDef");
        _lblHp = Util.Get<UILabel>(gameObject, "out_gridPro/2/out_lblHp");
        _lblFightScore = Util.Get<UILabel>(gameObject, "out_gridPro/1/out_lblFightScore");
        _lblAmyDesc = Util.Get<UILabel>(gameObject, "out_lblAmyDesc");
        _gridSkill = Util.Get<UIItemGrid>(gameObject, "out_gridSkill");
    }

    private UISprite _skillTemple;
    public UISprite skillTemple { get { return _skillTemple; } }

    void Awake()
    {
        // Must run first, because the template setup and press wiring below read the widgets it
        // assigns.
        DoRegisterItem();

        // The child named 1000 inside the skill grid is used as the clone template; an
        // ArmySkillExSlot is added only if one is absent, so each cloned skill icon gets
        // press-to-show-tip handling.
        _skillTemple = Util.Get<UISprite>(gameObject, "out_gridSkill/1000");
        gridSkill.m_template = skillTemple.gameObject;
        if (gridSkill.m_template.GetComponent<ArmySkillExSlot>() == null)
            gridSkill.m_template.AddComponent<ArmySkillExSlot>();
        // Every child of the stat grid, not just the labelled ones, forwards its press to
        // OnProPress.
        for (var i = 0; i < gridPro.transform.childCount; i++)
        {
            UIEventListener.Get(gridPro.transform.GetChild(i).gameObject).onPress = OnProPress;
        }
    }

    private void OnProPress(GameObject btn, bool pressd)
    {
        // Relies on ArmyDetailForm.Instance being set while this slot can be pressed.
        ArmyDetailForm.Instance.OnProPress(btn, pressd);
    }

    /// <summary>
    /// Reused between resets: RefreshSkills clears and refills it, then hands it to the skill grid.
    /// </summary>
    private List<UIItemData> _skillDataProvider = new List<UIItemData>();

    private ArmyLevelInfo _armyInfo;

    protected override void OnReset()
    {
        base.OnReset();

        _armyInfo = this.GetItemData<ArmyLevelInfo>();
        // With no data the refreshes are skipped, so the widgets keep whatever the previous item
        // set.
        if (_armyInfo == null)
            return;

        RefreshPros();
        RefreshArmyBaseInfo();
        RefreshSkills();
    }

    void RefreshPros()
    {
        var config = _armyInfo.upgradeConfig;
        if (config == null)
        {
            return;
        }

        // Integer stats get a literal .0 suffix, so an iAtk of 120 shows as 120.0.
        lblFightScore.text = string.Format("{0}.0", config.iAtk);
        lblHp.text = string.Format("{0}.0", config.iHp);
        lblDef.text = string.Format("{0}.0", config.iDef);
        lblSpeed.text = string.Format("{0}.0", config.iSpeed);
        lblAtkRange.text = string.Format("{0}.0", config.iAtkRange);
        lblLoad.text = string.Format("{0}.0", config.iLoad);
        // Float stats get .0 only when they have no fractional part: 1.5 shows as 1.5, and 2 shows
        // as 2.0.
        lblAtkMut.text = string.Format("{0}{1}", config.fIntensity, config.fIntensity - (int)(config.fIntensity) > 0 ? "" : ".0");
        lblCost.text = string.Format("{0}{1}", config.fConsume, config.fConsume - (float)(int)(config.fConsume) > 0 ? "" : ".0");
    }

    void RefreshArmyBaseInfo()
    {
        if (_armyInfo.armyConfig == null)
        {
            return;
        }

        lblName.text = StringUtility.UTF8BytesToString(_armyInfo.armyConfig.szName);
        lblLevel.text = "Lv." + _armyInfo.ArmyLevel;

        for (var i = 0; i < gridStar.transform.childCount; i++)
        {
            // Shows one star per level above Const.ArmyStartLevel: two levels above it makes the
            // first two children active and hides the rest, and at or below it no star shows.
            gridStar.transform.GetChild(i).gameObject.SetActive(i < _armyInfo.ArmyLevel - Const.ArmyStartLevel);
        }

        // Star visibility changed, so the grid is asked to lay itself out again.
        gridStar.repositionNow = true;

        lblAmyDesc.text = StringUtility.UTF8BytesToString(_armyInfo.armyConfig.szDesc);

        // Placed 8 units to the right of the name label's width, which is read after the new name
        // is assigned above, so the name must be set first.
        lblLevel.transform.localPosition = new Vector3(lblName.width + 8, 0, 0);
        sprIcon.spriteName = StringUtility.UTF8BytesToString(_armyInfo.armyConfig.szIcon);
        sprFrame.spriteName = SingleObj<ArmyMgr>.Inst.GetArmyFrameNameByLevel(_armyInfo.ArmyLevel);

        // The lock sprite is visible only while the army is not enabled.
        sprUnlock.gameObject.SetActive(!_armyInfo.IsEnable);

        
    }

    void RefreshSkills()
    {
        _skillDataProvider.Clear();

        // Walks the first bSkillCnt entries of Skills and casts each ID to ushort for the lookup;
        // an ID with no skill config is skipped, so the grid can show fewer than bSkillCnt icons.
        for (var i = 0; i < _armyInfo.armyConfig.bSkillCnt; i++)
        {
            var skillId = _armyInfo.armyConfig.Skills[i];
            var skillConfig = ResDataSingleton<ArmyDataMgr>.Instance().GetArmySkillConfigById((ushort)skillId);
            if (skillConfig == null)
            {
                continue;
            }

            var skillData = new ArmySkillData()
            {
                IconSpriteName = StringUtility.UTF8BytesToString(skillConfig.szIcon),
                SkillName = StringUtility.UTF8BytesToString(skillConfig.szName),
                SkillDesc = StringUtility.UTF8BytesToString(skillConfig.szDesc),
            };

            _skillDataProvider.Add(skillData);
        }

        gridSkill.DataProvider = _skillDataProvider;
    }



    void sprUnlockClick(GameObject button)
    {

    }
}
