/*
 * Shows one marching troop. ShowTroopsInfo groups the troop's tower cards into army entries for
 * the detail grid, totals their soldiers, picks the title from the troop state, and either starts
 * the arrival countdown or shows the arrived state. CountDown refreshes the remaining time each
 * second from HeartBeat's server clock and switches the labels once dwOverTime is reached. The
 * function button checks the same deadline: before arrival it pops a message box, and after
 * arrival it asks ArmyMgr to bring the troop back. Instance is set in Awake and cleared in
 * DoDestroy.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Common;
using PkgCS;

public class TroopDetailForm : Form
{
    #region FIX

    UILabel _lblTitle;

    public UILabel lblTitle
    {
        get
        {
            return _lblTitle;
        }
    }
    UILabel _lblTime;

    public UILabel lblTime
    {
        get
        {
            return _lblTime;
        }
    }
    UILabel _lblNoArmyInfo;

    public UILabel lblNoArmyInfo
    {
        get
        {
            return _lblNoArmyInfo;
        }
    }
    UIItemGrid _mGridDetail;

    public UIItemGrid mGridDetail
    {
        get
        {
            return _mGridDetail;
        }
    }
    UnityEngine.Transform _ignore_RFMArmyDetailSlot;

    public UnityEngine.Transform ignore_RFMArmyDetailSlot
    {
        get
        {
            return _ignore_RFMArmyDetailSlot;
        }
    }
    UIButton _btnFunc;

    public UIButton btnFunc
    {
        get
        {
            return _btnFunc;
        }
    }
    UILabel _lblBtnFunc;

    public UILabel lblBtnFunc
    {
        get
        {
            return _lblBtnFunc;
        }
    }
    UILabel _lblHeroNum;

    public UILabel lblHeroNum
    {
        get
        {
            return _lblHeroNum;
        }
    }
    UIButton _btnClose;

    public UIButton btnClose
    {
        get
        {
            return _btnClose;
        }
    }
	/// <summary>
	/// Every path is under the content node. The function and close buttons are hooked as soon as
	/// they are found.
	/// </summary>
	private void DoRegisterItem ()
    {
        _lblTitle = Util.Get<UILabel>(gameObject,"content/out_lblTitle");
        _lblTime = Util.Get<UILabel>(gameObject,"content/out_lblTime");
        _lblNoArmyInfo = Util.Get<UILabel>(gameObject,"content/ListRight/out_lblNoArmyInfo");
        _mGridDetail = Util.Get<UIItemGrid>(gameObject,"content/ListRight/scrollView/out_mGridDetail");
        _ignore_RFMArmyDetailSlot = Util.Get<UnityEngine.Transform>(gameObject,"content/ListRight/scrollView/out_mGridDetail/out_ignore_RFMArmyDetailSlot");
        _btnFunc = Util.Get<UIButton>(gameObject,"content/out_btnFunc");
        UIEventListener.Get(_btnFunc.gameObject).onClick = btnFuncClick;
        _lblBtnFunc = Util.Get<UILabel>(gameObject,"content/out_btnFunc/out_lblBtnFunc");
        _lblHeroNum = Util.Get<UILabel>(gameObject,"content/heroNum/out_lblHeroNum");
        _btnClose = Util.Get<UIButton>(gameObject,"content/out_btnClose");
        UIEventListener.Get(_btnClose.gameObject).onClick = btnCloseClick;
    }

#endregion
    // <-- Link UI components --- Put New UI Fields Above This
	
    static TroopDetailForm _instance;

    MyTroopsInfo _troopInfo;
    /// <summary>
    /// Keyed by army id and level joined with an underscore, so towers leading the same army at the
    /// same level merge into one entry.
    /// </summary>
    Dictionary<string, ArmyInfoByTowersInfo> _armyInfos = new Dictionary<string, ArmyInfoByTowersInfo>();

    static public TroopDetailForm Instance
    {
        get
        {
            return _instance;
        }
        private set
        {
            _instance = value;
        }
    }

    void Awake()
    {
        DoRegisterItem();

        Instance = this;

        // The grid's template is the out_ignore_RFMArmyDetailSlot child, given an
        // RFMArmyDetailSlot component to render each ArmyInfoByTowersInfo.
        mGridDetail.m_template = ignore_RFMArmyDetailSlot.gameObject;
        Util.Add<RFMArmyDetailSlot>(mGridDetail.m_template);
    }

    public override void DoDestroy()
    {
        Instance = null;

        base.DoDestroy();
    }

    public void ShowTroopsInfo(MyTroopsInfo troopsInfo)
    {
        _troopInfo = troopsInfo;

        // Cleared so entries from a troop shown earlier don't merge into this one.
        _armyInfos.Clear();

        uint totalNum = 0;

        if (_troopInfo.extInfo != null)
        {
            // TowerIds and ArmyNums are read with the same index, so the count at position i
            // belongs to tower i. Towers that CardPack does not return are skipped and add nothing
            // to the total.
            for (int i = 0; i < _troopInfo.extInfo.TowerIds.Count; i++)
            {
                var towerInfo = CardPack.GetOwnedTowerCard(_troopInfo.extInfo.TowerIds[i]);

                if (towerInfo != null)
                {
                    ushort armyId = towerInfo.GetArmyId();
                    byte level = towerInfo.GetArmyLevel();

                    string key = armyId + "_" + level;
                    uint armyNum = _troopInfo.extInfo.ArmyNums[i];

                    totalNum += armyNum;

                    // Two towers for army 12 at level 2 with 100 and 50 soldiers both map to key
                    // 12_2. The first creates the entry with 100 and the second adds 50, giving
                    // 150 and two lead cards, while totalNum also gains 150.
                    if (!_armyInfos.ContainsKey(key))
                    {
                        ArmyInfoByTowersInfo info = new ArmyInfoByTowersInfo();
                        info.ArmyId = armyId;
                        info.ArmyLevel = level;
                        info.ArmyNum = armyNum;
                        info.InitArmyBaseInfo();
                        _armyInfos[key] = info;
                    }
                    else
                    {
                        ArmyInfoByTowersInfo info = _armyInfos[key];
                        info.ArmyNum += armyNum;
                    }
                    _armyInfos[key].LeadCards.Add(towerInfo);
                }
            }
        }

        mGridDetail.DataProvider = new List<UIItemData>(_armyInfos.Values);
        // The no-army label shows only when no tower produced an entry.
        lblNoArmyInfo.gameObject.SetActive(mGridDetail.DataProvider.Count <= 0);

        lblHeroNum.text = totalNum.ToString();

        switch ((TROOP_STATE)_troopInfo.byTroopState)
        {
            case TROOP_STATE.TROOP_STATE_HELP:
                lblTitle.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("派遣援军详情");
                break;
            default:
                lblTitle.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("军队详情");
                break;
        }

        // Stopping by name first means showing another troop never leaves an older countdown
        // running beside the new one.
        StopCoroutine("CountDown");

        // A server time equal to or past dwOverTime counts as arrived.
        if (HeartBeat.Instance.CurrentServerSec < _troopInfo.dwOverTime)
        {
            lblBtnFunc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("加速");

            StartCoroutine("CountDown");
        }
        else
        {
            lblBtnFunc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("返回");
            lblTime.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("已抵达");
        }
    }

    System.Collections.IEnumerator CountDown()
    {
        while (HeartBeat.Instance.CurrentServerSec < _troopInfo.dwOverTime)
        {
            // Util.GetTime formats the remaining seconds; with dwOverTime 1000 and server time 940
            // it receives 60.
            lblTime.text = Util.GetTime((int)(_troopInfo.dwOverTime - HeartBeat.Instance.CurrentServerSec));

            yield return new UnityEngine.WaitForSeconds(1f);
        }

        // When the loop ends, the same texts as the arrived branch of ShowTroopsInfo are applied.
        lblBtnFunc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("返回");
        lblTime.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("已抵达");
    }

    void btnFuncClick(UnityEngine.GameObject button)
    {
        if (_troopInfo == null) return;

        if (HeartBeat.Instance.CurrentServerSec < _troopInfo.dwOverTime)
        {
            FloatingTipManager.Instance.PopMsgBox("暂未开放",
                null);
        }
        else
        {
            SingleObj<ArmyMgr>.Inst.RequestTroopBack(_troopInfo.TroopId);
        }
    }

    private void btnCloseClick(UnityEngine.GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        MonoSingleton<FormManager>.Instance().PopForm();
    }
}
