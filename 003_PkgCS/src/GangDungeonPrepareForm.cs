/*
 * Shows the preparation screen for a gang dungeon chapter: a selectable list of waves, the chosen
 * wave's monsters and trophy items, a damage progress bar and a start button. A caller fills the
 * wave grid with RefreshGangDungeonChapterInfo, then SetSelectDungeon picks a wave slot and passes
 * its data to RefreshGangDungeonWaveInfo. That method loads the wave's level config, records the
 * level in CurrentLevelInfo and refreshes the monster and trophy grids. Server replies reach the
 * form through GangInfo delegates that are hooked in OnOpen and unhooked in OnClose; the rank list
 * and trophy list replies each push another form.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.GameSystem;
using Assets.Scripts.Info;
using PkgCS;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GangDungeonPrepareForm : Form
{
    public UILabel lbl_chapterName;
    public UIItemGrid grid_waves;
    public UIItemGrid grid_monsters;
    public UIItemGrid grid_trophy;

    public UISlider sl_progress;
    public UILabel lbl_progress;

    public GameObject btn_damageRanklist;
    public GameObject btn_applyForTrophy;
    public GameObject btn_start;

    public UILabel lbl_currentFightingPlayer;
    public UILabel lbl_remainChance;
    public UILabel lbl_condition;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null whenever no form object exists.
    /// </summary>
    public static GangDungeonPrepareForm Instance { get; private set; }

    void Awake()
    {
        Instance = this;

        UIEventListener.Get(btn_damageRanklist).onClick = OnClickShowDamageRanklist;
        UIEventListener.Get(btn_applyForTrophy).onClick = OnClickApplyForTrophy;
        UIEventListener.Get(btn_start).onClick = OnClickStart;

        // The first child of each grid is the row template that the grid copies for each data
        // item.
        grid_waves.m_template = grid_waves.gameObject.transform.GetChild(0).gameObject;
        grid_monsters.m_template = grid_monsters.gameObject.transform.GetChild(0).gameObject;

        // The trophy template is an equipment slot built by ItemMgr rather than a scene child;
        // click handling is turned off, so trophy icons only display items.
        UIEquipmentSlot trophyTemplate = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(grid_trophy.gameObject, Vector3.zero, 1f, false, true, true);
        trophyTemplate.ClickEnable = false;
        grid_trophy.m_template = trophyTemplate.gameObject;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        // Each subscription here is matched by a removal in OnClose, so a closed form no longer
        // reacts to these replies.
        GangInfo.CheckGangDungeonTrophyListDelegate += OnCheckGangDungeonTrophyListDelegate;
        GangInfo.CheckGangDungeonDetailDelegate += OnCheckGangDungeonDetailDelegate;
        GangInfo.CheckGangDungeonDamageRanklistTypeOneDelegate += OnCheckGangDungeonDamageRanklistTypeOneDelegate;

        // Before any wave is chosen this shows whoever is fighting; RefreshGangDungeonWaveInfo
        // later limits it to the wave whose level matches the fight.
        lbl_currentFightingPlayer.text = !string.IsNullOrEmpty(GangInfo.CurrentFightPlayer) ? GangInfo.CurrentFightPlayer + "正在战斗" : "";
        lbl_remainChance.text = string.Format("[b2b2b2]剩余挑战次数:[-]{0}/{1}", GangInfo.CurrentDungeonMonsterInfo.RemainChance, GangInfo.CurrentDungeonMonsterInfo.TotalChance);

        // Registers OnClickGoBack as this form's back action with FormManager.
        MonoSingleton<FormManager>.Instance().PushShortcut(this.gameObject, OnClickGoBack, false, true);
    }

    protected override void OnClose()
    {
        GangInfo.CheckGangDungeonTrophyListDelegate -= OnCheckGangDungeonTrophyListDelegate;
        GangInfo.CheckGangDungeonDetailDelegate -= OnCheckGangDungeonDetailDelegate;
        GangInfo.CheckGangDungeonDamageRanklistTypeOneDelegate -= OnCheckGangDungeonDamageRanklistTypeOneDelegate;
    }


    void OnCheckGangDungeonDetailDelegate(uint dungeonId)
    {
        
    }

    void OnCheckGangDungeonDamageRanklistTypeOneDelegate()
    {
        // Runs when the request sent by OnClickShowDamageRanklist gets its reply.
        MonoSingleton<FormManager>.Instance().PushForm("GangDungeonDamageRanklistForm", true);
    }

    List<UIItemData> _mListWaves = new List<UIItemData>();

    /// <summary>
    /// Builds one GangDungeonInfo per wave id listed for the chapter, marks which waves are passed,
    /// and binds the list to the wave grid.
    /// </summary>
    public void RefreshGangDungeonChapterInfo(GangDungeonChapter chapter)
    {
        // Cleared first so that calling again for another chapter replaces the rows instead of
        // appending to them.
        _mListWaves.Clear();

        for (int i = 0; i < ResDataSingleton<GangDataManager>.Instance().GetGangDungeonWave(chapter.ChapterId).Count; i++)
        {
            var info = new GangDungeonInfo
            {
                Index = (uint)i,
                ChapterId = chapter.ChapterId,  
                WaveId = ResDataSingleton<GangDataManager>.Instance().GetGangDungeonWave(chapter.ChapterId)[i],
            };

            // A chapter with no begin time that is at or below the latest chapter counts as fully
            // cleared, so every one of its waves is marked passed.
            if (chapter.BeginTime == 0 && info.ChapterId <= GangInfo.LatestChapterId)
            {
                info.Passed = true;
            }
            else
            {
                // Otherwise a wave is passed when the chapter's current dungeon id is past its id:
                // with waves 101, 102, 103 and DungeonId 102, only 101 is passed.
                info.Passed = chapter.DungeonId > ResDataSingleton<GangDataManager>.Instance().GetGangDungeonWave(chapter.ChapterId)[i];
            }

            _mListWaves.Add(info);
        }

        grid_waves.DataProvider = _mListWaves;
    }

    public void SetSelectDungeon( UInt32 dungeonId)
    {
        GangDungeonWaveItemSlot[] childArr = grid_waves.GetComponentsInChildren<GangDungeonWaveItemSlot>();

        GangDungeonWaveItemSlot slot = null;
        // When several slots hold this wave id, the loop keeps the last one.
        foreach (GangDungeonWaveItemSlot _s in childArr.Where(c => c.GetSlotData() != null && c.GetSlotData().WaveId == dungeonId))
            slot = _s;

        // If no slot holds this wave id, the last slot is chosen instead.
        if(slot == null && childArr.Length > 0)
        {
            slot = childArr[childArr.Length - 1];
        }

        if (slot != null)
        {
            // The slot's toggle is turned on before its details load, so the highlighted slot and
            // the shown wave agree.
            slot.GetComponent<UIToggle>().value = true;
            RefreshGangDungeonWaveInfo(slot.GetSlotData());

        }
    }

    public void RefreshGangDungeonWaveInfo(GangDungeonInfo info)
    {
        var t0 = Time.realtimeSinceStartup;
        // Returns early, leaving the previous wave's display in place, when info is null or WaveId
        // has no level config; the ushort cast keeps only the low 16 bits of WaveId.
        if (info == null) return;

        ResLevelCryptoConfig levelConfig;
        if (!ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue((ushort)info.WaveId, out levelConfig))
            return;

        lbl_chapterName.text = levelConfig.ChapterName;

        // Recorded before the HP branch below, which reads CurrentLevelInfo's monster data level
        // and difficulty.
        CurrentLevelInfo.SetCurrentLevel((ushort)info.WaveId, null);
        CurrentLevelInfo.GangChapter = info.ChapterId;


        RefreshWaveMonsterInfo(levelConfig);
        RefreshWaveTrophy(levelConfig);

        // The fighter's name is shown only when the current fight's level is this wave.
        lbl_currentFightingPlayer.text = !string.IsNullOrEmpty(GangInfo.CurrentFightPlayer) && info.WaveId == GangInfo.CurrentDungeonMonsterInfo.LevelId
            ? GangInfo.CurrentFightPlayer + "正在战斗" : "";

        // A passed wave shows a full bar and hides the start button.
        if (info.Passed)
        {
            sl_progress.value = 1;
            lbl_progress.text = "100%";

            NGUITools.SetActive(btn_start, false);
            lbl_condition.text = "[ACACAC]已经通过本波战斗[-]";
            NGUITools.SetActive(lbl_condition.gameObject, true);
        }
        else
        {
            // Only the chapter entry with this chapter id is used; if none exists, the bar, start
            // button and condition text keep their previous state.
            foreach (var c in GangInfo.GangDungeonChapterList.Where(chapter => chapter.ChapterId == info.ChapterId))
            {
                // A wave that is neither passed nor the chapter's current dungeon is locked.
                if (c.DungeonId != info.WaveId)
                {
                    sl_progress.value = 0;
                    lbl_progress.text = "0%";

                    NGUITools.SetActive(btn_start, false);
                    // Index is zero-based, so the third wave (Index 2) asks the player to clear
                    // wave 2, the wave before it.
                    lbl_condition.text = string.Format("[ACACAC]消灭[-][9BB5FF]第{0}波[-][ACACAC]怪物\n即可开启本波战斗", info.Index);
                    NGUITools.SetActive(lbl_condition.gameObject, true);

                }
                else
                {
                    // Remaining HP is the sum over the server's monster list for the current
                    // dungeon.
                    var hp = GangInfo.CurrentDungeonMonsterInfo.MonInfo.Sum(t => t.iHp);

                    var batchList = ResDataSingleton<MonsterDataManager>.Instance().GetBatchInfoByLevel(CurrentLevelInfo.MonsterDataLevel,
                             (int)CurrentLevelInfo.CurLevelDifficulty);
                    List<MonsterParam> monsterParamList = ResDataSingleton<MonsterDataManager>.Instance().GetMonsterParamTable(CurrentLevelInfo.MonsterDataLevel, (int)CurrentLevelInfo.CurLevelDifficulty);

                    int totalHp = 0;

                    // Full HP of the wave: each batch entry adds its monster's configured Hp times
                    // its count, so entries of 500 HP x 2 and 1000 HP x 1 give 2000.
                    foreach (var batch in batchList)
                    {
                        foreach (var m in batch.batchMonsterInfo)
                        {
                            totalHp += monsterParamList[m.monsterParamIndex].Hp * m.monsterCnt;
                        }
                    }

                    CurrentLevelInfo.GangDungeonMonsterTotalHp = totalHp;
                    // When the remaining sum is 0, the initial HP falls back to the full HP and
                    // the bar below shows 0%.
                    CurrentLevelInfo.GangDungeonMonsterInitialHp = hp == 0 ? totalHp : hp;


                    if (hp != 0)
                    {
                        // The bar shows the share already dealt: 300 left of 1000 gives 0.7, and
                        // the label gives 100 - 30 = 70%, truncated by the int cast.
                        sl_progress.value = 1 - (float)hp / (float)totalHp;
                        lbl_progress.text = (100 - (int)((float)(hp * 100) / (float)totalHp)).ToString() + "%";
                    }
                    else
                    {
                        sl_progress.value = 0;
                        lbl_progress.text = "0%";
                    }

                    // Only the chapter's current wave gets the start button.
                    NGUITools.SetActive(btn_start, true);
                    NGUITools.SetActive(lbl_condition.gameObject, false);
                }
            }
        }

        var t1 = Time.realtimeSinceStartup;
        Debug.LogError(t1 - t0);
    }

    List<UIItemData> _mListMonsters = new List<UIItemData>();

    /// <summary>
    /// Collects the level's monster entries up to the first one with an empty name, keyed by index
    /// string in monsterList, then copies icon, name, frame, level, type and description into
    /// LevelMonsterInfo rows for the monster grid.
    /// </summary>
    public void RefreshWaveMonsterInfo(ResLevelCryptoConfig levelConfig)
    {
        // Both collections are cleared so that entries from a previously shown wave don't remain.
        monsterList.Clear();
        _mListMonsters.Clear();

        for (int i = 0; i < levelConfig.MonsterList.Length; i++)
        {
            // The name bytes are decoded as UTF-8; an empty name ends the list, so any entries
            // after it are ignored.
            if (string.IsNullOrEmpty(StringUtility.UTF8BytesToString(levelConfig.MonsterList[i].szName)))
            {
                break;
            }

            if (monsterList.ContainsKey(i.ToString()))
            {
                monsterList[i.ToString()] = levelConfig.MonsterList[i];
            }
            else
            {
                monsterList.Add(i.ToString(), levelConfig.MonsterList[i]);
            }
        }


        var monsterLevelInfos = from monster in monsterList.Values
                                select new LevelMonsterInfo()
                                {
                                    szIcon = monster.szIcon,
                                    szName = monster.szName,
                                    szFrame = monster.szFrame,
                                    wLevel = monster.wLevel,
                                    szType = monster.szType,
                                    szDesc = monster.szDesc,
                                };

        foreach (var info in monsterLevelInfos)
        {
            _mListMonsters.Add(info);
        }

        grid_monsters.DataProvider = _mListMonsters;
    }

    List<UIItemData> _mListTrophy = new List<UIItemData>();

    /// <summary>
    /// Binds one item per id in the level's item list, each with a count of 1, to the trophy grid.
    /// </summary>
    public void RefreshWaveTrophy(ResLevelCryptoConfig levelConfig)
    {
        if (levelConfig == null)
        {
            return;
        }

        _mListTrophy.Clear();
        foreach (var itemIdStr in levelConfig.ItemList)
        {
            // An empty or non-numeric id ends the list; items added before it stay.
            if (string.IsNullOrEmpty(itemIdStr))
            {
                break;
            }

            ushort itemId;
            if (!ushort.TryParse(itemIdStr, out itemId))
            {
                break;
            }

            BaseItemData itemData = SingleObj<ItemMgr>.Inst.GetBaseItemData(PkgCS.ITEM_TYPE.ITEM_TYPE_ITEM, itemId, 1u);
            _mListTrophy.Add(itemData);
        }

        grid_trophy.DataProvider = _mListTrophy;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_GANGDUNGEONPREPARE;
    }

    /// <summary>
    /// Each frame, if FormManager says this form should answer the escape key, the form behaves as
    /// if the back button were pressed.
    /// </summary>
    protected override void Update()
    {
        base.Update();

        var formMgr = MonoSingleton<FormManager>.Instance();
        if (formMgr.ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickGoBack(null);
        }
    }

    void OnClickGoBack(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");

        SafeClose(FormType.FORM_TYPE_GANGDUNGEONPREPARE);
    }

    void OnClickShowDamageRanklist(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        // The reply arrives through the rank list delegate hooked in OnOpen, which pushes the rank
        // list form.
        GangInfo.RequestGangDungeonDamageRanklist(GangInfo.CurrentDungeonMonsterInfo.DungeonId, 0, 0);
    }

    void OnClickApplyForTrophy(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        // The reply arrives through the trophy list delegate hooked in OnOpen, which pushes the
        // trophy list form.
        GangInfo.RequestGetGangDungeonTrophyList();
    }

    void OnClickStart(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        // Checks run in order: a player already fighting blocks first, then zero remaining
        // chances; only when both pass is the tower selection form pushed.
        if (!string.IsNullOrEmpty(GangInfo.CurrentFightPlayer))
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("有玩家正在战斗中, 请稍候"), null);
        }
        else if (GangInfo.CurrentDungeonMonsterInfo.RemainChance == 0)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("没有可用的挑战次数了"), null);
        }
        else
            MonoSingleton<FormManager>.Instance().PushForm("GangDungeonTowerSelect", true);
    }

    /// <summary>
    /// Filled by RefreshWaveMonsterInfo, with the entry indexes "0", "1" and so on as keys.
    /// </summary>
    Dictionary<string, RESINFO.ForgeMonsterConfig> monsterList = new Dictionary<string, RESINFO.ForgeMonsterConfig>();

    void OnCheckGangDungeonTrophyListDelegate()
    {
        MonoSingleton<FormManager>.Instance().PushForm("GangDungeonTrophyListForm", true);
    }
}
