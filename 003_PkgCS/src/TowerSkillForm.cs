/*
 * Shows a popup beside a selected tower with the tower's icon, level, stars and skill list, a sell
 * button and a tooltip for a tapped skill. OnOpen registers the form as the static Instance and
 * hides it. OnShowUpgradeForm then fills the content from the event's actor, places the background
 * near the tapped tile and makes the form visible. Skill slots reach SkillTipShow through
 * Instance, and SkillTipShow reports which side of the background the tooltip went to.
 * HideHudPanel resets toggles, hides the tooltip and closes the form, and FixedUpdate calls it
 * once the selected actor is dying.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Common;
using Assets.Scripts.Info;
using LuaFramework;
using System;
using System.Linq;

public class TowerSkillForm : Form
{
    public UIGrid grid_star = null;

    public GameObject m_quitButton;
    public GameObject btn_sell;
    public UISprite spr_enhance_quality;

    public UISprite panel_skilltips = null;
    public UILabel lbl_towerskillname = null;
    public UILabel lbl_skilldesc = null;
    public UILabel lbl_skilllevel = null;

    /// <summary>
    /// Gate for SetFlagPos: a placement is only accepted while m_SettingFlag is true and more than
    /// 0.3 seconds of unscaled time have passed since m_SettingFlagTime.
    /// </summary>
    private bool m_SettingFlag;
    private float m_SettingFlagTime;

    public UISprite spr_tower;

    public UISprite BackgroundSprite;

    /// <summary>
    /// Set by OnShowUpgradeForm. RefreshSkills and SkillTipShow dereference it without a null
    /// check, so they expect the form to have been shown first.
    /// </summary>
    private Actor3D selectedActor;
    /// <summary>
    /// Index copied from the show event and sent in the sell event by OnClickSell.
    /// </summary>
    private int towerIndex;

    public UILabel lbl_towerlevel;

    public UISprite spr_towericon;
    public UISprite[] spr_stars;

    /// <summary>
    /// Set in OnOpen and cleared in OnClose and OnDestroy; TowerSkillSlot reaches SkillTipShow only
    /// through it, so slot clicks do nothing while the form is closed.
    /// </summary>
    public static TowerSkillForm Instance { get; private set; }

    bool _isFirstActive = false;
    bool _isSecondActive = false;

    /// <summary>
    /// Skill slot grid: Awake gives it mTemple as its template, and RefreshSkills feeds it one
    /// TowerSkillInfo per skill.
    /// </summary>
    public UIItemGrid mGrid = null;
    public GameObject mTemple = null;

    public GameObject go_selloperationdesc;
    public UILabel lbl_sellprice;

    private SkillInfo lastclickinfo;

    /// <summary>
    /// Wires the quit and sell buttons once, and sets the grid template before RefreshSkills ever
    /// assigns data.
    /// </summary>
    void Awake()
    {
        UIEventListener.Get(m_quitButton).onClick = OnClickHidePanel;
        UIEventListener.Get(btn_sell).onClick = OnClickSell;

        mGrid.m_template = mTemple;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        Instance = this;
        
        // Sell is visible only from level 5 on (CurrentLevel > 4) and while GameEventMgr.Start is
        // false. OnShowUpgradeForm repeats this test and also excludes assist towers.
        NGUITools.SetActive(btn_sell, Assets.Scripts.Info.CurrentLevelInfo.CurrentLevel > 4 && !SingletonObj<GameEventMgr>.Get().Start);

        // Opened hidden; OnShowUpgradeForm activates it after the content is filled.
        NGUITools.SetActive(gameObject, false);
    }

    protected override void OnClose()
    {
        Instance = null;
    }

    /// <summary>
    /// Handles only ShowUpgradeHudEvent; any other event is ignored. Content is filled and the form
    /// made visible before placement. If no UI camera is found, the method returns with the form
    /// shown but not repositioned, and the skill grid refresh and tutorial calls are skipped.
    /// </summary>
    public void OnShowUpgradeForm(GameEventBase evt)
    {
        ShowUpgradeHudEvent hudEvent = evt as ShowUpgradeHudEvent;
        if (hudEvent == null)
        {
            return;
        }

        selectedActor = hudEvent.actor3d;
        towerIndex = hudEvent.towerIndex;

        // A tower whose ID is in the assist list can't be sold, on top of the level and event
        // conditions from OnOpen.
        List<uint> assistIns = CurrentLevelInfo.GetAssistInTowers();
        this.btn_sell.SetActive(Assets.Scripts.Info.CurrentLevelInfo.CurrentLevel > 4 && !SingletonObj<GameEventMgr>.Get().Start
            && !assistIns.Contains(selectedActor.actorInfo.GetID()));

        NGUITools.SetActive(m_quitButton, true);
        spr_towericon.spriteName = selectedActor.actorInfo.GetIconName();
        lbl_towerlevel.text = selectedActor.actorInfo.GetCurrentLevel().ToString();
        // Star sprite i shows when i <= star level - 1. For star level 3, sprites 0, 1 and 2 show
        // and the rest hide; the grid is then flagged to reposition the visible ones.
        for (int i = 0; i < spr_stars.Length; i++)
        {
            NGUITools.SetActive(spr_stars[i].gameObject, (selectedActor.actorInfo.GetStarLevel() - 1) >= i);
        }
        grid_star.repositionNow = true;

        spr_enhance_quality.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(selectedActor.actorInfo.GetEnhanceLevel());
        spr_tower.spriteName = selectedActor.actorInfo.GetIconName();

        NGUITools.SetActive(gameObject, true);

        // The tile's world position is projected to screen pixels with z dropped, then unprojected
        // through the UI camera so the background sits over the tile.
        Vector3 screenPos = Camera.main.WorldToScreenPoint(hudEvent.UpgradeTilePosition);
        screenPos.z = 0;
        Vector3 uiPos = screenPos;
        Camera uiCamera = NGUITools.FindCameraForLayer(LayerMask.NameToLayer("UILayer"));
        if (uiCamera == null)
        {
            return;
        }

        uiPos = uiCamera.ScreenToWorldPoint(screenPos);

        // Set in world space first, then clamped in local space to x in [-275, 340] and y in
        // [-230, 265]. For example, a local point (-300, 280) ends at (-275, 265).
        BackgroundSprite.transform.position = uiPos;
        Vector3 oldPos = BackgroundSprite.transform.localPosition;
        if (BackgroundSprite.transform.localPosition.x < -275f)
        {
            BackgroundSprite.transform.localPosition = new Vector3(-275f, oldPos.y, oldPos.z);
        }
        else if (BackgroundSprite.transform.localPosition.x > 340f)
        {
            BackgroundSprite.transform.localPosition = new Vector3(340f, oldPos.y, oldPos.z);
        }

        // Re-read so that the y clamp keeps the x value just clamped.
        oldPos = BackgroundSprite.transform.localPosition;

        if (BackgroundSprite.transform.localPosition.y > 265f)
        {
            BackgroundSprite.transform.localPosition = new Vector3(oldPos.x, 265f, oldPos.z);
        }
        else if (BackgroundSprite.transform.localPosition.y < -230f)
        {
            BackgroundSprite.transform.localPosition = new Vector3(oldPos.x, -230f, oldPos.z);
        }
        // The sell description is hidden on every show; SkillTipShow hides it too.
        NGUITools.SetActive(go_selloperationdesc, false);

        // Skills are only listed when the actor belongs to a game level.
        if (null != selectedActor && null != selectedActor.gameLevel)
        {
            RefreshSkills();
        }
        // The tooltip stays hidden until a slot is tapped.
        NGUITools.SetActive(panel_skilltips.gameObject, false);

        //结束引导
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        //触发引导
        MonoSingleton<LuaManager>.Instance().TriggerTutorial((int)eCampaignTutorialTriggerType.TutorialTriggerType_ShowUpgradeForm, CurrentLevelInfo.CurrentLevel, 0);
        // The skill-unlock trigger fires for the same level right after the show-form trigger.
        MonoSingleton<LuaManager>.Instance().TriggerTutorial((int)eCampaignTutorialTriggerType.TutorialTriggerType_UnlockSkill, CurrentLevelInfo.CurrentLevel, 0);
    }

    /// <summary>
    /// Adds one grid entry per nonzero ID in the tower's full skill list, in list order. The
    /// unlocked list is read at the same index, and a zero there marks the entry locked. For
    /// example, all {11, 0, 13} with unlocked {11, 0, 0} gives two entries: 11 unlocked and 13
    /// locked. Actors whose create info isn't a TowerCreateInfo leave the grid unchanged.
    /// </summary>
    void RefreshSkills()
    {
        TowerCreateInfo tci = selectedActor.actorCreateInfo as TowerCreateInfo;
        if (tci != null)
        {
			List<UIItemData> openlist = new List<UIItemData>();

			uint[] allSkills = tci.towerData.GetAllSkillList();
			uint[] unLockSkills = tci.towerData.GetSkillList();

            for (int i = 0; i < allSkills.Length; ++i)
            {
                if (allSkills[i] == 0)
                {
                    continue;
                }

				TowerSkillInfo info = new TowerSkillInfo();
				info.groupId = allSkills[i];
				info.isLock = unLockSkills[i] == 0;
				openlist.Add(info);
            }
			
			// Each slot reads its entry back as a TowerSkillInfo in TowerSkillSlot.OnReset.
			mGrid.DataProvider = openlist;
        }
    }

    /// <summary>
    /// Closes the popup, range included, as soon as the selected actor starts dying.
    /// </summary>
    void FixedUpdate()
    {
        if (selectedActor != null)
        {
            if (selectedActor.bDying)
            {
                HideHudPanel(true);
            }
        }
    }

    /// <summary>
    /// Sets the rally point to the first active child of the selected tower, for whichever of
    /// NormalLevel or GangLevel is the current level handle. The normal path skips null children;
    /// the gang path filters only on IsActive.
    /// </summary>
    void OnClickFlag(GameObject button)
    {
        NormalLevel normalLevel = LevelInfoCenter.Instance().levelHandle as NormalLevel;
        if (normalLevel != null)
        {
            if (selectedActor != null)
            {
                if (selectedActor.childs != null)
                {
                    foreach (Actor3D actor in selectedActor.childs)
                    {
                        if (actor != null)
                        {
                            if (actor.IsActive())
                            {
                                normalLevel.SetRally(actor);
                                break;
                            }
                        }
                    }
                }
            }
        }

        GangLevel gangLevel = LevelInfoCenter.Instance().levelHandle as GangLevel;
        if (gangLevel != null)
        {
            if (selectedActor != null)
            {
                if (selectedActor.childs != null)
                {
                    foreach (Actor3D actor in selectedActor.childs.Where((actor) => actor.IsActive()))
                    {
                        gangLevel.SetRally(actor);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns false and changes nothing when flag setting is off, there is no main camera, the 0.3
    /// s wait hasn't passed, or the screen point misses the Ground layer within 30000 units.
    /// Otherwise it returns true, whether or not the point was in range.
    /// </summary>
    bool SetFlagPos(Vector2 coord)
    {
        if (!m_SettingFlag || Camera.main == null
            || m_SettingFlagTime + 0.3f >= Time.unscaledTime)
        {
            return false;
        }

        Ray ray = Camera.main.ScreenPointToRay(coord);

        RaycastHit hitInfo;
        int mask = 1 << LayerMask.NameToLayer("Ground");
        if (!Physics.Raycast(ray, out hitInfo, 30000f, mask))
        {
            return false;
        }

        // The flag and its effects use the point lifted by 0.1, while summonFlagPos stores the raw
        // hit point.
        Vector3 pos = hitInfo.point + Vector3.up * 0.1f;
        // 判断pos是否在技能的范围内
        if ((pos - selectedActor.cashTransform.position).magnitude < selectedActor.actorInfo.GetAttackDistance())
        {
            // Accepted: flag setting ends, the popup closes, and a SetSummonFlagEvent carries the
            // lifted position and the tower.
            selectedActor.summonFlagPos = hitInfo.point;
            m_SettingFlag = false;
            HideHudPanel(true);
            SetSummonFlagEvent e = new SetSummonFlagEvent()
            {
                position = pos,
                tower = selectedActor
            };
            MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(e);

            // 移动到旗子的位置需要的时间
            if (selectedActor.childs != null)
            {
                // 需要等到小兵复活
                var actor = selectedActor.childs[0];
                if (actor != null)
                {
                    // The effect duration is the first child's travel time, distance /
                    // navAgent.speed; for example, 12 units at speed 4 gives 3 seconds.
                    float distance = Vector3.Distance(actor.transform.position, pos);
                    float time = distance / actor.navAgent.speed;
                    SingletonObj<LevelMgr>.Get().DoEffect("summonflag", "summonflag", pos, time);
                }
            }

            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        }
        else
        {
            // Out of range: the fail effect plays at the point with -1 as its time, and the popup
            // stays open.
            SingletonObj<LevelMgr>.Get().DoEffect("summonflagfail", "summonflagfail", pos, -1);
        }

        return true;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_TOWERSKILLFORM;
    }

    /// <summary>
    /// Fills the tooltip for a skill and places it beside the background, 20 to the right. It
    /// normally sits 60 below the background's y, but flips above when its bottom would fall under
    /// -320. For example, background y -100 and height 200 give -100 - 60 - 200 = -360, so the
    /// tooltip goes to y 160 and the method returns true. The return value tells the slot which way
    /// to point its marker.
    /// </summary>
    public bool SkillTipShow(ResSkillCryptoInfo skillData)
    {
        // Turns off the sell toggle and its description before the skill tooltip opens.
        btn_sell.GetComponent<UIToggle>().value = false;
        NGUITools.SetActive(go_selloperationdesc, false);

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");

        // Parked at x -1000 before being shown; its real position is set at the end.
        panel_skilltips.transform.localPosition = new Vector3(-1000, 0, 0);

        NGUITools.SetActive(panel_skilltips.gameObject, true);

        lbl_towerskillname.text = StringUtility.UTF8BytesToString(skillData.szSkillName);
        lbl_skilldesc.text = StringUtility.UTF8BytesToString(skillData.szSkillDescription);
        lbl_skilllevel.text = "Lv" + selectedActor.actorInfo.GetSkillLevel(skillData).ToString();
        // The height follows the description label plus 72, and the placement below uses this
        // height.
        panel_skilltips.height = lbl_skilldesc.height + 72;

        TowerCreateInfo tci = selectedActor.actorCreateInfo as TowerCreateInfo;
        TowerDataManager.TowerInfo towerInfo = ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo((ushort)selectedActor.actorInfo.GetID());
        if (tci != null && towerInfo!= null)
        {
            // The skill's index in the tower data selects the unlock condition in the tower's base
            // info. The label shows that condition's color prefix followed by fixed text.
            uint skillIndex = tci.towerData.GetSkillIndex(skillData.dwGroupId);
            uint unlockConditionIndex = towerInfo.BaseInfo.astSkill[skillIndex].wCondIndex;
            RESINFO.TowerSkillUnlockConditionInfo tsu = ResDataSingleton<TowerDataManager>.Instance().GetTowerSkillUnlockInfo(unlockConditionIndex);
            lbl_unlockCondition.text = string.Format("{0}英雄可解锁", StringUtility.UTF8BytesToString(tsu.szColorPrefix));
        }

        mSkillTable.repositionNow = true;

        Vector3 oldTablePos = BackgroundSprite.transform.localPosition;

        float posy = oldTablePos.y - 60 - panel_skilltips.height;

        float posx = BackgroundSprite.transform.localPosition.x + 20;
        
        if ( posy < -320)
        {
            panel_skilltips.transform.localPosition = new Vector3(posx, oldTablePos.y + 60 + panel_skilltips.height, 0);
            return true;
        }
        else
        {
            panel_skilltips.transform.localPosition = new Vector3(posx, oldTablePos.y - 60, 0);
            return false;
        }
    }

    void OnClickHidePanel(GameObject button)
    {
        HideHudPanel();
    }

    /// <summary>
    /// Reads the ID and sell cost before closing. It dispatches NormalTowerSellEvent with the
    /// stored tower index, then tells the fight form that this tower ID is no longer built.
    /// </summary>
    void OnClickSell(GameObject button)
    {
        if (selectedActor == null)
        {
            return;
        }

        uint towerId = selectedActor.actorInfo.GetID();
        BaseLevel ownerLevel = LevelInfoCenter.Instance().levelHandle;

        NormalTowerSellEvent e = new NormalTowerSellEvent()
        {
            towerIndex = towerIndex,
            coinNum = selectedActor.actorInfo.GetSellCost()
        };
        MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(e);
        
        if ( null != ownerLevel )
            ownerLevel.fightForm.SetBuildTower(towerId, false);

        HideHudPanel();

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_money");
    }

    /// <summary>
    /// Resets every UIToggle under the form, inactive ones included, and hides the tooltip. It
    /// hides the range indicator unless told not to, then closes this form type.
    /// </summary>
    public void HideHudPanel(bool bHideRange = true)
    {
        NGUITools.SetActive(m_quitButton, false);

        var toggles = GetComponentsInChildren<UIToggle>(true);
        foreach (UIToggle t in toggles)
        {
            t.value = false;
        }
        
        NGUITools.SetActive(panel_skilltips.gameObject, false);

        if (bHideRange)
        {
            SingletonObj<LevelMgr>.Get().HideRange();
        }

        Form.SafeClose(FormType.FORM_TYPE_TOWERSKILLFORM);
    }

    /// <summary>
    /// Flagged to reposition after each tooltip fill.
    /// </summary>
    public UITable mSkillTable = null;

    /// <summary>
    /// Filled by SkillTipShow with the skill's unlock condition text.
    /// </summary>
    public UILabel lbl_unlockCondition = null;
}
