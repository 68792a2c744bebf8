/*
 * Table row for one SlgPlayerFightInfo. It shows the level, gang-tagged name, army loss, equipment
 * counts and an optional VIP badge, plus a collapsible detail panel that lists the row's tower
 * entries. OnReset fills the summary and forces the panel closed. The arrow button opens or closes
 * the panel with a 0.2-second vertical scale tween and builds the panel's grid on the first open
 * after each reset. _tweentPlaying blocks new clicks until OnTweenFinish runs. _isInitGrid keeps
 * the grid from being rebuilt while the same data stays bound.
 */
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.UI;
using PkgCS;
using UnityEngine;

public class SlgFightSlot : UITableSlot
{
    public UILabel lblInjureNum
    {
        get
        {
            return this._lblInjureNum;
        }
    }

    public UISprite sprVip
    {
        get
        {
            return this._sprVip;
        }
    }

    public UIGrid gridVip
    {
        get
        {
            return this._gridVip;
        }
    }

    public UISprite sprVip2
    {
        get
        {
            return this._sprVip2;
        }
    }

    public UISprite sprVip1
    {
        get
        {
            return this._sprVip1;
        }
    }

    public UISprite sprIcon
    {
        get
        {
            return this._sprIcon;
        }
    }

    public UISprite goDetail
    {
        get
        {
            return this._goDetail;
        }
    }

    public UIItemGrid gridTeam
    {
        get
        {
            return this._gridTeam;
        }
    }

    public Transform slot_FightTowerSlot
    {
        get
        {
            return this._slot_FightTowerSlot;
        }
    }

    public UIButton btnArrow
    {
        get
        {
            return this._btnArrow;
        }
    }

    public UILabel lblEquipNum
    {
        get
        {
            return this._lblEquipNum;
        }
    }

    public UILabel lblArmyNum
    {
        get
        {
            return this._lblArmyNum;
        }
    }

    public UILabel lblName
    {
        get
        {
            return this._lblName;
        }
    }

    public UILabel lblLevel
    {
        get
        {
            return this._lblLevel;
        }
    }

    private void DoRegisterItem()
    {
        this._lblInjureNum = Util.Get<UILabel>(base.gameObject, "out_lblInjureNum");
        this._sprVip = Util.Get<UISprite>(base.gameObject, "head/out_sprVip");
        this._gridVip = Util.Get<UIGrid>(base.gameObject, "head/out_sprVip/out_gridVip");
        this._sprVip2 = Util.Get<UISprite>(base.gameObject, "head/out_sprVip/out_gridVip/out_sprVip2");
        this._sprVip1 = Util.Get<UISprite>(base.gameObject, "head/out_sprVip/out_gridVip/out_sprVip1");
        this._sprIcon = Util.Get<UISprite>(base.gameObject, "head/out_sprIcon");
        this._goDetail = Util.Get<UISprite>(base.gameObject, "out_goDetail");
        this._gridTeam = Util.Get<UIItemGrid>(base.gameObject, "out_goDetail/out_gridTeam");
        this._slot_FightTowerSlot = Util.Get<Transform>(base.gameObject, "out_goDetail/out_gridTeam/out_slot_FightTowerSlot");
        this._btnArrow = Util.Get<UIButton>(base.gameObject, "out_btnArrow");
        UIEventListener.Get(this._btnArrow.gameObject).onClick = new UIEventListener.VoidDelegate(this.btnArrowClick);
        this._lblEquipNum = Util.Get<UILabel>(base.gameObject, "out_lblEquipNum");
        this._lblArmyNum = Util.Get<UILabel>(base.gameObject, "out_lblArmyNum");
        this._lblName = Util.Get<UILabel>(base.gameObject, "out_lblName");
        this._lblLevel = Util.Get<UILabel>(base.gameObject, "out_lblLevel");
    }

    /// <summary>
    /// The grid's first child gets the tower slot script and then serves as the grid template.
    /// </summary>
    private void Awake()
    {
        this.DoRegisterItem();
        Util.Add<FightTowerSlot>(this.gridTeam.transform.GetChild(0));
        this.gridTeam.m_template = this.gridTeam.transform.GetChild(0).gameObject;
    }

