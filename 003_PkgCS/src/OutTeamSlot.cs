/*
 * Drives one row of the player's troop list. OnReset reads TroopsData and sets the title, button
 * text and icon from the troop's progress and state, using the owning troop's info for some
 * support states. It then either runs a once-per-second countdown that fills the time label and
 * progress slider, or shows the destination coordinates. Clicking the row moves the map camera to
 * the troop or its target. The button chooses between opening the speed-up form, recalling the
 * troop and opening GangFightListForm, based on the same progress and state values.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PkgCS;
using Assets.Scripts.Common;
using Assets.Scripts.Info.Activity;
using Assets.Scripts.UI;

public class OutTeamSlot : UIItemSlot
{
    private TroopsData _troopsData;

    private UISprite _sprIcon;
    private UIButton _btnFun;
    private UILabel _btnFun_lblBtnLbl;
    private UILabel _lblTime;
    private UILabel _lblTitle;
    private UISlider _sldProgress;

    public UISprite sprIcon
    {
        get
        {
            return this._sprIcon;
        }
    }

    public UIButton btnFun
    {
        get
        {
            return this._btnFun;
        }
    }

    public UILabel btnFun_lblBtnLbl
    {
        get
        {
            return this._btnFun_lblBtnLbl;
        }
    }

    public UILabel lblTime
    {
        get
        {
            return this._lblTime;
        }
    }

    public UILabel lblTitle
    {
        get
        {
            return this._lblTitle;
        }
    }

    public UISlider sldProgress
    {
        get
        {
            return this._sldProgress;
        }
    }

    private void DoRegisterItem()
    {
        this._sprIcon = Util.Get<UISprite>(this.gameObject, "out_sprIcon");
        this._btnFun = Util.Get<UIButton>(this.gameObject, "out_btnFun");
        UIEventListener.Get(this._btnFun.gameObject).onClick = new UIEventListener.VoidDelegate(this.btnFunClick);
        this._btnFun_lblBtnLbl = Util.Get<UILabel>(this.gameObject, "out_btnFun/out_lblBtnLbl");
        this._lblTime = Util.Get<UILabel>(this.gameObject, "out_lblTime");
        this._lblTitle = Util.Get<UILabel>(this.gameObject, "out_lblTitle");
        this._sldProgress = Util.Get<UISlider>(this.gameObject, "out_sldProgress");
    }

    void Awake()
    {
        DoRegisterItem();
        // The whole row is clickable; the button has its own handler from DoRegisterItem.
        UIEventListener.Get(this.gameObject).onClick = OnClickSlot;
    }

    void OnClickSlot(GameObject btn)
    {
        if (_troopsData == null)
            return;


        TroopsInfo targetTroopInfo = _troopsData.troopData;

        // Only a gathering troop guarding a target is swapped for its owning troop, and only when
        // map data has that troop. In every other case the slot's own troop is used.
        switch ((TROOP_STATE)(_troopsData.troopData.byTroopState))
        {
            case TROOP_STATE.TROOP_STATE_GATHER_OPEN:
            case TROOP_STATE.TROOP_STATE_GATHER:
                if (_troopsData.troopData.byTroopProgress == (byte)PkgCS.TROOP_PROGRESS.TP_FROM_TARGET_GUARD)
                {
                    TroopsInfo info = SLGMapLevel.slgMapData.GetTroopInfo(targetTroopInfo.BelongToTroopId);
                    if (info != null)
                    {
                        targetTroopInfo = info;
                    }
                }
                break;
        }

        Marchs team = SLGMapLevel.slgMapData.GetMarchById(targetTroopInfo.TroopId);
        switch (targetTroopInfo.byTroopProgress)
        { 
            case (byte)PkgCS.TROOP_PROGRESS.TP_FROM_SELF_GOON:
            case (byte)PkgCS.TROOP_PROGRESS.TP_FROM_SELF_BACK:
                // A moving troop is followed at its current march position. If no march object is
                // found the camera stays where it is.
                if (null != team)
                    SLGMapLevel.Instance.dungeonCamera.MoveCamera(team.nowPos, 0.3f);
                break;
            default:
                // Troops that are not moving center on their target position, and nothing happens
                // when there is no target info.
                if (null != targetTroopInfo.targetInfo)
                    SLGMapLevel.Instance.dungeonCamera.MoveCamera(targetTroopInfo.targetInfo.GetPosition(), 0.3f);
                break;
        }
    }

    protected override void OnReset()
    {
        base.OnReset();
        this._troopsData = this.GetItemData<TroopsData>();
        if (this._troopsData == null)
            return;

        RefreshTroopInfo(this._troopsData.troopData);

        // Slots are reused, so the timer from earlier data is stopped by name first. Starting by
        // string is what lets this name-based stop find it.
        StopCoroutine("StartTimer");
        // Only a future end time starts the countdown. Otherwise the row shows the destination
        // coordinates at once.
        if (_troopsData.troopData.dwOverTime > HeartBeat.Instance.CurrentServerSec)
        {
            StartCoroutine("StartTimer");
        }
        else
        {
            this.lblTime.text = "X:" + _troopsData.troopData.stOverPos.bPosX + " Y:" + _troopsData.troopData.stOverPos.bPosY;
        }
    }


    //根据队伍状态和进度刷新行军队伍信息
    private void RefreshTroopInfo(TroopsInfo troopInfo)
    {
        // Branches that set no text leave the labels as the reused slot last had them.
        switch (troopInfo.byTroopProgress)
        {
            // In this progress only the two support states set any text.
            case (byte)PkgCS.TROOP_PROGRESS.TP_FROM_TARGET_BACK:        //集结返回
                //按钮显示查看
                switch (troopInfo.byTroopState)
                {
                    case (byte)PkgCS.TROOP_STATE.TROOP_STATE_SUPPORT_CITY:
                    case (byte)PkgCS.TROOP_STATE.TROOP_STATE_SUPPORT_RESOURCE:
                        //直接显示集结中
                        this.lblTitle.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("集结中");
                        this.btnFun_lblBtnLbl.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("查看");
                        this.sprIcon.spriteName = "interface_599";
                        break;
                }
                break;
            case (byte)PkgCS.TROOP_PROGRESS.TP_FROM_SELF_GOON:      //前往目标点
                this.lblTitle.text = string.Format("到X:{0} Y:{1}", troopInfo.stOverPos.bPosX, troopInfo.stOverPos.bPosY);
                // The comparison is by reference. It fails when the method is called again for an
                // owning troop, so in that case only the title changes.
                if (_troopsData.troopData == troopInfo)
                {
                    this.btnFun_lblBtnLbl.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("加速");
                    this.sprIcon.spriteName = "interface_600";
                }
                break;
            case (byte)PkgCS.TROOP_PROGRESS.TP_FROM_TARGET_GUARD:   //目标点返回
                switch (troopInfo.byTroopState)
                {
                    case (byte)PkgCS.TROOP_STATE.TROOP_STATE_GATHER:        //采集
                        this.lblTitle.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("采集中");
                        this.btnFun_lblBtnLbl.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("返回");
                        this.sprIcon.spriteName = "interface_598";
                        break;
                    case (byte)PkgCS.TROOP_STATE.TROOP_STATE_SUPPORT_CITY:  //援助
                    case (byte)PkgCS.TROOP_STATE.TROOP_STATE_SUPPORT_RESOURCE:
                        // With an owning troop, the row shows that troop's info through a nested
                        // call. If the owner cannot be found, nothing is set.
                        if (troopInfo.BelongToTroopId != 0 && SLGMapLevel.slgMapData != null)
                        {
                            TroopsInfo info = SLGMapLevel.slgMapData.GetTroopInfo(troopInfo.BelongToTroopId);
                            if (info != null)
                            {
                                RefreshTroopInfo(info);
                            }
                        }
                        else
                        {
                            this.lblTitle.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("集结中");
                            this.btnFun_lblBtnLbl.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("查看");
                            this.sprIcon.spriteName = "interface_599";
                        }
                        break;
                    case (byte)PkgCS.TROOP_STATE.TROOP_STATE_GATHER_OPEN:
                        this.lblTitle.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("援助中");
                        this.btnFun_lblBtnLbl.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("返回");
                        sprIcon.spriteName = "interface_602";
                        break;
                }

                break;
            case (byte)PkgCS.TROOP_PROGRESS.TP_FROM_SELF_BACK:      
                this.lblTitle.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("返回中");
                this.btnFun_lblBtnLbl.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("加速");
                this.sprIcon.spriteName = "interface_600";
                break;
        }

        // The icon is resized to its atlas frame only when the sprite name exists in the atlas.
        // This also runs after any nested call.
        if (sprIcon.GetAtlasSprite() != null)
        {
            sprIcon.width = sprIcon.GetAtlasSprite().width;
            sprIcon.height = sprIcon.GetAtlasSprite().height;
        }
    }

    IEnumerator StartTimer()
    {
        while (true)
        {
            // The times are read again on every pass, so changes to the same TroopsInfo object
            // show on the next tick.
            long leftSecond = _troopsData.troopData.dwOverTime - (long)HeartBeat.Instance.CurrentServerSec;
            if (leftSecond > 0)
            {
                lblTime.text = Util.GetTime((int)leftSecond);
                // For example, a start of 100, an end of 160 and a current time of 130 leave 30
                // seconds out of 60, so 30 have passed and the slider reads 0.5.
                long allSecond = (long)_troopsData.troopData.dwOverTime - _troopsData.troopData.dwStartTime;
                long passedTime = allSecond - leftSecond;
                this.sldProgress.value = passedTime * 1.0f / allSecond;
                yield return new WaitForSeconds(1.0f);
            }
            else
            {
                // The end state matches OnReset's path for a finished troop, with the bar full,
                // and the coroutine stops.
                this.lblTime.text = "X:" + _troopsData.troopData.stOverPos.bPosX + " Y:" + _troopsData.troopData.stOverPos.bPosY;
                this.sldProgress.value = 1.0f;
                break;
            }
        }
    }



    //返回行军按钮响应
    void RequestTroopBack()
    {
        if (_troopsData == null)
            return;
        SingleObj<ArmyMgr>.Inst.RequestTroopBack(_troopsData.troopData.TroopId);
    }

    //部队加速按钮响应
    void AccTroopTime()
    {
        if (null == _troopsData)
            return;
        // The cast gives null if the pushed form is not a UseMarchItems, and then nothing is
        // opened.
        UseMarchItems form = Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PushForm("UseMarchItems", true) as UseMarchItems;
        if (null != form)
            form.OpenMarchItemUI(_troopsData.troopData, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("行军加速"), PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_TROOP_SPEED_UP);
    }

    private void btnFunClick(GameObject button)
    {
        if (_troopsData == null)
            return;
        // Uses the slot's own troop and never the owning troop that RefreshTroopInfo may display.
        // A supporting troop guarding a target therefore opens the list form.
        switch (_troopsData.troopData.byTroopProgress)
        {
            case (byte)PkgCS.TROOP_PROGRESS.TP_FROM_TARGET_BACK://集结
                switch (_troopsData.troopData.byTroopState)
                {
                    case (byte)PkgCS.TROOP_STATE.TROOP_STATE_SUPPORT_CITY://援助城池
                    case (byte)PkgCS.TROOP_STATE.TROOP_STATE_SUPPORT_RESOURCE://援助资源
                        Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PushForm("GangFightListForm", true); //援助集结界面
                        break;
                }
                break;
            case (byte)PkgCS.TROOP_PROGRESS.TP_FROM_SELF_GOON: //加速
                AccTroopTime();
                break;
            case (byte)PkgCS.TROOP_PROGRESS.TP_FROM_TARGET_GUARD:
                switch (_troopsData.troopData.byTroopState)
                {
                    case (byte)PkgCS.TROOP_STATE.TROOP_STATE_GATHER: //返回
                    // Both gathering states in guard progress send a recall request.
                    case (byte)PkgCS.TROOP_STATE.TROOP_STATE_GATHER_OPEN:
                        RequestTroopBack();
                        break;
                    case (byte)PkgCS.TROOP_STATE.TROOP_STATE_SUPPORT_CITY://援助中城池
                    case (byte)PkgCS.TROOP_STATE.TROOP_STATE_SUPPORT_RESOURCE://援助中资源
                        Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PushForm("GangFightListForm", true); //援助集结界面
                        break;
                }
                break;
            case (byte)PkgCS.TROOP_PROGRESS.TP_FROM_SELF_BACK://加速
                AccTroopTime();
                break;
        }
    }


    private void itemFunClick(GameObject button)
    {

    }

    private void diamondFunClick(GameObject button)
    {

    }

}
