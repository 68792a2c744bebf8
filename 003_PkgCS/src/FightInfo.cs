/*
 * Shows the end-of-battle result panel. OnFightEnd stores the wave counts, result and star count
 * from a NormalLevelEndEvent, then hands them to PrepareShowData, which opens either the victory
 * layout or the failure layout. On victory, ShowTowerGainExp fills the tower cards at once and
 * ShowStars reveals stars after 1 s. After 2 s, ShowGainMoneyAndItems sets the reward totals that
 * FixedUpdate counts up and spawns drop slots one by one. It then starts a chain in which
 * ShowDropTower and ShowSummonTowers alternate through the summon popup's callback until the
 * dropped towers are shown, ending in ShowBtn. PvP Dota mode hides the PvE parts and changes the
 * button labels and actions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Info;
using LuaFramework;
using RESINFO;
using UnityEngine;

public class FightInfo : Form
{
    #region Members of UI widget
    //重玩
    private UIButton bt_Replay;

    private GameObject gVictory;
    private GameObject gFailure;
    private GameObject gFailureTween;
    private GameObject gItemInfo;
    private GameObject gTower;
    private GameObject gStar;

    private UILabel lbLevel;
    private UILabel lbExp;
    private UILabel lbMoney;
    private UILabel lbWaveinfo;
    private UISlider expBar;
    private GameObject gBackGround;
    #endregion

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so static callers reach the live form through it and
    /// see null once it is destroyed.
    /// </summary>
    public static FightInfo Instance { get; private set; }

    /// <summary>
    /// Star count copied in OnFightEnd; ShowStars treats star children with an index below it as
    /// earned, so a value of 2 lights the first two children of gStar.
    /// </summary>
    private byte starNum;
    /// <summary>
    /// Target totals for the count-up in FixedUpdate; they stay at their old values until
    /// ShowGainMoneyAndItems reads them from mLevelConfig after its 2 second wait.
    /// </summary>
    private int rewordExp;
    private int rewordMoney;
    /// <summary>
    /// Displayed running values that FixedUpdate raises toward the targets above and clamps at
    /// them.
    /// </summary>
    private float moneyDelta = 0;
    private float expDelta = 0;
    /// <summary>
    /// Config of the current level, looked up in OnOpen; ShowTowerGainExp, ShowGainMoneyAndItems
    /// and EnableVictory read it without a null check, so it has to be found before a result is
    /// shown.
    /// </summary>
    private ResLevelCryptoConfig mLevelConfig;
    #region pve的显示面板
    private GameObject obj_v_pveInfo;           /// pve的部分，胜利显示
    private GameObject obj_f_pvpInfo;            /// pvp的部分，失败显示

    private GameObject obj_f_pveInfo;            /// pve失败时显示的Lbl部分
    #endregion

    #region Button
    private GameObject btn_v_again;
    private GameObject btn_f_again;
    private GameObject btn_f_statistic;

    private GameObject btn_v_ok;
    private GameObject btn_v_Home;
    private GameObject btn_v_statistic;
    private GameObject btn_f_ok;
    private GameObject btn_f_Home;
    #endregion

    #region Data of content
    private GameObject obj_tower;
    private GameObject obj_items;
    private GameObject _towerItem;

    private UIEquipmentSlot itemGrid;

    private int nowBatchIndex;
    private int maxBatchCount;
    /// <summary>
    /// Last result received; OnFightEnd shows it again when the incoming event is not a
    /// NormalLevelEndEvent.
    /// </summary>
    private FightResult result;
    /// <summary>
    /// Tower currently presented by ShowSummonTowers and passed on to the summon popup.
    /// </summary>
    private TowerDataManager.TowerInfo towerInfo;
    /// <summary>
    /// Guard for OnClickChooseLevel so its scene change runs once per showing; OnOpen clears it.
    /// </summary>
    private bool isClickBtn;
    #endregion

    //失败时的三个界面
    private GameObject Upgrade;
    private GameObject Recruit;
    private GameObject Change;

    //PVP结算用的一些控件
    private GameObject objTowerObj;
    private GameObject PvpMap;
    private GameObject ObjPvpRank;
    private UILabel PvpRankOld;
    private UILabel PvpRankNew;
    
    //按钮文字lable
    private UILabel btnVictorLb;
    private UILabel btnFailLb;

    /// <summary>
    /// Becomes true only when the victory button row has finished sliding in; OnOpen resets it to
    /// false.
    /// </summary>
    public bool bShowButton= false;
    /// <summary>
    /// Slot position where dropped towers begin, equal to the number of drop items, so tower slots
    /// line up right after the item slots.
    /// </summary>
    private int _towerStartIndex;
    /// <summary>
    /// Index of the next entry in DropTowers; ShowSummonTowers advances it and ShowDropTower
    /// compares it with the count to decide whether the chain continues.
    /// </summary>
    private int _towerIndex;
    int changeScore = 0;

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_FIGHTINFO;
    }

    #region Unity event
    /// <summary>
    /// Unity Awake message.
    /// </summary>
    private void Awake()
    {
        Instance = this;
        // The replay button is looked up with a null check, wired only when found, and then
        // hidden.
        bt_Replay = Util.Get<UIButton>(transform, "bt_replay");
        if (null != bt_Replay)
        {
            UIEventListener.Get(bt_Replay.gameObject).onClick = Replay;
            NGUITools.SetActive(bt_Replay.gameObject, false);
        }

        // Every lookup from here on dereferences its result directly, so a renamed or missing
        // child in the prefab makes Awake throw.
        gBackGround = transform.FindChild("Bg").gameObject;
        gVictory = transform.FindChild("Victory").gameObject;
        gFailure = transform.FindChild("Fail").gameObject;
        gFailureTween = transform.FindChild("Fail/result").gameObject;
        gItemInfo = transform.Find("Victory/pveinfo/itemInfo").gameObject;
        
        //胜利的时候的按键
        btn_v_again = transform.FindChild("Victory/btn/btn_again").gameObject;
        // Victory and failure layouts each have their own again, home, continue and statistic
        // buttons, routed to the same four handlers; the two modes differ only in which buttons
        // are visible.
        UIEventListener.Get(btn_v_again).onClick = OnClickRestartGame;
        btn_v_Home = transform.FindChild("Victory/btn/btn_home").gameObject;
        UIEventListener.Get(btn_v_Home).onClick = OnClickHome;
        btn_v_ok = transform.FindChild("Victory/btn/btn_goon").gameObject;
        UIEventListener.Get(btn_v_ok).onClick = OnClickChooseLevel;
        btn_v_statistic = transform.FindChild("Victory/btn/btn_statistic").gameObject;
        UIEventListener.Get(btn_v_statistic).onClick = OnClickStatistic;

        //失败时的按键
        btn_f_statistic = transform.FindChild("Fail/pveinfo/btns/btn_statistic").gameObject;
        UIEventListener.Get(btn_f_statistic).onClick = OnClickStatistic;
        btn_f_again = transform.FindChild("Fail/pveinfo/btns/btn_again").gameObject;
        UIEventListener.Get(btn_f_again).onClick = OnClickRestartGame;
        btn_f_ok = transform.FindChild("Fail/pveinfo/btns/btn_goon").gameObject;
        UIEventListener.Get(btn_f_ok).onClick = OnClickChooseLevel;
        btn_f_Home = transform.FindChild("Fail/pveinfo/btns/btn_home").gameObject;
        UIEventListener.Get(btn_f_Home).onClick = OnClickHome;
        
        //塔
        gTower = transform.FindChild("Victory/towerObj/towers/tower").gameObject;
        obj_items = transform.FindChild("Victory/pveinfo/items").gameObject;
        _towerItem = transform.FindChild("Victory/pveinfo/items/Hero").gameObject;
        
        //失败的时候
        lbWaveinfo = transform.FindChild("Fail/pveinfo/lbl_Tips").GetComponent<UILabel>();

        //星星
        gStar = transform.FindChild("Victory/stars").gameObject;
        
        lbLevel = transform.FindChild("Victory/pveinfo/hero/lbl_Level").GetComponent<UILabel>();
        lbExp = transform.FindChild("Victory/pveinfo/hero/lbl_Exp").GetComponent<UILabel>();
        lbMoney = transform.FindChild("Victory/pveinfo/hero/lbl_Money").GetComponent<UILabel>();
        expBar = transform.FindChild("Victory/pveinfo/hero/spr_Expbar").GetComponent<UISlider>();

        obj_v_pveInfo = transform.FindChild("Victory/pveinfo/hero").gameObject;

        // The PvP info block under the failure layout starts hidden, and EnableFailure keeps it
        // hidden.
        obj_f_pvpInfo = transform.FindChild("Fail/pveinfo/pvpInfo").gameObject;
        obj_f_pvpInfo.SetActive(false);
        
        // Same child as lbWaveinfo; EnableFailure clears its text through this reference and then
        // writes the final text through lbWaveinfo.
        obj_f_pveInfo = transform.FindChild("Fail/pveinfo/lbl_Tips").gameObject;

        //塔
        obj_tower = transform.FindChild("Victory/towerObj/towers").gameObject;

        //失败界面上面的按键
        Upgrade = transform.FindChild("Fail/pveinfo/btn_Upgrade").gameObject;
        Recruit = transform.FindChild("Fail/pveinfo/btn_Recruit").gameObject;
        Change = transform.FindChild("Fail/pveinfo/btn_Change").gameObject;
        UIEventListener.Get(Upgrade).onClick = OnClickUpgrade;
        UIEventListener.Get(Recruit).onClick = OnClickRecruit;
        UIEventListener.Get(Change).onClick = OnClickChange;

        //PVP胜利或失败时用的一些控件
        objTowerObj = transform.FindChild("Victory/towerObj").gameObject;
        PvpMap = transform.FindChild("Victory/towerObj/Button").gameObject;
        ObjPvpRank = transform.FindChild("Victory/towerObj/Ranking").gameObject;
        PvpRankOld = transform.FindChild("Victory/towerObj/Ranking/Oldnum").GetComponent<UILabel>();
        PvpRankNew = transform.FindChild("Victory/towerObj/Ranking/Newnum").GetComponent<UILabel>();
        
        // Both layouts and the backdrop start hidden; PrepareShowData turns the backdrop on
        // together with exactly one layout.
        gVictory.SetActive(false);
        gFailure.SetActive(false);
        gBackGround.SetActive(false);

        //继续按钮的lable
        btnVictorLb = Util.Get<UILabel>(transform, "Victory/btn/btn_goon/lbl_goon");
        btnFailLb = Util.Get<UILabel>(transform, "Fail/pveinfo/btns/btn_goon/lbl_failgoon");
    }

    /// <summary>
    /// Unity OnDestroy message.
    /// </summary>
    private void OnDestroy()
    {
        Instance = null;
        itemGrid = null;
    }

    /// <summary>
    /// OnOpen is called before BeginGame
    /// You can do some initial work here
    /// </summary>
    protected override void OnOpen()
    {
        // Resets the per-showing state before a result arrives.
        expDelta = 0;
        isClickBtn = false;
        bShowButton = false;
        gItemInfo.SetActive(false);
        
        // 隐藏星星
        for (int i = 0; i < gStar.transform.childCount; i++)
        {
            // Stars are faded to near-zero alpha rather than deactivated; ShowStars later
            // activates each star and raises its alpha to 1.
            gStar.transform.GetChild(i).GetComponent<UISprite>().alpha = 0.01f;
        }
        
        // check our pvp flag
        if (CurrentLevelInfo.GameMode == BaseLevel.GameMode_Pvp_Dota)
        {
            // In PvP the continue buttons get different captions; the strings are keys resolved
            // through MultiLangDataManager.
            btnVictorLb.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[b]确定");
            btnFailLb.text =  ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[b]退出");
        }
        else
        {
            btnFailLb.text =  ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[b]继续闯关");
            btnVictorLb.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[b]继续闯关");
        }

        // TryGetValue leaves mLevelConfig null when the current level id has no entry.
        ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(CurrentLevelInfo.CurrentLevel, out mLevelConfig);
    }

    /// <summary>
    /// Unity FixedUpdate message.
    /// </summary>
    private void FixedUpdate()
    {
        // There is no count-up in PvP Dota, where EnableVictory hides the PvE reward labels.
        if (CurrentLevelInfo.GameMode == BaseLevel.GameMode_Pvp_Dota)
        {
            return;
        }

        if (rewordExp > expDelta)
        {
            // Each fixed step adds one fiftieth of the target and then clamps, so a reward of 300
            // rises by 6 per step and reads +300 after 50 steps; a reward of 0 never enters this
            // branch.
            expDelta += (float)rewordExp / 50f;
            if (expDelta > rewordExp)
            {
                expDelta = rewordExp;
            }
            lbExp.text = "+" + (int)expDelta;
        }

        if (rewordMoney > moneyDelta)
        {
            // Money follows the same rule independently, so both labels finish after about 50
            // steps whatever their size.
            moneyDelta += (float)rewordMoney / 50f;
            if (moneyDelta > rewordMoney)
            {
                moneyDelta = rewordMoney;
            }
            lbMoney.text = "+" + (int)moneyDelta;
        }
    }
    #endregion

    /// <summary>
    /// Press handler for the drop-item slots wired in ShowGainMoneyAndItems: a press shows the
    /// tooltip just above the slot, and a release hides it.
    /// </summary>
    public void OnPressItem(GameObject button, bool bPress)
    {
        if (bPress)
        {
            Vector3 pos = button.transform.position;
            // The offset is applied to the world position, so 0.35 is in world units, not local UI
            // units.
            pos.y += 0.35f;
            gItemInfo.transform.position = pos;
            gItemInfo.SetActive(true);

            // The tooltip slot is created on the first press and reused afterwards.
            // ShowSummonTowers keeps its tower slots separate, so this field only holds the
            // tooltip slot.
            if (itemGrid == null)
                itemGrid = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(gItemInfo, new Vector3(-113f, 33f), 0.45f, true, false, false);
            {
                foreach (ItemCell item in ResDataSingleton<LevelDataManager>.Instance().DropItems)
                {
                    // Slots are named after item.Index, so the pressed slot's name selects its
                    // drop. If two drops share an index, the first one wins. If none matches, the
                    // tooltip keeps its previous content.
                    if (item.Index.ToString() == button.name)
                    {
                        //生成勾选的表示框
                        itemGrid.gameObject.SetActive(true);
                        // The tooltip slot is refilled on every press with the matching item at a
                        // count of 1.
                        var itemData = SingleObj<ItemMgr>.Inst.GetBaseItemData(item.ItemType, item.Index, 1);
                        itemGrid.SetItemData(itemData);
                        itemGrid.Dirty(true);

                        //item.ItemObj.Name是直接获取的装备名称,item.ItemType和Index获取的都没有说明。
                        gItemInfo.transform.FindChild("Desc").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(item.ItemObj.FunDesc);
                        
                        gItemInfo.transform.FindChild("Info").GetComponent<UILabel>().text = 
                            ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(item.ItemObj.Name) + "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("使用等级:") + item.ItemObj.ConfigInfo.dwUseLevel;
                        // The price is shown as the raw config number, without a language lookup.
                        gItemInfo.transform.FindChild("Money").GetComponent<UILabel>().text = item.ItemObj.ConfigInfo.dwPrice.ToString();

                        break;
                    }
                }
            }
        }
        else
        {
            gItemInfo.SetActive(false);
        }
    }

    #region 显示结果

    /// <summary>
    /// If evt is not a NormalLevelEndEvent, no stored field changes and the previous result, stars
    /// and wave counts are displayed again.
    /// </summary>
    public void OnFightEnd(GameEventBase evt, byte stars)
    {
        NormalLevelEndEvent args = evt as NormalLevelEndEvent;

        if (args != null)
        {
            BaseLevel curLevel = LevelInfoCenter.Instance().levelHandle;
            if (curLevel != null)
            {
                // Marks the level's fight form as ended before the result panel appears.
                curLevel.fightForm.mFightEnd = true;
            }

            nowBatchIndex = args.nowBatchIndex;
            maxBatchCount = args.maxBatchCount;
            result = args.Result;
            starNum = stars;
        }
        PrepareShowData(result);
    }

    private void PrepareShowData(FightResult fightResult)
    {
        // Both layouts are switched off first, so only the one chosen below ends up visible.
        gVictory.SetActive(false);
        gFailure.SetActive(false);
        gBackGround.SetActive(true);
        // Any result other than Result_Success takes the failure path.
        if (FightResult.Result_Success == fightResult)
        {
            EnableVictory(true);
    
            // Tower cards are filled synchronously. Money, items and stars run as coroutines on
            // this component and stop if its GameObject is deactivated.
            ShowTowerGainExp();
            StartCoroutine(ShowGainMoneyAndItems());
            StartCoroutine(ShowStars());
        }
        else
        {
            EnableFailure(true);
        }
    }

    /// <summary>
    /// 处理塔经验部分的显示
    /// </summary>
    private void ShowTowerGainExp()
    {
        // Player level and exp bar are filled only outside PvP; the bar is the current exp as a
        // fraction of LevelUpExp, so 150 of 600 gives 0.25.
        if (CurrentLevelInfo.GameMode != BaseLevel.GameMode_Pvp_Dota)
        {
            lbLevel.text = "Lv" + Singleton<PlayerGameInfo>.Instance().Level.Value;
            expBar.value = Singleton<PlayerGameInfo>.Instance().Exp.Value / (float)Singleton<PlayerGameInfo>.Instance().LevelUpExp;
        }

        int index = 0;
        foreach (uint towerID in CurrentLevelInfo.TowersForBattle)
        {
            TowerCard tower = CardPack.GetOwnedTowerCard(towerID);
            if (tower == null)
            {
                // Towers the player does not own are skipped without using up a position, so the
                // shown cards stay packed together.
                continue;
            }
            // The first card reuses the template gTower itself; later cards are clones spaced 120
            // units apart, so the third shown tower sits at x = 240.
            var towerItem = index == 0 ? gTower : Instantiate(gTower) as GameObject;
            if (null == towerItem)
            {
                return;
            }
            towerItem.transform.parent = gTower.transform.parent;
            towerItem.transform.localRotation = Quaternion.Euler(Vector3.zero);
            towerItem.transform.localScale = Vector3.one;
            towerItem.transform.localPosition = new Vector3(index * 120f, 0f, 0f);

            towerItem.transform.FindChild("Icon").GetComponent<UISprite>().spriteName = tower.GetIconPath();
            towerItem.transform.FindChild("Icon/Frame").GetComponent<UISprite>().spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(tower.EnhanceLevel);
            towerItem.transform.FindChild("Icon/Level").GetComponent<UILabel>().text = tower.Level.ToString();
            // The level's tower exp is divided over every battle tower, owned or not, and
            // truncated, so 100 exp over 3 towers shows +33 on each card.
            towerItem.transform.FindChild("Exp").GetComponent<UILabel>().text = "+" + (int)((float)mLevelConfig.TowerExp / (float)CurrentLevelInfo.TowersForBattle.Count);  //获取该关卡塔得到的经验

            ResTowerInfo towerConfigInfo;
            ResDataSingleton<TowerDataManager>.Instance().TowerConfigInfo.TryGetValue((ushort)tower.ResID, out towerConfigInfo);
            // A missing tower config ends the whole method here, so the remaining towers get no
            // card.
            if (towerConfigInfo == null)
            {
                return;
            }
            // The bar fill is the current exp divided by the exp needed at this tower's level and
            // rank.
            uint exp = ResDataSingleton<TowerDataManager>.Instance().GetTowerLevelUpInfo(tower.Level, towerConfigInfo.dwRank);
            towerItem.transform.FindChild("ExpBar").GetComponent<UISprite>().fillAmount = (float)tower.CurExp / exp;

            //显示已解锁的星星
            UIGrid tmpZuZhangPai = towerItem.transform.FindChild("Stars").GetComponent<UIGrid>();
            for (int i = 0; i < tmpZuZhangPai.transform.childCount; i++)
            {
                // Star children with an index below StarLevel stay active, so StarLevel 3 shows
                // the first three.
                tmpZuZhangPai.transform.GetChild(i).gameObject.SetActive(i < tower.StarLevel);
            }
            tmpZuZhangPai.enabled = true;

            ++index;
        }
    }

    private IEnumerator ShowGainMoneyAndItems()
    {
        // The 2 second wait keeps the reward count-up from starting until after the stars have
        // begun appearing.
        yield return new WaitForSeconds(2f);

        rewordExp = mLevelConfig.RewardExp;
        rewordMoney = mLevelConfig.RewardGold;

        SoundManager.Instance().PlayAudioEffect("common_exp");
        obj_items.SetActive(ResDataSingleton<LevelDataManager>.Instance().DropItems.Count > 0);

        // 如果是pvp就将道具区域清空
        bool bPvp = CurrentLevelInfo.GameMode == BaseLevel.GameMode_Pvp_Dota;
        // The drop area's final visibility follows the mode: hidden in PvP, shown otherwise.
        obj_items.SetActive(!bPvp);

        int index = 0;

        foreach (ItemCell item in ResDataSingleton<LevelDataManager>.Instance().DropItems)
        {
            // Each drop gets a slot 100 units right of the previous one. It stays hidden until its
            // 0.2 s wait ends and then pops in through SetItemTween, so five items take one
            // second.
            UIEquipmentSlot slot = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(obj_items, new Vector3(index * 100, -64f, 0f), 0.9f, true, true, false);
            // The name carries item.Index so that OnPressItem can match a pressed slot to its
            // drop.
            slot.name = item.Index.ToString();
            slot.SetInfo(item.ItemType, item.Index, 1);
            UIEventListener.Get(slot.gameObject).onPress = OnPressItem;
            slot.gameObject.SetActive(false);

            yield return new WaitForSeconds(0.2f);

            SetItemTween(slot.gameObject);

            index++;
        }

        _towerStartIndex = index;

        _towerIndex = 0;
        // Starts the tower chain, or shows the victory buttons at once when there are no dropped
        // towers.
        ShowDropTower();
    }

    /// <summary>
    /// Shows one dropped tower per run: it builds the tower's slot, advances _towerIndex, then
    /// opens the summon popup with ShowDropTower as its callback, so the next tower waits until the
    /// popup reports back.
    /// </summary>
    private IEnumerator ShowSummonTowers()
    {
        yield return new WaitForSeconds(0.2f);
        if (ResDataSingleton<LevelDataManager>.Instance().DropTowers.Count > _towerIndex)
        {
            var towerId = (ushort) ResDataSingleton<LevelDataManager>.Instance().DropTowers[_towerIndex];
            towerInfo = ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo(towerId);

            if (towerInfo == null)
            {
                yield break;
            }

            UIEquipmentSlot towerSlot = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(obj_items, Vector3.zero, 0.9f, true, false, false);
            GameObject equipmentSlot = towerSlot.gameObject;
            if (equipmentSlot != null)
            {
                // Tower slots continue after the items; with 3 items the first tower goes at x =
                // 300 and the second at 400.
                equipmentSlot.transform.localPosition = new Vector3((_towerStartIndex + _towerIndex) * 100, -64f, 0f);
                towerSlot.SetInfo(PkgCS.ITEM_TYPE.ITEM_TYPE_CARD_TOWER, towerId, 1);
                SetItemTween(equipmentSlot);
            }

            // Advanced before the popup opens, so the callback moves on to the next entry.
            _towerIndex++;
            yield return new WaitForSeconds(0.1f);

            //show window
            MonoSingleton<FormManager>.Instance().PushForm("SummonTowerForm", true);
            SummonTowerForm.Instance.ShowSummonResult(towerInfo, ShowDropTower);
        }
    }

    /// <summary>
    /// Loop step of the tower chain. ShowGainMoneyAndItems calls it once, then the summon popup
    /// calls it back, until _towerIndex reaches the number of dropped towers.
    /// </summary>
    private void ShowDropTower()
    {
        if (ResDataSingleton<LevelDataManager>.Instance().DropTowers.Count > _towerIndex)
        {
            StartCoroutine(ShowSummonTowers());
        }
        else
        {
            ShowBtn();
        }
    }

    /// <summary>
    /// Slides in the victory button row, and does nothing if the row's parent has no TweenPosition.
    /// The colliders are switched off during the slide so the buttons ignore clicks. They come back
    /// on in onFinished, together with bShowButton and the tutorial triggers.
    /// </summary>
    private void ShowBtn()
    {
        TweenPosition tween = btn_v_ok.transform.parent.GetComponent<TweenPosition>();

        if (tween != null)
        {
            tween.enabled = true;
            btn_v_ok.GetComponent<BoxCollider>().enabled = false;
            btn_v_again.GetComponent<BoxCollider>().enabled = false;
            btn_v_Home.GetComponent<BoxCollider>().enabled = false;

            EventDelegate.Add(tween.onFinished, delegate
            {
                btn_v_ok.GetComponent<BoxCollider>().enabled = true;
                btn_v_again.GetComponent<BoxCollider>().enabled = true;
                btn_v_Home.GetComponent<BoxCollider>().enabled = true;

                bShowButton = true;
                // The Lua tutorial system is told about the tower-upgrade and show-button events,
                // tagged with this form's type.
                MonoSingleton<LuaManager>.Instance().TriggerTutorial((int)EventType.EventType_TowerUpgrad, (int)GetFormType(), 0);
                MonoSingleton<LuaManager>.Instance().TriggerTutorial((int)EventType.EventType_ShowButton, (int)GetFormType(), 0);
            });
        }
    }

    /// <summary>
    /// Activates the object and scales it from 1.5 down to 0.9 over 0.05 s for a quick pop.
    /// ResetToBeginning makes the tween start from the from value even if it has already run.
    /// </summary>
    private static void SetItemTween(GameObject obj)
    {
        obj.SetActive(true);

        //动画：显示被点击UI的大小变化
        TweenScale tween = TweenScale.Begin(obj, 0.05f, new Vector3(0.9f, 0.9f, 0.9f));
        tween.from = new Vector3(1.5f, 1.5f, 1.5f);
        tween.ResetToBeginning();
        tween.enabled = true;
    }

    /// <summary>
    /// 显示星星效果
    /// </summary>
    private IEnumerator ShowStars()
    {
        yield return new WaitForSeconds(1f);

        for (int i = 0; i < gStar.transform.childCount; i++)
        {
            GameObject star = gStar.transform.GetChild(i).gameObject;
            star.SetActive(true);
            float time = 0.3f;

            if (i < starNum)
            {
                star.GetComponent<UISprite>().color = Color.white;
                // Earned stars need a ParticleSystem on their first child.
                var parm = star.transform.GetChild(0).GetComponent<ParticleSystem>();
                parm.Play();
                SoundManager.Instance().PlayAudioEffect("battle_star_1");
            }
            else
            {
                star.GetComponent<UISprite>().color = Color.black;
            }

            yield return new WaitForSeconds(time);

            star.GetComponent<UISprite>().alpha = 1;
        }
    }
    #endregion

    #region 控制显示（胜利或失败）

    /// <summary>
    /// Lays out the victory panel by mode. When enabling, PvE-only parts are hidden in PvP and the
    /// tower row is moved up by 14. The button set is chosen by the level config's mode first and
    /// by PvP second.
    /// </summary>
    private void EnableVictory(bool bEnable)
    {
        //pvp特殊处理
        bool bPvp = CurrentLevelInfo.GameMode == BaseLevel.GameMode_Pvp_Dota;

        if (bEnable)
        {
            obj_v_pveInfo.SetActive(!bPvp);
            btn_v_again.SetActive(!bPvp);
            gStar.gameObject.SetActive(!bPvp);
            obj_items.SetActive(!bPvp);

            // 修改塔对象的位置
            if (bPvp)
            {
                obj_tower.transform.localPosition = new Vector3(0f, 14f, 0f);
            }
            else
            {
                obj_tower.transform.localPosition = new Vector3(0f, 0f, 0f);
            }
        }

        gFailure.SetActive(false);

        gVictory.SetActive(bEnable);

        // Anabasis is tested on mLevelConfig while PvP uses CurrentLevelInfo.GameMode; if both
        // hold, the Anabasis branch wins.
        if (mLevelConfig.wGameMode == BaseLevel.GameMode_Anabasis)
        {
            btn_v_again.SetActive(false);
            btn_v_Home.SetActive(true);

            btn_v_statistic.SetActive(false);
        }
        // pvp
        else if (bPvp)
        {
            btn_v_again.SetActive(false);
            btn_v_Home.SetActive(false);
            btn_v_statistic.SetActive(true);
            // The map icon and description come from the config of the map fought on; the byte
            // fields are decoded from UTF-8 before use.
            ResDotaPvPMapConfig mapConfigInfo = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapConfigById(ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpMapIdCombat);
            PvpMap.SetActive(true);
            ObjPvpRank.SetActive(true);
            objTowerObj.GetComponent<TweenPosition>().to = new Vector3(35f, 48f, 0f);
            PvpMap.transform.FindChild("Sprite").GetComponent<UISprite>().spriteName = StringUtility.UTF8BytesToString(mapConfigInfo.szIconName);
            PvpMap.transform.FindChild("lbl_zhandouli").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(mapConfigInfo.szDescription));
           
            PkgCS.EndCombatRes endRes = ResDataSingleton<PvpDotaDataMgr>.Instance().EndRes;
            NGUITools.SetActive(ObjPvpRank, true);
            // Without end-of-combat data, the old rank label keeps whatever text it had.
            if (endRes != null)
                PvpRankOld.text = endRes.dwNowRanking.ToString();

            // The rank gain is shown only when dwHighestRanking exceeds dwNowRanking; values of
            // 120 and 95 show 25 inside an NGUI colour tag.
            if(endRes != null && endRes.dwHighestRanking > endRes.dwNowRanking)
            {
                NGUITools.SetActive(PvpRankNew.gameObject, true);
                PvpRankNew.text = "[52ff00]" + ((int)(endRes.dwHighestRanking - endRes.dwNowRanking)).ToString() + "[-])";
            }
        }
        else
        {
            btn_v_again.SetActive(true);
            btn_v_Home.SetActive(true);
            btn_v_statistic.SetActive(false);
        }
        
        // Buttons were toggled above, so the grid is asked to reposition and close the gaps.
        btn_v_ok.transform.parent.GetComponent<UIGrid>().repositionNow = true;
    }

    /// <summary>
    /// In PvP the map-change and statistics buttons show and again/home hide; in PvE it is the
    /// other way round.
    /// </summary>
    private void EnableFailure(bool bEnable)
    {
        bool bPvp = CurrentLevelInfo.GameMode == BaseLevel.GameMode_Pvp_Dota;

        if (bEnable)
        {
            Change.SetActive(bPvp);
            obj_f_pveInfo.SetActive(!bPvp);

            // 隐藏lable
            obj_f_pveInfo.GetComponent<UILabel>().text = "";

            obj_f_pvpInfo.SetActive(false);
            btn_f_again.SetActive(!bPvp);
            btn_f_statistic.SetActive(bPvp);
            btn_f_Home.SetActive(!bPvp);
        }

        gVictory.SetActive(false);

        gFailure.SetActive(bEnable);

        if (!bPvp)
        {
            // Shows the waves cleared as nowBatchIndex - 1 out of maxBatchCount, so reaching wave
            // 4 of 10 reads 3/10.
            lbWaveinfo.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("本关已消灭{0}/{1} 波怪物，请再接再厉！"), nowBatchIndex - 1, maxBatchCount);
        }
        else
        {
            // In PvP the tips label hidden above is shown again and carries a general
            // encouragement instead of wave counts.
            NGUITools.SetActive(obj_f_pveInfo, true);
            lbWaveinfo.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("让自己变得更强大吧，再接再厉！");
        }
        btn_f_ok.transform.parent.GetComponent<UIGrid>().repositionNow = true;

        // When the failure panel's slide-in finishes, the tower-upgrade tutorial is triggered.
        TweenPosition tween = gFailureTween.GetComponent<TweenPosition>();
        EventDelegate.Add(tween.onFinished, () =>
         MonoSingleton<LuaManager>.Instance().TriggerTutorial((int)EventType.EventType_TowerUpgrad, (int)GetFormType(), 0));
    }

    #endregion

    /// <summary>
    /// Leaves the result screen. A nonzero KingData.FlagCopy sends an open request with that value
    /// and returns before the isClickBtn guard, so that path runs on every click.
    /// </summary>
    private void OnClickChooseLevel(GameObject button)
    {
        // 检查是否中止教学
        MonoSingleton<LuaManager>.Instance().EndTutorial();

        if (KingData.Instance.FlagCopy != 0)
        {
            VelneVia.Instance.SeedCsKingOpenReq(KingData.Instance.FlagCopy);
            SoundManager.Instance().PlayAudioEffect("common_back");
            return;
        }

        if (isClickBtn)
        {
            return;
        }

        // Set before any scene change, so repeated clicks do nothing until OnOpen runs again.
        isClickBtn = true;
        
        // 选关卡功能暂时不实现 直接跳转到下一关
        if (CurrentLevelInfo.CurrentLevel < 3 &&
            SingleObj<ConversationManager>.Inst.isEnterNewGuide)
        {
            // During the new-player guide, levels below 3 go straight to the next level id, so
            // level 2 leads to level 3.
            MonoSingleton<GamePlayState>.Instance().EnterLevelGame(
                (ushort)(CurrentLevelInfo.CurrentLevel + 1));
        }
        else
        {
            // Restores normal time speed and clears and stops the game event queue before leaving
            // the level.
            Time.timeScale = 1;
            SingletonObj<GameEventMgr>.Get().ClearEvent();
            SingletonObj<GameEventMgr>.Get().Start = false;
            // Inside the cjtest scene nothing else happens apart from the click sound.
            if (Application.loadedLevelName != "cjtest")
            {
                ResLevelCryptoConfig configInfo;
                ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(CurrentLevelInfo.CurrentLevel, out configInfo);

                // Normal levels return to the level map in EmptyScene, opened at the level's
                // difficulty.
                if (configInfo != null && configInfo.wGameMode == (int)GameMode.Normal)
                {
                    if (Application.loadedLevelName != "EmptyScene")
                    {
                        SingletonObj<LevelMgr>.Get().LoadLevel("EmptyScene", false);
                    }
                    MonoSingleton<FormManager>.Instance().PushForm("LevelMapForm", true);
                    if (LevelMapForm.Instance != null)
                    {
                        LevelMapForm.Instance.ChangeToModel(CurrentLevelInfo.Config.Difficulty);
                        LevelMapForm.Instance.ShowLevelMap(0, false);
                    }
                }
                else
                {
                    // For other modes: already in EmptyScene leads to the main city. Otherwise PvP
                    // Dota and Anabasis return to their own forms, and any other mode, or a
                    // missing config, does nothing further.
                    if (Application.loadedLevelName == "EmptyScene")
                    {
                        CurrentLevelInfo.GameMode = (int)MapGameMode.MainCity;
                        SingletonObj<LevelMgr>.Get().LoadLevel("scene/cjtest", "cjtest", null, false, "LoadingForm");
                    }
                    else
                    {
                        if (configInfo != null && configInfo.wGameMode == BaseLevel.GameMode_Pvp_Dota)
                        {
                            SingletonObj<LevelMgr>.Get().LoadLevel("EmptyScene", false);
                            PvpDotaForm.PopPvpDotaForm();
                        }
                        else if (configInfo != null && configInfo.wGameMode == BaseLevel.GameMode_Anabasis)
                        {
                            SingletonObj<LevelMgr>.Get().LoadLevel("EmptyScene", false);
                            MonoSingleton<FormManager>.Instance().PushForm("AnabasisForm", true);
                            if (AnabasisForm.Instance != null)
                            {
                                AnabasisForm.Instance.ShowAnabasis();
                            }
                        }
                    }
                }
            }
            SoundManager.Instance().PlayAudioEffect("common_button");
        }
    }

    /// <summary>
    /// Pops one PvP pre-battle form if it is on top, then pushes PvpSettleForm and passes it the
    /// result and score.
    /// </summary>
    public static void ShowPvpSettleForm(FightResult rlt, int score)
    {
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByName("PvpTowerSelect") ||
            MonoSingleton<FormManager>.Instance().IsTopmostFormByName("PvpMatchForm") ||
            MonoSingleton<FormManager>.Instance().IsTopmostFormByName("PvpLoadingForm"))
        {
            MonoSingleton<FormManager>.Instance().PopForm();
        }

        PvpSettleForm form = (PvpSettleForm)MonoSingleton<FormManager>.Instance().PushForm("PvpSettleForm", true);
        form.showResult(rlt, score);       
    }

    #region 桌面
    /// <summary>
    /// Ends any tutorial, sets the map mode to main city and loads cjtest behind LoadingForm.
    /// </summary>
    private void OnClickHome(GameObject button)
    {
        SoundManager.Instance().PlayAudioEffect("common_button");

        MonoSingleton<LuaManager>.Instance().EndTutorial();

        CurrentLevelInfo.GameMode = (int)MapGameMode.MainCity;
        SingletonObj<LevelMgr>.Get().LoadLevel("scene/cjtest", "cjtest", null, false, "LoadingForm");
    }
    #endregion

    private void OnClickStatistic(GameObject btn)
    {
        SoundManager.Instance().PlayAudioEffect("common_button");
        // Works only in PvP Dota and only when both level handles are PVPDotaLevel; then hero
        // damage data for both sides goes to the statistics form.
        if (CurrentLevelInfo.GameMode != BaseLevel.GameMode_Pvp_Dota) return;
        var level1 = LevelInfoCenter.Instance().levelHandle as PVPDotaLevel;//自己
        var level2 = LevelInfoCenter.Instance().extlevelHandle as PVPDotaLevel;//对方
        if (level1 == null || level2 == null) return;
        MonoSingleton<FormManager>.Instance().PushForm("PvpDotaStatisticsForm", true);
        PvpDotaStatisticsForm.Instance.SetDatas(level1.GetHeroDamageDatas(), level2.GetHeroDamageDatas());
    }

    #region 重新开始游戏

    private void OnClickRestartGame(GameObject button)
    {
        // With a nonzero FlagCopy, CopyNumber is lowered by one before the prepare form reopens
        // for the same level.
        if (KingData.Instance.FlagCopy != 0)
        {
            KingData.Instance.CopyNumber = KingData.Instance.CopyNumber - 1;
        }

        SoundManager.Instance().PlayAudioEffect("common_button");

        MonoSingleton<FormManager>.Instance().PushForm("LevelPrepare", true);
        LevelPrepareForm.Instance.ShowLevelForm(CurrentLevelInfo.CurrentLevel);
    }
    #endregion

    #region 录像回放
    /// <summary>
    /// Hands control to ReplayMgr; the button wired to this is hidden in Awake.
    /// </summary>
    private void Replay(GameObject btn)
    {
        MonoSingleton<ReplayMgr>.Instance().Replay();
    }
    #endregion

    /// <summary>
    /// The setter only replaces the reference; the click handler wired in Awake stays on the
    /// original object.
    /// </summary>
    public GameObject m_Btn_v_again
    {
        get { return btn_v_again; }
        set { btn_v_again = value; }
    }

    public GameObject m_Btn_f_again
    {
        get { return btn_f_again; }
        set { btn_f_again = value; }
    }

    #region 失败界面相关点击事件
    /// <summary>
    /// Each failure-screen shortcut plays the click sound and pushes another form on top of this
    /// one.
    /// </summary>
    private void OnClickUpgrade(GameObject btn)
    {
        SoundManager.Instance().PlayAudioEffect("common_button");
        MonoSingleton<FormManager>.Instance().PushForm("TowerBagForm", true);
    }

    private void OnClickRecruit(GameObject btn)
    {
        SoundManager.Instance().PlayAudioEffect("common_button");
        MonoSingleton<FormManager>.Instance().PushForm("LotteryForm", true);
        Assets.Scripts.UI.LotteryForm.Instance.ShowLotteryInfo();
    }

    private void OnClickChange(GameObject btn)
    {
        SoundManager.Instance().PlayAudioEffect("common_button");
        MonoSingleton<FormManager>.Instance().PushForm("MapDetailForm", true);
        // Opens the map details for the player's defending PvP map.
        MapDetailForm.Instance.SetShowMapId(ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpMapIdDefend);
    }
    #endregion
}
