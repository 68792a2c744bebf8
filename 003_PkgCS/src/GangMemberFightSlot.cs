/*
 * Renders one row of the combat list from a GangFightData item: territory name, state text, both
 * teams and a phase countdown. OnReset reads the item data, fills the labels, hands each team to a
 * GangMemberVsEx and restarts the countdown. The CountDown coroutine ticks once a second. When it
 * reaches its end, it calls SetCountDownLbl again to move from the gathering phase to the marching
 * phase. OnClickAdd is offered only to the left panel and either opens the gather detail form or
 * switches maps.
 */
using System;
using System.Collections;
using PkgCS;
using Assets.Scripts.Common;

public class GangMemberFightSlot : UIItemSlot
{
    private UnityEngine.Transform _ignore_GangMemberVsEx;
    public UnityEngine.Transform ignore_GangMemberVsEx { get { return _ignore_GangMemberVsEx; } }

    private UILabel _lblTime;
    public UILabel lblTime { get { return _lblTime; } }

    private UnityEngine.Transform _n_GangMemberVsEx;
    public UnityEngine.Transform n_GangMemberVsEx { get { return _n_GangMemberVsEx; } }

    private UILabel _lblTerritaryName;
    public UILabel lblTerritaryName { get { return _lblTerritaryName; } }

    private UILabel _lblFightState;
    public UILabel lblFightState { get { return _lblFightState; } }

    private void DoRegisterItem()
    {
        _ignore_GangMemberVsEx = Util.Get<UnityEngine.Transform>(this.gameObject, "out_ignore_GangMemberVsEx");
        _lblTime = Util.Get<UILabel>(this.gameObject, "out_lblTime");
        _n_GangMemberVsEx = Util.Get<UnityEngine.Transform>(this.gameObject, "out_n_GangMemberVsEx");
        _lblTerritaryName = Util.Get<UILabel>(this.gameObject, "out_lblTerritaryName");
        _lblFightState = Util.Get<UILabel>(this.gameObject, "out_lblFightState");
    }

    private GangFightData _fightData;
    private GangMemberVsEx _leftMemberInfo;
    private GangMemberVsEx _rightMemberInfo;
    private ResTexture _cityTexture;

    void Awake()
    {
        DoRegisterItem();
        // The panel under n_GangMemberVsEx shows this side's team, and the one under
        // ignore_GangMemberVsEx shows the opposing team.
        _leftMemberInfo = Util.Add<GangMemberVsEx>(n_GangMemberVsEx.transform);
        _rightMemberInfo = Util.Add<GangMemberVsEx>(ignore_GangMemberVsEx.transform);
    }

    string _timeTitle;

    protected override void OnReset()
    {
        base.OnReset();
        _fightData = GetItemData<GangFightData>();
        // A slot without GangFightData keeps whatever it displayed before.
        if (_fightData == null)
            return;
        lblTerritaryName.text = _fightData.TerritaryName;
        lblFightState.text = _fightData.FightState;
        var mapId = _fightData.GetMapId();
        // The left panel gets the add action only when AtkOrDef and IsGatherAttack are both true;
        // the right panel never gets one.
        _leftMemberInfo.SetPlayerData(_fightData.MyTeamInfo, mapId, (_fightData.AtkOrDef && _fightData.IsGatherAttack) ? OnClickAdd : (Action)null);
        _rightMemberInfo.SetPlayerData(_fightData.OtherTeamInfo, mapId, null);
        SetCountDownLbl();
    }

    private void SetCountDownLbl()
    {
        // Stopping first keeps two countdowns from writing lblTime at once. Example: with
        // GatherEndTime 100, MarchEndTime 160 and server time 90, a 10-second gathering countdown
        // runs, then a march countdown to 160. From 160 on, no coroutine starts and lblTime keeps
        // its last text.
        StopCoroutine("CountDown");
        var nowTime = HeartBeat.Instance.CurrentServerSec;
        if (nowTime < _fightData.GatherEndTime)
        {
            _timeTitle = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("集结中");
            StartCoroutine("CountDown", _fightData.GatherEndTime);
        }
        else if (nowTime < _fightData.MarchEndTime)
        {
            _timeTitle = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("行军中");
            StartCoroutine("CountDown", _fightData.MarchEndTime);
        }
    }

    public void OnDetailBack()
    {
        Dirty(true);
    }

    private System.Collections.IEnumerator CountDown(uint endTime)
    {
        while (HeartBeat.Instance.CurrentServerSec < endTime)
        {
            // The loop condition keeps server time below endTime, so the unsigned difference can't
            // wrap before the int cast.
            lblTime.text = _timeTitle + "  " + Util.GetTime((int)(endTime - HeartBeat.Instance.CurrentServerSec));
            yield return new UnityEngine.WaitForSeconds(1);
        }
        lblTime.text = _timeTitle + "  00:00:00";
        SetCountDownLbl();
    }

    private void OnClickAdd()
    {
        var mapId = _fightData.GetMapId();
        // Details are requested only when the entry's map is the one currently loaded. A nonzero
        // nResult shows the error code instead of opening the form.
        if (mapId == SLGMapLevel.NowMapUid)
        {
            CSPKG stcspkg =
                ssProtocolUtility.BuildCSPKG(CSCMDID.CS_GET_GATHER_LIST_INFO_DETAIL_REQ);
            stcspkg.stBody.stGetGatherInfoDetailReq.ullNewsId = _fightData.NewsId;
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(
                ref stcspkg,
                (result, rsMsg) =>
                {
                    if (result != CSMsgResult.Success || rsMsg == null)
                        return;
                    var rtnInfo = rsMsg.stBody.stGetGatherInfoDetailRes;
                    if (rtnInfo.nResult != 0) //打开失败
                    {
                        FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("获取失败，错误码为{0}"), rtnInfo.nResult));
                    }
                    else
                    {
                        MonoSingleton<FormManager>.Instance().PushForm("GatherDetailForm");
                        // OnDetailBack, handed to the detail form, marks this slot dirty so the
                        // row is redrawn.
                        GatherDetailForm.Instance.Init(rtnInfo, _fightData, OnDetailBack);
                    }
                });
        }
        else //如果是城外，又不是当前城市地图。需要切换地图
        {
            // If the big map scene is active with that same map loaded, a localized prompt
            // replaces the switch; otherwise the target map's world data is requested.
            if (UnityEngine.Application.loadedLevelName == "lianmeng_bigmap" && SLGMapLevel.slgMapData != null &&
                SLGMapLevel.slgMapData.mapId == mapId)
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("请先迁城"));
                return;
            }
            SLGMapLevel.GetWorldMapData(eMapType.eMapTypePerson, mapId);
        }
    }
}
