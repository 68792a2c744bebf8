/*
 * HUD panel for a tower picked on the battlefield. OnShowUpgradeForm fills it from the tower's
 * actor info, places it above or below the tower's screen position and refreshes it. Each skill
 * button learns a skill on a short tap via NormalLearnSkillEvent, or shows its description after a
 * long press timed in FixedUpdate. Selling takes two clicks: the first shows the price, the second
 * dispatches NormalTowerSellEvent. The flag button rallies the tower's first active child, and
 * most actions end in HideHudPanel, which resets the widgets and closes the form.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Info;
using Assets.Scripts.UI;
using UnityEngine;
using LuaFramework;
using System.Linq;

public class UpgradeTowerForm : Form
{
    /// <summary>
    /// Points to the most recently awakened instance; OnDestroy sets it back to null.
    /// </summary>
    public static UpgradeTowerForm Instance { get; private set; }
    public GameObject m_quitButton;
    public UIGrid grid_star = null;

    public GameObject btn_learnskill1;
    public GameObject btn_learnskill2;
    public GameObject btn_flag;
    public UISprite spr_learnskill1;
    public UISprite spr_learnskill2;
    public GameObject btn_sell;
    public GameObject panel_skilltips = null;
    public GameObject go_maxlevel1;
    public GameObject go_maxlevel2;
    public UISprite spr_enhance_quality;

    public GameObject go_skillcost1;
    public GameObject go_skillcost2;
    public UILabel lbl_learnskillcost1;
    public UILabel lbl_learnskillcost2;
    public GameObject sfx_skill1available;
    public GameObject sfx_skill2available;

    public UILabel lbl_towerskillname = null;
    public UILabel lbl_skilldesc = null;
    public UILabel lbl_skilllevel = null;
    /// <summary>
    /// Chosen in OnShowUpgradeForm by where the panel fits, and read by ShowSkillInfo to place the
    /// skill tip above or below.
    /// </summary>
    private SkillTipStyle _sts = SkillTipStyle.ETopStyle;
    /// <summary>
    /// With m_SettingFlagTime, gates SetFlagPos: taps count only while this is true and more than
    /// 0.3 s of unscaled time have passed since that time.
    /// </summary>
    private bool m_SettingFlag;
    private float m_SettingFlagTime;

    public UISprite spr_tower;
    public UISprite BackgroundSprite;
    private Actor3D selectedActor;
    private int towerIndex;

    private bool m_canUpgrade;
    private int sellCost;
    public UILabel lbl_towerlevel;
    public UISprite spr_towericon;
    public UISprite[] spr_stars;



    private bool _isFirstActive = false;
    private bool _isSecondActive = false;

    public UILabel lbl_operationdesc;
    public GameObject go_selloperationdesc;
    public UILabel lbl_sellprice;

    public enum SkillTipStyle
    {
        ETopStyle,
        EBottomStyle,
        EMax
    }
    private void Awake()
    {
        // Button callbacks are wired once here. The long-press logic relies on onPress firing on
        // press with true and on release with false.
        Instance = this;
        UIEventListener.Get(btn_learnskill1).onPress = OnPressLearnSkill1;
        UIEventListener.Get(btn_learnskill2).onPress = OnPressLearnSkill2;
        UIEventListener.Get(btn_flag).onClick = OnClickFlag;
        UIEventListener.Get(m_quitButton).onClick = OnClickHidePanel;
        UIEventListener.Get(btn_sell).onClick = OnClickSell;
    }
    private void OnDestroy()
    {
        Instance = null;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // Sell is offered only when the current level number is above 4. The form object is then
        // deactivated, so nothing shows until OnShowUpgradeForm activates it for a tower.
        NGUITools.SetActive(btn_sell, CurrentLevelInfo.CurrentLevel > 4);
        m_canUpgrade = true;
        NGUITools.SetActive(gameObject, false);
        // Paired with the unregister in OnClose, so this listener exists only while the form is
        // open.
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.NormalLearnSkill, OnLearnSkill);
    }

    protected override void OnClose()
    {
        MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.NormalLearnSkill, OnLearnSkill);
    }

    /// <summary>
    /// Uses the coin count of whichever level type holds the tower. A level that is neither
    /// NormalLevel nor GangLevel causes no refresh.
    /// </summary>
    private void OnLearnSkill(GameEventBase evt)
    {
        if (null == selectedActor || null == selectedActor.gameLevel)
        {
            return;
        }
        NormalLevel level = selectedActor.gameLevel as NormalLevel;
        if (null != level)
        {
            RefreshUpgradeInfo(level.NowCoinNum);
        }
        var gangLevel = selectedActor.gameLevel as GangLevel;
        if (gangLevel != null)
        {
            RefreshUpgradeInfo(gangLevel.NowCoinNum);
        }
    }
    public void OnCoinChange(int coinnum)
    {
        RefreshUpgradeInfo(coinnum);
    }
    public void OnShowUpgradeForm(GameEventBase evt)
    {
        var eventClass = evt as ShowUpgradeHudEvent;
        if (eventClass == null)
        {
            return;
        }
        selectedActor = eventClass.actor3d;
        towerIndex = eventClass.towerIndex;
        NGUITools.SetActive(btn_flag, selectedActor.CanSummon());
        NGUITools.SetActive(m_quitButton, true);

        spr_towericon.spriteName = selectedActor.actorInfo.GetIconName();
        lbl_towerlevel.text = selectedActor.actorInfo.GetCurrentLevel().ToString();
        for (int i = 0; i < spr_stars.Length; ++i)
        {
            // Star i is shown when star level minus one is at least i, so a star level of 3 lights
            // stars 0, 1 and 2.
            NGUITools.SetActive(spr_stars[i].gameObject, ((selectedActor.actorInfo.GetStarLevel() - 1) >= i));
        }
        grid_star.repositionNow = true;

        spr_enhance_quality.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(selectedActor.actorInfo.GetEnhanceLevel());
        spr_tower.spriteName = selectedActor.actorInfo.GetIconName();
        NGUITools.SetActive(gameObject, true);
        // The tile position goes to screen space through the main camera, then to UI world space
        // through the UILayer camera. Without that camera, the method returns before positioning
        // and refreshing.
        UnityEngine.Vector3 wpt = UnityEngine.Camera.main.WorldToScreenPoint(eventClass.UpgradeTilePosition);
        wpt.z = 0;
        UnityEngine.Vector3 wordpos = wpt;
        Camera cam = NGUITools.FindCameraForLayer(LayerMask.NameToLayer("UILayer"));
        if (cam == null)
        {
            return;
        }
        int screenheight = Screen.height;
        // The panel goes 130 px above the tile when at least 246 px remain above that point, else
        // 100 px below. On a 720 px screen, a tile at y 300 leaves 290, giving top style; at y 400
        // only 190 remains, giving bottom style.
        if (screenheight - wpt.y - 130 >= 246)
        {
            wordpos = cam.ScreenToWorldPoint(new Vector3(wpt.x, wpt.y + 130, wpt.z));
            _sts = SkillTipStyle.ETopStyle;
        }
        else
        {
            wordpos = cam.ScreenToWorldPoint(new Vector3(wpt.x, wpt.y - 100, wpt.z));
            _sts = SkillTipStyle.EBottomStyle;
        }
        

        gameObject.transform.position = wordpos;
        // Keeps the panel's world x within -1 to 1, leaving y and z as computed.
        if (gameObject.transform.position.x <= -1)
        {
            gameObject.transform.position = new Vector3(-1, wordpos.y, wordpos.z);
        }
        else if (gameObject.transform.position.x >= 1)
        {
            gameObject.transform.position = new Vector3(1, wordpos.y, wordpos.z);
        }
        m_canUpgrade = false;
        NGUITools.SetActive(go_selloperationdesc, false);
        if (null != selectedActor && null != selectedActor.gameLevel)
        {
            NormalLevel level = selectedActor.gameLevel as NormalLevel;
            if (null != level)
            {
                RefreshUpgradeInfo(level.NowCoinNum);
            }
            var gangLevel = selectedActor.gameLevel as GangLevel;
            if (gangLevel != null)
            {
                RefreshUpgradeInfo(gangLevel.NowCoinNum);
            }
        }
        // Shows an all-skills-active message when both flags are set, otherwise a tap-to-activate,
        // long-press-for-details hint. In either case the label's parent is hidden right after.
        if (_isFirstActive && _isSecondActive)
        {
            lbl_operationdesc.text = "技能已全部激活";
        }
        else
        {
            lbl_operationdesc.text = "点击激活技能，长按显示说明";
        }
        lbl_operationdesc.transform.parent.gameObject.SetActive(false);
    }

    void FixedUpdate()
    {
        // Hides the panel as soon as the selected tower starts dying.
        if (selectedActor != null)
        {
            if (selectedActor.bDying == true)
                HideHudPanel();
        }

        // Long-press timer: it counts fixed steps while a skill button is held and shows the last
        // pressed skill's info on the 16th step, about 0.32 s at a 0.02 s step. It then sets
        // _bPressed so the release does not also learn the skill.
        if (!_mPress)
        {
            return;
        }
        _mTimes++;
        if (_mTimes <= 15)
        {
            return;
        }
        _mTimes = 0;
        _bPressed = true;
        _mPress = false;
        ShowSkillInfo(lastclickinfo);
    }

    /// <summary>
    /// _mPress is true while a skill button is held, _bPressed marks that the long press already
    /// fired, and _mTimes counts fixed steps of the current hold.
    /// </summary>
    bool _mPress = false;
    bool _bPressed = false;
    uint _mTimes = 0;

    SkillInfo lastclickinfo = null;
    /// <summary>
    /// Press down only starts the timer, and a release after a long press just clears _bPressed.
    /// Any other release is a tap that tries to learn skill slot 0.
    /// </summary>
    private void OnPressLearnSkill1(GameObject button, bool bPress)
    {
        _mTimes = 0;
        _mPress = bPress;
        SkillInfo skill = null;
        if (selectedActor != null && selectedActor.actorInfo != null)
        {
            // Only needLearnSkills[0] is used here. With an empty array, skill stays null and a
            // tap does nothing, while lastclickinfo keeps its previous value.
            if (selectedActor.needLearnSkills.Length >= 1)
            {
                skill = selectedActor.needLearnSkills[0];
                lastclickinfo = skill;
            }
        }
        if (bPress)
        {

        }
        else if (_bPressed)
        {
            _bPressed = false;
        }
        else
        {
            if (skill == null)
                return;

            NGUITools.SetActive(go_selloperationdesc, false);
            NGUITools.SetActive(lbl_operationdesc.gameObject, true);
            // An already active skill, a tower with no level, or a cost above the current coins
            // ends the tap after the operation text is shown.
            if (_isFirstActive)
                return;
            if (selectedActor.gameLevel == null)
                return;
            var ngameLevel = selectedActor.gameLevel as NormalLevel;
            if (null != ngameLevel)
            {
                if (skill.skillData.iUpgradeCost > ngameLevel.NowCoinNum)
                    return;
            }
            var ggameLevel = selectedActor.gameLevel as GangLevel;
            if (ggameLevel != null)
            {
                if (skill.skillData.iUpgradeCost > ggameLevel.NowCoinNum)
                    return;
            }


            // The event carries the tower index and skill slot, and the learning is left to its
            // listeners. OnLearnSkill refreshes this panel if the listener is still registered.
            NormalLearnSkillEvent evt = new NormalLearnSkillEvent();
            evt.TowerIndex = towerIndex;
            evt.skillIndex = 0;
            MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(evt);
            NGUITools.SetActive(panel_skilltips, false);
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_skill_upgrade");
            HideHudPanel();
        }
    }
    /// <summary>
    /// Same flow as OnPressLearnSkill1 for the second slot; it needs at least two entries in
    /// needLearnSkills and sends skillIndex 1.
    /// </summary>
    private void OnPressLearnSkill2(GameObject button, bool bPress)
    {
        _mTimes = 0;
        _mPress = bPress;
        SkillInfo skill = null;
        if (selectedActor != null && selectedActor.actorInfo != null)
        {
            if (selectedActor.needLearnSkills.Length >= 2)
            {
                skill = selectedActor.needLearnSkills[1];
                lastclickinfo = skill;
            }
        }
        if (bPress)
        {

        }
        else if (_bPressed)
        {
            _bPressed = false;
        }
        else
        {
            if (skill == null)
                return;

            NGUITools.SetActive(go_selloperationdesc, false);
            NGUITools.SetActive(lbl_operationdesc.gameObject, true);
            if (_isSecondActive)
                return;
            if (selectedActor.gameLevel == null)
                return;
            var ngameLevel = selectedActor.gameLevel as NormalLevel;
            if (null != ngameLevel)
            {
                if (skill.skillData.iUpgradeCost > ngameLevel.NowCoinNum)
                    return;
            }
            var ggameLevel = selectedActor.gameLevel as GangLevel;
            if (ggameLevel != null)
            {
                if (skill.skillData.iUpgradeCost > ggameLevel.NowCoinNum)
                    return;
            }
            NormalLearnSkillEvent evt = new NormalLearnSkillEvent();
            evt.TowerIndex = towerIndex;
            evt.skillIndex = 1;
            MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(evt);
            NGUITools.SetActive(panel_skilltips, false);
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_skill_upgrade");
            HideHudPanel();
        }
    }

    private void OnClickFlag(GameObject button)
    {
        NGUITools.SetActive(panel_skilltips, false);
        // Passes false so the tower's range display stays visible, unlike the other exits.
        HideHudPanel(false);
        var levelHandle = LevelInfoCenter.Instance().levelHandle as NormalLevel;
        if (levelHandle != null)
        {
            if (selectedActor != null && selectedActor.childs != null)
            {
                // Only the first active child is rallied, since the loop breaks after it.
                // EndTutorial runs for a NormalLevel whenever the tower has a child list, even if
                // no child is active.
                foreach (Actor3D child in selectedActor.childs)
                {
                    if (child.IsActive())
                    {
                        levelHandle.SetRally(child);
                        break;
                    }
                }
                MonoSingleton<LuaManager>.Instance().EndTutorial();
            }
        }
        // Same rally for a GangLevel handle, filtering active children with LINQ and taking the
        // first.
        var levelHandleg = LevelInfoCenter.Instance().levelHandle as GangLevel;
        if (levelHandleg == null) return;
        if (selectedActor == null || selectedActor.childs == null) return;
        var childs = selectedActor.childs.Where(actor => actor.IsActive());
        foreach (var child in childs)
        {
            levelHandleg.SetRally(child);
            break;
        }
    }
    private bool SetFlagPos(Vector2 coord)
    {
        // Rejects taps unless flag placement is active, a main camera exists and 0.3 s of unscaled
        // time have passed since placement began.
        if (!(m_SettingFlag && Camera.main != null && m_SettingFlagTime + 0.3f < Time.unscaledTime))
        {
            return false;
        }
        Ray ray = Camera.main.ScreenPointToRay(coord);
        RaycastHit hit;
        // The ray only hits the Ground layer, within 30000 units.
        int mask = 1 << LayerMask.NameToLayer("Ground");
        if (!Physics.Raycast(ray, out hit, 30000, mask))
        {
            return false;
        }
        Vector3 flagPos = hit.point + Vector3.up * 0.1f;
        // The flag sits 0.1 above the hit point and is accepted only within the tower's attack
        // distance. The stored summonFlagPos is the unraised hit point.
        if ((flagPos - selectedActor.cashTransform.position).magnitude < selectedActor.actorInfo.GetAttackDistance())
        {
            selectedActor.summonFlagPos = hit.point;
            m_SettingFlag = false;
            HideHudPanel();
            var evt1 = new SetSummonFlagEvent();
            evt1.position = flagPos;
            evt1.tower = selectedActor;
            MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(evt1);
            if (selectedActor.childs != null)
            {
                Actor3D actor = selectedActor.childs[0];
                if (actor != null)
                {
                    float distance = Vector3.Distance(actor.transform.position, flagPos);
                    // The effect waits for the first child's travel time: 6 units at a nav speed
                    // of 3 gives 2 s.
                    float delay = distance / actor.navAgent.speed;
                    SingletonObj<LevelMgr>.Get().DoEffect("summonflag", "summonflag", flagPos, delay);
                }
            }
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        }
        else
        {
            // Out of range, a failure effect plays with delay -1 and placement stays active.
            SingletonObj<LevelMgr>.Get().DoEffect("summonflagfail", "summonflagfail", flagPos, -1);
        }
        // True means the tap hit ground and was consumed, whether or not the flag was placed.
        return true;
    }
    public void RefreshUpgradeInfo(int coinsnum)
    {
        if (selectedActor != null && selectedActor.actorInfo != null)
        {
            // Both learn buttons are hidden, and their parent grid is told to re-layout.
            btn_learnskill1.SetActive(false);
            btn_learnskill2.SetActive(false);

            btn_learnskill1.transform.parent.gameObject.GetComponent<UIGrid>().repositionNow = true;
        }
        // Ends any running tutorial first, then asks Lua to trigger tutorials 17 and 2 for the
        // current level.
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(17, CurrentLevelInfo.CurrentLevel);
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(2, CurrentLevelInfo.CurrentLevel);
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_UPGRADETOWER;
    }

    public void ShowSkillInfo(SkillInfo skillinfo)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        // The tip goes 144 units above the panel centre in top style or 144 below in bottom style,
        // always at x 145.
        panel_skilltips.transform.localPosition = _sts == SkillTipStyle.ETopStyle ? new Vector3(145, 144, 0) : new Vector3(145, -144, 0);
        NGUITools.SetActive(panel_skilltips, true);
        // Skill name and description are stored as UTF-8 bytes and converted for display.
        lbl_towerskillname.text = StringUtility.UTF8BytesToString(skillinfo.skillData.szSkillName);
        lbl_skilldesc.text = StringUtility.UTF8BytesToString(skillinfo.skillData.szSkillDescription);
        lbl_skilllevel.text = "Lv" + skillinfo.skillData.iSkillLevel;
    }

    private void OnClickHidePanel(GameObject button)
    {
        HideHudPanel();
    }

    private void OnClickSell(GameObject button)
    {
        if (selectedActor == null)
        {
            return;
        }
        // A visible sell description is the confirmation state: the first click shows it with the
        // price, and the second click sells.
        if (NGUITools.GetActive(go_selloperationdesc))
        {
            var objId = selectedActor.actorInfo.GetID();
            var levelHandle = LevelInfoCenter.Instance().levelHandle;
            // Clears the build mark for this tower's ID on the fight form before the sell event
            // goes out.
            if (levelHandle != null)
                levelHandle.fightForm.SetBuildTower(objId, false);
            var evt = new NormalTowerSellEvent();
            evt.towerIndex = towerIndex;
            evt.coinNum = sellCost;
            MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(evt);
            HideHudPanel();
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_money");
        }
        else
        {
            NGUITools.SetActive(lbl_operationdesc.gameObject, false);
            NGUITools.SetActive(panel_skilltips, false);
            NGUITools.SetActive(go_selloperationdesc, true);
            lbl_sellprice.text = sellCost.ToString();
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        }
    }

    public void HideHudPanel(bool bHideRange = true)
    {
        NGUITools.SetActive(m_quitButton, false);
        // Passing true includes inactive children, so every toggle is reset, not only visible
        // ones.
        UIToggle[] toggles = GetComponentsInChildren<UIToggle>(true);
        foreach (UIToggle toggle in toggles)
        {
            toggle.value = false;
        }
        NGUITools.SetActive(panel_skilltips, false);
        if (bHideRange)
        {
            SingletonObj<LevelMgr>.Get().HideRange();
        }
        // The form closes only after its widgets, toggles and tip panel are reset.
        SafeClose(FormType.FORM_TYPE_UPGRADETOWER);
    }
}
