/*
 * Drives the top-bar HUD: the player's power (hearts) and resource counts, a return button, and a
 * collapsible menu of four buttons with red-dot markers. Awake finds the child objects by fixed
 * hierarchy paths, adds a CoinController to each resource cell and wires the click handlers.
 * OnEnable refreshes the display and subscribes to game events, and OnDisable removes the same
 * handlers. Resource changes go through RefreshCoin, which asks each CoinController for its
 * pending change and then either flies the gain out of an ore building through DoOreResFly or
 * updates the label in place. SetFlyRes plays a separate multi-step fly animation toward a
 * resource icon, and the static init property exposes the most recently awakened instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using PkgCS;
using UnityEngine;
using RESOURCE = PkgCS.ITEM_TYPE;


/// <summary>
/// 快捷栏
/// </summary>
public class ShortcutForm : Form
{
    /// <summary>
    /// Set in Awake and never cleared here, so it stays null until the first Awake and then points
    /// at the last instance that woke.
    /// </summary>
    private static ShortcutForm _shortcutform = null;

    private UnityEngine.GameObject btn_Retrun;
    private UnityEngine.GameObject btn_Menu;
    private UnityEngine.GameObject gMenuList;
    private UnityEngine.GameObject btn_Menu1;
    private UnityEngine.GameObject btn_Menu2;
    private UnityEngine.GameObject btn_Menu3;
    private UnityEngine.GameObject btn_Menu4;
    private UnityEngine.GameObject btn_bg;
    private UILabel lbl_Power;
    private UILabel lbl_Diamonds;
    private UILabel lbl_Money;
    private UILabel lbl_Wood;
    private UILabel lbl_Iron;
    private UILabel lbl_Crystal;
    private UILabel lbl_Food;
    /// <summary>
    /// Awake assigns these four public cells from the hierarchy, so any value set before Awake is
    /// replaced. RefreshResourceIcon then shows or hides them by unlock state.
    /// </summary>
    public UnityEngine.GameObject btn_Wood;
    public UnityEngine.GameObject btn_Iron;
    public UnityEngine.GameObject btn_Crystal;
    public UnityEngine.GameObject btn_Food;
    /// <summary>
    /// Stored by Init and invoked by OnClickReturn. A null callback also hides the return button
    /// and the menu background.
    /// </summary>
    private RetrunCallBack callBack;
    private UISprite mWoodIcon;
    private UISprite mIronIcon;
    private UISprite mCryIcon;
    private UISprite mMoneyIcon;
    private UISprite mFoodIcon;
    private UISprite mDiamonds;

    /// <summary>
    /// Read-only accessors that hand the objects cached in Awake to other code; they return null
    /// before Awake has run.
    /// </summary>
    public UnityEngine.GameObject pbtn_Menu
    {
        get { return btn_Menu; }
    }

    public UnityEngine.GameObject pgMenuList
    {
        get { return gMenuList; }
    }

    public UnityEngine.GameObject pbtn_Menu2
    {
        get { return btn_Menu2; }
    }

    public UISprite pmWoodIcon
    {
        get { return mWoodIcon; }
    }

    public UISprite pmIronIcon
    {
        get { return mIronIcon; }
    }

    public UISprite pmCryIcon
    {
        get { return mCryIcon; }
    }

    public UISprite pmMoneyIcon
    {
        get { return mMoneyIcon; }
    }

    public UISprite pmFoodIcon
    {
        get { return mFoodIcon; }
    }

    public UISprite pmDiamonds
    {
        get { return mDiamonds; }
    }

    public UILabel plbl_Power
    {
        get { return lbl_Power; }
    }

    public UILabel plbl_Diamonds
    {
        get { return lbl_Diamonds; }
    }

    public UILabel plbl_Money
    {
        get { return lbl_Money; }
    }

    public UILabel plbl_Wood
    {
        get { return lbl_Wood; }
    }

    public UILabel plbl_Iron
    {
        get { return lbl_Iron; }
    }

    public UILabel plbl_Crystal
    {
        get { return lbl_Crystal; }
    }

    public UILabel plbl_Food
    {
        get { return lbl_Food; }
    }

    /// <summary>
    /// Filled in Awake with six controllers, in the order diamond, money, wood, iron, crystal,
    /// food. Power has no controller, so RefreshCoin never touches it.
    /// </summary>
    private List<CoinController> _myCoinController = new List<CoinController>();

    public static ShortcutForm init
    {
        get
        {
            return _shortcutform;
        }
    }

    private float timeforCancelChangeValueIsTure = 1;
    private float cai_tempTime = 0f;

    /// <summary>
    /// Passed as the first argument to CoinController.RefreshCnt for in-place refreshes, while the
    /// ore-building path always passes true.
    /// </summary>
    public bool NeedFly = false;

    /// <summary>
    /// The setter calls RefreshCoin on every assignment, including false. With false, decreases and
    /// ore-building flies still play and only in-place increases are held back, so setting true at
    /// the end of a batch shows the accumulated increase in a single refresh.
    /// </summary>
    public bool RefreshResLabelRightNow
    {
        get { return _refreshResLabelRightNow; }
        set
        {
            _refreshResLabelRightNow = value;//如果外部有资源在一个功能里改变多次，分别刷新只会刷新最后一次改变的结果，所以外部打开时关闭onGUI里通过帧进行刷新，进行时关闭掉这个帧刷新，最后的结束再打开统一刷新
            RefreshCoin();
        }

    }

    /// <summary>
    /// Defaults to true, so increases are shown as soon as they are detected.
    /// </summary>
    private bool _refreshResLabelRightNow = true;
    /// <summary>
    /// Requires that the position list for this building type exists and is non-empty, which
    /// RefreshCoin checks first. Each call takes the first queued BuildInfo and removes it, so
    /// every detected gain uses up one queued ore building.
    /// </summary>
    private void DoOreResFly(CoinController coinController, BUILDING_TYPE_DEF type, long changeCnt)
    {

        BuildInfo buildInfo = ResDataSingleton<OreMgr>.Instance().GetResPostionList[type][0];
        ResDataSingleton<OreMgr>.Instance().GetResPostionList[type].RemoveAt(0);
        GameObject targetMainCityBuildingGo = SingleObj<CityMgr>.Inst.GetBuildingByPos(buildInfo.Pos);
        var pAddResLabelinfo = new ResLabelFormatCryptoInfo(ResDataSingleton<SkillDataManager>.Instance().GetResLabelFormatDataById(11));//这个界面显示这个资源飞起来用这个的样式
        SingleObj<FlyResMgr>.Inst.ShowLabOnScene(targetMainCityBuildingGo, "+" + changeCnt, pAddResLabelinfo, new Vector3(), false);
        var valueInfo = ResDataSingleton<OreMgr>.Instance().GetOreConfigByTypeAndLevel(buildInfo.Type, buildInfo.Level);
        // For example, an ore output of 250 gives 25 and an output of 9 gives 0, because the
        // fraction is truncated.
        int minusCnt = (int)(valueInfo.dwOutputNum / 10);//插值刷新次数改为10次
        // The building lives in the world camera's space while the coin counter lives in the UI
        // camera's space. The position is projected to the screen with depth zeroed and then
        // unprojected through the UI camera, so the animation starts visually on the building.
        var roleMainCityPos = Camera.main.WorldToScreenPoint(targetMainCityBuildingGo.transform.position);
        roleMainCityPos.z = 0;
        roleMainCityPos = UICamera.mainCamera.ScreenToWorldPoint(roleMainCityPos);
        coinController.RefreshCnt(true, roleMainCityPos, minusCnt);

    }
    /// <summary>
    /// 刷新资源并做变化
    /// </summary>
    private void RefreshCoin()
    {
        // Each controller reports its change since the last refresh. Zero is skipped. A gain is
        // flown out of an ore building whenever one is queued for that resource, and otherwise is
        // refreshed in place only while _refreshResLabelRightNow is true. A loss is always
        // refreshed in place from this form's position.
        foreach (var _myCoin in _myCoinController)
        {
            long changeCnt = _myCoin.ChangeCnt();

            if (0 == changeCnt) continue;

            // BUILDING_TYPE_NONE comes back for resources that no ore building produces, such as
            // diamonds and money in this form, so those gains never take the fly path.
            BUILDING_TYPE_DEF typ = ResDataSingleton<OreMgr>.Instance().GetOreResourceBuildType(_myCoin.MyCoinOrigin.GetItemType());

            if (changeCnt > 0)
            {
                if (typ != BUILDING_TYPE_DEF.BUILDING_TYPE_NONE &&//如果这个资源类型可以从矿点采集
                    ResDataSingleton<OreMgr>.Instance().GetResPostionList.ContainsKey(typ) && ResDataSingleton<OreMgr>.Instance().GetResPostionList[typ].Count > 0)//此为增加的资源并且有矿点能增加这个资源，需要从矿点飞资源
                {
                    DoOreResFly(_myCoin, typ, changeCnt);
                    continue;
                }
                if (_refreshResLabelRightNow)//刷新模式
                {
                    // Uses a fixed 10 as the last argument, while the ore-building path computes
                    // its value from the ore output.
                    _myCoin.RefreshCnt(NeedFly, transform.position, 10);
                }
                continue;
            }

            //资源减少
            _myCoin.RefreshCnt(NeedFly, transform.position, 10);
        }
    }

    /// <summary>
    /// 刷新 右上角资源 飞喽的效果
    /// </summary>
    public void SetFlyRes(uint addNum, uint elementNum, RESOURCE resType, Vector3 pos3D, float duretion = 0.8f)
    {
        // Shows a floating "+addNum" at pos3D first, then picks the target icon, label and current
        // total by resource type. startValue is computed as the current total minus addNum, so the
        // player's stored total must already include the gain. Diamonds and unlisted types,
        // including ITEM_TYPE_BROKENEQUIPMENT, leave the icon and label null and both values 0.
        var pAddResLabelinfo = new ResLabelFormatCryptoInfo(ResDataSingleton<SkillDataManager>.Instance().GetResLabelFormatDataById(11));//这个界面显示这个资源飞起来用这个的样式
        SingleObj<FlyResMgr>.Inst.ShowFlyLab(pos3D, "+" + addNum, pAddResLabelinfo, new Vector3(), false);


        UISprite icon = null;
        UILabel count = null;

        uint finalValue = 0;
        uint startValue = 0;

        switch (resType)
        {
            case RESOURCE.ITEM_TYPE_WOOD:
                icon = mWoodIcon;
                count = lbl_Wood;
                finalValue = PlayerGameInfo.Instance().Wood;
                startValue = finalValue - addNum;
                break;
            case RESOURCE.ITEM_TYPE_GRAIN:
                icon = mFoodIcon;
                count = lbl_Food;
                finalValue = PlayerGameInfo.Instance().Food;
                startValue = finalValue - addNum;
                break;
            case RESOURCE.ITEM_TYPE_IRON:
                icon = mIronIcon;
                count = lbl_Iron;
                finalValue = PlayerGameInfo.Instance().Iron;
                startValue = finalValue - addNum;
                break;
            case RESOURCE.ITEM_TYPE_CRYSTAL:
                icon = mCryIcon;
                count = lbl_Crystal;
                finalValue = PlayerGameInfo.Instance().Crystal;
                startValue = finalValue - addNum;
                break;
            case RESOURCE.ITEM_TYPE_GOLDCOIN:
                icon = mMoneyIcon;
                count = lbl_Money;
                finalValue = PlayerGameInfo.Instance().Money.Value;
                startValue = finalValue - addNum;
                break;
            case RESOURCE.ITEM_TYPE_BROKENEQUIPMENT:
                break;
        }


        // The number of flying pieces is addNum divided by elementNum, floored and clamped to
        // 1..10. For example, 500/100 gives 5, 50/100 gives 0 and becomes 1, and 3000/100 gives 30
        // and becomes 10.
        uint step = (uint)Mathf.FloorToInt((float)addNum / elementNum);
        if (step == 0) step = 1; else if (step > 10) step = 10;

        // Piece i starts 0.2·i seconds late and carries startValue + floor(addNum/step)·i, while
        // the last piece carries finalValue exactly. With start 1000, addNum 500 and step 5, the
        // pieces carry 1000, 1100, 1200, 1300 and then 1500, so the label always ends on the true
        // total.
        for (int i = 0; i < step; i++)
        {
            SingleObj<FlyResMgr>.Inst.SetFlyRes
                (
                i + 1 == step ? finalValue : (uint)(startValue + (uint)((float)addNum * 1 / step) * i),
                pos3D,
                icon,
                Vector3.one,
                duretion,
                i * 0.2f,
                aleryhave =>
                {
                    // count is null for resource types without a case, so their pieces fly without
                    // updating any label.
                    if (null != count)
                    {
                        count.text = StringUtility.GetCoinString(aleryhave);
                    }
                }, ShakeType.ShakeType_Scale
                );
        }

    }

    /// <summary>
    /// Every path below must exist in the prefab, because .gameObject or GetComponent is called
    /// directly on each FindChild result.
    /// </summary>
    void Awake()
    {
        _shortcutform = this;

        Transform mTransform = transform;
        btn_Retrun = mTransform.FindChild("Top/btn_back").gameObject;

        btn_Menu = mTransform.FindChild("Topright/btn_menu").gameObject;
        gMenuList = mTransform.FindChild("Topright/menulist").gameObject;
        btn_Menu1 = mTransform.FindChild("Topright/menulist/grid_menu_list/1btn").gameObject;
        btn_Menu2 = mTransform.FindChild("Topright/menulist/grid_menu_list/2btn").gameObject;
        btn_Menu3 = mTransform.FindChild("Topright/menulist/grid_menu_list/3btn").gameObject;
        btn_Menu4 = mTransform.FindChild("Topright/menulist/grid_menu_list/4btn").gameObject;
        btn_bg = mTransform.FindChild("Topright/menulist/fullBg").gameObject;

        lbl_Power = mTransform.FindChild("Top/grid_Info/1Power/Num").GetComponent<UILabel>();
        lbl_Diamonds = mTransform.FindChild("Top/grid_Info/2Diamond/Num").GetComponent<UILabel>();
        lbl_Money = mTransform.FindChild("Top/grid_Info/3Money/Num").GetComponent<UILabel>();
        lbl_Wood = mTransform.FindChild("Top/grid_Info/4Wood/Num").GetComponent<UILabel>();
        lbl_Iron = mTransform.FindChild("Top/grid_Info/5Iron/Num").GetComponent<UILabel>();
        lbl_Crystal = mTransform.FindChild("Top/grid_Info/6Crystal/Num").GetComponent<UILabel>();
        lbl_Food = mTransform.FindChild("Top/grid_Info/7Food/Num").GetComponent<UILabel>();
        mWoodIcon = mTransform.FindChild("Top/grid_Info/4Wood/Icon")
            .GetComponent<UISprite>();
        mIronIcon = mTransform.FindChild("Top/grid_Info/5Iron/Icon")
           .GetComponent<UISprite>();
        mCryIcon = mTransform.FindChild("Top/grid_Info/6Crystal/Icon")
            .GetComponent<UISprite>();
        mMoneyIcon = mTransform.FindChild("Top/grid_Info/3Money/Icon")
            .GetComponent<UISprite>();
        mFoodIcon = mTransform.FindChild("Top/grid_Info/7Food/Icon")
            .GetComponent<UISprite>();
        mDiamonds = mTransform.FindChild("Top/grid_Info/2Diamond/Icon")
            .GetComponent<UISprite>();



        //增加数字动效
        var mCoinController = mTransform.FindChild("Top/grid_Info/2Diamond").gameObject.AddComponent<CoinController>();
        // Each controller's origin sets the item type that RefreshCoin uses to choose between the
        // ore-building fly and the in-place refresh.
        mCoinController.MyCoinOrigin = new DiamondCoinOrigin();
        _myCoinController.Add(mCoinController);
        mCoinController = mTransform.FindChild("Top/grid_Info/3Money").gameObject.AddComponent<CoinController>();
        mCoinController.MyCoinOrigin = new MoneyCoinOrigin();
        _myCoinController.Add(mCoinController);
        mCoinController = mTransform.FindChild("Top/grid_Info/4Wood").gameObject.AddComponent<CoinController>();
        mCoinController.MyCoinOrigin = new WoodCoinOrigin();
        _myCoinController.Add(mCoinController);
        mCoinController = mTransform.FindChild("Top/grid_Info/5Iron").gameObject.AddComponent<CoinController>();
        mCoinController.MyCoinOrigin = new IronCoinOrigin();
        _myCoinController.Add(mCoinController);
        mCoinController = mTransform.FindChild("Top/grid_Info/6Crystal").gameObject.AddComponent<CoinController>();
        mCoinController.MyCoinOrigin = new CrystalCoinOrigin();
        _myCoinController.Add(mCoinController);
        mCoinController = mTransform.FindChild("Top/grid_Info/7Food").gameObject.AddComponent<CoinController>();
        mCoinController.MyCoinOrigin = new FoodCoinOrigin();
        _myCoinController.Add(mCoinController);

        //点击事件

        UIEventListener.Get(btn_Retrun).onClick = OnClickReturn;
        UIEventListener.Get(btn_Menu).onClick = OnClickMenu;
        // The full-screen background shares the menu button's toggle handler, so tapping outside
        // the open list closes it.
        UIEventListener.Get(btn_bg).onClick = OnClickMenu;

        UIEventListener.Get(btn_Menu1).onClick = OnClickMenu1;
        UIEventListener.Get(btn_Menu2).onClick = OnClickMenu2;
        UIEventListener.Get(btn_Menu3).onClick = OnClickMenu3;
        UIEventListener.Get(btn_Menu4).onClick = OnClickMenu4;

        btn_Wood = mTransform.FindChild("Top/grid_Info/4Wood").gameObject;
        btn_Iron = mTransform.FindChild("Top/grid_Info/5Iron").gameObject;
        btn_Crystal = mTransform.FindChild("Top/grid_Info/6Crystal").gameObject;
        btn_Food = mTransform.FindChild("Top/grid_Info/7Food").gameObject;

        // The power cell gets no CoinController, and its click handler only plays a sound.
        GameObject og = mTransform.FindChild("Top/grid_Info/1Power").gameObject;
        UIEventListener.Get(og).onClick = OnClickAddPower;

        og = mTransform.FindChild("Top/grid_Info/2Diamond").gameObject;
        UIEventListener.Get(og).onClick = OnClickAddDiamonds;

        og = mTransform.FindChild("Top/grid_Info/3Money").gameObject;
        UIEventListener.Get(og).onClick = OnClickAddMoney;

        // All four raw-resource cells open the same storehouse form.
        og = mTransform.FindChild("Top/grid_Info/4Wood").gameObject;
        UIEventListener.Get(og).onClick = OnShowStoreHouse;
        og = mTransform.FindChild("Top/grid_Info/5Iron").gameObject;
        UIEventListener.Get(og).onClick = OnShowStoreHouse;
        og = mTransform.FindChild("Top/grid_Info/6Crystal").gameObject;
        UIEventListener.Get(og).onClick = OnShowStoreHouse;
        og = mTransform.FindChild("Top/grid_Info/7Food").gameObject;
        UIEventListener.Get(og).onClick = OnShowStoreHouse;
    }

    /// <summary>
    /// The menu state and the return/background visibility are applied before the object is
    /// activated, so OnEnable runs against the final layout when the form was inactive.
    /// </summary>
    public void Init(bool bActive, RetrunCallBack call)
    {
        callBack = call;

        MenuListShow(bActive);

        if (null == call)
        {
            btn_Retrun.SetActive(false);
            btn_bg.SetActive(false);
        }
        else
        {
            btn_Retrun.SetActive(true);
            btn_bg.SetActive(true);
        }
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Shows or hides the whole parent of the menu list, which includes the menu button as well as
    /// the list.
    /// </summary>
    public void RightEnable(bool bEnable)
    {
        this.gMenuList.transform.parent.gameObject.SetActive(bEnable);
    }

    /// <summary>
    /// Refreshes without the unlock effect, rebuilds the labels and red dots, and then subscribes.
    /// Each handler added here is removed in OnDisable, so handlers do not pile up across enable
    /// cycles. The apply-list request is sent only for gang members with a nonzero title, and its
    /// answer comes back through OnCheckMyGangApplyList.
    /// </summary>
    void OnEnable()
    {
        RefreshResourceIcon(false);
        RefreshPlayerGameInfo();

        SetMenuReddot(btn_Menu2.gameObject, false);

        RefreshTaskRedTog();
        RefreshTowerBagState();

        TaskInfo.TaskUpdateDelg += RefreshTaskRedTog;
        PlayerGameInfo.Instance().onAttrDataChanged += OnPlayerAttrChanged;
        ResDataSingleton<OreMgr>.Instance().OnMainCityLevelChange += RefreshResourceIcon;

        CardPack.CardStrengthenResultDelg += OnTowerProChange;
        CardPack.CardEnhanceResultDelg += OnTowerProChange;
        ItemMgr.Inst.OnBagItemsChange += RefreshTowerBagState;
        CardPack.MultiCardsUpdateDelg += RefreshTowerBagState;

        GangInfo.GangWorshipDelegate += OnGangWorshipDelegate;
        GangInfo.RefreshNewApplicantsDelegate += OnCheckMyGangApplyList;

        if (GangInfo.GangId != 0) //已入帮
        {
            if (GangInfo.GangTitle != 0)//只有副帮主以上才有权限看到该按钮
            {
                GangInfo.RequestGangApplyList();
            }
        }

    }

    void OnDisable()
    {
        TaskInfo.TaskUpdateDelg -= RefreshTaskRedTog;
        PlayerGameInfo.Instance().onAttrDataChanged -= OnPlayerAttrChanged;
        ResDataSingleton<OreMgr>.Instance().OnMainCityLevelChange -= RefreshResourceIcon;

        CardPack.CardStrengthenResultDelg -= OnTowerProChange;
        CardPack.CardEnhanceResultDelg -= OnTowerProChange;
        ItemMgr.Inst.OnBagItemsChange -= RefreshTowerBagState;
        CardPack.MultiCardsUpdateDelg -= RefreshTowerBagState;


        GangInfo.RefreshNewApplicantsDelegate -= OnCheckMyGangApplyList;
        GangInfo.GangWorshipDelegate -= OnGangWorshipDelegate;
    }


    private void OnGangWorshipDelegate(GANG_WORSHIP_TYPE type)
    {
    }

    /// <summary>
    /// The fourth menu button shows bShow only for a gang member with a nonzero title. In every
    /// other case its dot is forced off, whatever bShow says.
    /// </summary>
    private void OnCheckMyGangApplyList(bool bShow)
    {
        if (GangInfo.GangId != 0) //已入帮
        {
            if (GangInfo.GangTitle != 0)//只有副帮主以上才有权限看到该按钮
            {
                SetMenuReddot(btn_Menu4, bShow);
            }
            else
                SetMenuReddot(btn_Menu4, false);
        }
        else
            SetMenuReddot(btn_Menu4, false);

    }

    /// <summary>
    /// Ignores intermediate notifications and rechecks the tower dot only once the operation
    /// reports done.
    /// </summary>
    void OnTowerProChange(ulong id, bool done)
    {
        if (done)
            RefreshTowerBagState();
    }

    /// <summary>
    /// The first menu button's dot is on if any owned card can still grow. Both branches end by
    /// recomputing the dot on the top menu button.
    /// </summary>
    void RefreshTowerBagState()
    {
        SetMenuReddot(btn_Menu1.gameObject, false);
        List<CardBase> cardsinBags = CardPack.GetAllOwnedCards();
        if (cardsinBags.Any(card => card.TowerCanGrowUp()))
        {

            SetMenuReddot(btn_Menu1.gameObject, true);
            TopMenuReddot();
            return;
        }


        TopMenuReddot();
    }

    /// <summary>
    /// A resource's effect can only show while its cell is still inactive, which means it has just
    /// been unlocked. The cells are activated at the end, so the activeSelf checks read the
    /// previous state. For example, when wood is first unlocked with ShowEffect true, the effect
    /// turns on and the render queue is reset, and on the next call the now-active cell switches
    /// the effect off.
    /// </summary>
    void RefreshResourceIcon(bool ShowEffect)
    {
        bool bWood = false;
        bool bIron = false;
        bool bCrystal = false;
        bool isFood = false;
        // The flags are passed in the order wood, crystal, iron, food, which differs from the
        // order of the local variables.
        ResDataSingleton<OreMgr>.Instance().IsOreBuildUnLock(ref bWood, ref bCrystal, ref bIron, ref isFood);

        Transform flyEffectEffectWood;
        bool effectChanged;
        if (bWood)
        {
            flyEffectEffectWood = btn_Wood.transform.FindChild("Icon/flyEffect");
            if (flyEffectEffectWood != null)
            {
                effectChanged = (btn_Wood.activeSelf ? false : ShowEffect);
                flyEffectEffectWood.gameObject.SetActive(btn_Wood.activeSelf ? false : ShowEffect);
                if (effectChanged)
                    mWoodIcon.gameObject.GetComponent<SetRenderQueue>().ResetRenderQueue();
            }
        }
        if (bIron)
        {
            flyEffectEffectWood = btn_Iron.transform.FindChild("Icon/flyEffect");
            if (flyEffectEffectWood != null)
            {
                effectChanged = (btn_Iron.activeSelf ? false : ShowEffect);
                flyEffectEffectWood.gameObject.SetActive(btn_Iron.activeSelf ? false : ShowEffect);
                if (effectChanged)
                    mIronIcon.gameObject.GetComponent<SetRenderQueue>().ResetRenderQueue();
            }
        }
        if (bCrystal)
        {
            flyEffectEffectWood = btn_Crystal.transform.FindChild("Icon/flyEffect");
            if (flyEffectEffectWood != null)
            {
                effectChanged = (btn_Crystal.activeSelf ? false : ShowEffect);
                flyEffectEffectWood.gameObject.SetActive(btn_Crystal.activeSelf ? false : ShowEffect);
                if (effectChanged)
                {
                    mCryIcon.gameObject.GetComponent<SetRenderQueue>().ResetRenderQueue();
                }
            }
        }
        if (isFood)
        {
            flyEffectEffectWood = btn_Food.transform.FindChild("Icon/flyEffect");
            if (flyEffectEffectWood != null)
            {
                effectChanged = (btn_Food.activeSelf ? false : ShowEffect);
                flyEffectEffectWood.gameObject.SetActive(btn_Food.activeSelf ? false : ShowEffect);
                if (effectChanged)
                {
                    mFoodIcon.gameObject.GetComponent<SetRenderQueue>().ResetRenderQueue();
                }
            }
        }
        // Must run after the effect checks above, which depend on each cell's activeSelf from
        // before this call.
        btn_Food.SetActive(isFood);
        btn_Wood.SetActive(bWood);
        btn_Iron.SetActive(bIron);
        btn_Crystal.SetActive(bCrystal);


    }

    /// <summary>
    /// Sets the dot on the third menu button from whether any task reward can be collected for
    /// TASK_TYPE_MIN, then updates the top menu dot.
    /// </summary>
    void RefreshTaskRedTog()
    {
        bool canGetRewards = TaskInfo.GetTaskCanGetRewards(TASK_TYPE.TASK_TYPE_MIN);
        SetMenuReddot(btn_Menu3, canGetRewards);
        TopMenuReddot();
    }

    /// <summary>
    /// The attribute type is ignored, so any change rebuilds the power label and runs RefreshCoin.
    /// </summary>
    void OnPlayerAttrChanged(PkgCS.CSAttribute type)
    {
        RefreshPlayerGameInfo();
    }

    #region 按钮回调
    /// <summary>
    /// Runs the callback supplied to Init before playing the back sound.
    /// </summary>
    void OnClickReturn(GameObject obj)
    {
        if (null != callBack) callBack(obj);

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
    }
    void OnClickAddPower(GameObject obj)
    {

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
    }

    void OnClickAddMoney(GameObject obj)
    {

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
    }
    void OnClickAddDiamonds(GameObject obj)
    {

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
    }

    void OnShowStoreHouse(GameObject go)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MonoSingleton<FormManager>.Instance().PushForm("StorehouseForm", true);
    }

    #endregion

    /// <summary>
    /// When hearts exceed the maximum, the current count is wrapped in NGUI colour markup. For
    /// example, 120 of 100 shows "120" in colour followed by "/100", while 80 of 100 shows plain
    /// "80/100". RefreshCoin then runs, still subject to _refreshResLabelRightNow.
    /// </summary>
    public void RefreshPlayerGameInfo()
    {
        if (PlayerGameInfo.Instance().Heart.HeartNumber > PlayerGameInfo.Instance().Heart.MaxHeartCount)
        {
            lbl_Power.text = string.Format("[00ABFF]{0}[-]/{1}", PlayerGameInfo.Instance().Heart.HeartNumber.ToString(), PlayerGameInfo.Instance().Heart.MaxHeartCount.ToString());
        }
        else
        {
            lbl_Power.text = PlayerGameInfo.Instance().Heart.HeartNumber + "/" + PlayerGameInfo.Instance().Heart.MaxHeartCount;
        }

        RefreshCoin();
    }

    #region 红点
    /// <summary>
    /// 菜单红点检测
    /// </summary>
    private void TopMenuReddot()
    {
        // The top dot is turned off first and then turned back on if any menu entry's go_reddot is
        // active. Every child of grid_menu_list must have a go_reddot, because .gameObject is read
        // directly from each lookup.
        GameObject menu = btn_Menu.transform.FindChild("spr_Down/go_reddot").gameObject;
        menu.SetActive(false);
        Transform tf = gMenuList.transform.FindChild("grid_menu_list");
        for (int i = 0; i < tf.childCount; ++i)
        {
            if (tf.GetChild(i).FindChild("go_reddot").gameObject.activeSelf)
            {
                menu.SetActive(true);
                return;
            }
        }
    }

    /// <summary>
    /// A null object or a missing go_reddot child is silently ignored.
    /// </summary>
    private void SetMenuReddot(GameObject obj, bool bActive)
    {
        if (null == obj) return;

        Transform tf = obj.transform.FindChild("go_reddot");
        if (null != tf)
        {
            tf.gameObject.SetActive(bActive);
        }
    }

    #endregion

    #region 菜单
    /// <summary>
    /// The sound is chosen from the state before the toggle, so an open list plays the close sound,
    /// and then the list is flipped.
    /// </summary>
    void OnClickMenu(GameObject button)
    {
        MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(20, 0, 0);
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect(NGUITools.GetActive(gMenuList) ? "common_close_menu" : "common_open_menu");
        MenuListShow(!gMenuList.activeSelf);
    }

    /// <summary>
    /// Does nothing if the tower bag is already on top. Over the main, world-map, SLG-map or king
    /// forms the bag is pushed, and anywhere else SwitchForm is used.
    /// </summary>
    void OnClickMenu1(GameObject button)
    {
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(FormType.FORM_TYPE_TOWERBAG))
            return;
        MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(20, 0, 0);

        MenuListShow(true);

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(FormType.FORM_TYPE_MAIN) ||
            MonoSingleton<FormManager>.Instance().IsTopmostFormByType(FormType.FORM_TYPE_WORLDMAP) ||
            MonoSingleton<FormManager>.Instance().IsTopmostFormByType(FormType.FORM_TYPE_SLGMAPMAIN) ||
            MonoSingleton<FormManager>.Instance().IsTopmostFormByType(FormType.FORM_TYPE_KING))
            MonoSingleton<FormManager>.Instance().PushForm("TowerBagForm", true);
        else
            MonoSingleton<FormManager>.Instance().SwitchForm("TowerBagForm");
    }

    /// <summary>
    /// Unlike the first menu button, the king form is not in the push list here, so from there the
    /// item bag is opened with SwitchForm.
    /// </summary>
    void OnClickMenu2(GameObject button)
    {
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(FormType.FORM_TYPE_ITEMBAG))
            return;
        MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(20, 0, 0);

        MenuListShow(true);

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        //背包组件依赖主城
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(FormType.FORM_TYPE_MAIN) ||
            MonoSingleton<FormManager>.Instance().IsTopmostFormByType(FormType.FORM_TYPE_WORLDMAP) ||
            MonoSingleton<FormManager>.Instance().IsTopmostFormByType(FormType.FORM_TYPE_SLGMAPMAIN))
            MonoSingleton<FormManager>.Instance().PushForm("ItemBagForm", true);
        else
            MonoSingleton<FormManager>.Instance().SwitchForm("ItemBagForm");
        // Depends on ItemBagForm.Instance being set once the push or switch above returns.
        ItemBagForm.Instance.ShowItemBag(true);
    }

    /// <summary>
    /// The task form is always pushed and then asked to select its task type on its own.
    /// </summary>
    void OnClickMenu3(GameObject button)
    {
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(FormType.FORM_TYPE_TASK))
        {
            return;
        }

        MenuListShow(true);
        MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(20, 0, 0);
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MonoSingleton<FormManager>.Instance().PushForm("TaskForm", true);
        TaskForm.Instance.AutoSelectTaskType();
    }
    /// <summary>
    /// Opens no form directly; it sends a brief-info request for gang members, and otherwise a
    /// gang-list request with an empty string and false.
    /// </summary>
    void OnClickMenu4(GameObject button)
    {
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(FormType.FORM_TYPE_GANGMAIN))
            return;
        MenuListShow(true);
        MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(20, 0, 0);
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        if (GangInfo.GangId != 0)
        {
            GangInfo.RequestMyGangBriefInfo();
        }
        else
        {
            //获取帮会列表信息
            GangInfo.RequestGangList("", false);
        }
    }

    /// <summary>
    /// The up and down arrow sprites are always set, even when the list is already in the requested
    /// state. Only opening replays every TweenPosition and TweenAlpha under the list from the
    /// start, while closing simply deactivates the list with no tween.
    /// </summary>
    private void MenuListShow(bool bActive)
    {
        btn_Menu.transform.FindChild("spr_Down").gameObject.SetActive(!bActive);
        btn_Menu.transform.FindChild("spr_Up").gameObject.SetActive(bActive);

        if (NGUITools.GetActive(gMenuList) == bActive) return;

        gMenuList.SetActive(bActive);
        if (!bActive) return;

        TweenPosition[] cs = gMenuList.GetComponentsInChildren<TweenPosition>();
        System.Array.ForEach<TweenPosition>(cs, c =>
        {
            c.ResetToBeginning();
            c.enabled = true;
            c.PlayForward();
        });
        TweenAlpha[] al = gMenuList.GetComponentsInChildren<TweenAlpha>();
        System.Array.ForEach<TweenAlpha>(al, a =>
        {
            a.ResetToBeginning();
            a.enabled = true;
            a.PlayForward();
        });
    }

    /// <summary>
    /// For every sibling of the first menu button, turns its Normal child on and its Active child
    /// off, skipping any child that lacks one of them.
    /// </summary>
    private void BtnActive()
    {
        for (int i = 0; i < btn_Menu1.transform.parent.childCount; i++)
        {
            if (btn_Menu1.transform.parent.GetChild(i).FindChild("Normal"))
            {
                btn_Menu1.transform.parent.GetChild(i).FindChild("Normal").gameObject.SetActive(true);
            }
            if (btn_Menu1.transform.parent.GetChild(i).FindChild("Active"))
            {
                btn_Menu1.transform.parent.GetChild(i).FindChild("Active").gameObject.SetActive(false);
            }
        }
    }

    public void Update()
    {
    }
    #endregion
}
