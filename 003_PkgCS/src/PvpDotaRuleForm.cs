/*
 * Shows the Dota PVP rules screen: the current rank and its award, the daily award tiers, the
 * highest rank drawn as digit sprites, and three rule texts from the rule config. Awake wires the
 * back button and the grid templates. OnOpen rebuilds all content each time the form opens.
 * Instance points at the open form and is cleared on close.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using PkgCS;
using RESINFO;
using AwardItem = RESINFO.AwardItem;
using UnityEngine;



public class PvpDotaRuleForm : Form
{
    private static PvpDotaRuleForm mInstance;
    public static PvpDotaRuleForm Instance
    {
        get { return mInstance; }
    }
    public GameObject btn_back = null;
    public UIItemGrid myRewardGrid = null;
    public GameObject myRewardTemple = null;
    public UIItemGrid allRewardGrid = null;
    public PvpDotaRewardSlot allRewardTemple = null;
    public UIGrid numberGrid = null;
    public UISprite spr_number = null;
    public UILabel lbl_CurrentRank = null;
    public UILabel lbl_FightRule = null;
    public UILabel lbl_highestRule = null;
    public UILabel lbl_dailyRule = null;
    public UITable mTable = null;
    private void Awake()
    {
        UIEventListener.Get(btn_back).onClick = OnClickGoBack;
        myRewardGrid.m_template = myRewardTemple;
        // Gives the reward slot inside the tier template an item icon before the template is
        // handed to allRewardGrid.
        allRewardTemple.myRewardTemple.ItemIcon = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(allRewardTemple.myRewardTemple.gameObject, Vector3.zero, 0.3f, true, false, false);
        allRewardGrid.m_template = allRewardTemple.gameObject;
    }

    protected override void OnOpen()
    {
        mInstance = this;
        base.OnOpen();
        ResDotaPvpRuleInfo resData = ResDataSingleton<PvpDotaDataMgr>.Instance().ResDotaPvpRuleInfo;
        uint myRank = ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaRank;
        ResDotaPvpDailyAward rankAward = ResDataSingleton<PvpDotaDataMgr>.Instance().GetCurrentRankAward(myRank);
        // With no award for the current rank, the rank text and the my-award grid are left as they
        // were.
        if (rankAward != null)
        {
            var text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(
                StringUtility.UTF8BytesToString(resData.szCurrentRankDes));

            // The localized description receives the rank as {0} and the award's rank range text
            // as {1}.
            this.lbl_CurrentRank.text = string.Format(text, myRank,
                GetRankDes(rankAward));
            List<UIItemData> myAwards = new List<UIItemData>();
            foreach (DPItemInfo award in rankAward.astAwardItems)
            {
                // Zero-count entries are skipped, the same way PvpDotaRewardSlot skips them.
                if (award.dwCount != 0)
                {
                    AwardItem item = new AwardItem();
                    item.bType = award.bType;
                    item.dwId = award.dwID;
                    item.dwNum = award.dwCount;
                    myAwards.Add(new RewardItemData(item));
                }
            }
            myRewardGrid.DataProvider = myAwards;
        }

        Dictionary<uint, ResDotaPvpDailyAward> dic = ResDataSingleton<PvpDotaDataMgr>.Instance().GetDailyAwards();
        List<UIItemData> rewardDatas = new List<UIItemData>();
        // Tiers are taken in dictionary order until one starts above rank 100. That tier and all
        // tiers after it are left out.
        foreach (var config in dic.Values)
        {
            if (config.dwStartRank > 100)
            {
                break;
            }
            PvpDotaRewardData rewardData = new PvpDotaRewardData();
            rewardData.config = config;
            rewardDatas.Add(rewardData);
        }
        allRewardGrid.DataProvider = rewardDatas;

        uint score = ResDataSingleton<PvpDotaDataMgr>.Instance().HightRank;
        SetNumber(score);
        this.lbl_FightRule.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(
            StringUtility.UTF8BytesToString(resData.szFightRuleDes));
        this.lbl_highestRule.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(
           StringUtility.UTF8BytesToString(resData.szHighScoreDes));
        this.lbl_dailyRule.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(
            StringUtility.UTF8BytesToString(resData.szDailyRuleDes));
        // Runs last, so the table lays out after every label and grid above has its content.
        mTable.Reposition();
    }

    protected override void Update()
    {
        base.Update();
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickGoBack(null);
        }
    }

    /// <summary>
    /// Draws the number one digit per sprite, reusing child sprites and adding copies of spr_number
    /// when there are more digits than children. Leftover children are hidden. For example, 1234
    /// with 2 children reuses 2, adds 2 and hides none, while 7 with 3 children shows one and hides
    /// two.
    /// </summary>
    void SetNumber(uint myscore)
    {
        string scoreNumberStr = myscore.ToString();
        UISprite[] originNumbers = numberGrid.gameObject.GetComponentsInChildren<UISprite>(true);
        for (int i = 0; i < scoreNumberStr.Length; ++i)
        {
            UISprite number = null;
            if (i < originNumbers.Length)
            {
                number = originNumbers[i];
                NGUITools.SetActive(number.gameObject, true);
            }
            else
            {
                GameObject tempNumber = NGUITools.AddChild(numberGrid.gameObject, spr_number.gameObject);
                number = tempNumber.GetComponent<UISprite>();
            }
            // The sprite name ends in the digit character, so digit 3 gives interface_134_3.
            number.spriteName = "interface_134_" + scoreNumberStr[i];
        }

        // Only the children found at the start are hidden here. Sprites added above are all in
        // use.
        for (int i = originNumbers.Length - 1; i >= scoreNumberStr.Length; --i)
        {
            NGUITools.SetActive(originNumbers[i].gameObject, false);
        }
        numberGrid.Reposition();
    }

    protected override void OnClose()
    {
        base.OnClose();
        mInstance = null;
    }

    void OnClickGoBack(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    /// <summary>
    /// Same as PvpDotaRewardSlot's title text, except that ranges use a different format string.
    /// </summary>
    string GetRankDes(ResDotaPvpDailyAward config)
    {
        if (config.dwStartRank == config.dwEndRank)
            return string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("第{0}名"), config.dwStartRank);
        else
        {
            return string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("第{0}名至第{1}名"), config.dwStartRank,
                config.dwEndRank);
        }
    }
}
