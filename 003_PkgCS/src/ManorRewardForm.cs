/*
 * Runs the gang reward window, which switches between a score reward list and a defence reward
 * list and can open a description panel. Each list is rebuilt from ActivityDataManager reward
 * config into ManorScoreItemData rows and handed to its UIItemGrid. OnOpen selects the score tab,
 * fills the two score labels from GangInfo and marks the highest tier reached. The defence list is
 * built only when its tab is clicked. Switching tabs also points the shared UIDragScrollView at
 * the visible list.
 */
using Assets.Scripts.Common;
using System.Collections.Generic;

/// <summary>
/// 联盟奖励窗口。
/// </summary>
public class ManorRewardForm : Form
{
    // Constructors.
    public ManorRewardForm() { }

    // Public Unity Interface.
    void Awake()
    {
        // Each grid's first child serves as its slot template.
        gridDefendRewards.m_template = gridDefendRewards.gameObject.transform.GetChild(0).gameObject;
        gridScoreRewards.m_template = gridScoreRewards.gameObject.transform.GetChild(0).gameObject;

        UIEventListener.Get(btnClose).onClick = OnClickClose;
        UIEventListener.Get(btnScoreReward.gameObject).onClick = OnClickShowScoreReward;
        UIEventListener.Get(btnDefendReward.gameObject).onClick = OnClickShowDefenceReward;
        UIEventListener.Get(btnShowDesc.gameObject).onClick = OnClickShowDesc;
        UIEventListener.Get(btnCloseDesc).onClick = OnClickCloseDesc;
    }

