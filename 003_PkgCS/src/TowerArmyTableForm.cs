/*
 * Shows a tower card's army unit: its name, level stars, icon, stats, skills and unit count, and
 * on request the conditions for reaching the next army level. Awake binds the UI widgets by path
 * and adds slot components to the grid templates. OnOpen hides every tip panel and calls
 * ShowArmyInfo with the card held by TowerDetailForm, which stores the card, army config and level
 * in fields that the press and click handlers then read. While the form is enabled, a camp
 * level-up event rebuilds the view for the matching race. Skill slots reach back through the
 * static Instance to show or hide the skill tip.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using UnityEngine;
public class TowerArmyTableForm : TableForm
{
    /// <summary>
    /// Reused list of skill entries that RefreshSkills clears, refills and hands to gridSkill as
    /// its data provider.
    /// </summary>
    private List<UIItemData> _skillDataProvider = new List<UIItemData>();
    /// <summary>
    /// Reused list behind the unit-count tip grid; OnArmyNumPress clears it and adds a single
    /// message entry on each press.
    /// </summary>
    private List<UIItemData> _armyNumDataProvider = new List<UIItemData>();
    /// <summary>
    /// Army level of the shown card, set by ShowArmyInfo; the upgrade panels work with this value
    /// plus one.
    /// </summary>
    private byte _currentLevel = 1;
    private byte _armyRealLevel = 1;


    //自动生成代码请勿修改
    #region
    private UISprite _sprArmyNumTip;
    public UISprite sprArmyNumTip { get {  return _sprArmyNumTip; } }

    private UIItemGrid _gridArmyNum;
    public UIItemGrid gridArmyNum { get {  return _gridArmyNum; } }

    private Transform _ArmyNumTemple;
    public Transform ArmyNumTemple { get {  return _ArmyNumTemple; } }

    private UILabel _lblArmyNumTlt;
    public UILabel lblArmyNumTlt { get {  return _lblArmyNumTlt; } }

    private UISprite _sprUpgradeTip;
    public UISprite sprUpgradeTip { get {  return _sprUpgradeTip; } }

    private UISprite _btnBg;
    public UISprite btnBg { get {  return _btnBg; } }

    private UIButton _btnClose;
    public UIButton btnClose { get {  return _btnClose; } }

    private UIButton _btnStarGo;
    public UIButton btnStarGo { get {  return _btnStarGo; } }

    private UISprite _upgradeStar;
    public UISprite upgradeStar { get {  return _upgradeStar; } }

    

    private UISprite _sprUpgradeStateTwo;
    public UISprite sprUpgradeStateTwo { get {  return _sprUpgradeStateTwo; } }

    private UILabel _lblNeedTowerStar;
    public UILabel lblNeedTowerStar { get {  return _lblNeedTowerStar; } }

    private UIButton _btnCampGo;
    public UIButton btnCampGo { get {  return _btnCampGo; } }


    private UISprite _sprUpgradeStateOne;
    public UISprite sprUpgradeStateOne { get {  return _sprUpgradeStateOne; } }

    private UILabel _lblUpgradCondition;
    public UILabel lblUpgradCondition { get {  return _lblUpgradCondition; } }

    private UILabel _lblUpgradeTlt;
    public UILabel lblUpgradeTlt { get {  return _lblUpgradeTlt; } }

    private UISprite _sprProTip;
    public UISprite sprProTip { get {  return _sprProTip; } }

    private UILabel _lblProTip;
    public UILabel lblProTip { get {  return _lblProTip; } }

    private UISprite _sprSkillTip;
    public UISprite sprSkillTip { get {  return _sprSkillTip; } }

    private UISprite _sprSkillArr;
    public UISprite sprSkillArr { get {  return _sprSkillArr; } }

    private UILabel _lblSkillDes;
    public UILabel lblSkillDes { get {  return _lblSkillDes; } }

    private UILabel _lblSkillName;
    public UILabel lblSkillName { get {  return _lblSkillName; } }

    

    

    private UIButton _btnUpgrade;
    public UIButton btnUpgrade { get {  return _btnUpgrade; } }

    private UIButton _btnArmyNum;
    public UIButton btnArmyNum { get {  return _btnArmyNum; } }

    private UIItemGrid _gridSkill;
    public UIItemGrid gridSkill { get {  return _gridSkill; } }

    private UISprite _skillTemple;
    public UISprite skillTemple { get {  return _skillTemple; } }

    private UIGrid _gridPro;
    public UIGrid gridPro { get {  return _gridPro; } }

    private UILabel _lblCost;
    public UILabel lblCost { get {  return _lblCost; } }


    private UILabel _lblAtkMut;
    public UILabel lblAtkMut { get {  return _lblAtkMut; } }


    private UILabel _lblLoad;
    public UILabel lblLoad { get {  return _lblLoad; } }


    private UILabel _lblAtkRange;
    public UILabel lblAtkRange { get {  return _lblAtkRange; } }


    private UILabel _lblSpeed;
    public UILabel lblSpeed { get {  return _lblSpeed; } }


    private UILabel _lblDef;
    public UILabel lblDef { get {  return _lblDef; } }


    private UILabel _lblHp;
    public UILabel lblHp { get {  return _lblHp; } }


    private UILabel _lblFightScore;
    public UILabel lblFightScore { get {  return _lblFightScore; } }


    private UILabel _lblAmyDesc;
    public UILabel lblAmyDesc { get {  return _lblAmyDesc; } }

    private UILabel _lblCnt;
    public UILabel lblCnt { get {  return _lblCnt; } }

    private UILabel _lblName;
    public UILabel lblName { get {  return _lblName; } }

    private UILabel _lblLevel;
    public UILabel lblLevel { get {  return _lblLevel; } }

    private UISprite _sprStarBg;
    public UISprite sprStarBg { get {  return _sprStarBg; } }

    private UIGrid _gridStar;
    public UIGrid gridStar { get {  return _gridStar; } }

    private UISprite _sprFrame;
    public UISprite sprFrame { get {  return _sprFrame; } }

    private UISprite _sprIcon;
    public UISprite sprIcon { get {  return _sprIcon; } }

    /// <summary>
    /// Looks up each widget by its path under this form and wires the click handlers, so every path
    /// must match the prefab hierarchy; Awake calls it before anything else reads these fields.
    /// </summary>
    private void DoRegisterItem()
    {
        _sprArmyNumTip = Util.Get<UISprite>(gameObject, "center/pnlTip/out_sprArmyNumTip");
_gridArmyNum = Util.Get<UIItemGrid>(gameObject, "center/pnlTip/out_sprArmyNumTip/out_gridArmyNum");
_ArmyNumTemple = Util.Get<Transform>(gameObject, "center/pnlTip/out_sprArmyNumTip/out_gridArmyNum/out_ArmyNumTemple");
_lblArmyNumTlt = Util.Get<UILabel>(gameObject, "center/pnlTip/out_sprArmyNumTip/out_lblArmyNumTlt");
_sprUpgradeTip = Util.Get<UISprite>(gameObject, "center/pnlTip/out_sprUpgradeTip");
UIEventListener.Get(_sprUpgradeTip.gameObject).onClick = sprUpgradeTipClick;
_btnBg = Util.Get<UISprite>(gameObject, "center/pnlTip/out_sprUpgradeTip/out_btnBg");
UIEventListener.Get(_btnBg.gameObject).onClick = btnBgClick;
_btnClose = Util.Get<UIButton>(gameObject, "center/pnlTip/out_sprUpgradeTip/out_btnClose");
UIEventListener.Get(_btnClose.gameObject).onClick = btnCloseClick;
_btnStarGo = Util.Get<UIButton>(gameObject, "center/pnlTip/out_sprUpgradeTip/obj2/out_btnStarGo");
UIEventListener.Get(_btnStarGo.gameObject).onClick = btnStarGoClick;
_upgradeStar = Util.Get<UISprite>(gameObject, "center/pnlTip/out_sprUpgradeTip/obj2/out_upgradeStar");
_sprUpgradeStateTwo = Util.Get<UISprite>(gameObject, "center/pnlTip/out_sprUpgradeTip/obj2/out_sprUpgradeStateTwo");
_lblNeedTowerStar = Util.Get<UILabel>(gameObject, "center/pnlTip/out_sprUpgradeTip/obj2/out_lblNeedTowerStar");
_btnCampGo = Util.Get<UIButton>(gameObject, "center/pnlTip/out_sprUpgradeTip/obj1/out_btnCampGo");
UIEventListener.Get(_btnCampGo.gameObject).onClick = btnCampGoClick;
_sprUpgradeStateOne = Util.Get<UISprite>(gameObject, "center/pnlTip/out_sprUpgradeTip/obj1/out_sprUpgradeStateOne");
_lblUpgradCondition = Util.Get<UILabel>(gameObject, "center/pnlTip/out_sprUpgradeTip/obj1/out_lblUpgradCondition");
_lblUpgradeTlt = Util.Get<UILabel>(gameObject, "center/pnlTip/out_sprUpgradeTip/out_lblUpgradeTlt");
_sprProTip = Util.Get<UISprite>(gameObject, "center/pnlTip/out_sprProTip");
_lblProTip = Util.Get<UILabel>(gameObject, "center/pnlTip/out_sprProTip/out_lblProTip");
_sprSkillTip = Util.Get<UISprite>(gameObject, "center/pnlTip/out_sprSkillTip");
_sprSkillArr = Util.Get<UISprite>(gameObject, "center/pnlTip/out_sprSkillTip/out_sprSkillArr");
_lblSkillDes = Util.Get<UILabel>(gameObject, "center/pnlTip/out_sprSkillTip/out_lblSkillDes");
_lblSkillName = Util.Get<UILabel>(gameObject, "center/pnlTip/out_sprSkillTip/out_lblSkillName");
_btnUpgrade = Util.Get<UIButton>(gameObject, "center/out_btnUpgrade");
UIEventListener.Get(_btnUpgrade.gameObject).onClick = btnUpgradeClick;
_btnArmyNum = Util.Get<UIButton>(gameObject, "center/out_btnArmyNum");
UIEventListener.Get(_btnArmyNum.gameObject).onClick = btnArmyNumClick;
_gridSkill = Util.Get<UIItemGrid>(gameObject, "center/out_gridSkill");
_skillTemple = Util.Get<UISprite>(gameObject, "center/out_gridSkill/out_skillTemple");
UIEventListener.Get(_skillTemple.gameObject).onClick = skillTempleClick;
_gridPro = Util.Get<UIGrid>(gameObject, "center/out_gridPro");
_lblCost = Util.Get<UILabel>(gameObject, "center/out_gridPro/8/out_lblCost");
_lblAtkMut = Util.Get<UILabel>(gameObject, "center/out_gridPro/7/out_lblAtkMut");
_lblLoad = Util.Get<UILabel>(gameObject, "center/out_gridPro/6/out_lblLoad");
_lblAtkRange = Util.Get<UILabel>(gameObject, "center/out_gridPro/5/out_lblAtkRange");
_lblSpeed = Util.Get<UILabel>(gameObject, "center/out_gridPro/4/out_lblSpeed");
_lblDef = Util.Get<UILabel>(gameObject, "center/out_gridPro/3/out_lblDef");
_lblHp = Util.Get<UILabel>(gameObject, "center/out_gridPro/2/out_lblHp");
_lblFightScore = Util.Get<UILabel>(gameObject, "center/out_gridPro/1/out_lblFightScore");
_lblAmyDesc = Util.Get<UILabel>(gameObject, "center/out_lblAmyDesc");
_lblCnt = Util.Get<UILabel>(gameObject, "center/out_lblCnt");
_lblName = Util.Get<UILabel>(gameObject, "center/out_lblName");
_lblLevel = Util.Get<UILabel>(gameObject, "center/out_lblName/out_lblLevel");
_sprStarBg = Util.Get<UISprite>(gameObject, "center/head/out_sprStarBg");
_gridStar = Util.Get<UIGrid>(gameObject, "center/head/out_gridStar");
_sprFrame = Util.Get<UISprite>(gameObject, "center/head/out_sprFrame");
_sprIcon = Util.Get<UISprite>(gameObject, "center/head/out_sprIcon");
    }
    #endregion

    /// <summary>
    /// Card currently shown; it is null after ShowArmyInfo receives a card that is not a TowerCard,
    /// and then the press handlers return early.
    /// </summary>
    private TowerCard _tCard;
    /// <summary>
    /// Army config for the shown card; it stays null until a lookup succeeds, and it gates the camp
    /// event and the upgrade handlers.
    /// </summary>
    private RESINFO.ArmyConfig _armyConfig;
    /// <summary>
    /// Unit cap read from the card in RefreshArmyBaseInfo and reused later by the unit-count tip
    /// title.
    /// </summary>
    private int _armyMaxNum;
    /// <summary>
    /// Camp to jump to from btnCampGo; each condition refresh resets it to 0 and sets it to the
    /// army's race only when upgrade configs exist for that race.
    /// </summary>
    private ushort _armyCampId;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy; ArmySkillSlot calls through it, so slots must only
    /// fire while this form exists.
    /// </summary>
    public static TowerArmyTableForm Instance { get; private set; }
    private void Awake()
    {

        // Must run first, because the template and gridPro setup below read the fields it fills.
        DoRegisterItem();
        Instance = this;
        // Each grid clones its template for every data entry, so the slot component is added to
        // the template once here and every clone carries it.
        gridSkill.m_template = skillTemple.gameObject;
        if (gridSkill.m_template.GetComponent<ArmySkillSlot>() == null)
            gridSkill.m_template.AddComponent<ArmySkillSlot>();
        gridArmyNum.m_template = ArmyNumTemple.gameObject;
        if (gridArmyNum.m_template.GetComponent<ArmyNumSlot>() == null)
            gridArmyNum.m_template.AddComponent<ArmyNumSlot>();

        // Each stat cell under gridPro gets the press handler; OnProPress relies on the cells
        // being named by their 1-based stat index.
        for (int i = 0; i < gridPro.transform.childCount; i++)
        {
            UIEventListener.Get(gridPro.transform.GetChild(i).gameObject).onPress = OnProPress;
        }

        // The unit-count button shows its tip only while held, so it uses a press handler rather
        // than a click.
        UIEventListener.Get(btnArmyNum.gameObject).onPress = OnArmyNumPress;

    }
    /// <summary>
    /// Whether the player owns the shown card; it decides whether the count label, the unit-count
    /// button and the upgrade button are visible.
    /// </summary>
    private bool _isOwned;
    public override void DoEnable()
    {
        base.DoEnable();
        // The handler is added on enable and removed on disable in matching pairs, so the form
        // reacts to camp level-ups only while active and handlers don't pile up across enable
        // cycles.
        SingleObj<MilitaryMgr>.Inst.OnCampLvUpAction += OnCampLevelChange;
    }
    public override void DoDisable()
    {
        base.DoDisable();
        SingleObj<MilitaryMgr>.Inst.OnCampLvUpAction -= OnCampLevelChange;
    }
    /// <summary>
    /// Ignores events until an army config is loaded, and ignores events for other camps by
    /// comparing bRace with the camp ID.
    /// </summary>
    private void OnCampLevelChange(ushort campId,ushort currentLevel)
    {
        if (_armyConfig == null) return ;
        if (_armyConfig.bRace!=campId) return ;
        // Rebuilds the whole view for the same card, then refreshes the upgrade panel only if it
        // is open, so its conditions reflect the new camp level.
        ShowArmyInfo(_tCard);
        if (sprUpgradeTip.gameObject.activeSelf)
        {
            RefreshLvupConditionUi();
        }
    }
    /// <summary>
    /// Shows a name tip for a stat cell while it is pressed and hides the tip on release.
    /// </summary>
    public void OnProPress(GameObject btn, bool pressd)
    {
        if (!pressd)
            sprProTip.gameObject.SetActive(false);
        else
        {
            // Cell names are numbers starting at 1, so the name "3" reads ProNames[2]; a
            // non-numeric name makes Convert.ToInt32 throw.
            var index = Convert.ToInt32(btn.name);
            lblProTip.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(SingleObj<ArmyMgr>.Inst.ProNames[index - 1]);
            // Moves the tip to the cell in world space, then offsets it locally by (18, 43.5) so
            // it sits above and to the right of the cell.
            sprProTip.transform.position = btn.transform.position;
            sprProTip.transform.localPosition += new Vector3(18f, 43.5f, 0f);
            sprProTip.gameObject.SetActive(true);
        }
    }

    public void OnArmyNumPress(GameObject btn, bool pressd)
    {
        if (pressd)
        {
            // With no card there is nothing to show, so the tip stays hidden.
            if (_tCard == null) return;

            sprArmyNumTip.gameObject.SetActive(true);
            _armyNumDataProvider.Clear();
            // Single entry holding the localized format string with the hero's fighting value
            // inserted.
            var data = new UIMsgData
            {
                Msg = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("英雄战斗力提供：{0}"), _tCard.GetTowerFighting())
            };
            lblArmyNumTlt.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("兵力上限：") + _armyMaxNum;
            _armyNumDataProvider.Add(data);
            gridArmyNum.DataProvider = _armyNumDataProvider;
            // Tip height grows with the entries: cellHeight times the count plus 58 of padding, so
            // one entry with a 30-unit cell gives 88.
            sprArmyNumTip.height = (int)(gridArmyNum.cellHeight * gridArmyNum.DataProvider.Count) + 58;
        }
        else
        {
            sprArmyNumTip.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// While pressed, builds the same upgrade panel as RefreshLvupConditionUi but leaves btnStarGo
    /// untouched; on release it hides the panel.
    /// </summary>
    public void OnUpgradePress(GameObject btn, bool pressd)
    {
        if (pressd)
        {
            // Needs both card and config; without either, the press opens nothing.
            if (_armyConfig == null || _tCard == null) return;
            sprUpgradeTip.gameObject.SetActive(true);
            var nameStr = StringUtility.UTF8BytesToString(_armyConfig.szName);
            var nextLevel = (byte)(_currentLevel + 1);
            lblUpgradeTlt.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[eed15c]{0}[-] {1} 升级需求"), nameStr,
                GetLevelMsg(nextLevel));
            RefreshUpgradCondition(nextLevel);
            lblNeedTowerStar.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(_tCard.Name) + "：";
            // The fill shows the required star count out of five: if the next level is three above
            // Const.ArmyStartLevel, the bar is 3/5 = 0.6.
            upgradeStar.fillAmount = (nextLevel - Const.ArmyStartLevel) * 1.0f / 5;
            // Picks one sprite when the card's star level meets the required count and the other
            // sprite when it does not, then sizes the sprite to its atlas width.
            sprUpgradeStateTwo.spriteName = _tCard.StarLevel >= (nextLevel - Const.ArmyStartLevel)
                ? "interface_021_yuren"
                : "interface_021_xukong";
            sprUpgradeStateTwo.width = sprUpgradeStateTwo.GetAtlasSprite().width;
        }
        else
        {
            sprUpgradeTip.gameObject.SetActive(false);
        }
    }

    private void OnDestroy()
    {
        // Clears the static reference so that slots don't reach a destroyed form.
        Instance = null;
    }

    /// <summary>
    /// Finds the camp upgrade entry that unlocks this army at nextLevel, then shows the camp level
    /// it needs and whether the player's camp has reached it.
    /// </summary>
    private void RefreshUpgradCondition(byte nextLevel)
    {
        _armyCampId = 0;
        // Gets the configs for the army's race, with bRace passed as the camp ID; if there are
        // none, the condition widgets keep their previous text.
        var upgradeByIdList = ResDataSingleton<MilitaryDataMgr>.Instance().GetMilitaryCampUpgradeConfigsId(_armyConfig.bRace);
        if (upgradeByIdList == null) return;
        _armyCampId = _armyConfig.bRace;

        foreach (var config in upgradeByIdList)
        {
            bool isBreak = false;
            // Only the first wUnLockArmyNum entries of astArmyDatas count, and an entry matches
            // only when both its army ID and its level equal the wanted ones.
            for (int i = 0; i < config.wUnLockArmyNum; i++)
            {
                if (config.astArmyDatas[i].wID != _armyConfig.wID)
                    continue;
                if (config.astArmyDatas[i].wLevel != nextLevel)
                    continue;
                // The flag is set even when the camp config lookup fails, so the search still
                // stops at the first matching entry.
                isBreak = true;
                var campConfig = ResDataSingleton<MilitaryDataMgr>.Instance()
                    .GetMilitaryCampConfigId(_armyConfig.bRace);
                if (campConfig != null)
                {
                    var nameStr = StringUtility.UTF8BytesToString(campConfig.szName);
                    lblUpgradCondition.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("{0} Lv.{1} 解锁"), nameStr, config.wLevel);
                    var lv = SingleObj<MilitaryMgr>.Inst.GetCampLevelById(config.wID);
                    // If the camp has reached the required level, the met sprite shows and the
                    // go-to-camp button is hidden; otherwise the button shows, e.g. a camp at
                    // level 4 that needs level 5.
                    sprUpgradeStateOne.spriteName = lv >= config.wLevel ? "interface_021_yuren" : "interface_021_xukong";
                    btnCampGo.gameObject.SetActive(lv < config.wLevel);
                    sprUpgradeStateOne.width = sprUpgradeStateOne.GetAtlasSprite().width;
                }

                break;
            }

            // The inner break leaves only the inner loop, so this flag carries the match out and
            // stops the outer loop too.
            if (isBreak)
            {
                break;
            }
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // All four tip panels start hidden on each open, so none is left over from a previous
        // view.
        sprProTip.gameObject.SetActive(false);
        sprArmyNumTip.gameObject.SetActive(false);
        sprSkillTip.gameObject.SetActive(false);
        sprUpgradeTip.gameObject.SetActive(false);
        // Takes its card from TowerDetailForm, which must exist and hold a card; a non-tower card
        // leaves the form without data.
        ShowArmyInfo(TowerDetailForm.Instance.m_card);
    }

    /// <summary>
    /// Fills the skill tip and places it over the pressed slot; with null data the tip stays as it
    /// was.
    /// </summary>
    public void ShowSkillTip(ArmySkillData data, Transform slot)
    {
        if (data == null) return;
        EnabelSkillTip(true);
        lblSkillName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(data.SkillName);
        lblSkillDes.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(data.SkillDesc);
        // Tip height follows the description: a 60-unit description gives a 106-unit tip raised
        // 96.5 + 60 = 156.5 above the slot, then pinned to local x 108, while the arrow sits 46
        // above the slot.
        sprSkillTip.height = lblSkillDes.height + 46;
        sprSkillTip.transform.position = slot.position;
        sprSkillTip.transform.localPosition += new Vector3(0f, 96.5f + lblSkillDes.height, 0f);
        var tempPos = sprSkillTip.transform.localPosition;
        sprSkillTip.transform.localPosition = new Vector3(108, tempPos.y, tempPos.z);
        sprSkillArr.transform.position = slot.position;
        sprSkillArr.transform.localPosition += new Vector3(0f, 46f, 0f);
    }

    public void EnabelSkillTip(bool enabel)
    {
        sprSkillTip.gameObject.SetActive(enabel);
    }

    /// <summary>
    /// Entry point for a new card: stores the card and its ownership, then loads the army config
    /// and refreshes stats, base info and skills in that order.
    /// </summary>
    public void ShowArmyInfo(CardBase card)
    {
        // Assigned before the check, so a non-tower card clears the previous card.
        _tCard = card as TowerCard;
        if (_tCard == null) return;
        _isOwned = CardPack.CheckCardOwnership(_tCard.ResID);
        // An army ID of 0 means no army is configured, so a message pops up and the previous
        // config and level stay in place.
        if (_tCard.GetArmyId() == 0)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(_tCard.Name) + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("缺少兵种配置"), null);
            return;
        }

        RefreshOwnedDifference();
        var armyId = _tCard.GetArmyId();
        // The level is set before the config lookup, so a missing config still updates
        // _currentLevel but leaves _armyConfig null and the widgets unrefreshed.
        _currentLevel = _tCard.GetArmyLevel();
        _armyConfig = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyConfigById(armyId);
        if (_armyConfig == null) return;
        RefreshPros(armyId);
        // Also fills _armyMaxNum, which the unit-count tip reads later.
        RefreshArmyBaseInfo(armyId);
        RefreshSkills();
    }

    /// <summary>
    /// For unowned cards, the count label and unit-count button are hidden and the name drops from
    /// y 194 to 170 to close the gap.
    /// </summary>
    private void RefreshOwnedDifference()
    {
        lblCnt.gameObject.SetActive(_isOwned);
        btnArmyNum.gameObject.SetActive(_isOwned);
        lblName.transform.localPosition = new Vector3(-51,_isOwned?194:170,0);
    }

    private void RefreshArmyBaseInfo(ushort armyId)
    {
        lblName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(_armyConfig.szName));
        lblLevel.text = GetLevelMsg(_currentLevel);
        // Shows one star per level above Const.ArmyStartLevel: with the level two above it,
        // children 0 and 1 are active and the rest are hidden.
        for (int i = 0; i < gridStar.transform.childCount; i++)
        {
            gridStar.transform.GetChild(i).gameObject.SetActive(i<_currentLevel - Const.ArmyStartLevel);
        }
        // Asks the grid to lay out the now-visible stars again.
        gridStar.repositionNow = true;
        sprStarBg.gameObject.SetActive(_currentLevel>Const.ArmyStartLevel);

        lblAmyDesc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(_armyConfig.szDesc));

        // The level label sits 8 units right of the name's width, so it is placed only after the
        // name text is set.
        lblLevel.transform.localPosition = new Vector3(8 + lblName.width, 0, 0);

        sprIcon.spriteName = StringUtility.UTF8BytesToString(_armyConfig.szIcon);
        sprFrame.spriteName = SingleObj<ArmyMgr>.Inst.GetArmyFrameNameByLevel(_currentLevel);
        _armyMaxNum = _tCard.GetMaxArmyNum();
        lblCnt.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("拥有：{0}[eed15c]/{1}[-]"),_tCard.GetHaveArmyNum(),
            _armyMaxNum);
        // A config for the next level exists only if the army can still level up, and the button
        // needs both that config and ownership.
        var canUpgrade = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyUpgradeConfigByIdANDLevel(armyId, (byte)(_currentLevel + 1));
        btnUpgrade.gameObject.SetActive(canUpgrade!=null&&_isOwned);
    }

    /// <summary>
    /// The stat labels read the upgrade config for the current level; without one, the labels keep
    /// their old values.
    /// </summary>
    private void RefreshPros(ushort armyId)
    {
        var upgradeCfg = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyUpgradeConfigByIdANDLevel(armyId, _currentLevel);
        if (upgradeCfg == null) return;
        // Integer stats get ".0" appended, so 120 shows as "120.0".
        lblFightScore.text = upgradeCfg.iAtk+".0";
        lblHp.text = upgradeCfg.iHp + ".0";
        lblDef.text = upgradeCfg.iDef + ".0";
        lblSpeed.text = upgradeCfg.iSpeed + ".0";
        lblAtkRange.text = upgradeCfg.iAtkRange + ".0";
        lblLoad.text = upgradeCfg.iLoad + ".0";
        // Float stats get ".0" only when they have no fractional part: 2 shows as "2.0" and 1.5
        // shows as "1.5".
        lblAtkMut.text = upgradeCfg.fIntensity+(upgradeCfg.fIntensity-(int)upgradeCfg.fIntensity>0?"":".0");
        lblCost.text =upgradeCfg.fConsume +(upgradeCfg.fConsume-(int)upgradeCfg.fConsume>0?"":".0");
    }

    /// <summary>
    /// Builds one entry per configured skill slot up to bSkillCnt and skips IDs without a skill
    /// config, so the grid may show fewer than bSkillCnt skills.
    /// </summary>
    private void RefreshSkills()
    {
        _skillDataProvider.Clear();
        for (int i = 0; i < _armyConfig.bSkillCnt; i++)
        {
            var skillId = _armyConfig.Skills[i];
            var skillConfig = ResDataSingleton<ArmyDataMgr>.Instance().GetArmySkillConfigById((ushort) skillId);
            if (skillConfig == null) continue;
            var data = new ArmySkillData
            {
                IconSpriteName = StringUtility.UTF8BytesToString(skillConfig.szIcon),
                SkillName = StringUtility.UTF8BytesToString(skillConfig.szName),
                SkillDesc = StringUtility.UTF8BytesToString(skillConfig.szDesc)
            };
            _skillDataProvider.Add(data);
        }
        gridSkill.DataProvider = _skillDataProvider;
    }

    private string GetLevelMsg(byte level)
    {
        // Wraps "Lv.N" in an NGUI color tag using the hex color the army manager gives for that
        // level.
        return string.Format("[{0}]Lv.{1}[-]",SingleObj<ArmyMgr>.Inst.GetArmyHexByLevel(level),level);
    }

    /// <summary>
    /// Fills the upgrade panel for the level after _currentLevel: the title, the camp condition,
    /// the required stars and the star shortcut button.
    /// </summary>
    private void RefreshLvupConditionUi()
    {
        var nameStr = StringUtility.UTF8BytesToString(_armyConfig.szName);
        var nextLevel = (byte)(_currentLevel + 1);
        lblUpgradeTlt.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[eed15c]{0}[-] {1} 升级需求"), nameStr,
            GetLevelMsg(nextLevel));
        RefreshUpgradCondition(nextLevel);
        lblNeedTowerStar.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(_tCard.Name) + "：";
        upgradeStar.fillAmount = (nextLevel - Const.ArmyStartLevel) * 1.0f / 5;
        sprUpgradeStateTwo.spriteName = _tCard.StarLevel >= (nextLevel - Const.ArmyStartLevel)
            ? "interface_021_yuren"
            : "interface_021_xukong";
        sprUpgradeStateTwo.width = sprUpgradeStateTwo.GetAtlasSprite().width;
        // The star shortcut button shows while the card's star level is below nextLevel.
        btnStarGo.gameObject.SetActive(_tCard.StarLevel<nextLevel);
    }
    private void btnUpgradeClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        // The sound plays first, but the panel opens only when both card and config are loaded.
        if (_armyConfig == null || _tCard == null) return;
        // The panel is filled before it is shown, so it never appears with stale text.
        RefreshLvupConditionUi();
        sprUpgradeTip.gameObject.SetActive(true);
    }

    private void btnArmyNumClick(GameObject button)
    {
    }

    private void skillTempleClick(GameObject button)
    {
    }

    /// <summary>
    /// Tapping the background and tapping the close button both hide the upgrade panel.
    /// </summary>
    private void btnBgClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        sprUpgradeTip.gameObject.SetActive(false);
    }

    private void btnCloseClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        sprUpgradeTip.gameObject.SetActive(false);
    }

    private void sprUpgradeTipClick(GameObject button)
    {
    }
    private void btnStarGoClick(GameObject button)
    {
        // Opens the item source form and, if that form has set its Instance, points it at this
        // card.
        MonoSingleton<FormManager>.Instance().PushForm("ItemOriginForm", true);

        if (ItemOriginForm.Instance != null)
        {
            ItemOriginForm.Instance.ShowItemOrigin(_tCard);
        }
    }
    private void btnCampGoClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        // Jumps to the camp set by the last condition refresh; the ID is 0 if no upgrade configs
        // existed for the race.
        ResDataSingleton<TaskDataManager>.Instance().LinkToMilitary(_armyCampId);
    }
}

/// <summary>
/// Item data for one skill slot, built by RefreshSkills, with strings decoded from config bytes as
/// UTF-8.
/// </summary>
public class ArmySkillData : UIItemData
{
    public string IconSpriteName;
    public string SkillName;
    public string SkillDesc;
}

/// <summary>
/// Skill slot that shows the form's skill tip while pressed and hides it on release, through the
/// static Instance.
/// </summary>
public class ArmySkillSlot : ArmySkillBaseSlot
{
    protected override void OnSkillPress(ArmySkillData skillData, bool press)
    {
        base.OnSkillPress(skillData, press);
        if (press)
            TowerArmyTableForm.Instance.ShowSkillTip(skillData, transform);
        else
            TowerArmyTableForm.Instance.EnabelSkillTip(false);
    }
}

/// <summary>
/// Item data carrying one message line for the unit-count tip grid.
/// </summary>
public class UIMsgData : UIItemData
{
    public string Msg;
}

/// <summary>
/// Slot for the unit-count tip; it finds its child "lblMsg" once in Awake and fills it on reset.
/// </summary>
public class ArmyNumSlot : UIItemSlot
{
    private UILabel _lblMsg;
    private UIMsgData _msgData;
    private void Awake()
    {
        _lblMsg = transform.FindChild("lblMsg").GetComponent<UILabel>();
    }

    protected override void OnReset()
    {
        base.OnReset();
        // Nothing is written when no UIMsgData comes back; the message passes through
        // GetLangString before it is displayed.
        _msgData = GetItemData<UIMsgData>();
        if (_msgData == null) return;
        _lblMsg.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(_msgData.Msg);
    }
}
