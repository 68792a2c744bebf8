/*
 * Drives a level-preparation panel. ShowLevelForm reads a level's config and the player's progress
 * record, fills in name, rewards, stars, stamina and remaining attempts, and spawns monster icons
 * plus either item slots or tower cards; pressing one of these shows a tooltip through ShowInfo.
 * Starting the level checks stamina and the attempt count before switching to the tower-select
 * form. A wipe sends a request to the server, and OnWipeRes stores the reply and starts a staged
 * reveal. In that reveal, coroutines set the flags listMove, bShow and bExtra, and FixedUpdate and
 * UpdateShow consume them to add one battle row or one dropped item per step, ending with the
 * extra-reward row.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RESINFO;
using PkgCS;
using System;
using Assets.Scripts.Common;
using Assets.Scripts.Framework;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Info;
using Assets.Scripts.Scripts3D.Core.FSM;

/// <summary>
/// A Form that publishes its live instance through a static field. Most fields below are per-open
/// display or reveal state, reset in OnOpen or at the start of Wipe.
/// </summary>
public class LevelPrepareForm : Form
{

    /// <summary>
    /// Set in Awake and cleared in OnDestroy; OnAfterLoading polls it until the form exists.
    /// </summary>
    private static LevelPrepareForm mInstance;
    /// <summary>
    /// Kept between calls, so ShowLevelForm(0) redisplays the last level shown.
    /// </summary>
    private ushort mLevelId;

    //可扫荡次数
    private uint canWipeNum = 10;

    //显示列表信息
    private Dictionary<string, RESINFO.ForgeMonsterConfig> monsterList = new Dictionary<string, RESINFO.ForgeMonsterConfig>();
    /// <summary>
    /// Keyed by the loop index as a string, which is also the name given to the spawned slot, so a
    /// press handler can look up its data by button.name.
    /// </summary>
    private Dictionary<string, ItemCell> itemList = new Dictionary<string, ItemCell>();
    /// <summary>
    /// Filled only for tower-battle levels; the key is the index string that names each spawned
    /// hero card.
    /// </summary>
    private Dictionary<string, TowerDataManager.TowerInfo> towerList = new Dictionary<string, TowerDataManager.TowerInfo>();

    private UILabel objName;
    private UILabel objDesc;
    private UILabel objPower;
    private UILabel objNum;
    private UILabel objExp;
    private UILabel objGold;
    private UILabel objHavePower;

    private GameObject objStar;
    private GameObject objDiff;

    private GameObject objMonster;
    private GameObject objHero;
    private GameObject objItem;
    private GameObject monsterInfo;
    private GameObject heroInfo;
    private GameObject itemInfo;

    private GameObject wipeInfo;
    private GameObject btnWipe;
    private GameObject btnWipes;
    private GameObject wipeClose;
    private GameObject objReword;
    private GameObject rewordDate;
    private UILabel lblWipeNum;

    //扫荡条数；
    private uint wipeNum;

    /// <summary>
    /// Null until ShowLevelForm finds a config; Wipe, IsNeedPushPurchaseHeartTip and OnClickGoBack
    /// return early while it is null.
    /// </summary>
    private Assets.Scripts.Framework.ResDataModule.ResLevelCryptoConfig levelConfig;

    /// <summary>
    /// Holds the last successful raid reply; UpdateShow reads astDropInfo by row and ShowExtra
    /// reads stDropExtInfo from it.
    /// </summary>
    private PkgCS.CSDungeonRaidsRes wipeDataList = new PkgCS.CSDungeonRaidsRes();

    /// <summary>
    /// Created lazily on the first item tooltip and then reused, so only one slot ever sits under
    /// itemInfo.
    /// </summary>
    private UIEquipmentSlot itemGrid;

    //有无移动完成
    private bool bMoveDone = true;
    /// <summary>
    /// Set when the wipe panel is closed mid-reveal; the three wait coroutines then skip their
    /// delays, so the remaining rows appear on consecutive steps.
    /// </summary>
    private bool bShowAll = false;
    /// <summary>
    /// Copy of the level's stamina cost, refreshed on every ShowLevelForm.
    /// </summary>
    int _currentLevelCostHeart = 0;

    /// <summary>
    /// bMove asks UpdateShow for the next row, bShow for the next item in the current row, listMove
    /// for a scroll step, and bExtra for the next extra-reward item.
    /// </summary>
    private bool bMove;
    private bool bShow;
    private bool listMove;
    private bool bExtra;

    /// <summary>
    /// moveNum counts the FixedUpdate steps of one scroll (10 per scroll); moveIndex counts scroll
    /// requests; moveRang is the height of the last finished row.
    /// </summary>
    private int moveNum = 0;
    private int moveIndex = 0;
    private float moveRang = 0;

    /// <summary>
    /// posY is the accumulated scroll offset of the reward list; wipeDataPosY is the y of the last
    /// placed row and drops by moveRang for each new row.
    /// </summary>
    private float posY = 0;
    private float wipeDataPosY = 0;
    /// <summary>
    /// showIndex is the number of battle rows created so far, so astDropInfo[showIndex - 1] is the
    /// current row; showNum is how many items that row has shown.
    /// </summary>
    private int showIndex = 0;
    private int showNum = 0;
    /// <summary>
    /// The "items" container of the row being filled; UpdateShow and ShowExtra add item slots under
    /// it.
    /// </summary>
    private GameObject itemObj;
    private GameObject wipedata;
    private UIEquipmentSlot wipeItem;
    public static LevelPrepareForm Instance
    {
        get { return mInstance; }
    }

    public ushort LevelId
    {
        get { return mLevelId; }
    }


    //------------------------------------------------------
    void Awake()
    {
        // Assigned first, so OnAfterLoading sees the instance as soon as Awake runs.
        mInstance = this;
        // Every lookup uses a fixed child path; a missing child makes FindChild return null, and
        // the following .gameObject or GetComponent call then throws.
        GameObject btnGoUn = base.transform.FindChild("Center/btn_Goon").gameObject;
        UIEventListener.Get(btnGoUn).onClick = OnClickStartLevel;

        objStar = base.transform.FindChild("Center/star").gameObject;

        objName = base.transform.FindChild("Center/levelInfo/lbl_Name").GetComponent<UILabel>();
        objDesc = base.transform.FindChild("Center/levelInfo/lbl_Desc").GetComponent<UILabel>();
        objPower = base.transform.FindChild("Center/Power/Label").GetComponent<UILabel>();
        objHavePower = base.transform.FindChild("Center/havePower/Label").GetComponent<UILabel>();
        objNum=base.transform.FindChild("Center/enterNum").GetComponent<UILabel>();

        objGold = base.transform.FindChild("Center/Reward/lbl_Money").GetComponent<UILabel>();
        objExp = base.transform.FindChild("Center/Reward/lbl_Exp").GetComponent<UILabel>();

        objDiff=base.transform.FindChild("Center/levelInfo/spr_Diff").gameObject;
        objHero = base.transform.FindChild("Center/heros/hero").gameObject;
        objMonster = base.transform.FindChild("Center/enemy/monster").gameObject;
        objItem = base.transform.FindChild("Center/items").gameObject;

        monsterInfo = base.transform.FindChild("Center/monsterInfo").gameObject;
        heroInfo = base.transform.FindChild("Center/heroInfo").gameObject;
        itemInfo = base.transform.FindChild("Center/itemInfo").gameObject;

        wipeInfo = base.transform.FindChild("Center/wipeInfo").gameObject;
        wipeClose = base.transform.FindChild("Center/wipeInfo/info/btn_Close").gameObject;
        btnWipe = base.transform.FindChild("Center/wipe/btn_Wipe").gameObject;
        btnWipes = base.transform.FindChild("Center/wipe/btn_Wipes").gameObject;
        lblWipeNum = base.transform.FindChild("Center/wipe/lbl_Num").GetComponent<UILabel>();
        objReword = base.transform.FindChild("Center/wipeInfo/info/reword/list").gameObject;
        rewordDate = base.transform.FindChild("Center/wipeInfo/info/reword/list/extra").gameObject;

        UIEventListener.Get(btnWipe).onClick = OnClickWipe;
        UIEventListener.Get(btnWipes).onClick = OnClickWipes;
        UIEventListener.Get(wipeClose).onClick = OnClickWipeClose;
        // A click on the wipe panel's background also closes it, via the same handler as the close
        // button.
        UIEventListener.Get(base.transform.FindChild("Center/wipeInfo/Bg").gameObject).onClick=OnClickWipeClose;
    }
    //------------------------------------------------------
    void Start()
    {
    }

    //------------------------------------------------------
    void OnDestroy()
    {
        mInstance = null;
        itemGrid = null;
    }

    //------------------------------------------------------
    protected override void OnOpen()
    {
        // Registers OnClickGoBack as this form's back shortcut on each open.
        FormManager.Instance().PushShortcut(this.gameObject, OnClickGoBack, false);
        // The lookup tables are keyed by index, so entries from the previous level are cleared
        // before new icons reuse the same keys.
        monsterList.Clear();
        itemList.Clear();
        towerList.Clear();

        monsterInfo.SetActive(false);
        itemInfo.SetActive(false);
        objMonster.SetActive(false);
        objHero.SetActive(false);
        wipeInfo.SetActive(false);
        heroInfo.SetActive(false);

        // Removes the clones left from the previous ShowLevelForm and keeps only the "monster"
        // template. Destroy is deferred to the end of the frame, so childCount and the indices
        // stay stable during the loop.
        for (int i = 0; i < objMonster.transform.parent.childCount; i++)
        {
            if (objMonster.transform.parent.GetChild(i).name != "monster")
                Destroy(objMonster.transform.parent.GetChild(i).gameObject);
        }
        // All children here are slots built by ItemMgr, with no template to keep, so every one is
        // destroyed.
        for (int i = 0; i < objItem.transform.childCount; i++)
        {
            Destroy(objItem.transform.GetChild(i).gameObject);
        }
        // Same cleanup for hero cards, keeping only the "hero" template.
        for (int i = 0; i < objHero.transform.parent.childCount; i++)
        {
            if (objHero.transform.parent.GetChild(i).name != "hero")
                Destroy(objHero.transform.parent.GetChild(i).gameObject);
        }
    }

    //------------------------------------------------------
    public override FormType  GetFormType()
    {
        return FormType.FORM_TYPE_LEVELPREPARE;
    }

    //------------------------------------------------------
    public void ShowLevelForm(ushort id)
    {
        // An id of 0 keeps the current mLevelId, so the panel can be refreshed without knowing the
        // id.
        if (id > 0)
            mLevelId = id;

        // A missing config logs an error and returns, leaving whatever the panel showed before.
        ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(mLevelId, out levelConfig);
        if (levelConfig == null)
        {
            ssLogger.LogError(mLevelId + " " + "Config is null");
            return;
        }

        // Records the current level; OnWipeRes later looks up the progress record through
        // CurrentLevelInfo.CurrentLevel.
        Assets.Scripts.Info.CurrentLevelInfo.SetCurrentLevel(mLevelId);

        COMDT_LEVEL_INFO comInfo;
        // comInfo is null for a level with no progress record; passNum and star then stay 0.
        ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.TryGetValue(mLevelId, out comInfo);

        //已挑战次数
        uint passNum = 0;
        uint star = 0;

        //扫荡卷数量
        uint wipeItemNum = SingleObj<ItemMgr>.Inst.GetItemCount(levelConfig.WipeItemID);
        // The wipe-count label is always hidden here.
        lblWipeNum.gameObject.SetActive(false);

        if (comInfo != null)
        {
            passNum = comInfo.dwFinishCnt;
            star = comInfo.bStar;
        }

        // Colors the three star sprites by the earned count; for example star = 2 makes children 0
        // and 1 white and child 2 black.
        for (int i = 0; i < 3; i++)
        {
            if (i < star)
                objStar.transform.GetChild(i).GetComponent<UISprite>().color = Color.white;
            else
                objStar.transform.GetChild(i).GetComponent<UISprite>().color = Color.black;

        }
        objName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(levelConfig.DisplayName);
        objDesc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(levelConfig.Description);

        objExp.text = "+" + levelConfig.RewardExp;
        objGold.text = "+" + levelConfig.RewardGold;
        objPower.text = levelConfig.Power.ToString();

        _currentLevelCostHeart = levelConfig.Power;

        // The current stamina is wrapped in NGUI red color markup when it is below the level's
        // cost.
        if (PlayerGameInfo.Instance().Heart.HeartNumber < _currentLevelCostHeart)
        {
            objHavePower.text = "[FF0000]" + PlayerGameInfo.Instance().Heart.HeartNumber + "[-]" + "/" + PlayerGameInfo.Instance().Heart.MaxHeartCount;

        }
        else
            objHavePower.text = PlayerGameInfo.Instance().Heart.HeartNumber + "/" + PlayerGameInfo.Instance().Heart.MaxHeartCount;

        uint passNumTemp;
        // Both branches set canWipeNum to EnterNum minus finished runs; only non-normal
        // difficulties show that count, as "remaining/EnterNum", for example 2/3 after one run of
        // a 3-attempt level.
        if (levelConfig.Difficulty == (int)CAMPAIGN_DIFFICULTY.CAMPAIGN_DIFFICULTY_NORMAL)
        {
            objNum.gameObject.SetActive(false);

             passNumTemp = (uint)(levelConfig.EnterNum - passNum);
             canWipeNum = passNumTemp;
        }
        else
        {
            objNum.gameObject.SetActive(true);
             passNumTemp=(uint)(levelConfig.EnterNum-passNum);
            canWipeNum=passNumTemp;
            objNum.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[7E8790]今日挑战[-]") + "   "
                + passNumTemp + "/" + levelConfig.EnterNum;
        }

        // The multi-wipe group is shown only after three stars. Its label is capped at 10, becomes
        // the "cannot wipe" text at 0, and otherwise shows canWipeNum, for example 4.
        if (star < 3)
            btnWipes.transform.parent.gameObject.SetActive(false);
        else
        {
            btnWipes.transform.parent.gameObject.SetActive(true);
            if (canWipeNum >= 10)
            {
                btnWipes.transform.GetChild(0).GetComponent<UILabel>().text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("扫荡{0}次"), "10");
            }
            else
                if (canWipeNum == 0)
                {
                    btnWipes.transform.GetChild(0).GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("无法扫荡");
                }
                else
                btnWipes.transform.GetChild(0).GetComponent<UILabel>().text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("扫荡{0}次"), canWipeNum);

        }

        //打开副本
        UILabel chapterLabel = objDiff .transform.FindChild("Diff2/lbl_chaptername").gameObject.GetComponent<UILabel>();

        // Both difficulty badges are hidden first, then Diff1 is shown for normal and Diff2 for
        // hard; any other difficulty shows neither.
        objDiff .transform.FindChild("Diff1").gameObject.SetActive(false);
        objDiff .transform.FindChild("Diff2").gameObject.SetActive(false);

        if(levelConfig.Difficulty==(int)CAMPAIGN_DIFFICULTY.CAMPAIGN_DIFFICULTY_NORMAL)
            objDiff .transform.FindChild("Diff1").gameObject.SetActive(true);
        else if(levelConfig.Difficulty == (int)CAMPAIGN_DIFFICULTY.CAMPAIGN_DIFFICULTY_HARD)
            objDiff .transform.FindChild("Diff2").gameObject.SetActive(true);

        // With a copy flag set and a nonzero CopyDifficulty, the Diff2 badge is reused for chapter
        // difficulty, the count label shows KingData.CopyNumber, and that number overrides
        // canWipeNum.
        if (KingData.Instance.FlagCopy != 0)
        {
            if (levelConfig.CopyDifficulty != 0 && chapterLabel != null && objDiff != null)
            {
                chapterLabel.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("难度") + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(FsmConstFunc.NumberChangeArab(levelConfig.CopyDifficulty));
                objDiff.transform.FindChild("Diff2").gameObject.SetActive(true);

                objNum.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("剩余次数：") + KingData.Instance.CopyNumber;
                objNum.gameObject.SetActive(true);

                if (btnWipes != null)
                {
                    btnWipes.transform.GetChild(0).GetComponent<UILabel>().text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("扫荡{0}次"), KingData.Instance.CopyNumber);
                    canWipeNum = (uint)KingData.Instance.CopyNumber;
                }
            }
        }
        //显示小怪列表
        for (int i = 0; i < levelConfig.MonsterList.Length; i++)
        {
            // The list ends at the first entry with an empty name; entries after a gap are never
            // shown.
            if (string.IsNullOrEmpty(StringUtility.UTF8BytesToString(levelConfig.MonsterList[i].szName)))
            {
                break;
            }
            // The key matches go.name set below, which OnPressMonster uses for the lookup.
            if (monsterList.ContainsKey(i.ToString()))
                monsterList[i.ToString()] = levelConfig.MonsterList[i];
            else
                monsterList.Add(i.ToString(), levelConfig.MonsterList[i]);

            GameObject go = Instantiate(objMonster) as GameObject;
            go.transform.parent = objMonster.transform.parent;
            go.transform.localRotation = Quaternion.Euler(Vector3.zero);
            go.transform.localScale = Vector3.one;
            // Icons sit 126 units apart starting at x = 120; for example i = 2 lands at x = 372.
            go.transform.localPosition = new Vector3(120 + i * 126, -35, 0);
            go.name = i.ToString();
            go.transform.GetComponent<UISprite>().spriteName = StringUtility.UTF8BytesToString(levelConfig.MonsterList[i].szIcon);
            go.transform.FindChild("Frame").GetComponent<UISprite>().spriteName = StringUtility.UTF8BytesToString(levelConfig.MonsterList[i].szFrame);
            // The inline Info label is shown only when entry 1 has no name. In that case the loop
            // stops after entry 0, so the label appears only for a lone monster.
            if (string.IsNullOrEmpty(StringUtility.UTF8BytesToString(levelConfig.MonsterList[1].szName)))
            {
                go.transform.FindChild("Info").gameObject.SetActive(true);
                go.transform.FindChild("Info").GetComponent<UILabel>().text = StringUtility.UTF8BytesToString(levelConfig.MonsterList[i].szName);
                go.transform.FindChild("Info/Dsc").GetComponent<UILabel>().text = StringUtility.UTF8BytesToString(levelConfig.MonsterList[i].szDesc);
            }
            else
                go.transform.FindChild("Info").gameObject.SetActive(false);

            // Holding the icon shows the tooltip and releasing it hides it, through
            // OnPressMonster.
            UIEventListener.Get(go).onPress = OnPressMonster;

            go.SetActive(true);
        }

        //显示道具列表
        UIEquipmentSlot equipmentSlot=null;
        ItemCell iteminfo = null;
        ushort itemId = 0;

        // The same entries are read as tower ids in tower-battle mode and as item ids otherwise.
        for (int i = 0; i < levelConfig.ItemList.Length; i++)
        {
            // Stops at the first empty entry, like the monster list.
            if (string.IsNullOrEmpty(levelConfig.ItemList[i]))
            {
                break;
            }
            // Convert.ToUInt16 throws on text that is not numeric or that exceeds 65535.
            itemId = Convert.ToUInt16(levelConfig.ItemList[i]);
            // A tower-battle level rewards towers, so a hero card is cloned from the template
            // instead of an item slot.
            if (levelConfig.wGameMode == (ushort)LevelGameMode.TowerBattle)
            {
                TowerDataManager.TowerInfo heroInfo = ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo(itemId);
                if (heroInfo != null)
                {
                    GameObject go = Instantiate(objHero) as GameObject;

                    go.transform.parent = objHero.transform.parent;

                    go.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    go.transform.localScale = Vector3.one;
                    // Cards and item slots both sit 95 units apart starting at x = 115.
                    go.transform.localPosition = new Vector3(115 + i * 95, -10, 0);
                    go.name = i.ToString();
                    go.SetActive(true);
                    go.transform.GetComponent<UISprite>().spriteName = StringUtility.UTF8BytesToString(heroInfo.BaseInfo.szIconBig);
                    UIEventListener.Get(go).onPress = OnPressHero;
                    // The first tower stored for an index is kept; later duplicates of that key
                    // are ignored.
                    if (!towerList.ContainsKey(i.ToString()))
                        towerList.Add(i.ToString(), heroInfo);
                }
            }
            else
            {
                iteminfo = new ItemCell(itemId, 1, 0, 0, ITEM_TYPE.ITEM_TYPE_NONE);
                if (iteminfo != null)
                {
                    // ItemMgr builds the slot under objItem at 0.85 scale; renaming it to the
                    // index ties it to the itemList key.
                    equipmentSlot = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(objItem, new Vector3(115 + i * 95, -10, 0), 0.85f, true, true, true);
                    equipmentSlot.gameObject.name = i.ToString();
                    equipmentSlot.SetInfo(iteminfo);
                    if (!itemList.ContainsKey(i.ToString()))
                        itemList.Add(i.ToString(), iteminfo);
                }
            }
        }

        //切换buff奖励和hero奖励显示
        if (levelConfig.wGameMode == (ushort)LevelGameMode.TowerBattle)
        {
            // Tower-battle mode hides stars, items, gold and exp, stamina cost, attempt count,
            // difficulty and the wipe group, and shows the hero rewards instead.
            objStar.SetActive(false);
            objItem.SetActive(false);
            objGold.transform.parent.gameObject.SetActive(false);
            objHero.transform.parent.gameObject.SetActive(true);
            btnWipes.transform.parent.gameObject.SetActive(false); //异界通道没有扫荡方式
            objPower.gameObject.SetActive(false);
            objNum.gameObject.SetActive(false);
            objDiff.SetActive(false);
        }
        else
        {
            // The other modes restore those widgets, but not the wipe group, whose visibility was
            // already set by the star check above.
            objDiff.SetActive(true);
            objStar.SetActive(true);
            objItem.SetActive(true);
            objGold.transform.parent.gameObject.SetActive(true);
            objHero.transform.parent.gameObject.SetActive(false);
        }
        //触发引导
        MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
        // Closes any running tutorial and fires the tutorial hook for this form's type.
        MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(5, (int)this.GetFormType(), 0);
    }

    //------------------------------------------------------
    public void OnPressMonster(GameObject button, bool bPress)
    {
        // On press the tooltip is moved 0.35 world units above the button and filled; on release
        // it is hidden.
        if (bPress)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
            Vector3 tPos = button.transform.position;
            tPos.y = tPos.y + 0.35f;
            monsterInfo.transform.position = tPos;
            monsterInfo.SetActive(true);

            ForgeMonsterConfig monster;
            // Looks up the data by the icon's name, which is its spawn index.
            monsterList.TryGetValue(button.name, out monster);
            ShowInfo(monster);
        }
        else
        {
            monsterInfo.SetActive(false);
        }
    }
    //------------------------------------------------------

    public void OnPressHero(GameObject button, bool bPress)
    {
        if (bPress)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
            Vector3 tPos = button.transform.position;
            tPos.y = tPos.y + 0.35f;
            heroInfo.transform.position = tPos;
            heroInfo.SetActive(true);

            TowerDataManager.TowerInfo tower;
            towerList.TryGetValue(button.name, out tower);
            ShowInfo(tower);
        }
        else
        {
            heroInfo.SetActive(false);
        }
    }

    public void OnPressItem(GameObject button, bool bPress)
    {
        if (bPress)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
            Vector3 tPos = button.transform.position;
            tPos.y = tPos.y + 0.35f;
            itemInfo.transform.position = tPos;
            itemInfo.SetActive(true);

            ItemCell item;
            itemList.TryGetValue(button.name, out item);
            ShowInfo(item);
        }
        else
        {
            itemInfo.SetActive(false);
        }
    }

    /// <summary>
    /// Chooses the tooltip by the runtime type of obj; an object of any other type changes nothing.
    /// </summary>
    private void ShowInfo(object obj)
    {
        string dsc = string.Empty;
        if (obj is RESINFO.ForgeMonsterConfig)
        {
            RESINFO.ForgeMonsterConfig monster = (RESINFO.ForgeMonsterConfig)obj;
            dsc = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(monster.szDesc));
            // Long descriptions are cut to their first 29 characters plus "...", so a 40-character
            // text becomes 32 characters.
            if (dsc.Length > 30)
                dsc = dsc.Substring(0, 29) + "...";
            monsterInfo.transform.FindChild("Desc").GetComponent<UILabel>().text = dsc;
            monsterInfo.transform.FindChild("Info").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(monster.szName))
                  + "\nLv." + monster.wLevel + "    [EE0000]" + StringUtility.UTF8BytesToString(monster.szType) + "[-]";
            monsterInfo.transform.FindChild("Icon").GetComponent<UISprite>().spriteName = StringUtility.UTF8BytesToString(monster.szIcon);
            monsterInfo.transform.FindChild("Icon/Frame").GetComponent<UISprite>().spriteName = StringUtility.UTF8BytesToString(monster.szFrame);
        }
        else if (obj is ItemCell)
        {
            ItemCell item = (ItemCell)obj;
            // The tooltip slot is created once, at 0.45 scale, and only has its info replaced on
            // later presses.
            if (itemGrid == null)
                itemGrid = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(itemInfo, new Vector3(-113, 33, 0), 0.45f, true, false, false);
            itemGrid.SetInfo(item);

            dsc = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(item.ItemObj.FunDesc);
            if (dsc.Length > 30)
                dsc = dsc.Substring(0, 29) + "...";

            itemInfo.transform.FindChild("Desc").GetComponent<UILabel>().text = dsc;
            itemInfo.transform.FindChild("Info").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(item.ItemObj.Name)
                  + "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("使用等级:") + item.ItemObj.ConfigInfo.dwUseLevel;
            itemInfo.transform.FindChild("Money").GetComponent<UILabel>().text = item.ItemObj.ConfigInfo.dwPrice.ToString();
        }
        else if (obj is TowerDataManager.TowerInfo)
        {
            TowerDataManager.TowerInfo tower = (TowerDataManager.TowerInfo)obj;
            dsc = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(tower.BaseInfo.description));
            if (dsc.Length > 30)
                dsc = dsc.Substring(0, 29) + "...";
            heroInfo.transform.FindChild("Desc").GetComponent<UILabel>().text = dsc;
            heroInfo.transform.FindChild("Icon").GetComponent<UISprite>().spriteName = StringUtility.UTF8BytesToString(tower.BaseInfo.szIconBig);
            string needGetNote = "[FF0000]尚未拥有[-]";
            // Scans the owned cards for this tower's id; a match clears the red "not owned" note.
            foreach (CardBase cardbase in CardPack.GetAllOwnedCards())
            {
                if (cardbase.ResID == tower.BaseInfo.wId)
                {
                    needGetNote = "";
                    break;
                }
            }
            heroInfo.transform.FindChild("Info").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(tower.BaseInfo.aszName)) + "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(needGetNote);
        }
    }

    //------------------------------------------------------
    void OnClickStartLevel(GameObject button)
    {
        // Stamina is checked before anything else, and a shortfall opens the purchase prompt
        // instead of starting the level.
        if (IsNeedPushPurchaseHeartTip())
        {
            PushTipForPurchaseHeart();
            return;
        }
        //触发引导
        MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(7, (int)this.GetFormType(), 0);
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        COMDT_LEVEL_INFO comInfo;
        ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.TryGetValue(mLevelId, out comInfo);

        //已挑战次数
        uint passNum = 0;
        if (comInfo != null)
            passNum = comInfo.dwFinishCnt;
        


        // When all attempts are used, a message box is shown and the form does not switch.
        if (levelConfig.EnterNum <= passNum)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("您的挑战次数已用完"));
            return;
        }

        // Passing both checks moves on to the tower-selection form.
        MonoSingleton<FormManager>.Instance().SwitchForm("TowerSelect");
    }

    /// <summary>
    /// 退出wipe界面
    /// </summary>
    /// <param name="button"></param>
    void OnClickWipeClose(GameObject button)
    {
        // While the reveal is running, the first close only sets bShowAll to speed it up; the
        // panel actually closes on a press after bMoveDone is true.
        if (!bMoveDone)
        {
            bShowAll = true;
        }
        else
        {

            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
            wipeInfo.SetActive(false);
            // Resets the list's scroll offset for the next wipe.
            objReword.transform.localPosition = new Vector3(0, 0, 0);
            for (int i = 0; i < objReword.transform.childCount; i++)
            {
                // Cloned battle rows are destroyed; the "extra" template is kept, and only its
                // item children after index 0 are removed.
                if (objReword.transform.GetChild(i).name != "extra")
                    Destroy(objReword.transform.GetChild(i).gameObject);
                else
                {
                    for (int j = 1; j < objReword.transform.GetChild(i).FindChild("items").childCount; j++)
                        Destroy(objReword.transform.GetChild(i).FindChild("items").GetChild(j).gameObject);
                }
            }
        }
    }

    void OnClickWipe(GameObject button)
    {
        // A single wipe; the count is checked against canWipeNum, stamina and copy attempts inside
        // Wipe.
        wipeNum = 1;
        Wipe();

    }

    /// <summary>
    /// The multi-wipe button only shows a message and plays the fail sound; no request is sent.
    /// </summary>
    void OnClickWipes(GameObject button)
    {

        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("暂未开放!"));
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
    }

    //------------------------------------------------------
    void Wipe()
    {
        // The guards run in order: a count of 10, more wipes than canWipeNum, stamina, copy
        // attempts for difficulty 3, and a count of 0. The first one that fails shows its message
        // and returns.
        if (levelConfig != null)
        {
            if (wipeNum == 10)
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("暂未开放!"));
                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
                return;
            }
            if (wipeNum > canWipeNum)
            {
                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("次数不足!"));
                return;
            }
            // For example, Power 6 with wipeNum 1 and 5 hearts gives 6 > 5, which opens the
            // purchase prompt.
            if (levelConfig.Power * wipeNum > PlayerGameInfo.Instance().Heart.HeartNumber)
            {
                PushTipForPurchaseHeart();
                return;
            }
            if (levelConfig.Difficulty == 3 && KingData.Instance.CopyNumber < wipeNum)
            {
                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("副本次数不足!"));
                return;
            }
            if (wipeNum == 0)
            {
                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("无法扫荡！"));
                return;
            }
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        }
        else
            return;

        // All reveal state is reset before sending, so a new reply starts from row 0 at y = 0.
        bShowAll = false;
        bMove = false;
        bMoveDone = true;
        bShow = false;
        listMove = false;

        moveNum = 0;
        moveIndex = 0;
        posY = 0;
        wipeDataPosY = 0;
        showIndex = 0;
        moveRang = 0;
        showNum = 0;
        itemObj = null;
        wipedata = null;

        // The extra-reward template stays hidden until UpdateShow reaches the end of the battle
        // rows.
        rewordDate.SetActive(false);
        objReword.transform.localPosition = new Vector3(0, 0, 0);

        // The title is hidden until ShowExtra finishes the extra items.
        wipeInfo.transform.FindChild("info/title").gameObject.SetActive(false);
        // The request carries the wipe count as a byte and the current level id.
        PkgCS.CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_DUNGEON_RAIDS_REQ);

        CSDungeonRaidsReq Req = msg.stBody.stCSDungeonRaidsReq;
        Req.bTimes = (byte)wipeNum;
        Req.dwResID = mLevelId;

        StopCoroutine(Wait());
        StopCoroutine(WaitShowExtra());
        StopCoroutine(WaitShowItem());

        // The reply arrives later in OnWipeRes.
        SSNetwork.Instance().SendCSMsgWaitting(ref msg, OnWipeRes);
    }

    /// <summary>
    /// 接受扫荡数据
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    void OnWipeRes(CSMsgResult result, PkgCS.CSPKG msg)
    {
        // A null package is ignored, and the panel stays as it was.
        if (null == msg)
            return;
        PkgCS.CSDungeonRaidsRes wipeRes = msg.stBody.stCSDungeonRaidsRes;
        // iRet 0 means success; any other value shows the same stamina-shortage message.
        if (wipeRes.iRet == 0)
        {
            // The stored reply drives the reveal, and clearing bMoveDone lets UpdateShow act on
            // the next step.
            wipeDataList = wipeRes;
            bMoveDone = false;
            wipeInfo.SetActive(true);
            // Clears items left in the extra-reward template by a previous reveal.
            Transform itemTrans = rewordDate.transform.FindChild("items");
            for (int i = 0; i < itemTrans.childCount; i++)
            {
                Destroy(itemTrans.GetChild(i).gameObject);
            }
            // After 0.35 s Wait sets listMove; FixedUpdate turns that first request into bMove,
            // which creates row 1.
            StartCoroutine(Wait());

            COMDT_LEVEL_INFO comInfo;
            ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.TryGetValue(CurrentLevelInfo.CurrentLevel, out comInfo);
            // The finish count is raised locally by the wipe count so that the ShowLevelForm call
            // below recomputes the remaining attempts.
            comInfo.dwFinishCnt += wipeNum;
            objHavePower.text = PlayerGameInfo.Instance().Heart.HeartNumber + "/" + PlayerGameInfo.Instance().Heart.MaxHeartCount;
            // Updates the copy attempt count before the redraw, since ShowLevelForm also reads
            // KingData.CopyNumber.
            ReflashActivi();
            ShowLevelForm(mLevelId);
        }
        else
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("体力不足!"));
        }
    }

    public void ReflashActivi()
    {
        // Does anything only in copy mode; it subtracts the last wipe count from
        // KingData.CopyNumber and refreshes the count label and wipe button.
        if (KingData.Instance.FlagCopy != 0)
        {
            if (wipeNum != 0)
                KingData.Instance.CopyNumber -= (int)wipeNum;

            objNum.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("剩余次数：") + KingData.Instance.CopyNumber;
            objNum.gameObject.SetActive(true);

            if (btnWipes != null)
            {
                btnWipes.transform.GetChild(0).GetComponent<UILabel>().text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("扫荡{0}次"), KingData.Instance.CopyNumber);
                canWipeNum = (uint)KingData.Instance.CopyNumber;
                // At zero or fewer attempts, the button text becomes the "cannot wipe" text in
                // black.
                if (KingData.Instance.CopyNumber <= 0)
                {
                    btnWipes.transform.GetChild(0).GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("无法扫荡");
                    btnWipes.transform.GetChild(0).GetComponent<UILabel>().color = Color.black;
                }
            }
        }
    }

    /// <summary>
    /// 显示扫荡道具
    /// </summary>
    /// <returns></returns>
    IEnumerator WaitShowItem()
    {

        // Waits 0.2 s unless bShowAll is set, then sets bShow so that UpdateShow adds the next
        // item.
        if (bShowAll)
        {

        }
        else
            yield return new WaitForSeconds(0.2f);

        bShow = true;


    }

    IEnumerator WaitShowExtra()
    {
        // Same timing as WaitShowItem, but sets bExtra so that ShowExtra adds the next extra item.
        if (bShowAll)
        {

        }
        else
            yield return new WaitForSeconds(0.2f);
        bExtra = true;

    }

    /// <summary>
    /// 等待界面实例后刷新关卡信息
    /// </summary>
    /// <returns></returns>
    public static IEnumerator OnAfterLoading()
    {
        // Yields one frame at a time until Awake has set mInstance, then calls RefreshLevelInfo on
        // it.
        while (mInstance == null)
            yield return null;
        mInstance.RefreshLevelInfo();
    }

    public void RefreshLevelInfo()
    {
    }

   

   

    IEnumerator Wait()
    {
        // Waits 0.35 s unless bShowAll is set, then sets listMove for FixedUpdate.
        if (bShowAll)
        {

        }
        else
            yield return new WaitForSeconds(0.35f);
        listMove = true;
    }

    //------------------------------------------------------
    void OnClickGoBack(GameObject button)
    {
        // In copy mode, the empty scene reloads the main scene behind a loading form; anywhere
        // else the form is popped and the king-open request is sent with the copy flag.
        if (KingData.Instance.FlagCopy != 0)
        {
            if (Application.loadedLevelName == "EmptyScene")
            {
                CurrentLevelInfo.GameMode = (byte)LevelGameMode.None;
                SingletonObj<LevelMgr>.Get().LoadLevel("scene/cjtest", "cjtest", null, false, "LoadingForm");

            }
            else
            {
                FormManager.Instance().PopForm();
                VelneVia.Instance.SeedCsKingOpenReq(KingData.Instance.FlagCopy);
            }
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
            ReflashForm();
        }
        else
        {
            // Outside copy mode the action depends on the loaded scene. EmptyScene pops, and
            // reloads the main scene once the form stack is empty; lianmeng_bigmap only pops;
            // cjtest pops. Any other scene loads EmptyScene and pushes the map form that matches
            // the level's game mode.
            if (Application.loadedLevelName == "EmptyScene")
            {
                FormManager.Instance().PopForm();
                if (FormManager.Instance().GetFormStackNum() == 0)
                {
                    CurrentLevelInfo.GameMode = (byte)LevelGameMode.None;
                    SingletonObj<LevelMgr>.Get().LoadLevel("scene/cjtest", "cjtest", null, false, "LoadingForm");
                }
            }
            else if (Application.loadedLevelName == "lianmeng_bigmap")
            {
                FormManager.Instance().PopForm();
            }
            else if (Application.loadedLevelName != "cjtest")
            {
                // Without a config the mode is unknown, so the method returns before the sound and
                // refresh.
                if (levelConfig == null)
                    return;
                if (levelConfig.wGameMode == (ushort)LevelGameMode.TowerBattle)
                {
                    SingletonObj<LevelMgr>.Get().LoadLevel("EmptyScene", false);
                    FormManager.Instance().PushForm("AnabasisForm", true);
                    if (AnabasisForm.Instance != null)
                        AnabasisForm.Instance.ShowAnabasis();
                }
                else if (levelConfig.wGameMode == (ushort)LevelGameMode.Level)
                {
                    SingletonObj<LevelMgr>.Get().LoadLevel("EmptyScene", false);
                    FormManager.Instance().PushForm("LevelMapForm", true);
                    if (LevelMapForm.Instance != null)
                        LevelMapForm.Instance.ShowLevelMap(0, ResDataSingleton<LevelDataManager>.Instance().IsSelect);
                }
            }
            else
                FormManager.Instance().PopForm();

            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
            ReflashForm();
        }
    }

    public void ReflashForm()
    {
        // Refreshes whichever of the world map or compose forms is on top after this form closes.
        if (FormManager.Instance().IsTopmostFormByType(FormType.FORM_TYPE_WORLDMAP))
        {
            LevelMapForm.Instance.ReflashPlayerInfo();
        }

        if (FormManager.Instance().IsTopmostFormByType(FormType.FORM_TYPE_COMPOSE))
        {
            TowerDetailForm.Instance.UpdateTowerEquip(true);
        }
    }

    //------------------------------------------------------
    void FixedUpdate()
    {
        // Runs the row and item steps before the scroll step in every fixed step.
        UpdateShow();
        ShowExtra();
        if (listMove)
        {
            // The first two scroll requests (the one from OnWipeRes and the one after row 1) do
            // not scroll; they only raise moveIndex and ask for the next row.
            if (moveIndex < 2)
            {
                moveIndex++;
                listMove = false;
                bMove = true;
                return;
            }

            // From the third request on, the list rises by moveRang / 10 per step; for example
            // moveRang 160 gives 16 units per step.
            moveNum++;
            posY += moveRang / 10;
            objReword.transform.localPosition = new Vector3(0, posY, 0);

        }
        // After 10 steps the list has moved a full moveRang, so scrolling stops and the next row
        // is requested.
        if (moveNum >= 10)
        {
            moveIndex++;
            moveNum = 0;
            listMove = false;
            bMove = true;
        }
    }

    protected override void Update()
    {
        base.Update();
        // The escape key closes the wipe panel when it is open, and otherwise acts as the back
        // button.
        if (FormManager.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            if (NGUITools.GetActive(wipeInfo))
            {
                OnClickWipeClose(null);
            }
            else
            OnClickGoBack(null);
        }

    }

    void UpdateShow()
    {
        // Idle unless a reveal is in progress.
        if (bMoveDone)
            return;
        // A row request resets showNum, so both the next battle row and the extra row start from
        // item 0.
        if (bMove)
        {
            showNum = 0;
            bMove = false;
            // Once every battle row exists, the template row itself becomes the extra-reward row
            // below them, with exp and gold hidden, and the reveal ends with WaitShowExtra.
            if (showIndex >= wipeDataList.bCnt)
            {
                bMoveDone = true;
                bShow = false;

                StartCoroutine(WaitShowExtra());
                // Placed one moveRang below the last row; for example wipeDataPosY -160 and
                // moveRang 160 give y = -320.
                rewordDate.transform.localPosition = new Vector3(0, wipeDataPosY - moveRang, 0);
                wipeDataPosY -= moveRang;
                rewordDate.SetActive(true);
                rewordDate.transform.FindChild("info/index").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("额外奖励");
                rewordDate.transform.FindChild("info/exp").gameObject.SetActive(false);
                rewordDate.transform.FindChild("info/exp").GetComponent<UILabel>().text = "+" + levelConfig.RewardExp;
                rewordDate.transform.FindChild("info/money").gameObject.SetActive(false);
                rewordDate.transform.FindChild("info/money").GetComponent<UILabel>().text = "+" + levelConfig.RewardGold;
                rewordDate.transform.FindChild("info").gameObject.SetActive(true);
                itemObj = rewordDate.transform.FindChild("items").gameObject;
                rewordDate.transform.FindChild("ItemTips").gameObject.SetActive(false);
                return;
            }

            // Each battle row is a clone of the template. The first row is placed at y = 0,
            // because moveRang is still 0 at that point.
            wipedata = Instantiate(rewordDate) as GameObject;

            wipedata.name = showIndex + "";
            wipedata.transform.parent = rewordDate.transform.parent;
            wipedata.transform.localRotation = Quaternion.Euler(Vector3.zero);
            wipedata.transform.localScale = Vector3.one;
            wipedata.transform.localPosition = new Vector3(0, wipeDataPosY - moveRang, 0);
            wipeDataPosY -= moveRang;
            wipedata.SetActive(true);

            wipedata.transform.FindChild("info/index").GetComponent<UILabel>().text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("第{0}战"), showIndex + 1);
            wipedata.transform.FindChild("info/exp").gameObject.SetActive(true);
            wipedata.transform.FindChild("info/exp").GetComponent<UILabel>().text = "+" + levelConfig.RewardExp;
            wipedata.transform.FindChild("info/money").gameObject.SetActive(true);
            wipedata.transform.FindChild("info/money").GetComponent<UILabel>().text = "+" + levelConfig.RewardGold;
            wipedata.transform.FindChild("info").gameObject.SetActive(true);
            itemObj = wipedata.transform.FindChild("items").gameObject;
            wipedata.transform.FindChild("ItemTips").gameObject.SetActive(false);
            // showIndex is raised before the items are shown, so the current row's drops are
            // astDropInfo[showIndex - 1].
            showIndex++;
            StartCoroutine(WaitShowItem());
        }

        if (bShow)
        {
            if (itemObj == null)
                return;

            // A row with no drops shows its "ItemTips" note instead of items.
            if (wipeDataList.astDropInfo[showIndex - 1].bCnt < 1)
            {
                itemObj.transform.parent.FindChild("ItemTips").gameObject.SetActive(true);
            }
            // When the row is full, its height is computed with integer division: showNum 3 gives
            // (2/5)*95+160 = 160, showNum 7 gives 1*95+160 = 255, and showNum 0 gives 160 because
            // -1/5 truncates to 0.
            if (showNum >= wipeDataList.astDropInfo[showIndex - 1].bCnt)
            {
                bShow = false;
                moveRang = (showNum - 1)/5*95 + 160;
                StartCoroutine(Wait());
                return;

            }
            if (wipeDataList.astDropInfo[showIndex - 1].bCnt > 0)
            {
                uint itemId = wipeDataList.astDropInfo[showIndex - 1].astDropItems[showNum].dwItemID;
                uint itemLv = wipeDataList.astDropInfo[showIndex - 1].astDropItems[showNum].bLevel;
                uint itemNum = (uint)wipeDataList.astDropInfo[showIndex - 1].astDropItems[showNum].iItemCnt;


                GameObject go = NGUITools.AddChild(itemObj);
                go.name = itemId.ToString();
                go.transform.localPosition = new Vector3((showNum % 5) * 90 , (showNum / 5) * -95, 0);
                go.transform.localScale = Vector3.one * 0.84f;

                ItemCell tempItem = new ItemCell((ushort)itemId, (ushort)itemNum, itemLv, 0, PkgCS.ITEM_TYPE.ITEM_TYPE_NONE);

                wipeItem = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(go, Vector3.zero, 1, true, false, false);
                wipeItem.SetInfo(tempItem);

                // Each new slot plays the "saodang" clip loaded from Resources as its entry
                // animation.
                AnimationClip clip = Resources.Load("UIAnimation/saodang", typeof(AnimationClip)) as AnimationClip;
                Animation anim = wipeItem.gameObject.AddComponent<Animation>();
                anim.AddClip(clip, "saodang");
                anim.clip = clip;
                anim.Play();
            }
            // One item is added per bShow, and WaitShowItem schedules the next one.
            showNum++;
            bShow = false;
            StartCoroutine(WaitShowItem());
        }
    }


    void ShowExtra()
    {
        if (bExtra)
        {
            if (itemObj == null)
                return;
            // Stops at the reply's extra count or after 5 items, then shows the panel title.
            if (showNum >= wipeDataList.stDropExtInfo.bCnt || showNum > 4)
            {
                bExtra = false;
                wipeInfo.transform.FindChild("info/title").gameObject.SetActive(true);
                return;
            }

            uint itemId = wipeDataList.stDropExtInfo.astDropItems[showNum].dwItemID;
            uint itemLv = wipeDataList.stDropExtInfo.astDropItems[showNum].bLevel;
            uint itemNum = (uint)wipeDataList.stDropExtInfo.astDropItems[showNum].iItemCnt;


            GameObject go = NGUITools.AddChild(itemObj);
            go.name = itemId.ToString();
            // Only indices 0 to 4 reach this line, so every extra item sits on a single line with
            // x from 0 to 360.
            go.transform.localPosition = new Vector3((showNum % 5) * 90, (showNum / 5) * 95, 0);
            go.transform.localScale = Vector3.one * 0.84f;

            ItemCell tempItem = new ItemCell((ushort)itemId, (ushort)itemNum, itemLv, 0, PkgCS.ITEM_TYPE.ITEM_TYPE_NONE);

            wipeItem = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(go, Vector3.zero, 1, true, false, false);
            wipeItem.SetInfo(tempItem);

            AnimationClip clip = Resources.Load("UIAnimation/saodang", typeof(AnimationClip)) as AnimationClip;
            Animation anim = wipeItem.gameObject.AddComponent<Animation>();
            anim.AddClip(clip, "saodang");
            anim.clip = clip;
            anim.Play();
            showNum++;
            bExtra = false;
            StartCoroutine(WaitShowExtra());
        }
    }

    private void PushTipForPurchaseHeart()
    {
        // A null result means no stamina purchase is available. The prompt then offers to open the
        // daily task form instead.
        PkgCS.VIPShopDiamondData data = PlayerVipInfo.GetBuyGoodsData(PkgCS.VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_BUYHEART);

        if (data == null)
        {
            string tips = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("体力不足,但您已经达到体力购买次数上限，请升级VIP");
            MessageBoxManager.Instance.PopMsgBox("", tips, "取消", null, "确定", (box) =>
            {
                Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PushForm("TaskForm", true);
                TaskForm.Instance.ShowTask(TASK_TYPE.TASK_TYPE_DALIY);
            });
        }
        else
        {
            // The purchase count shown is iUseNum - 1, replaced by 1 when negative; for example
            // iUseNum 0 shows 1 and iUseNum 3 shows 2. It is followed by the VIP level's purchase
            // limit.
            string tip = string.Format("花费[465AE1]{0}钻石[-]购买点[465AE1]{1}[-]体力,  是否继续？(购买次数 {2}/{3})",
                                                                    data.iPrice, data.iQuantity, data.iUseNum - 1 < 0 ? 1 : data.iUseNum - 1,
                                                                    ResDataSingleton<VipDataManager>.Instance().getVipPrivilegeTimes(PlayerVipInfo.CurrentVipLv, VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_BUYHEART));
            MessageBoxManager.Instance.PopMsgBox("", tip, "取消", null, "确定", (box) =>
            {
                // Confirming sends the stamina purchase for the returned goods data.
                VipMsg.VipBuyGoodsCommon(data);
            });
        }

    }

    private bool IsNeedPushPurchaseHeartTip()
    {
        // Raises wipeNum to at least 1 and stores it in the field, so the start-level check costs
        // one run or the last wipe count.
        wipeNum = wipeNum > 0 ? wipeNum : 1;

        if (null == levelConfig)
            return false;

        // For example, Power 6 with wipeNum 2 needs 12 hearts; 10 hearts returns true.
        if (levelConfig.Power * wipeNum > PlayerGameInfo.Instance().Heart.HeartNumber)
        {
            return true;
        }

        return false;
    }
}
