/*
 * Runs the PvP tower-defence lobby. Awake stores the static instance, gives the defend grid its
 * template and wires the buttons. OnOpen redraws the defend team, rank and challenge state from
 * data cached in PvpDotaDataMgr and asks the server for opponents. RefreshBaseInfo picks one of
 * three states for the change button: buy more attempts, pay to clear the cooldown, or fetch new
 * opponents. OnClickChange applies the same test to choose its action. Paid actions confirm in a
 * message box, check diamonds, send a request and, when the result is 0, update the cached
 * counters and redraw.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Common;

public class PvpDotaForm : Form
{
    public GameObject btn_team = null;
    public GameObject btn_rule = null;
    public GameObject btn_rank = null;
    public GameObject btn_log = null;
    public GameObject btn_store = null;
    public GameObject btn_Change = null;
    public GameObject obj_temple = null;
    public PvpDotaPlayerEx[] matchPlayers = null;
    public UIItemGrid grid_defendTeam = null;    
    public UILabel lbl_challengeTimes = null;
    public UILabel lbl_CD = null;
    public UILabel lbl_fightScore = null;
    public UILabel lbl_rank = null;
    public UILabel lbl_clearCDCost = null;
    public UISprite spr_map = null;
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null whenever no lobby object exists.
    /// </summary>
    private static PvpDotaForm mInstance = null;

    public static PvpDotaForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    void Awake()
    {
        mInstance = this;

        // Set here so the template is in place before RefreshDefendTeam assigns DataProvider
        // during OnOpen.
        grid_defendTeam.m_template = this.obj_temple;

        UIEventListener.Get(btn_team).onClick = OnClickTeam;
        UIEventListener.Get(btn_rule).onClick = OnClickRule;
        UIEventListener.Get(btn_rank).onClick = OnClickRank;
        UIEventListener.Get(btn_log).onClick = OnClickLog;
        UIEventListener.Get(btn_store).onClick = OnClickStore;
        UIEventListener.Get(btn_Change).onClick = OnClickChange;
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // Registers OnClickGoBack as this form's shortcut handler; the escape check in Update
        // calls the same handler.
        MonoSingleton<FormManager>.Instance().PushShortcut(gameObject, OnClickGoBack);

        RequestGetPvpInfoResponse();
        RequestPvpPlayers();
    }

    protected override void Update()
    {
        base.Update();
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(this.GetFormType()))
        {
            OnClickGoBack(null);
        }
    }

    /// <summary>
    /// This sends no request; it redraws from values PvpDotaDataMgr already holds.
    /// </summary>
    private void RequestGetPvpInfoResponse()
    {
        RefreshDefendTeam();

        lbl_rank.text = ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaRank.ToString();

        RefreshBaseInfo();
    }

    private void RefreshBaseInfo()
    {
        int haveCnt = ResDataSingleton<PvpDotaDataMgr>.Instance().ChallengeTimes;
        int maxCnt = ResDataSingleton<PvpDotaDataMgr>.Instance().GetPvpDotaFreeCombatTimes();
        // Remaining equals free attempts minus attempts used; for example, 5 free and 2 used shows
        // "3 / 5".
        lbl_challengeTimes.text = (maxCnt - haveCnt).ToString() + " / " + (maxCnt).ToString();
        if (maxCnt - haveCnt <= 0)
        {
            lbl_CD.gameObject.SetActive(false);
            // Buying is offered only while the allowed purchase count exceeds purchases made; for
            // example, allowed 3 and bought 3 hides both the cost and the button.
            if(ResDataSingleton<PvpDotaDataMgr>.Instance().GetICanBuyChallengeTimes() > ResDataSingleton<PvpDotaDataMgr>.Instance().BuyChallengeTimesCnt)
            {
                lbl_clearCDCost.gameObject.SetActive(true);
                lbl_clearCDCost.text = ResDataSingleton<PvpDotaDataMgr>.Instance().GetBuyTimesCost().ToString();
                btn_Change.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("重置次数");
                btn_Change.gameObject.SetActive(true);
            }
            else
            {
                lbl_clearCDCost.gameObject.SetActive(false);
                btn_Change.gameObject.SetActive(false);
            }
        }
        else
        {
            // Attempts remain, so the button is always shown; whether server time is still before
            // ChallengeCD decides between the clear-cooldown label with cost and the refresh
            // label.
            btn_Change.gameObject.SetActive(true);
            if(HeartBeat.Instance.CurrentServerSec < ResDataSingleton<PvpDotaDataMgr>.Instance().ChallengeCD)
            {
                lbl_CD.gameObject.SetActive(true);
                lbl_clearCDCost.gameObject.SetActive(true);
                lbl_clearCDCost.text = ResDataSingleton<PvpDotaDataMgr>.Instance().GetClearCDCost().ToString();
                btn_Change.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("立即重置");
                // The countdown calls RefreshBaseInfo again once the cooldown passes, which
                // switches the label to the refresh state.
                StartCoroutine(RunCDTimes());
            }
            else
            {
                lbl_CD.gameObject.SetActive(false);
                lbl_clearCDCost.gameObject.SetActive(false);
                btn_Change.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("换一批");
            }            
        }
    }

    IEnumerator RunCDTimes()
    {
        // The loop compares live server seconds, so it ends when HeartBeat time reaches
        // ChallengeCD, not after a fixed number of waits; for example, ChallengeCD 1000 and server
        // time 940 passes 60 to GetTime.
        while(HeartBeat.Instance.CurrentServerSec < ResDataSingleton<PvpDotaDataMgr>.Instance().ChallengeCD)
        {
            lbl_CD.text = PvpDotaDataMgr.GetTime((int)(ResDataSingleton<PvpDotaDataMgr>.Instance().ChallengeCD - HeartBeat.Instance.CurrentServerSec));
            yield return new WaitForSeconds(1);
        }

        RefreshBaseInfo();
    }

    private void RequestPvpPlayers()
    {
        // With no login OpenID, nothing is sent and the opponent slots keep their current state.
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            return;
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("shop_refresh");

        PkgCS.CSPKG package = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CSDotaPVPIDFindRankMatchReq);
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref package, delegate(CSMsgResult result, PkgCS.CSPKG rspMsg)
        {
            if (result == CSMsgResult.kSuccess && rspMsg != null)
            {
                PkgCS.FindRankMatchRes rankMatchRes = rspMsg.stBody.stDotaPVPFindRankMatchRes;

                if (matchPlayers != null)
                {
                    int cnt = 0;
                    // Slots are filled in order from the response arrays; for example, 4 slots and
                    // bRankerNum 3 show the first three and hide the fourth.
                    foreach (PvpDotaPlayerEx item in matchPlayers)
                    {
                        if (cnt < rankMatchRes.bRankerNum)
                        {
                            item.gameObject.SetActive(true);
                            item.SetPlayerData(rankMatchRes.astPlayerData[cnt], rankMatchRes.astHeroData[cnt]);
                        }
                        else
                        {
                            item.gameObject.SetActive(false);
                        }

                        ++cnt;
                    }
                }

                // The tutorial trigger runs only after a successful response.
                MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(5, (int)this.GetFormType(), 0);
            }
        }
        );
    }

    public void RefreshDefendTeam()
    {
        // With no cached defend team, the grid, score and map icon are left as they were.
        if (ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamDefend == null)
            return;
        // 左侧展示角色队伍信息(防守队伍)
        grid_defendTeam.DataProvider = PvpDotaVsForm.AddEnoughCnt(PvpDotaVsForm.GetMyTeam(ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamDefend));

        // The score sums tower fighting over grid entries that are TowerCards with a non-zero
        // tower id; any other entry adds nothing.
        int fighting = 0;
        foreach (UIItemData item in grid_defendTeam.DataProvider)
        {
            TowerCard card = item as TowerCard;
            if (card != null && card.GetTowerId() != 0)
            {
                fighting += card.GetTowerFighting();
            }
        }

        lbl_fightScore.text = fighting.ToString();

        // The map icon comes from the config of the defend map id; its name is stored as UTF-8
        // bytes.
        RESINFO.ResDotaPvPMapConfig config = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapConfigById(ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpMapIdDefend);
        if (config != null)
            spr_map.spriteName = StringUtility.UTF8BytesToString(config.szIconName);
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_PVPDOTA;
    }

    void OnClickGoBack(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    void OnClickTeam(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        // 配置塔防队伍
        MonoSingleton<FormManager>.Instance().PushForm("PvpDfdChooseForm");
    }

    void OnClickRank(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        MonoSingleton<FormManager>.Instance().PushForm("PvpDotaRankForm");
    }

    void OnClickRule(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        MonoSingleton<FormManager>.Instance().PushForm("PvpDotaRuleForm");
    }

    void OnClickLog(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        MonoSingleton<FormManager>.Instance().PushForm("PvpDotaFightLogForm");
    }

    void OnClickStore(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        MonoSingleton<FormManager>.Instance().PushForm("StoreForm");
        StoreForm.Instance.ShowStore(STORE_TYPE.ST_DOTAPVP);
    }    

    void OnClickChange(GameObject btn)//换一批对手
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        int haveCnt = ResDataSingleton<PvpDotaDataMgr>.Instance().ChallengeTimes;
        int maxCnt = ResDataSingleton<PvpDotaDataMgr>.Instance().GetPvpDotaFreeCombatTimes();
        // This is the same three-way test as RefreshBaseInfo, so a click does what the label
        // shows: buy attempts, clear the cooldown or fetch new opponents.
        if (maxCnt - haveCnt <= 0)
        {
            BuyChallengeCnt();
        }
        else
        {
            if (HeartBeat.Instance.CurrentServerSec < ResDataSingleton<PvpDotaDataMgr>.Instance().ChallengeCD)
            {
                //清CD
                ClearCD();
            }
            else
            {
                RequestPvpPlayers();
            }
        }
    }
    public void ClearCD()
    {
        // The cost is only shown here; SureClearCD reads it again on confirm to check the diamond
        // balance.
        uint cost = ResDataSingleton<PvpDotaDataMgr>.Instance().GetClearCDCost();
        MessageBoxManager.Instance.PopMsgBox("",string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否花费{0}钻石清空CD？"), cost) ,
            ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, 
            ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), SureClearCD);
    }

    public void BuyChallengeCnt()
    {
        // When the purchase limit is reached, only a floating tip appears and no dialog opens.
        if (ResDataSingleton<PvpDotaDataMgr>.Instance().GetICanBuyChallengeTimes() > ResDataSingleton<PvpDotaDataMgr>.Instance().BuyChallengeTimesCnt)
        {
            uint cost = ResDataSingleton<PvpDotaDataMgr>.Instance().GetBuyTimesCost();
            MessageBoxManager.Instance.PopMsgBox("", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否花费{0}钻石重置挑战次数？"), cost),
                ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null,
                ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), SureBuyChallengeCnt);
        }
        else
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("今日购买次数已用完"), null);
        }
    }

    void SureBuyChallengeCnt(MessageBox mb)
    {
        // Diamonds are checked on the client before sending; the request carries
        // BuyChallengeTimesCnt, the number of purchases made so far, as a byte.
        if(ResDataSingleton<PvpDotaDataMgr>.Instance().GetBuyTimesCost() > Singleton<PlayerGameInfo>.Instance().Diamond.Value)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("钻石不足"), null);
        }
        else
        {
            // 购买
            PkgCS.CSPKG package = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CSDotaPVPIDBuyCntReq);
            package.stBody.stDotaPVPBuyCntReq.bBuyCnt = (byte)ResDataSingleton<PvpDotaDataMgr>.Instance().BuyChallengeTimesCnt;
            MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref package, delegate(CSMsgResult result, PkgCS.CSPKG rspMsg)
            {
                if (result == CSMsgResult.kSuccess && rspMsg != null)
                {
                    PkgCS.BuyCntRes resMsg = rspMsg.stBody.stDotaPVPBuyCntRes;
                    // A result of 0 means success: the cached purchase count goes up by one,
                    // attempts used and the cooldown reset to 0, and the labels are redrawn.
                    if (resMsg.bResult == 0)
                    {
                        ResDataSingleton<PvpDotaDataMgr>.Instance().BuyChallengeTimesCnt++;
                        ResDataSingleton<PvpDotaDataMgr>.Instance().ChallengeTimes = 0;
                        ResDataSingleton<PvpDotaDataMgr>.Instance().ChallengeCD = 0;
                        RefreshBaseInfo();
                    }                    
                    else
                    {
                        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("重置失败"), null);
                    }
                }
            });
        }
    }

    void SureClearCD(MessageBox mb)
    {
        if (ResDataSingleton<PvpDotaDataMgr>.Instance().GetClearCDCost() > Singleton<PlayerGameInfo>.Instance().Diamond.Value)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("钻石不足"), null);
        }
        else
        {
            // 购买
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_money");

            // The request carries ClearCDTimes, the number of clears made so far, as a byte.
            PkgCS.CSPKG package = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CSDotaPVPIDClearCDReq);
            package.stBody.stDotaPVPClearCDReq.bBuyCnt = (byte)ResDataSingleton<PvpDotaDataMgr>.Instance().ClearCDTimes;
            MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref package, delegate(CSMsgResult result, PkgCS.CSPKG rspMsg)
            {
                if (result == CSMsgResult.kSuccess && rspMsg != null)
                {
                    PkgCS.ClearCDRes resMsg = rspMsg.stBody.stDotaPVPClearCDRes;
                    if (resMsg.bResult == 0)
                    {
                        // On success the cooldown is zeroed and ClearCDTimes rises, so the next
                        // clear sends a count one higher.
                        ResDataSingleton<PvpDotaDataMgr>.Instance().ChallengeCD = 0;
                        ResDataSingleton<PvpDotaDataMgr>.Instance().ClearCDTimes++;
                        RefreshBaseInfo();
                    }
                    else
                    {
                        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("重置失败"), null);
                    }
                }
            });
        }
    }

    protected override void OnClose()
    {
        StopCoroutine(RunCDTimes());
        base.OnClose();
    }

    /// <summary>
    /// The lobby opens in two steps: the data manager first fetches the player's PvP data, then
    /// ActionPvpDotaForm runs as the callback and pushes the form.
    /// </summary>
    public static void PopPvpDotaForm()
    {
        ResDataSingleton<PvpDotaDataMgr>.Instance().RequestMyPvpMsg(ActionPvpDotaForm);
    }

    public static void ActionPvpDotaForm()
    {
        MonoSingleton<FormManager>.Instance().PushForm("PvpDotaForm");
    }
}
