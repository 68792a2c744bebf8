/*
 * Shows the gang-dungeon damage ranking with three tabs: the player's own gang ranking, a global
 * ranking and a world-record panel. Awake wires the buttons, and OnOpen ticks the gang tab and
 * fills it. Each Refresh method hides the other two panels and the personal-info strip before
 * showing its own, so only one of the three panels is visible after any tab click. The gang tab
 * copies rows from GangInfo.CurrentDungeonDamageInfo into a list that is handed to the grid. It
 * fills the personal strip only when that list has rows. The Escape key and the close button both
 * close the form with a back sound.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using UnityEngine;
/// <summary>
/// 巅峰战场排行榜- 靠近副本对外展示
/// </summary>
public class GangDungeonDamageRanklistForm : Form
{
    public GameObject   btn_gangRank;               // 帮会排行榜
    public GameObject   btn_globalRank;             // 全服排行榜
    public GameObject   btn_worldRecord;            // 世界纪录
    public GameObject   btn_close;                  // 关闭按钮

    public GameObject   go_myInfo;                  // 自己帮会排行版
    public UILabel      lbl_myPosition;             // 自己的排名
    public UISprite     spr_myHeadIcon;             // 自己的头像
    public UILabel      lbl_myName;                 // 自己的名字
    public UILabel      lbl_myLevel;                // 自己的等级
    public UILabel      lbl_myDamage;               // 自己在帮会造成的伤害
    public UISprite     spr_myPosition;             // 自己的排名

    public GameObject   panel_myGangRanklist;       // 帮会排行榜面板
    public UIItemGrid   grid_myGangRanklist;        // 帮会排行榜网格

    public GameObject   panel_globalRanklist;       // 全服排行榜面板
    public UIItemGrid   grid_globalRanklist;        // 全服排行榜网格

    public GameObject   panel_worldRecord;          // 世界纪录面板
    public UISprite     spr_gangIcon;               // 帮会图标
    public UILabel      lbl_gangName;               // 帮会名字
    public UILabel      lbl_gangLeader;             // 会长名字
    public UILabel      lbl_gangCostTime;           // 帮会通关耗时
    public UILabel      lbl_playerLevel;            // 玩家等级
    public UILabel      lbl_playerName;             // 玩家名字
    public UILabel      lbl_playerGangName;         // 玩家帮会
    public UISprite     spr_playerIcon;             // 玩家图标
    public UILabel      lbl_playerCostTime;         // 玩家通关耗时

    public UILabel      lbl_haveNoInfo;             // 暂无信息 

    /// <summary>
    /// Backing lists for the two grids; they are reused across refreshes and cleared before
    /// refilling, so old rows never mix with new ones.
    /// </summary>
    private List<UIItemData> _listMyGangMember = new List<UIItemData>();    
    private List<UIItemData> _listGalobalPlayer = new List<UIItemData>();

    private void Awake()
    {
        UIEventListener.Get(btn_close).onClick              = OnClickClose;
        UIEventListener.Get(btn_gangRank).onClick           = OnClickGangRank;
        UIEventListener.Get(btn_globalRank).onClick         = OnClickGlobalRank;
        UIEventListener.Get(btn_worldRecord).onClick        = OnClickWorldRecord;

        // The grid's first child in the scene becomes the template for its rows, so the prefab
        // must keep a row object as child 0.
        grid_myGangRanklist.m_template = grid_myGangRanklist.transform.GetChild(0).gameObject;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // Ticking the gang toggle keeps the tab highlight in line with the panel that
        // RefreshMyGangRanklist shows.
        btn_gangRank.GetComponent<UIToggle>().value = true;
        RefreshMyGangRanklist();
    }

    /// <summary>
    /// 刷新自己帮会的排行榜界面
    /// </summary>
    public void RefreshMyGangRanklist()
    {
        NGUITools.SetActive(panel_globalRanklist, false);
        NGUITools.SetActive(panel_worldRecord, false);
        NGUITools.SetActive(go_myInfo, false);
        NGUITools.SetActive(panel_myGangRanklist, true);
        // Cleared first so that reopening the form or clicking the tab again rebuilds the list
        // from current data instead of appending to it.
        _listMyGangMember.Clear();

        // With no rank data the list stays empty, the personal strip stays hidden, the grid gets
        // no rows and the no-info label is shown at the end.
        if (GangInfo.CurrentDungeonDamageInfo.GangDungeonRank != null)
        {
            // Count is read from the rank object while entries come from its RankList; entries are
            // added in the order held, so a row's grid index matches the position its slot draws.
            for (int i = 0; i < GangInfo.CurrentDungeonDamageInfo.GangDungeonRank.Count; ++i)
            {
                _listMyGangMember.Add(GangInfo.CurrentDungeonDamageInfo.GangDungeonRank.RankList[i]);
            }

            if (_listMyGangMember.Count > 0)
            {
                NGUITools.SetActive(go_myInfo, true);
                lbl_myName.text = Singleton<PlayerGameInfo>.Instance().Nickname;
                lbl_myLevel.text = "Lv " + Singleton<PlayerGameInfo>.Instance().Level.Value;
                // MyRank is zero-based, with 255 meaning unranked: MyRank 0 shows 1, MyRank 9
                // shows 10, and MyRank 255 shows the no-rank text.
                lbl_myPosition.text = GangInfo.CurrentDungeonDamageInfo.GangDungeonRank.MyRank == 255 ? "暂无排名" : (GangInfo.CurrentDungeonDamageInfo.GangDungeonRank.MyRank + 1).ToString();

                // Positions 1 to 3 swap the number for a medal sprite. An unranked 255 gives 256,
                // so it falls to the text label, which then shows the no-rank string.
                if (GangInfo.CurrentDungeonDamageInfo.GangDungeonRank.MyRank + 1 <= 3)
                {
                    NGUITools.SetActive(lbl_myPosition.gameObject, false);
                    NGUITools.SetActive(spr_myPosition.gameObject, true);
                    switch (GangInfo.CurrentDungeonDamageInfo.GangDungeonRank.MyRank + 1)
                    {
                        case 1:
                            {
                                spr_myPosition.spriteName = "interface_352";
                            }
                            break;
                        case 2:
                            {
                                spr_myPosition.spriteName = "interface_353";
                            }
                            break;
                        case 3:
                            {
                                spr_myPosition.spriteName = "interface_354";
                            }
                            break;
                    }
                }
                else
                {
                    NGUITools.SetActive(lbl_myPosition.gameObject, true);
                    NGUITools.SetActive(spr_myPosition.gameObject, false);
                }
                // Damage is read from the rank object rather than from the player's own row in the
                // list.
                lbl_myDamage.text = GangInfo.CurrentDungeonDamageInfo.GangDungeonRank.MyDamage.ToString();
            }
        }
        
        // Assigned on every refresh, including when the list is empty, so the grid reflects the
        // list just built.
        grid_myGangRanklist.DataProvider = _listMyGangMember;
        // This label is toggled only here; the other tabs leave it as this method last set it.
        lbl_haveNoInfo.gameObject.SetActive(_listMyGangMember.Count <= 0);
    }

    /// <summary>
    /// 刷新全服排行榜界面
    /// </summary>
    public void RefreshGlobalRanklist()
    {
        NGUITools.SetActive(panel_myGangRanklist, false);
        NGUITools.SetActive(go_myInfo, false);
        NGUITools.SetActive(panel_worldRecord, false);
        NGUITools.SetActive(panel_globalRanklist, true);

        // The global list is cleared and bound without adding entries, so this tab shows an empty
        // grid.
        _listGalobalPlayer.Clear();
        grid_globalRanklist.DataProvider = _listGalobalPlayer;
    }

    /// <summary>
    /// 刷新世界纪录界面
    /// </summary>
    public void RefreshWorldRecord()
    {
        // Only switches panels; the world-record labels are not written here and keep whatever the
        // panel already holds.
        NGUITools.SetActive(panel_globalRanklist, false);
        NGUITools.SetActive(panel_myGangRanklist, false);
        NGUITools.SetActive(go_myInfo, false);
        NGUITools.SetActive(panel_worldRecord, true);
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_GANGDUNGEONDAMAGERANKLIST;
    }

    protected override void Update()
    {
        base.Update();

        // Checked every frame: FormManager decides whether this form should react to Escape, and
        // if so it closes as though the close button had been pressed.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickClose(null);
        }
    }

    #region 按钮响应事件

    private void OnClickClose(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        // Closes by form type rather than through this instance.
        Form.SafeClose(FormType.FORM_TYPE_GANGDUNGEONDAMAGERANKLIST);
    }

    /// <summary>
    /// 点击帮会排行榜
    /// </summary>
    private void OnClickGangRank(GameObject button)
    {
        // Each tab click plays the flip sound and rebuilds its panel from current data.
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        RefreshMyGangRanklist();
    }

    /// <summary>
    /// 点击全服排行榜
    /// </summary>
    private void OnClickGlobalRank(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        RefreshGlobalRanklist();
    }

    /// <summary>
    /// 点击世界纪录
    /// </summary>
    private void OnClickWorldRecord(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        RefreshWorldRecord();
    }
    #endregion
}
