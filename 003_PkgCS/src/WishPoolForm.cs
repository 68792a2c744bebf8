/*
 * Runs the wish pool screen, where the player spends a wish on one of several resources, either
 * free or for coins. WishPoolForm shows the remaining wish count and gives the manager's wish data
 * to a grid whose template carries a WishPoolUseElem; while the form is open it re-renders on each
 * OnUpdateWishPool message. Each WishPoolUseElem draws its resource and shows the free button, the
 * paid button, or a lock with the castle level needed. On click it checks a shared throttle, the
 * remaining wishes and the coin balance before asking the manager to send the wish request. Paid
 * wishes ask for confirmation once per opening; after the first confirm, later paid clicks go
 * straight through.
 */
using System.Collections.Generic;
using UnityEngine;
using PkgCS;
using Assets.Scripts.GameSystem;
using Assets.Scripts.Common;
using LuaFramework;

public class WishPoolForm : Form
{
    /// <summary>
    /// Set after the first confirmed paid wish so later ones skip the dialog, and reset to false on
    /// each open; being static, it is shared by all elements.
    /// </summary>
    public static bool IsOpenBuyMsgBox = false;

    public UILabel _lbWishDes;
    public UILabel _lbWishTime;

	public UIItemGrid	_itemGrid_view;

	public GameObject _view_elem_Tmp;
	public GameObject _btnBack;
    public GameObject _goGetResEffect;  // 获得资源特效显示位置
    /// <summary>
    /// An element sets this to its icon's world position when clicked; reset to zero on open.
    /// </summary>
    public Vector3 EfectPlayPos = Vector3.zero;//播放资源增加特效的UI位置
    public ShortcutForm TheShortcutForm = null;
    private WishPoolMgr _mgr = null;
    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_WISHPOOL;
    }

	private void Awake()
	{
		_view_elem_Tmp.AddComponent<WishPoolUseElem>();
		_itemGrid_view.m_template = _view_elem_Tmp;
        
		UIEventListener.Get(_btnBack).onClick = OnBtnBack;

      

        _mgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<WishPoolMgr>();
	}

    private void OnBtnBack(GameObject go)
    {
        SafeClose(this);
    }

	protected override void OnOpen()
    {
        base.OnOpen();
        // The shortcut bar's back action closes this form the same way as the back button.
        TheShortcutForm=MonoSingleton<FormManager>.Instance().PushShortcut(gameObject, OnBtnBack).GetComponent<ShortcutForm>();
        EfectPlayPos = Vector3.zero;
		Refresh();


        // Paired with UnRegMsg in OnClose, so the message drives Refresh only while the form is
        // open.
        SingleObj<GameMsgMrg>.Inst.RegMsg("OnUpdateWishPool", Refresh);
        IsOpenBuyMsgBox = false;

        // Each opening starts with the resource effect hidden.
        PlayerGetResEffect(false, 0);
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, (int)GetFormType());
    }

    protected override void OnClose()
    {
        base.OnClose();
        SingleObj<GameMsgMrg>.Inst.UnRegMsg("OnUpdateWishPool", Refresh);
        UINumberTip.Close();
    }

    protected override void Update()
	{
		base.Update();
		if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
		{
            OnBtnBack(null);
		}
	}

    private void Refresh(object obj = null)
    {
        RefreshInfo();
        RefreshViewUseElem();
    }

    private void RefreshInfo()
    {
        string strName = "";
        bool isFree;
        int tiems;
        WishPoolMgr wishMgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<WishPoolMgr>();

        // The manager reports both the remaining count and whether those wishes are free; the
        // latter picks the label wording.
        wishMgr.GetWishTime(out tiems, out isFree);
        if (isFree)
        {
            strName = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("今日还可免费许愿 :");
        }
        else
        {
            strName = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("今日还可许愿次数 :");
        }

        _lbWishDes.text = (strName);
        _lbWishTime.text = tiems.ToString();
    }

	private void RefreshViewUseElem()
	{
        var wishMgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<WishPoolMgr>();
		UIItemGrid grid = _itemGrid_view;
		// The grid's slots are WishPoolUseElem clones, each drawn from one WishPoolData entry of
		// this list.
		grid.DataProvider = wishMgr.GetWishPoolData();
	}

    public void PlayerGetResEffect(bool enable, int resType)
    {
        // Only toggles the effect object, and only when one is assigned.
        if (_goGetResEffect != null)
        {
            _goGetResEffect.SetActive(enable);
        }
    }
}

public class WishPoolUseElem : UIItemSlot
{
    /// <summary>
    /// Click throttle shared by every element: a click counts only if more than 0.5 s have passed
    /// since the last accepted one. The start value of -10 lets the first click through.
    /// </summary>
    static float _limitClickTime = 0.5f;
    static float _lastClickTime = -10f;
	//--------------------------------------
	public float	_btnScale = 1.1f;
	public float	_btnScaleTime = 0.1f;
    Transform _effectTrans = null;
	//--------------------------------------
	protected override void OnReset()
	{	
		// Each reset redraws the element from its current data and reapplies the button-scale
		// settings.
		base.OnReset();
		InitElem();

		TestSetBtnScale();
	}