    // Public Methods.
    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_MANORREWARD;
    }

    // Protected Methods.
    protected override void OnOpen()
    {
        // Toggle state is set to match the score panel shown below.
        btnScoreReward.value = true;
        lblTitle.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("积分奖励");

        // 积分奖励面板。
        NGUITools.SetActive(panelScorePanel, true);
        // dsvTexture forwards drags to the scroll view of whichever list is visible.
        dsvTexture.scrollView = panelScorePanel.gameObject.GetComponent<UIScrollView>();
        // 防守奖励面板。
        NGUITools.SetActive(panelDefencePanel, false);
        // 描述面板。
        NGUITools.SetActive(panelDesc, false);

        PrepareScoreRewardData();
        RefreshScoreData();
    }

    // Private Methods.
    private void RefreshScoreData()
    {
        lblMyScore.text = GangInfo.DarkKnightPersonalScore.ToString();
        lblGangScore.text = GangInfo.DarkKnightGangScore.ToString();
    }

    private void PrepareScoreRewardData()
    {
        // Cleared so each tab click rebuilds the rows instead of adding to them.
        this._listScoreRewards.Clear();

        List<Assets.Scripts.Info.Activity.DarkKnightScoreRewardResInfo> listRes = ResDataSingleton<ActivityDataManager>.Instance().GetDarkKnightAllScoreRewardResInfo();
        for (int i = 0; i < listRes.Count; i++)
        {
            ManorScoreItemData data = new ManorScoreItemData();
            // Titles number from 1, so the first config row is tier 1.
            data.Desc = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("积分奖励{0}"), i + 1);
            data.NeedGangScore = listRes[i].NeedGangScore;
            data.NeedPersonalScore = listRes[i].NeedPersonalScore;

            data.RewardItems = new List<RESINFO.AwardItem>();
            // Only the first RewardCount entries of RewardGroup are used.
            for (int j = 0; j < listRes[i].RewardCount; j++)
            {
                var rewardItem = listRes[i].RewardGroup[j];
                data.RewardItems.Add(rewardItem);
            }

            this._listScoreRewards.Add(data);
        }
        gridScoreRewards.DataProvider = this._listScoreRewards;


        /*-------------找到当前积分，高亮--------------*/
        for (int i = this._listScoreRewards.Count - 1; i >= 0; i--)
        {
            ManorScoreItemData data = this._listScoreRewards[i] as ManorScoreItemData;
            if (data != null)
            {
                if (GangInfo.DarkKnightPersonalScore >= data.NeedPersonalScore && GangInfo.DarkKnightGangScore >= data.NeedGangScore)
                {
                    // 设置当前积分
                    ManorScoreItemSlot[] slotArray = gridScoreRewards.GetComponentsInChildren<ManorScoreItemSlot>();
                    // Slots are looked up under the grid after DataProvider was set, and matched
                    // to the row by both needs; GetComponentsInChildren without arguments skips
                    // inactive slots.
                    for (int j = 0; j < slotArray.Length; j++)
                    {
                        ManorScoreItemSlot slot = slotArray[j];
                        if (slot.GetSlotData().NeedGangScore == data.NeedGangScore && slot.GetSlotData().NeedPersonalScore == data.NeedPersonalScore)
                        {
                            slot.SetCurrentScoreLevel();
                            gridScoreRewards.AutoScrollWithContraint(i);
                            return;
                        }
                    }
                }
            }
        }
    }

    private void PrepareDefenceRewardData()
    {
        this._listDefendRewards.Clear();

        List<Assets.Scripts.Info.Activity.DarkKnightWaveRewardResInfo> listRes = ResDataSingleton<ActivityDataManager>.Instance().GetDarkKnightAllWaveRewardResInfo();
        for (int i = 0; i < listRes.Count; i++)
        {
            ManorScoreItemData data = new ManorScoreItemData();
            // Titles give the wave number, counting from 1.
            data.Desc = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("成功防御第{0}波黑暗军团"), i + 1);
            // Defence rows carry zero needs, so their slots hide the need labels and show sprNone.
            data.NeedGangScore = 0;
            data.NeedPersonalScore = 0;

            data.RewardItems = new List<RESINFO.AwardItem>();
            for (int j = 0; j < listRes[i].RewardCount; j++)
            {
                var rewardItem = listRes[i].RewardGroup[j];
                data.RewardItems.Add(rewardItem);
            }

            this._listDefendRewards.Add(data);
        }
        gridDefendRewards.DataProvider = this._listDefendRewards;
    }

    // On Click Events.
    private void OnClickShowScoreReward(UnityEngine.GameObject button)
    {
        // 积分奖励面板。
        NGUITools.SetActive(panelScorePanel, true);
        dsvTexture.scrollView = panelScorePanel.gameObject.GetComponent<UIScrollView>();
        // 防守奖励面板。
        NGUITools.SetActive(panelDefencePanel, false);

        lblTitle.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("积分奖励");
        // Score rows are rebuilt and re-highlighted, but the score labels keep the values set in
        // OnOpen.
        PrepareScoreRewardData();
    }

    private void OnClickShowDefenceReward(UnityEngine.GameObject button)
    {
        // 防守奖励面板。
        NGUITools.SetActive(panelDefencePanel, true);
        dsvTexture.scrollView = panelDefencePanel.gameObject.GetComponent<UIScrollView>();
        // 积分奖励面板。
        NGUITools.SetActive(panelScorePanel, false);

        lblTitle.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("防守奖励");
        PrepareDefenceRewardData();
    }

    private void OnClickClose(UnityEngine.GameObject button)
    {
        Form.SafeClose(FormType.FORM_TYPE_MANORREWARD);
    }

    private void OnClickShowDesc(UnityEngine.GameObject button)
    {
        // 描述面板。
        NGUITools.SetActive(panelDesc, true);
    }

    private void OnClickCloseDesc(UnityEngine.GameObject button)
    {
        // 描述面板。
        NGUITools.SetActive(panelDesc, false);
    }

    // Private Fields.
    private List<UIItemData> _listScoreRewards = new List<UIItemData>();
    /// <summary>
    /// The row lists double as the grids' DataProviders and are reused across tab clicks.
    /// </summary>
    private List<UIItemData> _listDefendRewards = new List<UIItemData>();

    // Inspector Bind Fields.
    public UnityEngine.GameObject btnClose;
    /// <summary>
    /// The two tab toggles; their gameObjects carry the click handlers set in Awake.
    /// </summary>
    public UIToggle btnScoreReward;
    public UIToggle btnDefendReward;

    public UILabel lblMyScore;
    public UILabel lblGangScore;

    public UIItemGrid gridScoreRewards;
    public UIItemGrid gridDefendRewards;

    public UILabel lblTitle;
    public UnityEngine.GameObject panelScorePanel;
    public UnityEngine.GameObject panelDefencePanel;

    public UnityEngine.GameObject btnShowDesc;
    /// <summary>
    /// Drag forwarder shared by both lists and retargeted on each tab switch.
    /// </summary>
    public UIDragScrollView dsvTexture;
    public UnityEngine.GameObject panelDesc;
    public UnityEngine.GameObject btnCloseDesc;
}
