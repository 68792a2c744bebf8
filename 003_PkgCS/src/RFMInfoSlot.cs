/*
 * Shows one reinforcement entry in a selectable list: the sender's level, union name and VIP
 * digits, the tower and troop counts, and either a live countdown to arrival or an arrived label.
 * OnReset reads the ReinforcementInfo, draws it, and restarts the countdown coroutine while
 * ArriveTime is still ahead of the server clock. While enabled, the slot listens to
 * ReinforcementsInfoMgr and redraws itself when an update names its own NewsId. RefreshVip splits
 * the VIP level into one or two digit sprites.
 */
using Assets.Scripts.Common;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RFMInfoSlot : UIItemSlot
{
    UISprite _sprSelect;
    UISprite _sprVip;
    UIGrid _gridVip;
    UISprite _sprVip2;
    UISprite _sprVip1;
    UISprite _sprIcon;
    UILabel _lblTroops;
    UILabel _lblHeroNum;
    UILabel _lblOnroud;
    UILabel _lblArrive;
    UILabel _lblName;
    UILabel _lblLevel;
    UISprite _sprBg;
    public UISprite sprSelect	{ get { return _sprSelect;	} }
    public UISprite sprVip	{ get { return _sprVip;	} }
    public UIGrid gridVip	{ get { return _gridVip;	} }
    public UISprite sprVip2	{ get { return _sprVip2;	} }
    public UISprite sprVip1	{ get { return _sprVip1;	} }
    public UISprite sprIcon	{ get { return _sprIcon;	} }
    public UILabel lblTroops	{ get { return _lblTroops;	} }
    public UILabel lblHeroNum	{ get { return _lblHeroNum;	} }
    public UILabel lblOnroud	{ get { return _lblOnroud;	} }
    public UILabel lblArrive	{ get { return _lblArrive;	} }
    public UILabel lblName	{ get { return _lblName;	} }
    public UILabel lblLevel	{ get { return _lblLevel;	} }
    public UISprite sprBg	{ get { return _sprBg;	} }

    void DoRegisterItem()
    {
        _sprSelect = Util.Get<UISprite>(gameObject, "out_sprSelect");
        _sprVip = Util.Get<UISprite>(gameObject, "head/out_sprVip");
        _gridVip = Util.Get<UIGrid>(gameObject, "head/out_sprVip/out_gridVip");
        _sprVip2 = Util.Get<UISprite>(gameObject, "head/out_sprVip/out_gridVip/out_sprVip2");
        _sprVip1 = Util.Get<UISprite>(gameObject, "head/out_sprVip/out_gridVip/out_sprVip1");
        _sprIcon = Util.Get<UISprite>(gameObject, "head/out_sprIcon");
        _lblTroops = Util.Get<UILabel>(gameObject, "out_lblTroops");
        _lblHeroNum = Util.Get<UILabel>(gameObject, "out_lblHeroNum");
        _lblOnroud = Util.Get<UILabel>(gameObject, "out_lblOnroud");
        _lblArrive = Util.Get<UILabel>(gameObject, "out_lblArrive");
        _lblName = Util.Get<UILabel>(gameObject, "out_lblName");
        _lblLevel = Util.Get<UILabel>(gameObject, "out_lblLevel");
        _sprBg = Util.Get<UISprite>(gameObject, "out_sprBg");
    }

    void Awake()
    {
        DoRegisterItem();
        // Hands the select sprite to the base slot as its selection highlight.
        mSelectSprite = sprSelect;
    }

    public override void DoEnable()
    {
        base.DoEnable();
        // Subscribed in DoEnable and removed in DoDisable, so a disabled slot gets no update
        // calls.
        SingleObj<ReinforcementsInfoMgr>.Inst.OnReinForcementInfoUpdate += OnReinForcementUpdate;
    }

    public override void DoDisable()
    {
        base.DoDisable();
        SingleObj<ReinforcementsInfoMgr>.Inst.OnReinForcementInfoUpdate -= OnReinForcementUpdate;
    }

    void OnReinForcementUpdate(ulong newsId)
    {
        if(_reinforcementInfo == null)
            return;
        // Updates for other entries are ignored. A matching update re-applies the same info object
        // through SetItemData and Dirty(true).
        if (_reinforcementInfo.NewsId != newsId)
            return;
        SetItemData(_reinforcementInfo);
        Dirty(true);
    }

    ReinforcementInfo _reinforcementInfo;
    #region override functions
    protected override void OnReset()
    {
        base.OnReset();
        _reinforcementInfo = GetItemData<ReinforcementInfo>();
        if (_reinforcementInfo == null)
            return;
        RefreshVip(_reinforcementInfo.PlayerVipLevel);
        lblLevel.text = "Lv " + _reinforcementInfo.PlayerLevel;
        lblName.text = _reinforcementInfo.GetUnionName();
        lblHeroNum.text = _reinforcementInfo.TowerCnt.ToString();
        lblTroops.text = _reinforcementInfo.ArmyNum.ToString();
        // Stops any countdown left from earlier data before deciding whether to start a new one,
        // so a reused slot never runs two. The string form matches the string StartCoroutine
        // below.
        StopCoroutine("CountDown");
        if (HeartBeat.Instance.CurrentServerSec < _reinforcementInfo.ArriveTime)
        {
            lblOnroud.gameObject.SetActive(true);
            lblArrive.gameObject.SetActive(false);
            StartCoroutine("CountDown");
        }
        else
        {
            lblOnroud.gameObject.SetActive(false);
            lblArrive.gameObject.SetActive(true);
        }
    }

    IEnumerator CountDown()
    {
        // Rechecks the server clock once a second. With ArriveTime 75 seconds ahead, the label
        // shows Util.GetTime(75) followed by the localized on-the-way text, and the value drops
        // each pass until the loop exits.
        while (HeartBeat.Instance.CurrentServerSec < _reinforcementInfo.ArriveTime)
        {
            lblOnroud.text = Util.GetTime((int)(_reinforcementInfo.ArriveTime - HeartBeat.Instance.CurrentServerSec)) + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("\n正在路上..");
            yield return new WaitForSeconds(1f);
        }
        // Ends in the same label state as the arrived branch of OnReset.
        lblOnroud.gameObject.SetActive(false);
        lblArrive.gameObject.SetActive(true);
    }
    #endregion

    void RefreshVip(int vip)
    {
        // A VIP level of 0 or below hides the whole badge.
        if (vip <= 0)
            sprVip.gameObject.SetActive(false);
        else
        {
            sprVip.gameObject.SetActive(true);
            // Two digits use both sprites: vip 12 sets sprVip1 to digit 1 and sprVip2 to digit 2.
            // Vip 7 uses sprVip1 alone and hides sprVip2.
            if (vip > 9)
            {
                sprVip1.spriteName = "interface_134_" + vip / 10;
                sprVip2.gameObject.SetActive(true);
                sprVip2.spriteName = "interface_134_" + vip % 10;
            }
            else
            {
                sprVip2.gameObject.SetActive(false);
                sprVip1.spriteName = "interface_134_" + vip;
            }
            gridVip.repositionNow = true;
        }
    }
}