	public void TestSetBtnScale()
	{
		// The pressed scale takes the inspector values; without a UIButtonScale component nothing
		// changes.
		UIButtonScale btnScale = this.gameObject.GetComponent<UIButtonScale>();

		if (btnScale != null)
		{
			btnScale.hover = Vector3.one;
			btnScale.pressed = new Vector3( _btnScale, _btnScale, _btnScale );
			btnScale.duration = _btnScaleTime;
		}
	}
    private void InitElem()
    {
        WishPoolData data = GetItemData<WishPoolData>();
        if (data == null)
            return;

        UISprite sprite = transform.FindChild("icon").GetComponent<UISprite>();
        // The icon transform is kept for SetEfectPos, so InitElem must have drawn the element
        // before it can be clicked.
        _effectTrans = sprite.transform;
        ITEM_TYPE getType = data._getResType;
        ITEM_TYPE coinType = data._coinType;
        string iconName = "";
        UIAtlas atlas;

		GlobalFunction.GetWishPoolResIconByItemType(getType, out atlas, out iconName);

        sprite.atlas = atlas;
        sprite.spriteName = iconName;

		UILabel num = sprite.transform.FindChild("num").GetComponent<UILabel>();
		// The amount label on the icon is cleared; the amount is shown in the description instead.
		num.text = "";

        UILabel des = transform.FindChild("des").GetComponent<UILabel>();
        des.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("点击获得：{0}"), data._getNum);

        bool isFree = data._IsFree;

        Transform free = transform.FindChild("btn_0");
        Transform cost = transform.FindChild("btn_1");
        // A free wish shows btn_0, and a paid one shows btn_1 with the coin icon and price.
        if (isFree)
        {
            NGUITools.SetActive(free.gameObject, true);
            NGUITools.SetActive(cost.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(free.gameObject, false);
            NGUITools.SetActive(cost.gameObject, true);
            UISprite costIcon = cost.FindChild("icon").GetComponent<UISprite>();
			string name = "";
			GlobalFunction.GetCoinIconByItemType(coinType, out atlas, out name);
            costIcon.atlas = atlas;
            costIcon.spriteName = name;
            UILabel costNum = cost.FindChild("num").GetComponent<UILabel>();
            costNum.text = data._coinNum.ToString();
        }

        Transform unlock = transform.FindChild("lock");

        // A locked element hides both buttons even if they were shown above, shows the lock with
        // the required castle level, and routes clicks to a locked tip instead of a wish.
        if (GetCurrentItemCanUse(data))
        {
            NGUITools.SetActive(unlock.gameObject, false);
            UIEventListener.Get(this.gameObject).onClick = OnClickItem;
        }
        else
        {
            NGUITools.SetActive(free.gameObject, false);
            NGUITools.SetActive(cost.gameObject, false);
            NGUITools.SetActive(unlock.gameObject, true);
            UIEventListener.Get(this.gameObject).onClick = ItemCantUseClick;
            UILabel labelContion = unlock.FindChild("unkockingcondition").GetComponent<UILabel>();
            labelContion.text = GetCurrentItemUnlockCondition(data);
        }
    }

    private void OnClickItem(GameObject go)
    {
        if (!CheckCanClick())
            return;
        WishPoolData data = GetItemData<WishPoolData>();
        if (data == null)
            return;
        // Ends the running tutorial and triggers the next one before the wish is handled.
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(7, 53);
        if (data._IsFree)
        {
            DoFreeItem();
        }
        else
        {
            DoCostItem();
        }
        // Runs after either path, even when no request was sent because wishes or coins ran out.
        SetEfectPos();
    }




    private void SetEfectPos()
    {
        // Stores the clicked icon's world position on the open wish pool form.
        WishPoolForm UI = MonoSingleton<FormManager>.Instance().Find<WishPoolForm>("WishPoolForm");
        Vector3 cost_num_offset = _effectTrans.position;
        UI.EfectPlayPos = cost_num_offset;
    }

