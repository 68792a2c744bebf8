/*
 * Drives a detail panel for one gathered team: it lists each member's troops, counts troops
 * against capacity, counts down the gathering and then the marching phase, and lets the player
 * join, dismiss the team or jump to the target. Awake wires the UI and registers the row template,
 * and Init must then be called with the server's detail response and the matching GangFightData
 * before the countdown, labels or buttons can work. Joining, troop returns and the countdown
 * coroutine all update the shared _dataProvider list, _currentTowerNum and the two count labels.
 * The labels are rebuilt from those fields after each change.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Common;
using PkgCS;

public class GatherDetailForm : Form
{
    private UIItemTable _tbTeam; public UIItemTable tbTeam { get { return _tbTeam; } }
    private Transform _goJoin; public Transform goJoin { get { return _goJoin; } }
    private UIButton _btnAdd; public UIButton btnAdd { get { return _btnAdd; } }
    private Transform _slot_GatherTeamSlot; public Transform slot_GatherTeamSlot { get { return _slot_GatherTeamSlot; } }
    private UILabel _lblArmyNum; public UILabel lblArmyNum { get { return _lblArmyNum; } }
    private UIButton _btnGather; public UIButton btnGather { get { return _btnGather; } }
    private UISlider _sldTime; public UISlider sldTime { get { return _sldTime; } }
    private UILabel _lblTime; public UILabel lblTime { get { return _lblTime; } }
    private UILabel _lblTimeTital; public UILabel lblTimeTital { get { return _lblTimeTital; } }
    private UILabel _lblTeamNum; public UILabel lblTeamNum { get { return _lblTeamNum; } }
    private UILabel _lblLeaderName; public UILabel lblLeaderName { get { return _lblLeaderName; } }
    private Transform _goTarget; public Transform goTarget { get { return _goTarget; } }
    private UILabel _lblTargetPos; public UILabel lblTargetPos { get { return _lblTargetPos; } }
    private UILabel _lblTargetName; public UILabel lblTargetName { get { return _lblTargetName; } }
    private UITexture _txtTarget; public UITexture txtTarget { get { return _txtTarget; } }
    private UILabel _lblTarget; public UILabel lblTarget { get { return _lblTarget; } }
    private UIButton _btnDismiss; public UIButton btnDismiss { get { return _btnDismiss; } }
    private UIButton _btnClose; public UIButton btnClose { get { return _btnClose; } }

    /// <summary>
    /// Looks up each widget by its fixed path under this form's root and binds the click handlers;
    /// renaming a node in the prefab hierarchy makes the matching Util.Get lookup miss.
    /// </summary>
    private void DoRegisterItem()
    {
        _tbTeam = Util.Get<UIItemTable>(gameObject, "Sprite/info/scroll/out_tbTeam");
        _goJoin = Util.Get<Transform>(gameObject, "Sprite/info/scroll/out_tbTeam/out_goJoin");
        _btnAdd = Util.Get<UIButton>(gameObject, "Sprite/info/scroll/out_tbTeam/out_goJoin/out_btnAdd");
        UIEventListener.Get(_btnAdd.gameObject).onClick = btnAddClick;
        _slot_GatherTeamSlot = Util.Get<Transform>(gameObject, "Sprite/info/scroll/out_tbTeam/out_slot_GatherTeamSlot");
        UIEventListener.Get(_slot_GatherTeamSlot.gameObject).onClick = slot_GatherTeamSlotClick;
        _lblArmyNum = Util.Get<UILabel>(gameObject, "Sprite/info/scroll/out_lblArmyNum");
        _btnGather = Util.Get<UIButton>(gameObject, "Sprite/info/scroll/baseInfo/out_btnGather");
        UIEventListener.Get(_btnGather.gameObject).onClick = btnGatherClick;
        _sldTime = Util.Get<UISlider>(gameObject, "Sprite/info/scroll/baseInfo/time/out_sldTime");
        _lblTime = Util.Get<UILabel>(gameObject, "Sprite/info/scroll/baseInfo/time/out_sldTime/out_lblTime");
        _lblTimeTital = Util.Get<UILabel>(gameObject, "Sprite/info/scroll/baseInfo/time/out_lblTimeTital");
        _lblTeamNum = Util.Get<UILabel>(gameObject, "Sprite/info/scroll/baseInfo/Sprite1/out_lblTeamNum");
        _lblLeaderName = Util.Get<UILabel>(gameObject, "Sprite/info/scroll/baseInfo/out_lblLeaderName");
        _goTarget = Util.Get<Transform>(gameObject, "Sprite/info/scroll/baseInfo/out_goTarget");
        UIEventListener.Get(_goTarget.gameObject).onClick = goTargetClick;
        _lblTargetPos = Util.Get<UILabel>(gameObject, "Sprite/info/scroll/baseInfo/out_goTarget/out_lblTargetPos");
        _lblTargetName = Util.Get<UILabel>(gameObject, "Sprite/info/scroll/baseInfo/out_goTarget/out_lblTargetName");
        _txtTarget = Util.Get<UITexture>(gameObject, "Sprite/info/scroll/baseInfo/out_goTarget/out_txtTarget");
        _lblTarget = Util.Get<UILabel>(gameObject, "Sprite/info/scroll/baseInfo/out_goTarget/out_lblTarget");
        _btnDismiss = Util.Get<UIButton>(gameObject, "Sprite/out_btnDismiss");
        UIEventListener.Get(_btnDismiss.gameObject).onClick = btnDismissClick;
        _btnClose = Util.Get<UIButton>(gameObject, "Sprite/out_btnClose");
        UIEventListener.Get(_btnClose.gameObject).onClick = btnCloseClick;
    }

    public static GatherDetailForm Instance { get; private set; }

    /// <summary>
    /// DoRegisterItem has to run first, because slot_GatherTeamSlot and tbTeam are null until it
    /// fills them. The slot object then gets a GatherTeamSlot component and becomes the template
    /// that tbTeam clones for each entry in its DataProvider.
    /// </summary>
    void Awake()
    {
        DoRegisterItem();
        Instance = this;
        Util.Add<GatherTeamSlot>(slot_GatherTeamSlot);
        tbTeam.m_template = slot_GatherTeamSlot.gameObject;
    }

    /// <summary>
    /// Reads the player name of this team's own side, not the union name shown in lblLeaderName;
    /// before Init it returns an empty string.
    /// </summary>
    public string GetLeaderName()
    {
        return _gatherBaseData != null ? _gatherBaseData.MyTeamInfo.PlayerName : "";
    }
    /// <summary>
    /// Before Init this returns 0, which is earlier than any server time.
    /// </summary>
    public uint GetGatherEndTime()
    {
        return _gatherBaseData != null ? _gatherBaseData.GatherEndTime : 0;
    }
    /// <summary>
    /// Clears the static Instance and releases the target texture loaded in Init before base
    /// teardown.
    /// </summary>
    public override void DoDestroy()
    {
        Instance = null;
        if (null != _cityTexture)
        {
            SingletonObj<ResManager>.Get().DestroyRes(_cityTexture, false);
            _cityTexture = null;
        }
        base.DoDestroy();
    }

    /// <summary>
    /// Set once per Init and read by every later handler, so none of them may run before Init.
    /// </summary>
    GangFightData _gatherBaseData;
    /// <summary>
    /// Total gathering length in seconds; with GatherEndTime it gives the start of the gathering
    /// phase for the progress slider.
    /// </summary>
    ushort _gatherTotalTime = 0;
    /// <summary>
    /// Rows shown in tbTeam; Init fills it from the server, and SendGatherTeam and OnTroopBack add
    /// or remove single entries.
    /// </summary>
    List<UIItemData> _dataProvider = new List<UIItemData>();
    /// <summary>
    /// Start of the current phase in server seconds, read by CountDown to compute slider progress.
    /// </summary>
    uint _startTime;

    ResTexture _cityTexture = null;

    bool _isInTeam = false;
    System.Action _closeCallBack;
    byte _maxPlayerContainNum = 0;
    /// <summary>
    /// Hero (troop) capacity and the running sum of every member's TowerCnt, shown as the army
    /// count.
    /// </summary>
    int _maxTowerNum = 0;
    int _currentTowerNum = 0;


    /// <summary>
    /// Rebuilds all state from scratch, so it can be called again on the same form. It walks the
    /// first bPlayerCnt entries of the server list, sums their TowerCnt and marks _isInTeam when a
    /// name equals the local nickname. The gather button is disabled if the player is already in
    /// the team.
    /// </summary>
    public void Init(GetGatherInfoDetailRes res, GangFightData gatherData, System.Action callback)
    {
        _closeCallBack = callback;
        var data = res.stCombatGatherDetailListInfo;
        _gatherTotalTime = data.wAllGatherTime;
        _gatherBaseData = gatherData;
        _dataProvider.Clear();
        _currentTowerNum = 0;
        _isInTeam = false;
        _maxPlayerContainNum = res.bTotalContainPlayerNum;
        _maxTowerNum = res.bTotalContainHeroNum;
        for (byte i = 0; i < data.bPlayerCnt; ++i)
        {
            var playerData = new GatherPlayerData();
            playerData.CopyFrom(data.astCombatGatherDetailOnce[i]);
            _currentTowerNum += playerData.TowerCnt;
            if (!_isInTeam && playerData.PlayerName.Equals(Singleton<PlayerGameInfo>.Instance().Nickname))
                _isInTeam = true;
            _dataProvider.Add(playerData);
        }
        Util.ButtonEnable(btnGather, !_isInTeam);
        lblArmyNum.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("部队：{0}/{1}"), _currentTowerNum, _maxTowerNum);

        // The join row appears only while troops are below hero capacity, e.g. 5 of 8 shows it and
        // 8 of 8 hides it.
        goJoin.gameObject.SetActive(_currentTowerNum < res.bTotalContainHeroNum);
        tbTeam.DataProvider = _dataProvider;

        CountDownMarchTime();

        // Dismiss is hidden first and is shown at the end only when the leader name equals the
        // local nickname.
        btnDismiss.gameObject.SetActive(false);
        lblTeamNum.text = string.Format("{0}/{1}", _dataProvider.Count, _maxPlayerContainNum);
        // The target's castle level indexes CastleConfigs to get the model name, which is also the
        // texture name.
        var cityTextureName = StringUtility.UTF8BytesToString(SingleObj<CityMgr>.Inst.CastleConfigs[res.stCombatGatherDetailListInfo.bTargetCityLevel].szModel);

        // Releases the texture from an earlier Init before loading the new one.
        if (null != _cityTexture)
            SingletonObj<ResManager>.Get().DestroyRes(_cityTexture, false);
        _cityTexture = Util.LoadTextureImmediate(cityTextureName);
        if (null != _cityTexture && null != _cityTexture.texture)
        {
            txtTarget.mainTexture = _cityTexture.texture;
            txtTarget.height = 110;
            // Keeps the aspect ratio at a fixed height of 110, e.g. a 400x200 texture gives width
            // 400*110/200 = 220.
            txtTarget.width = (int)(_cityTexture.texture.width * txtTarget.height * 1.0f / _cityTexture.texture.height);
        }

        lblLeaderName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("队长：") + _gatherBaseData.MyTeamInfo.GetUnionName();
        lblTargetName.text = _gatherBaseData.OtherTeamInfo.GetUnionName();
        lblTargetPos.text = "X:" + _gatherBaseData.OtherTeamInfo.Pos.bPosX + ",Y:" + _gatherBaseData.OtherTeamInfo.Pos.bPosY;

        if (GetLeaderName().Equals(Singleton<PlayerGameInfo>.Instance().Nickname))
            btnDismiss.gameObject.SetActive(true);
    }

    /// <summary>
    /// Picks the phase from server time. Before GatherEndTime it shows the gathering phase, which
    /// started at GatherEndTime minus _gatherTotalTime. Before MarchEndTime it shows marching,
    /// which started at GatherEndTime. Otherwise no countdown starts and the labels keep their last
    /// values. Stopping by the same string name first keeps at most one CountDown running.
    /// </summary>
    void CountDownMarchTime()
    {
        StopCoroutine("CountDown");
        if (HeartBeat.Instance.CurrentServerSec < _gatherBaseData.GatherEndTime)
        {
            lblTimeTital.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("集结中");
            _startTime = _gatherBaseData.GatherEndTime - _gatherTotalTime;
            StartCoroutine("CountDown", _gatherBaseData.GatherEndTime);
        }
        else if (HeartBeat.Instance.CurrentServerSec < _gatherBaseData.MarchEndTime)
        {
            lblTimeTital.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("行军中");
            _startTime = _gatherBaseData.GatherEndTime;
            StartCoroutine("CountDown", _gatherBaseData.MarchEndTime);
        }
        
    }

    /// <summary>
    /// Updates the remaining time and progress once per second, e.g. start 700, end 1000 and now
    /// 850 give 150/300 = 0.5. When the end time passes it calls CountDownMarchTime, which moves
    /// from gathering to marching and stops after marching.
    /// </summary>
    IEnumerator CountDown(uint endTime)
    {
        while (HeartBeat.Instance.CurrentServerSec < endTime)
        {
            lblTime.text = Util.GetTime((int)(endTime - HeartBeat.Instance.CurrentServerSec));
            sldTime.value = (HeartBeat.Instance.CurrentServerSec - _startTime) * 1.0f / (endTime - _startTime);
            yield return new WaitForSeconds(1.0f);
        }
        CountDownMarchTime();
    }

    /// <summary>
    /// Resolves this team's city UID and troop slot from its NewsId, then asks the server for the
    /// current and total capacity. It stops silently on a network failure or a nonzero result, and
    /// shows a tip when there is no capacity or the team is full. Otherwise it opens troop
    /// selection limited to the heroes still free, e.g. 8 total minus 5 current allows 3.
    /// </summary>
    void SendGatherTeam()
    {
        uint marchId;
        ushort cityUid;
        ushort troopPos;
        SingleObj<ArmyMgr>.Inst.ResolveTroopInfo(_gatherBaseData.NewsId, out marchId, out cityUid, out troopPos);
        var sendMsg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_GET_GATHER_HELP_CNT_REQ);
        sendMsg.stBody.stGetGatherHelpCntReq.wObjectUID = cityUid;
        sendMsg.stBody.stGetGatherHelpCntReq.bTroopPos = (byte)troopPos;
        Assets.Scripts.Common.MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref sendMsg, (result, rsMsg) =>
        {
            if (result != CSMsgResult.Success || rsMsg == null)
                return;
            var res = rsMsg.stBody.stGetGatherHelpCntRes;

            if (res.chResult != 0)
                return;
            if (res.bTotalContainHeroNum == 0)
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("该玩家未修建战争大厅，无法集结"));
                return;
            }
            if (res.bCurrentContainHeroNum >= res.bTotalContainHeroNum ||
                res.bCurrentContainPlayerNum >= res.bTotalContainPlayerNum)
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("该玩家集结部队容量已满，暂时无法派遣集结部队"));
                return;
            }
            SingleObj<ArmyMgr>.Inst.OpenArmySelectFormForGather(
                _gatherBaseData.MyTeamInfo.Pos,
                cityUid,
                troopPos,
                (towerIds, state, walkTime) =>
                {
                    // After the troops are sent, adds a local row built from the chosen towers and
                    // walk time instead of asking the server again. It then refreshes both counts
                    // and locks the gather button.
                    SingleObj<ArmyMgr>.Inst.RequestSendTroops(_gatherBaseData.MyTeamInfo.Pos, towerIds, state, (sbyte)troopPos, 0, ()=>
                    {
                        _gatherBaseData.MyTeamInfo.PlayerCnt++;
                        // Head data is padded only up to four entries, while PlayerCnt keeps
                        // counting.
                        if(_gatherBaseData.MyTeamInfo.PlayerHeadDatas.Count<4)
                            _gatherBaseData.MyTeamInfo.PlayerHeadDatas.Add(new PlayerHeadData());

                        var data = new GatherPlayerData();
                        data.GeneralByMyTroopsInfo(towerIds, walkTime);
                        _dataProvider.Add(data);
                        _currentTowerNum += data.TowerCnt;
                        
                        tbTeam.DataProvider = _dataProvider;
                        lblTeamNum.text = string.Format("{0}/{1}", _dataProvider.Count, _maxPlayerContainNum);
                        lblArmyNum.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("部队：{0}/{1}"), _currentTowerNum, _maxTowerNum);

                        _isInTeam = true;
                        Util.ButtonEnable(btnGather, false);
                    });
                },
                TROOP_STATE.TROOP_STATE_GATHER,
                (byte)(res.bTotalContainHeroNum - res.bCurrentContainHeroNum));
        });
    }

    /// <summary>
    /// Removes the first row whose NewsId matches and gives its towers back to the army count. The
    /// break is needed because the next foreach step after Remove would throw on the changed list.
    /// A NewsId that matches no row changes nothing.
    /// </summary>
    public void OnTroopBack(ulong newsId)
    {
        foreach (var item in _dataProvider)
        {
            var gatherPlayerData = item as GatherPlayerData;
            if (gatherPlayerData == null)
            {
                continue;
            }
            if (gatherPlayerData.NewsId == newsId)
            {
                _currentTowerNum -= gatherPlayerData.TowerCnt;
                _dataProvider.Remove(item);
                tbTeam.DataProvider = _dataProvider;
                lblArmyNum.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("部队：{0}/{1}"), _currentTowerNum, _maxTowerNum);
                lblTeamNum.text = string.Format("{0}/{1}", _dataProvider.Count, _maxPlayerContainNum);
                _gatherBaseData.MyTeamInfo.PlayerCnt--;
                // Drops the oldest head entry only when there are more heads than players,
                // mirroring the four-head cap in SendGatherTeam.
                if (_gatherBaseData.MyTeamInfo.PlayerCnt < _gatherBaseData.MyTeamInfo.PlayerHeadDatas.Count)
                    _gatherBaseData.MyTeamInfo.PlayerHeadDatas.RemoveAt(0);
                break;
            }
        }
    }
    /// <summary>
    /// Asks the server to dissolve the team at its troop slot. On result 0 it tells
    /// GangFightListForm which team was dismissed and closes this form. Any other result is shown
    /// as an error code.
    /// </summary>
    void btnDismissClick(GameObject button)
    {
        uint troopUid;
        ushort cityUid, troopPos;
        SingleObj<ArmyMgr>.Inst.ResolveTroopInfo(_gatherBaseData.NewsId, out troopUid, out cityUid, out troopPos);
        var send = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_DISSOLVE_GATHER_TEAM_REQ);
        var body = send.stBody.stDissolveGatherTeamReq;
        body.chTroopPos = (sbyte)troopPos;
        Assets.Scripts.Common.MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref send, (result, rsgMsg)=>
        {
            if(result!= CSMsgResult.Success || rsgMsg == null)
                return;
            var res = rsgMsg.stBody.stDissolveGatherTeamRes;
            if (res.nResult == 0)
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("解散成功"));
                GangFightListForm.Instance.OnGatherTeamDismiss(_gatherBaseData.NewsId);
                Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PopForm();
            }
            else
            {
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("解散失败，错误码：{0}"), res.nResult));
            }
        });
    }

    /// <summary>
    /// Re-checks membership locally so that a player already in the team gets a tip instead of a
    /// second request.
    /// </summary>
    void btnAddClick(GameObject button)
    {
        if (_isInTeam)
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你已经在集结队伍中"));
        else
            SendGatherTeam();
    }

    void slot_GatherTeamSlotClick(GameObject button)
    {
    }

    /// <summary>
    /// Opens the personal map centred on the opposing team's grid position.
    /// </summary>
    void goTargetClick(GameObject button)
    {
        var targetPos = _gatherBaseData.OtherTeamInfo.Pos;
        SLGMapLevel.EnterMapPos(eMapType.eMapTypePerson,
        _gatherBaseData.GetMapId(),
        new GridCoord(targetPos.bPosX, targetPos.bPosY));
    }
    /// <summary>
    /// The callback runs before PopForm, so the caller still sees the form open while it reacts.
    /// </summary>
    void btnCloseClick(GameObject button)
    {
        Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        if (_closeCallBack != null)
            _closeCallBack();
        Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PopForm();
    }

    /// <summary>
    /// Shares the join path with the add button; the button argument is not used there.
    /// </summary>
    void btnGatherClick(GameObject button)
    {
        btnAddClick(null);
    }
}
