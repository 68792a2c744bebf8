/*
 * Drives one camp row: the name, level, icon and description, plus a set of buttons chosen by the
 * camp's upgrade state. OnReset picks one of three states from the upgrade end time and the
 * next-level config. While an upgrade runs, it starts a once-per-second countdown, and it may also
 * start a delayed coroutine that parks the guide finger on a button. The countdown updates the
 * timer, the progress bar and the diamond cost, and it calls Dirty(true) when the free window is
 * reached or the upgrade ends. Level-up events from the camp manager are received only while the
 * slot is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class MilitaryCampSlot : UIItemSlot
{
    #region
    private Transform _finger;
    public Transform finger { get { return _finger; } }
    private Transform _wdgDetail;
    public Transform wdgDetail { get { return _wdgDetail; } }
    private UIGrid _gridBtns;
    public UIGrid gridBtns { get { return _gridBtns; } }
    private UIButton _btnFree;
    public UIButton btnFree { get { return _btnFree; } }
    private UIButton _btnAccItem;
    public UIButton btnAccItem { get { return _btnAccItem; } }
    private UIButton _btnLvUp;
    public UIButton btnLvUp { get { return _btnLvUp; } }
    private UIButton _btnAccDimd;
    public UIButton btnAccDimd { get { return _btnAccDimd; } }
    private UILabel _lblDimacc;
    public UILabel lblDimacc { get { return _lblDimacc; } }
    private UILabel _lblDesc;
    public UILabel lblDesc { get { return _lblDesc; } }
    private UISlider _sldLvUp;
    public UISlider sldLvUp { get { return _sldLvUp; } }
    private UILabel _lblLvUpTime;
    public UILabel lblLvUpTime { get { return _lblLvUpTime; } }
    private UISprite _sprCamp;
    public UISprite sprCamp { get { return _sprCamp; } }
    private UIButton _btnDetail;
    public UIButton btnDetail { get { return _btnDetail; } }
    private UILabel _lblLevel;
    public UILabel lblLevel { get { return _lblLevel; } }
    private UILabel _lblName;
    public UILabel lblName { get { return _lblName; } }

    void DoRegisterItem()
    {
        _finger = Util.Get<Transform>(gameObject, "out_finger");
        _wdgDetail = Util.Get<Transform>(gameObject, "out_wdgDetail");
        UIEventListener.Get(_wdgDetail.gameObject).onClick = wdgDetailClick;
        _gridBtns = Util.Get<UIGrid>(gameObject, "out_gridBtns");
        _btnFree = Util.Get<UIButton>(gameObject, "out_gridBtns/out_btnFree");
        UIEventListener.Get(_btnFree.gameObject).onClick = btnFreeClick;
        _btnAccItem = Util.Get<UIButton>(gameObject, "out_gridBtns/out_btnAccItem");
        UIEventListener.Get(_btnAccItem.gameObject).onClick = btnAccItemClick;
        _btnLvUp = Util.Get<UIButton>(gameObject, "out_gridBtns/out_btnLvUp");
        UIEventListener.Get(_btnLvUp.gameObject).onClick = btnLvUpClick;
        _btnAccDimd = Util.Get<UIButton>(gameObject, "out_gridBtns/out_btnAccDimd");
        UIEventListener.Get(_btnAccDimd.gameObject).onClick = btnAccDimdClick;
        _lblDimacc = Util.Get<UILabel>(gameObject, "out_gridBtns/out_btnAccDimd/spr/Sprite/out_lblDimacc");
        _lblDesc = Util.Get<UILabel>(gameObject, "out_lblDesc");
        _sldLvUp = Util.Get<UISlider>(gameObject, "out_sldLvUp");
        _lblLvUpTime = Util.Get<UILabel>(gameObject, "out_sldLvUp/out_lblLvUpTime");
        _sprCamp = Util.Get<UISprite>(gameObject, "out_sprCamp");
        _btnDetail = Util.Get<UIButton>(gameObject, "out_btnDetail");
        UIEventListener.Get(_btnDetail.gameObject).onClick = btnDetailClick;
        _lblLevel = Util.Get<UILabel>(gameObject, "out_lblLevel");
        _lblName = Util.Get<UILabel>(gameObject, "out_lblName");
    }
    #endregion

    private MilitaryCampData _campData;
    /// <summary>
    /// Full upgrade duration for the next level, used as the progress bar's denominator; it is set
    /// only while an upgrade is running and the next-level config exists.
    /// </summary>
    private int _totalTime;
    /// <summary>
    /// Seconds of remaining upgrade time that can be finished for free, read once in Awake for the
    /// VIP level current at that moment.
    /// </summary>
    private int _freeTime;

    /// <summary>
    /// True when the last reset found the remaining time already inside the free window; the
    /// countdown compares against it to detect the crossing.
    /// </summary>
    public bool bFree { get; private set; }

    void Awake()
    {
        DoRegisterItem();
        finger.gameObject.SetActive(false);
        _freeTime = (int)SingleObj<CityMgr>.Inst.CityConfig.astVipFreeTime[PlayerVipInfo.CurrentVipLv].dwFreeTime;
        bFree = false;
    }

    protected override void OnReset()
    {
        base.OnReset();
        _campData = this.GetItemData<MilitaryCampData>();

        // A coroutine started by name can be stopped by name; stopping it first keeps a reused
        // slot from running a second countdown on stale data.
        StopCoroutine("TimeCountDown");
        if (_campData == null)
        {
            return;
        }

        // Remaining upgrade seconds, which are zero or negative once the end time has passed.
        var timeInterval = (int)(_campData.UpgradeEndTime - HeartBeat.Instance.CurrentServerSec);

        // Config for the next level; null means there is no further level, which hides the
        // level-up button in the idle state.
        var config =
            ResDataSingleton<MilitaryDataMgr>.Instance()
                .GetMilitaryCampUpgradeConfigIdAndLevel(_campData.CampId, (ushort)(_campData.CampLevel + 1));

        if (_campData.UpgradeEndTime > HeartBeat.Instance.CurrentServerSec)
        {
            if (config != null)
                _totalTime = (int)config.dwUpgradeTime;

            // With a _freeTime of 300 and 200 seconds left, only the free button shows; with 400
            // seconds left, the diamond and item acceleration buttons show instead.
            if (timeInterval <= _freeTime)
            {
                bFree = true;
                sldLvUp.gameObject.SetActive(true);
                btnAccDimd.gameObject.SetActive(false);
                btnAccItem.gameObject.SetActive(false);
                btnLvUp.gameObject.SetActive(false);
                btnFree.gameObject.SetActive(true);
            }
            else
            {
                bFree = false;
                sldLvUp.gameObject.SetActive(true);
                btnAccDimd.gameObject.SetActive(true);
                btnAccItem.gameObject.SetActive(true);
                btnLvUp.gameObject.SetActive(false);
                btnFree.gameObject.SetActive(false);
            }

            StartCoroutine("TimeCountDown");
        }
        else
        {
            // Idle, with no upgrade running: only the level-up button shows, and only if a next
            // level exists.
            bFree = false;
            sldLvUp.gameObject.SetActive(false);
            btnAccDimd.gameObject.SetActive(false);
            btnAccItem.gameObject.SetActive(false);
            btnLvUp.gameObject.SetActive(config != null);
            btnFree.gameObject.SetActive(false);
        }
        // Button visibility changed, so the grid is laid out again.
        gridBtns.repositionNow = true;

        sprCamp.spriteName = StringUtility.UTF8BytesToString(_campData.config.szIcon);
        lblName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(
            StringUtility.UTF8BytesToString(_campData.config.szName));
        lblLevel.text = "Lv." + _campData.CampLevel;
        lblDesc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(
            StringUtility.UTF8BytesToString(_campData.config.szDesc));
        if (_campData.ShowFinger)
        {
            StartCoroutine("ShowFinger");
        }
        else
        {
            finger.gameObject.SetActive(false);
        }
    }

    IEnumerator ShowFinger()
    {
        // After a short delay the data is checked again, since a reset or ResetFinger may have
        // cleared it or its ShowFinger flag in the meantime.
        yield return new WaitForSeconds(0.1f);
        if (_campData == null)
            yield break;

        if (_campData.ShowFinger)
        {
            finger.gameObject.SetActive(true);
            // The finger is moved under the level-up button if that button is active, and
            // otherwise under the diamond acceleration button, then centred on it.
            finger.parent = btnLvUp.gameObject.activeSelf ? btnLvUp.transform : btnAccDimd.transform;
            finger.localPosition = Vector3.zero;
        }
        else
        {
            finger.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Ignores the event when no data is bound or when it is for another camp; otherwise it takes
    /// the new level and the manager's end time and calls Dirty(true).
    /// </summary>
    public void OnCampLevelChange(ushort campId, ushort currentLevel)
    {
        if (_campData == null)
            return;

        if (_campData.CampId != campId)
            return;

        _campData.CampLevel = currentLevel;
        _campData.UpgradeEndTime = SingleObj<MilitaryMgr>.Inst.GetCampLevelUpEndTime(campId);

        Dirty(true);
    }

    public override void DoEnable()
    {
        base.DoEnable();
        // Subscribed here and removed in DoDisable, so only enabled slots react to level changes,
        // and each enable is paired with one removal.
        SingleObj<MilitaryMgr>.Inst.OnCampLvUpAction += OnCampLevelChange;
    }

    public override void DoDisable()
    {
        base.DoDisable();
        SingleObj<MilitaryMgr>.Inst.OnCampLvUpAction -= OnCampLevelChange;
    }

    IEnumerator TimeCountDown()
    {
        while (true)
        {
            var leftTime = (int) (_campData.UpgradeEndTime - HeartBeat.Instance.CurrentServerSec);
            lblLvUpTime.text = Util.GetTime(leftTime);
            // Progress is the elapsed share of the upgrade: a _totalTime of 600 with 150 seconds
            // left gives 0.75.
            sldLvUp.value = (_totalTime - leftTime)*1.0f/_totalTime;
            lblDimacc.text = GetDiamondAccCost().ToString();
            // When time runs out, the level is raised locally and the end time cleared, so the
            // next reset shows the idle state, and the loop exits.
            if (leftTime <= 0)
            {
                _campData.CampLevel += 1;
                _campData.UpgradeEndTime = 0;
                Dirty(true);
                break;
            }

            // Once inside the free window, this calls Dirty(true) on every tick for as long as
            // bFree stays false.
            if (leftTime <= _freeTime && !bFree)
            {
                Dirty(true);
            }
            yield return new WaitForSeconds(1);
        }
        
    }

    int GetDiamondAccCost()
    {
        long totalSec = (long) (_campData.UpgradeEndTime - HeartBeat.Instance.CurrentServerSec);
        // Remaining seconds times fRatioDiamond, rounded up: 100 s at 0.05 costs 5, and 101 s
        // costs 6.
        int diamond = Mathf.CeilToInt(totalSec * SingleObj<CityMgr>.Inst.CityConfig.fRatioDiamond);

        return diamond;
    }

    void ShowArmyDetailForm()
    {
        // The form is pushed before its Instance receives the camp data.
        FormManager.Instance().PushForm("ArmyDetailForm", true);
        ArmyDetailForm.Instance.SetMilitaryCampData(_campData);
    }

    /// <summary>
    /// Clearing ShowFinger on the data keeps later resets from showing the finger again.
    /// </summary>
    void ResetFinger()
    {
        finger.gameObject.SetActive(false);
        if (_campData != null)
            _campData.ShowFinger = false;
    }

    void btnAccDimdClick(GameObject button)
    {
        SoundManager.Instance().PlayAudioEffect("common_button");
        ResetFinger();
        SingleObj<MilitaryMgr>.Inst.RequestCurrentLvupNow();
    }

    void btnLvUpClick(GameObject button)
    {
        SoundManager.Instance().PlayAudioEffect("common_button");
        ResetFinger();
        FormManager.Instance().PushForm("MilitaryCamplvUpForm", true);
        MilitaryCamplvUpForm.Instance.SetCampInfo(_campData);
    }

    void btnAccItemClick(GameObject button)
    {
        SoundManager.Instance().PlayAudioEffect("common_button");
        ResetFinger();
        SingleObj<MilitaryMgr>.Inst.OpenItemAccForm();
    }

    void btnDetailClick(GameObject button)
    {
        SoundManager.Instance().PlayAudioEffect("common_flip01");
        ResetFinger();
        ShowArmyDetailForm();
    }

    /// <summary>
    /// Same as btnDetailClick, but without the sound.
    /// </summary>
    private void wdgDetailClick(GameObject button)
    {
        ResetFinger();
        ShowArmyDetailForm();
    }
    /// <summary>
    /// Asks the manager to finish the upgrade by the free path, with no sound and no finger reset.
    /// </summary>
    void btnFreeClick(GameObject button)
    {
        SingleObj<MilitaryMgr>.Inst.CampsiteFree();
    }
}
