/*
 * Build-tower popup. ShowBuildTowerForm receives a ShowBuildHudEvent, drops the tower types the
 * fight form already lists as built, sizes and places the panel near the tapped tile, and binds
 * one BuildHudUiButton per remaining type. A short tap on a button dispatches a
 * NormalTowerBuildEvent when coins suffice, then closes the panel. Holding a button for more than
 * 15 FixedUpdate ticks instead shows a tip panel, a semi-transparent preview model and the attack
 * range. OnPressBuildTower and FixedUpdate share press state through _mPress, _bPressed, _mTimes
 * and lastclickbtn. Closing removes the input listener registered on show, hides the range and
 * destroys the preview.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Info;
using Debugger;
using LuaFramework;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
public class BuildTowerForm : Form
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy.
    /// </summary>
    public static BuildTowerForm Instance;

    /// <summary>
    /// Button slots addressed by the same index as the event's BuildTypeList, so a type's position
    /// in that list fixes which slot shows it.
    /// </summary>
    public GameObject[] btn_towerbuilders = new GameObject[5];

    public GameObject btn_quit = null;

    public GameObject panel_towertips = null;

    public UILabel lbl_towername = null;
    public UILabel lbl_towerlevel = null;
    public UILabel lbl_towerintro = null;

    public UISprite spr_towerskill1 = null;
    public UISprite spr_towerskill4 = null;
    public UISprite spr_towerskill5 = null;

    public GameObject lbl_operationdescstep1 = null;
    public GameObject lbl_operationdescstep2 = null;

    public UISprite spr_background = null;

    public UISprite spr_towerbackground = null;
    public BoxCollider box_towerbackground = null;
    public UIGrid grid_towers = null;

    /// <summary>
    /// Buttons shown by ShowBuildTowerForm; the list is created fresh in OnOpen, and OnCoinChange
    /// updates only these.
    /// </summary>
    private List<GameObject> m_activeButtons = null;

    /// <summary>
    /// Grid tile the menu belongs to, copied from the event; it is sent in NormalTowerBuildEvent
    /// and positions the preview model.
    /// </summary>
    public int m_towerGridIndex = 0;

    public enum TowerTipStyle
    {
        eLeftStyle,
        eRightStyle,
        eTopStyle,
        eMax,
    }

    /// <summary>
    /// Side where the tip panel sits relative to the tower strip; set in ShowBuildTowerForm and
    /// read in ShowTowerIntro.
    /// </summary>
    private TowerTipStyle tts = TowerTipStyle.eTopStyle;

    /// <summary>
    /// -1 means unset; OnClickHidePanel closes only when this is unset or equals the current grid
    /// index, then resets it to -1.
    /// </summary>
    public int PreTowerGridIndex = -1;

    void Awake()
    {
        Instance = this;
        foreach (var button in this.btn_towerbuilders)
        {
            // onPress fires on both press and release, so OnPressBuildTower sees both edges.
            UIEventListener.Get(button).onPress = OnPressBuildTower;
        }
        UIEventListener.Get(this.btn_quit).onClick = OnClickHidePanel;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        this.m_activeButtons = new List<GameObject>();
    }

    private void HideAllTowerButtons()
    {
        foreach (var button in btn_towerbuilders.Where((button) => button != null))
        {
            NGUITools.SetActive(button, false);
        }
    }

    public void ShowBuildTowerForm(GameEventBase evt)
    {
        NGUITools.SetActive(lbl_operationdescstep1, true);
        NGUITools.SetActive(lbl_operationdescstep2, false);

        ShowBuildHudEvent param = evt as ShowBuildHudEvent;
        if (param == null)
        {
            return;
        }

        BaseLevel level = LevelInfoCenter.Instance().levelHandle;
        if (level == null)
        {
            return;
        }
        // Example: four types offered with one already built leaves three to show.
        int buildCanDisplayNum = param.BuildTypeList.Count;//当前建塔表格可以展示的数量
        foreach (uint tower_id in level.fightForm.BuildTower.Where(id => param.BuildTypeList.Contains(id)))
        {
            //去除已经建造的，建塔表格展示不需要
            buildCanDisplayNum--;
        }

        // With nothing left to build, the form closes instead of showing an empty strip.
        if (buildCanDisplayNum < 1)
        {
            this.ClosePanel();
            return;
        }

        // First side choice: a tap left of screen centre puts the tips on the right, otherwise on
        // the left; the top style below may replace it.
        this.tts = (param.ClickPosition.x < Screen.width / 2.0f) ? TowerTipStyle.eRightStyle : TowerTipStyle.eLeftStyle;

        this.m_towerGridIndex = param.TowerGridIndex;

        this.HideAllTowerButtons();

        Vector3 vec1 = Camera.main.WorldToScreenPoint(param.BuildTilePosition);
        vec1.z = 0;
        Vector3 vec2 = Vector3.zero;
        Camera currentcam = NGUITools.FindCameraForLayer(LayerMask.NameToLayer("UILayer"));
        var height = Screen.height;
        // The panel goes 130 pixels above the tile if at least 325 pixels remain to the top of the
        // screen. For example, height 1080 with the tile at y 500 gives 1080 - 630 = 450, so top
        // style; otherwise the panel goes 100 pixels below the tile and the tips sit beside it.
        var windowheight = vec1.y + 130;
        if (height - windowheight >= 325)
        {
            this.tts = TowerTipStyle.eTopStyle;
            if (currentcam != null)
            {
                vec2 = currentcam.ScreenToWorldPoint(new Vector3(vec1.x, vec1.y + 130, vec1.z));
            }
        }
        else
        {
            if (currentcam != null)
            {
                vec2 = currentcam.ScreenToWorldPoint(new Vector3(vec1.x, vec1.y - 100, vec1.z));
            }    
            this.tts = (param.ClickPosition.x < Screen.width / 2.0f) ? TowerTipStyle.eRightStyle : TowerTipStyle.eLeftStyle;
        }
        // If no camera is found for UILayer, vec2 stays zero and the panel is placed at the world
        // origin.
        this.gameObject.transform.position = vec2;


        // Clamps the x position to the range -1 to 1, keeping y and z.
        if (this.gameObject.transform.position.x <= -1.0f)
        {
            this.gameObject.transform.position = new Vector3(-1.0f, vec2.y, vec2.z);
        }
        else if (this.gameObject.transform.position.x >= 1.0f)
        {
            this.gameObject.transform.position = new Vector3(1.0f, vec2.y, vec2.z);
        }

        // Each visible button takes 95 units, so three buttons give a 285-wide background; the
        // BoxCollider is resized to the sprite's new width and height.
        this.spr_towerbackground.width = 95 * buildCanDisplayNum;
        this.box_towerbackground.size = new Vector3(this.spr_towerbackground.width, this.spr_towerbackground.height, 0);


        // Index i addresses both the list and the slot array, so a built type leaves its slot
        // hidden instead of shifting later types down.
        for (int i = 0; i < param.BuildTypeList.Count && i < this.btn_towerbuilders.Length; ++i)
        {
            if (level.fightForm.BuildTower.Contains(param.BuildTypeList[i]))
            {
                continue;
            }
            GameObject button = this.btn_towerbuilders[i];
            if (button == null)
            {
                continue;
            }
            NGUITools.SetActive(button, true);

            this.m_activeButtons.Add(button);

            BuildHudUiButton hudButton = button.GetComponent<BuildHudUiButton>();
            if (hudButton != null)
            {
                // Setting BuildType fills the icon, cost, stars and level for this slot.
                hudButton.BuildType = param.BuildTypeList[i];
            }
        }

        this.grid_towers.Reposition();

        // Applies the current coin count once, so enable states are set before any coin event
        // arrives.
        this.OnCoinChange(level.fightForm.currentCoin);


        // Ends any running tutorial step and fires the tower-clicked and menu-clicked triggers for
        // the current level.
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaManager>.Instance().TriggerTutorial((int)TutorialEventType.TET_TOWER_CLICKED, CurrentLevelInfo.CurrentLevel, 0);
        MonoSingleton<LuaManager>.Instance().TriggerTutorial((int)TutorialEventType.TET_TOWER_MENU_CLICKED, CurrentLevelInfo.CurrentLevel, 0);

        // Removed when the menu closes (ClosePanel).
        MonoSingleton<AppGame>.Instance().RegisterEventListener(InputTypeJ2.EMouseNomoveUp, InputLayerJ2.EPreAll, TowerGrid.ProcessInputEvent);
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_BUILDTOWER;
    }

    /// <summary>
    /// Enables the button when coins cover the cost; for example, cost 150 with 149 coins disables
    /// it.
    /// </summary>
    private static void SetButtonEnableState(BuildHudUiButton hudButton, int cost, int currentCoin)
    {
        if (currentCoin >= cost)
        {
            hudButton.SetEnable(true);
        }
        else if (currentCoin < cost)
        {
            hudButton.SetEnable(false);
        }
    }

    /// <summary>
    /// _mPress is true while a button is held, _mTimes counts held ticks, _bPressed marks that a
    /// long press already fired so its release is ignored, and lastclickbtn is the button being
    /// held.
    /// </summary>
    bool _mPress = false;
    bool _bPressed = false;
    uint _mTimes = 0;
    BuildHudUiButton lastclickbtn;

    private void OnPressBuildTower(GameObject button, bool bPress)
    {
        // Recorded on both edges, so FixedUpdate starts counting on press and stops on release.
        _mPress = bPress;
        BuildHudUiButton hudButton = button.GetComponent<BuildHudUiButton>();
        lastclickbtn = hudButton;
        if (bPress)
        {
            return;
        }
        // A release after a long press only resets the counters, so showing the tip never also
        // builds.
        if (_bPressed)
        {
            _bPressed = false;
            this._mTimes = 0;
            return;
        }

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        if (null != hudButton)
        {
            MonoSingleton<LuaManager>.Instance().EndTutorial();
            MonoSingleton<LuaManager>.Instance().TriggerTutorial((int)TutorialEventType.TET_TOWER_SNAPSHOT_CLICKED, CurrentLevelInfo.CurrentLevel, 0);
            MonoSingleton<LuaManager>.Instance().TriggerTutorial((int)TutorialEventType.TET_TOWER_BUILT, CurrentLevelInfo.CurrentLevel, 0);

            NormalLevel level = LevelInfoCenter.Instance().levelHandle as NormalLevel;

            if (level != null)
            {
                // Builds only when NowCoinNum covers the table cost; otherwise a localized tip
                // pops up and nothing is dispatched.
                if (level.NowCoinNum >= hudButton.buildCostCoin)
                {
                    NGUITools.SetActive(this.panel_towertips, false);
                    NGUITools.SetActive(this.lbl_operationdescstep2, false);

                    NormalTowerBuildEvent towerBuildEvent = new NormalTowerBuildEvent();
                    towerBuildEvent.towerGridIndex = m_towerGridIndex;
                    towerBuildEvent.buttonType = hudButton.buttonType;
                    towerBuildEvent.costCoin = hudButton.buildCostCoin;

                    MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(towerBuildEvent);

                    // Records the type against the fight form; ShowBuildTowerForm filters types
                    // through fightForm.BuildTower.
                    level.fightForm.SetBuildTower(hudButton.buttonType, true);
                }
                else
                {
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("资源不足"));
                }
            }
            // Any short tap with a button closes the panel, whether or not the build happened.
            ClosePanel();
        }
        this._mTimes = 0;
    }

    /// <summary>
    /// Places the tip panel by tts: beside the strip at half its width plus 150 units, or 143 units
    /// above for top style. For example, a 285-wide strip puts left-style tips at x = -(142 + 150)
    /// = -292 with integer halving.
    /// </summary>
    public void ShowTowerIntro(BuildHudUiButton button)
    {
        switch (tts)
        {
            case TowerTipStyle.eLeftStyle:
                this.panel_towertips.transform.localPosition = new Vector3(-(this.spr_towerbackground.width / 2 + 150), 0, 0);
                break;
            case TowerTipStyle.eRightStyle:
                this.panel_towertips.transform.localPosition = new Vector3((this.spr_towerbackground.width / 2 + 150), 0, 0);
                break;
            case TowerTipStyle.eTopStyle:
                this.panel_towertips.transform.localPosition = new Vector3(0, 143, 0);
                break;
            default:
                break;
        }

        // The panel is shown even when the button or its tower info is null, and then keeps
        // whatever text it had.
        NGUITools.SetActive(this.panel_towertips, true);

        if (button == null)
        {
            return;
        }
        TowerDataManager.TowerInfo info = button.GetBuildTowerInfo();
        if (info == null)
        {
            return;
        }
        this.lbl_towername.text = StringUtility.UTF8BytesToString(info.BaseInfo.aszName);
        this.lbl_towerlevel.text = "Lv" + info.BaseInfo.dwMaxLevel;
        this.lbl_towerintro.text = StringUtility.UTF8BytesToString(info.BaseInfo.description);

        // The three skill icons take the main skill of astSkill entries 0, 1 and 2 in order; an
        // icon keeps its old sprite when the skill data is missing.
        RESINFO.ResSkillGroupConfig resSkillGroupConfig = ResDataSingleton<SkillDataManager>.Instance().GetResSkillGroupConfigById(info.BaseInfo.astSkill[0].wSkillType);
        ResSkillCryptoInfo skillConfigData = ResDataSingleton<SkillDataManager>.Instance().GetSkillDataById(resSkillGroupConfig.dwMainSkillId);
        if (skillConfigData != null)
        {
            this.spr_towerskill1.spriteName = StringUtility.UTF8BytesToString(skillConfigData.szSkillIcon);
        }

        resSkillGroupConfig = ResDataSingleton<SkillDataManager>.Instance().GetResSkillGroupConfigById(info.BaseInfo.astSkill[1].wSkillType);
        skillConfigData = ResDataSingleton<SkillDataManager>.Instance().GetSkillDataById(resSkillGroupConfig.dwMainSkillId);
        if (skillConfigData != null)
        {
            this.spr_towerskill4.spriteName = StringUtility.UTF8BytesToString(skillConfigData.szSkillIcon);
        }

        resSkillGroupConfig = ResDataSingleton<SkillDataManager>.Instance().GetResSkillGroupConfigById(info.BaseInfo.astSkill[2].wSkillType);
        skillConfigData = ResDataSingleton<SkillDataManager>.Instance().GetSkillDataById(resSkillGroupConfig.dwMainSkillId);
        if (skillConfigData != null)
        {
            this.spr_towerskill5.spriteName = StringUtility.UTF8BytesToString(skillConfigData.szSkillIcon);
        }
    }

    /// <summary>
    /// Called with the fight form's coin count on show; only the buttons collected by
    /// ShowBuildTowerForm are updated.
    /// </summary>
    public void OnCoinChange(int coinnum)
    {
        foreach (var button in this.m_activeButtons)
        {
            if (button == null)
            {
                continue;
            }
            var hudButton = button.GetComponent<BuildHudUiButton>();
            if (hudButton != null)
            {
                SetButtonEnableState(hudButton, hudButton.buildCostCoin, coinnum);
            }
        }
    }

    private void OnClickHidePanel(GameObject button)
    {
        // Closes only when no other grid was recorded or the same grid was tapped; either way the
        // recorded index is cleared.
        if (this.PreTowerGridIndex < 0 || this.PreTowerGridIndex == this.m_towerGridIndex)
        {
            this.ClosePanel();
            MonoSingleton<AppGame>.Instance().UnregisterEventListener(InputTypeJ2.EMouseNomoveUp, InputLayerJ2.EPreAll, TowerGrid.ProcessInputEvent);
        }
        this.PreTowerGridIndex = -1;
    }

    private void ClosePanel()
    {
        NGUITools.SetActive(this.panel_towertips, false);
        // Every close also drops the input listener, hides the attack range and destroys any
        // preview model.
        Form.SafeClose(FormType.FORM_TYPE_BUILDTOWER);
        MonoSingleton<AppGame>.Instance().UnregisterEventListener(InputTypeJ2.EMouseNomoveUp, InputLayerJ2.EPreAll, TowerGrid.ProcessInputEvent);
        LevelMgr.Get().HideRange();
        if (previewMesh != null )
        {
            UnityEngine.Object.Destroy(previewMesh._obj);
            previewMesh = null;
        }
    }

    ResMeshObj previewMesh = null;
    /// <summary>
    /// Shows the attack range at the menu's grid and loads the tower prefab asynchronously. Once
    /// loaded, any old preview is destroyed and the new one is placed on the grid with the grid's y
    /// rotation, tinted grey at half alpha with a transparent shader, and set to idle when that
    /// clip exists.
    /// </summary>
    void CreateModel(uint towerId)
    {
        var tInfo = ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo((ushort)towerId).BaseInfo;
        if(tInfo == null)
        {
            return;
        }
        var grid = LevelMgr.Get().GetTowerGrid(m_towerGridIndex);
        LevelMgr.Get().ShowRange(grid.transform.position, tInfo._fAttackRange.Value, 1);
        ResManager.Get().LoadResObject("mesh/" + tInfo.PrefabPath, (bundle) =>
        {
            if (previewMesh != null)
            {
                UnityEngine.Object.Destroy(previewMesh._obj);
                previewMesh = null;
            }

            // Reuses a cached object from the bundle when one exists; otherwise builds one from
            // the bundle.
            previewMesh = bundle.GetCachObj(tInfo.PrefabPath) as ResMeshObj;
            if (null == previewMesh)
            {
                previewMesh = new ResMeshObj(tInfo.PrefabPath);
                previewMesh.Init(bundle);
            }

            if (previewMesh != null)
            {
                previewMesh._obj.layer = LayerMask.NameToLayer("Default");
                previewMesh._obj.name = "PreviewMesh";
                previewMesh._obj.transform.position = grid.transform.position;
                previewMesh._obj.transform.localScale = Vector3.one;
                previewMesh._obj.transform.localRotation = Quaternion.Euler(0, grid.transform.localRotation.eulerAngles.y, 0); ;
                previewMesh._obj.SetActive(true);

                var meshrender = previewMesh._obj.GetComponentInChildren<SkinnedMeshRenderer>();
                if (meshrender != null)
                {
                    meshrender.material.shader = Shader.Find("Custom/Alpha_TwoTexAdd");
                    var color = new Color(0.588f, 0.588f, 0.588f, 0.5f);
                    meshrender.material.color = color;
                    meshrender.material.SetColor("_MainColor", color);
                }

                var anim = previewMesh._obj.GetComponentInChildren<Animation>();
                if (anim != null)
                {
                    if (anim.GetClip(ePlayerAnimationNames.idle.ToString()) != null)
                    {
                        anim.Play(ePlayerAnimationNames.idle.ToString(), PlayMode.StopAll);
                    }
                }
            }
        });
    }
    /// <summary>
    /// Counts ticks only while a button is held. On the 16th tick it marks the press as long, stops
    /// counting, and shows the tips and preview for lastclickbtn; at Unity's default 0.02 s fixed
    /// step that is about 0.32 s.
    /// </summary>
    private void FixedUpdate()
    {
        if (!_mPress)
        {
            return;
        }
        _mTimes += 1;

        if(_mTimes <= 15)
        {
            return;
        }
        _mTimes = 0;
        _bPressed = true;
        _mPress = false;
        ShowTowerIntro(lastclickbtn);

        CreateModel(lastclickbtn.buttonType);
    }
}