    /// <summary>
    /// The panel is deactivated only once it has shrunk to zero height. btnArrowClick reads
    /// activeSelf to pick the direction, so an inactive panel counts as closed on the next click.
    /// </summary>
    private void OnTweenFinish()
    {
        this._tweentPlaying = false;
        if (this.goDetail.transform.localScale.y <= 0f)
        {
            this.goDetail.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Both flags are cleared before the data check, so a reused row drops any grid built for
    /// earlier data. When there is no data the method returns before touching any widget.
    /// </summary>
    protected override void OnReset()
    {
        base.OnReset();
        this._isInitGrid = false;
        this._tweentPlaying = false;
        this._fightInfo = base.GetItemData<SlgPlayerFightInfo>();
        if (this._fightInfo == null)
        {
            return;
        }
        // The panel starts collapsed and inactive, and the arrow points its default way, so every
        // bound row opens closed.
        this.goDetail.transform.localScale = new Vector3(1f, 0f, 1f);
        this.goDetail.gameObject.SetActive(false);
        this.btnArrow.transform.localScale = new Vector3(1f, 1f, 1f);
        this.RefreshDetectVip(this._fightInfo.VipLevel);
        this.lblLevel.text = "LV  " + this._fightInfo.Level;
        // The gang tag is added in parentheses only when the gang name is present, so a player
        // with no gang shows the bare name.
        this.lblName.text = (string.IsNullOrEmpty(this._fightInfo.GangShortName) ? "" : ("(" + this._fightInfo.GangShortName + ")")) + this._fightInfo.Name;
        // The minus sign is added only for a positive loss. A loss of 35 shows "-35", and a loss
        // of 0 shows "0".
        this.lblArmyNum.text = ((this._fightInfo.ArmyLoss > 0U) ? "-" : "") + this._fightInfo.ArmyLoss;
        if (this._fightInfo.EquipGoneCnt > 0)
        {
            // A positive count goes into the localized counter pattern, and zero shows the
            // localized word for none. The injured count below uses the same rule.
            this.lblEquipNum.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("{0}件"), this._fightInfo.EquipGoneCnt);
        }
        else
        {
            this.lblEquipNum.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("无");
        }
        if (this._fightInfo.EquipInjureCnt > 0)
        {
            this.lblInjureNum.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("{0}件"), this._fightInfo.EquipInjureCnt);
            return;
        }
        this.lblInjureNum.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("无");
    }

    /// <summary>
    /// Zero or less hides the badge. Levels 1 to 9 use a single digit sprite and hide the second.
    /// Levels from 10 are split into tens and ones, so 12 sets sprVip1 to the digit 1 sprite and
    /// sprVip2 to the digit 2 sprite.
    /// </summary>
    private void RefreshDetectVip(int vip)
    {
        if (vip <= 0)
        {
            this.sprVip.gameObject.SetActive(false);
            return;
        }
        this.sprVip.gameObject.SetActive(true);
        if (vip > 9)
        {
            this.sprVip1.spriteName = "interface_134_" + vip / 10;
            this.sprVip2.gameObject.SetActive(true);
            this.sprVip2.spriteName = "interface_134_" + vip % 10;
        }
        else
        {
            this.sprVip2.gameObject.SetActive(false);
            this.sprVip1.spriteName = "interface_134_" + vip;
        }
        this.gridVip.repositionNow = true;
    }

    /// <summary>
    /// Runs once per bound data. The panel background is disabled when there are no tower entries.
    /// Its height is 45 plus one grid cell per entry, so a cell height of 80 with 3 entries gives
    /// 285.
    /// </summary>
    private void RefreshGrid()
    {
        if (this._isInitGrid)
        {
            return;
        }
        this._isInitGrid = true;
        this.gridTeam.DataProvider = Enumerable.Cast<UIItemData>(this._fightInfo.TowerDetails).ToList<UIItemData>();
        this.goDetail.enabled = (this.gridTeam.DataProvider.Count > 0);
        this.goDetail.height = 45 + (int)this.gridTeam.cellHeight * this._fightInfo.TowerDetails.Count;
    }

    /// <summary>
    /// The flip sound plays even when the click is ignored during a running tween.
    /// </summary>
    private void btnArrowClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        if (this._tweentPlaying)
        {
            return;
        }
        this._tweentPlaying = true;
        // activeSelf picks the direction. A closed panel is activated, its grid is built, it
        // scales to height 1 and the arrow flips. An open panel scales to 0 and the arrow turns
        // back. The panel is switched on in both cases so the closing tween is visible, and
        // OnTweenFinish hides it afterwards.
        bool activeSelf = this.goDetail.gameObject.activeSelf;
        this.btnArrow.transform.localScale = new Vector3(1f, activeSelf ? 1 : -1, 1f);
        this.goDetail.gameObject.SetActive(true);
        if (!activeSelf)
        {
            this.RefreshGrid();
        }
        TweenScaleUpdateTable tweenScaleUpdateTable = TweenScaleUpdateTable.Begin(this.goDetail.gameObject, 0.2f, new Vector3(1f, activeSelf ? 0 : 1, 1f));
        tweenScaleUpdateTable.updateTable = true;
        tweenScaleUpdateTable.ResetToBeginning();
        // Finish callbacks are cleared before adding OnTweenFinish, so reusing the tween on the
        // same object never queues the handler twice.
        tweenScaleUpdateTable.onFinished.Clear();
        EventDelegate.Add(tweenScaleUpdateTable.onFinished, new EventDelegate.Callback(this.OnTweenFinish));
        tweenScaleUpdateTable.enabled = true;
    }

    private UILabel _lblInjureNum;

    private UISprite _sprVip;

    private UIGrid _gridVip;

    private UISprite _sprVip2;

    private UISprite _sprVip1;

    private UISprite _sprIcon;

    private UISprite _goDetail;

    private UIItemGrid _gridTeam;

    private Transform _slot_FightTowerSlot;

    private UIButton _btnArrow;

    private UILabel _lblEquipNum;

    private UILabel _lblArmyNum;

    private UILabel _lblName;

    private UILabel _lblLevel;

    private bool _isInitGrid;

    private bool _tweentPlaying;

    private SlgPlayerFightInfo _fightInfo;
}