    private bool CheckWishTime()
    {

        WishPoolMgr wishMgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<WishPoolMgr>();
        bool isFreeTime;
        int Times;

        wishMgr.GetWishTime(out Times, out isFreeTime);
        // Zero or fewer remaining wishes blocks the request and shows a tip.
        bool times = Times > 0;
        if(!times)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("无可用许愿次数!"),null);
        }
        return times;
    }
    private void DoFreeItem()
    {
        WishPoolData data = GetItemData<WishPoolData>();
        if (data == null)
            return;

        if (CheckWishTime())
        {
            WishPoolMgr wishMgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<WishPoolMgr>();
            wishMgr.SendNetWishResReq(data._getResType);
        }
    }

    private void DoCostItem()
    {
        WishPoolData data = GetItemData<WishPoolData>();
        if (data == null)
            return;

        if(!CheckWishTime())
            return;

        // Checks run in order: remaining wishes, then balance, then confirmation. Example: a
        // balance of 80 against a price of 100 stops here with the shortage tip.
        uint myCoin = (uint)GlobalFunction.GetResValue(data._coinType);

        if (myCoin < data._coinNum)
        {
            FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对不起，{0}不足"), GlobalFunction.GetConsumStringByCoinType(data._coinType)), null);
            return;
        }

        string str = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你确定要花费{0}{1}购买{2}吗?"), data._coinNum, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(GlobalFunction.GetConsumStringByCoinType(data._coinType)), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(GlobalFunction.GetResStringByType(data._getResType)));
        // The dialog appears until the player confirms once; OnMsgBoxBuy then sets the flag, so
        // later paid clicks buy directly. Cancel sends nothing and leaves the flag unset.
        if(!WishPoolForm.IsOpenBuyMsgBox )
        {
            MessageBoxManager.Instance.PopMsgBox("", str, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), OnMsgBoxBuy);
        }
        else
            BuyItem();
    }
    private void OnMsgBoxBuy(MessageBox msgBox)
    {
        BuyItem();
        WishPoolForm.IsOpenBuyMsgBox = true;
    }
    private void BuyItem()
    {
        WishPoolData data = GetItemData<WishPoolData>();
        WishPoolMgr wishMgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<WishPoolMgr>();
        wishMgr.SendNetWishResReq(  data._getResType);
    }

    private bool CheckCanClick()
    {
        // Example: after a click is accepted at 3.0 s, a click at 3.3 s is ignored and one at 3.6
        // s passes; ignored clicks don't move the window.
        float curTime = Time.time;
        if ((curTime - _lastClickTime) > _limitClickTime)
        {
            _lastClickTime = curTime;
            return true;
        }
        return false;
    }

    private bool GetCurrentItemCanUse(WishPoolData data)
    {
        // The resource type with value 1 is always usable, whatever the castle level.
        int[] defaultId = new int[] { 1 };
        for (int i = 0; i < defaultId.Length; i++)
        {
            if (data._getResType == (ITEM_TYPE)defaultId[i])
                return true;
        }

        var buildType = BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY;
        // Otherwise the resource is unlocked only if the castle config for the current main city
        // level has an unlock entry that maps to it with a nonzero value; a level with no config
        // counts as locked.
        ushort level = SingleObj<CityMgr>.Inst.GetBuildingLevel(buildType);
        if (SingleObj<CityMgr>.Inst.CastleConfigs.ContainsKey(level))
        {
            RESINFO.CostConfig[] costs = SingleObj<CityMgr>.Inst.CastleConfigs[level].astUnlockList;
            foreach (RESINFO.CostConfig cost in costs)
            {
                int lockType = cost.wKey;
                if (ITEM_FUNC_TYPE_to_ITEM_TYPE(lockType) == (int)data._getResType)
                {
                    if (cost.dwValue != 0)
                        return true;
                }
            }
        }
        return false;
    }
    private int ITEM_FUNC_TYPE_to_ITEM_TYPE(int itemfunctype)
    {
        // Maps the five function codes 101 to 105 to item-type values by a fixed table; 0 and 104
        // both give 1, and any other code gives 0.
        int itemtype = 0;
        switch (itemfunctype)
        {
            case 101:
                {
                    itemtype = 29;
                    break;
                }
            case 102:
                {
                    itemtype = 30;
                    break;
                }
            case 103:
                {
                    itemtype = 28;
                    break;
                }
            case 104:
                {
                    itemtype = 1;
                    break;
                }
            case 105:
                {
                    itemtype = 32;
                    break;
                }
            case 0: itemtype = 1; break;
            default:
                break;
        }
        return itemtype;
    }


    private string GetCurrentItemUnlockCondition(WishPoolData data)
    {
        Dictionary<ushort, RESINFO.CastleConfig> cfgs = SingleObj<CityMgr>.Inst.CastleConfigs;
        ushort castleLvl = 0;
        // Returns the first castle level, in the dictionary's enumeration order, whose unlock list
        // maps to this resource with a nonzero value; with no match the text shows level 0.
        foreach (KeyValuePair<ushort, RESINFO.CastleConfig> itor in cfgs)
        {
            foreach (RESINFO.CostConfig itor2 in itor.Value.astUnlockList)
            {
                int lockType = itor2.wKey;
                if (ITEM_FUNC_TYPE_to_ITEM_TYPE(lockType) == (int)data._getResType)
                {
                    if (itor2.dwValue != 0)
                    {
						
                        castleLvl = itor.Key;
                        return string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("需城堡{0}级"), castleLvl);
                    }
                }
            }
        }

        return string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("需城堡{0}级"), castleLvl);
    }

    private void ItemCantUseClick(GameObject go)
    {
        // Plays the fail sound and shows the not-yet-unlocked tip; no request is sent.
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("还没有解锁呢！"), null);
    }
}
