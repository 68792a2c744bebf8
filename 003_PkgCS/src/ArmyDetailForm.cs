/*
 * Shows a scrollable grid of army entries for one military camp, with one entry per army per
 * level, plus hover tips for properties and skills. Awake binds the prefab widgets through
 * DoRegisterItem, publishes the static Instance and prepares the grid template.
 * SetMilitaryCampData then fills the grid and scrolls it. OnProPress, ShowSkillTip and
 * EnabelSkillTip position and toggle the shared tip widgets, and other code can reach them through
 * Instance. DoDestroy clears Instance again.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArmyDetailForm : Form
{
    private UIButton _btnClose;
    private UIScrollView _scrollView;
    private UIItemGrid _gridArmy;
    private Transform _slot_ArmyInfoSlot;
    private UISprite _sprProTip;
    private UILabel _lblProTip;
    private UISprite _sprSkillTip;
    private UISprite _sprSkillArr;
    private UILabel _lblSkillDes;
    private UILabel _lblSkillName;
    private UIButton _btnLeft;
    private UIButton _btnRight;
    private UILabel _lblTitle;

    public UIButton btnClose { get { return _btnClose; } }
    public UIScrollView scrollView { get { return _scrollView; } }
    public UIItemGrid gridArmy { get { return _gridArmy; } }
    public Transform slot_ArmyInfoSlot { get { return _slot_ArmyInfoSlot; } }
    public UISprite sprProTip { get { return _sprProTip; } }
    public UILabel lblProTip { get { return _lblProTip; } }
    public UISprite sprSkillTip { get { return _sprSkillTip; } }
    public UISprite sprSkillArr { get { return _sprSkillArr; } }
    public UILabel lblSkillDes { get { return _lblSkillDes; } }
    public UILabel lblSkillName { get { return _lblSkillName; } }
    public UIButton btnLeft { get { return _btnLeft; } }
    public UIButton btnRight { get { return _btnRight; } }
    public UILabel lblTitle { get { return _lblTitle; } }

    /// <summary>
    /// Looks up each widget by its path under this form's GameObject and wires the close, left and
    /// right buttons to their click handlers. Awake calls it before reading any field, because
    /// every field is null until it has run.
    /// </summary>
    private void DoRegisterItem()
    {
        _btnClose = Util.Get<UIButton>(this.gameObject, "out_btnClose");
        UIEventListener.Get(_btnClose.gameObject).onClick = btnCloseClick;
        _scrollView = Util.Get<UIScrollView>(this.gameObject, "list/out_scrollView");
        _gridArmy = Util.Get<UIItemGrid>(this.gameObject, "list/out_scrollView/out_gridArmy");
        _slot_ArmyInfoSlot = Util.Get<Transform>(this.gameObject, "list/out_scrollView/out_gridArmy/out_slot_ArmyInfoSlot");
        _sprProTip = Util.Get<UISprite>(this.gameObject, "pnlTip/out_sprProTip");
        _lblProTip = Util.Get<UILabel>(this.gameObject, "pnlTip/out_sprProTip/out_lblProTip");
        _sprSkillTip = Util.Get<UISprite>(this.gameObject, "pnlTip/out_sprSkillTip");
        _sprSkillArr = Util.Get<UISprite>(this.gameObject, "pnlTip/out_sprSkillTip/out_sprSkillArr");
        _lblSkillDes = Util.Get<UILabel>(this.gameObject, "pnlTip/out_sprSkillTip/out_lblSkillDes");
        _lblSkillName = Util.Get<UILabel>(this.gameObject, "pnlTip/out_sprSkillTip/out_lblSkillName");
        _btnLeft = Util.Get<UIButton>(this.gameObject, "out_btnLeft");
        UIEventListener.Get(_btnLeft.gameObject).onClick = btnLeftClick;
        _btnRight = Util.Get<UIButton>(this.gameObject, "out_btnRight");
        UIEventListener.Get(_btnRight.gameObject).onClick = btnRightClick;
        _lblTitle = Util.Get<UILabel>(this.gameObject, "out_lblTitle");
    }

    //add logic
    #region add logic on DoRegisterItem

    private List<UIItemData> _dataProvider = new List<UIItemData>();
    /// <summary>
    /// Holds the camp last passed to SetMilitaryCampData. A null camp is stored too, but it leaves
    /// the grid showing its previous rows.
    /// </summary>
    private MilitaryCampData _campData = null;
    /// <summary>
    /// Set by the most recent Awake and cleared in DoDestroy, so it is null while no form is alive.
    /// </summary>
    static ArmyDetailForm _instance;
    public static ArmyDetailForm Instance { get { return _instance; } private set { _instance = value; } }

    void Awake()
    {
        DoRegisterItem();
        Instance = this;

        // The grid clones this slot as its template, so the slot must carry an ArmyInfoSlot
        // component. One is added only when the prefab lacks it.
        if (slot_ArmyInfoSlot.GetComponent<ArmyInfoSlot>() == null)
            slot_ArmyInfoSlot.gameObject.AddComponent<ArmyInfoSlot>();

        gridArmy.m_template = slot_ArmyInfoSlot.gameObject;
        // Both tips start hidden and appear only on a press or through ShowSkillTip.
        sprProTip.gameObject.SetActive(false);
        sprSkillTip.gameObject.SetActive(false);
    }

    public override void DoDestroy()
    {
        // Cleared before base teardown, so callers going through Instance see null rather than a
        // destroyed form.
        Instance = null;
        base.DoDestroy();
    }

    public void SetMilitaryCampData(MilitaryCampData campData)
    {
        _campData = campData;
        if (_campData == null)
            return;

        // Rows are built level by level. For each of the six levels from ArmyStartLevel to
        // ArmyStartLevel + 5, every army of the camp gets one ArmyLevelInfo. A camp with 3 armies
        // therefore yields 18 rows, ordered by level first.
        _dataProvider.Clear();
        int enableArmyNum = 0;
        for (byte curLevel = Const.ArmyStartLevel; curLevel <= Const.ArmyStartLevel + 5; curLevel++)
        {
            for (int i = 0; i < _campData.config.bArmyNum; i++)
            {
                ushort id = _campData.config.ArmyIds[i];
                // The army's real level decides which rows are enabled: a row is enabled when its
                // level is at or below that level.
                byte level = SingleObj<ArmyMgr>.Inst.GetArmyRealLevel(id);
                ArmyLevelInfo data = new ArmyLevelInfo
                {
                    ArmyId = id,
                    ArmyLevel = curLevel,
                    IsEnable = curLevel<=level,//兵种等级显示对比
                    armyConfig = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyConfigById(id),
                    upgradeConfig = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyUpgradeConfigByIdANDLevel(id, curLevel)
                };
                _dataProvider.Add(data);
                if (data.IsEnable)
                    enableArmyNum++;
            }
        }
        gridArmy.DataProvider = _dataProvider;
        // Leaves all but two enabled rows before the view start and sets the drag amount to page
        // divided by the row count. Example: 18 rows with 5 enabled give page 3 and an amount of 3
        // / 18, about 0.17. Two or fewer enabled rows keep the amount at 0.
        int page = enableArmyNum > 2 ? (enableArmyNum - 2) : 0;
        scrollView.SetDragAmount(page * 1.0f / _dataProvider.Count, 0, false, true);
    }

    #region 悬停说明

    /// <summary>
    /// Shows the property tip while a button is held and hides it on release. The button's name
    /// must be a decimal number starting at 1, because it selects ProNames[name - 1]; a button
    /// named 3 shows the third entry.
    /// </summary>
    public void OnProPress(GameObject btn, bool pressd)
    {
        if (!pressd)
            sprProTip.gameObject.SetActive(false);
        else
        {
            int idx = System.Convert.ToInt32(btn.name);
            lblProTip.text = SingleObj<ArmyMgr>.Inst.ProNames[idx - 1];
            // Moving to the button's world position and then adding a local offset places the tip
            // 18 to the right of and 43.5 above the button, in this panel's units.
            sprProTip.transform.position = btn.transform.position;
            sprProTip.transform.localPosition += new Vector3(18, 43.5f, 0);
            sprProTip.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Does nothing for null data. Both the box height and its lift above the slot grow with the
    /// description label's height.
    /// </summary>
    public void ShowSkillTip(ArmySkillData data, Transform slot)
    {
        if (data == null)
            return;
        EnabelSkillTip(true);
        lblSkillName.text = data.SkillName;
        lblSkillDes.text = data.SkillDesc;

        // The box is the description height plus 46. Example: a 60-high description gives a
        // 106-high box placed 146.5 above the slot.
        sprSkillTip.height = lblSkillDes.height + 46;
        sprSkillTip.transform.position = slot.position;
        sprSkillTip.transform.localPosition += new Vector3(0, 86.5f + lblSkillDes.height, 0);
        Vector3 tipPos = sprSkillTip.transform.localPosition;
        // Clamps the horizontal position to 135..790 in local units, so a tip computed at x = 850
        // is drawn at 790. The arrow is not clamped and stays over the slot.
        if (tipPos.x > 790)
            sprSkillTip.transform.localPosition = new Vector3(790, tipPos.y, tipPos.z);
        else if (tipPos.x < 135)
            sprSkillTip.transform.localPosition = new Vector3(135, tipPos.y, tipPos.z);
        sprSkillArr.transform.position = slot.position;
        sprSkillArr.transform.localPosition += new Vector3(0, 36, 0);
    }

    /// <summary>
    /// Toggles only the skill tip box. The arrow is its child in the hierarchy, so it hides along
    /// with it.
    /// </summary>
    public void EnabelSkillTip(bool enabel)
    {
        sprSkillTip.gameObject.SetActive(enabel);
    }

    #endregion

    #endregion

    /// <summary>
    /// The left and right buttons only play the flip sound; they do not move the list.
    /// </summary>
    void btnLeftClick(GameObject button)
    {
        Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
    }
    void btnRightClick(GameObject button)
    {
        Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
    }
    void btnCloseClick(GameObject button)
    {
        // Plays the back sound, then pops this form from the form stack.
        Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PopForm();
    }
}

/// <summary>
/// One grid row: an army at one level. It records whether the army has reached that level and holds
/// both configs looked up for that pair.
/// </summary>
public class ArmyLevelInfo : UIItemData
{
    public ushort ArmyId;
    public byte ArmyLevel;
    public bool IsEnable;

    public RESINFO.ArmyConfig armyConfig;
    public RESINFO.ArmyUpgradeConfig upgradeConfig;
}
