/*
 * A singleton form shows every PvP score reward tier, plus the rewards the player would keep at
 * their current score. On open it reads the reward table and the player's score from PvpManager.
 * It wraps each entry as item data for the two item grids and puts the current tier's name into
 * the description label. Closing plays a sound and switches to PvpPrepareForm.
 */
using Assets.Scripts.Common;
using LitJson;
using RESINFO;
using System.Collections.Generic;
using UnityEngine;
using GameRes.Common;

public class PvpIntroductionForm : Form
{
    private static PvpIntroductionForm mInstance;

    public static PvpIntroductionForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    public UIItemGrid mGrid_myReward = null;
    public UIItemSlot mItem_myReward = null;
    public UIItemGrid mGrid_AllRewards = null;
    public UIItemSlot mItem_AllRewards = null;
    public GameObject mCloseBtn;
    public UILabel lbl_rewardDec = null;

    void Awake()
    {
        // The static Instance refers to the live form between Awake and OnDestroy, and is null at
        // other times.
        mInstance = this;
        UIEventListener.Get(mCloseBtn).onClick = onClickClose;
        // The two grids use these slot objects as their item templates when their DataProvider is
        // set.
        mGrid_myReward.m_template = mItem_myReward.gameObject;
        mGrid_AllRewards.m_template = mItem_AllRewards.gameObject;
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        Dictionary<ushort, ResPvPScoreRewards> allRewards = ResDataSingleton<PvpManager>.Instance().GetPvpRewards();
        List<UIItemData> rewardDatas = new List<UIItemData>();
        foreach (var reward1 in allRewards.Values)
        {
            rewardDatas.Add(new PvpRewardItemData(reward1));
        }
        mGrid_AllRewards.DataProvider = rewardDatas;
        int score = ResDataSingleton<PvpManager>.Instance().pvpScore;
        // The tier is looked up from the player's current score, and its award list and name fill
        // the lower grid and the label.
        ResPvPScoreRewards reward = ResDataSingleton<PvpManager>.Instance().GetPvpScoreDataByScore(score);
        List<UIItemData> rewarddata = new List<UIItemData>();
        foreach (var item in reward.astAwardItem)
        {
            // Award entries with a zero count are skipped, so empty award positions produce no
            // slots.
            if (item.dwNum!=0)
            rewarddata.Add(new RewardItemData(item));
        }
        mGrid_myReward.DataProvider = rewarddata;

        lbl_rewardDec.text = string.Format("你的巅峰竞技场等级为：{0}，保持当前的等级，可领奖励为：", StringUtility.UTF8BytesToString( reward.szName));
    }

    void Start()
    {

    }

    private void onClickClose(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        MonoSingleton<FormManager>.Instance().SwitchForm("PvpPrepareForm");
    }
}

public class PvpRewardItemData : UIItemData
{
    public ResPvPScoreRewards rewardData;

    public PvpRewardItemData(ResPvPScoreRewards data)
    {
        rewardData = data;
    }
}
