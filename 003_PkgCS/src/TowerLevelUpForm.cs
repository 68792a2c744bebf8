/*
 * Lets the player choose a target tower level and spend experience items from the bag to reach it.
 * ShowTowerInfo stores the tower; ShowTowerExpStatus then adds up the experience of every exp
 * item, turns it into the highest reachable level, capped by the card level limit, and starts the
 * display there. The less and add buttons, also repeated on long press, move the displayed level
 * one step at a time between the tower's own level and that maximum. After each change,
 * RefreshRequiredExpItems picks the items and counts that cover the experience gap and gives them
 * to the grid, and OK sends that list in one bag-item-use request.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;
/// <summary>
/// 防御塔升级界面
/// </summary>
public class TowerLevelUpForm : Form
{
    public GameObject btn_less = null;
    public GameObject btn_add = null;
    public GameObject btn_cancel = null;
    public GameObject btn_Ok = null;
    public GameObject mTemple = null; 
    public UIItemGrid mGrid = null;
    public UIGrid grid_star = null;
    public UISprite[] spr_stars;
    public UISprite spr_icon = null;
    public UISprite spr_fram = null;
    public UILabel lbl_level = null;
    public GameObject objBg = null;                         //背景 
    
    /// <summary>
    /// Computed once in ShowTowerExpStatus from all exp items in the bag; OnClickAdd refuses any
    /// step above it.
    /// </summary>
    private uint _maxCanReachLevel;                   //当前使用此道具最大可到达等级
    /// <summary>
    /// The player's card level limit; GetLevelByAddExp stops there, and OnClickAdd uses it to
    /// choose its message.
    /// </summary>
    private int _levelLimit;                          //等级限制  
    /// <summary>
    /// The level shown in the label; change it only through SetDisplayTowerLevel so that the label
    /// stays in step.
    /// </summary>
    private uint _displayTowerLevel;
    private void SetDisplayTowerLevel(uint value)
    {
        _displayTowerLevel = value;
        lbl_level.text = _displayTowerLevel.ToString();
    }

    /// <summary>
    /// Rebuilt by RefreshRequiredExpItems on every change and handed to the grid, whose
    /// DataProvider OnClickOk reads.
    /// </summary>
    private List<UIItemData> _expItemToUse = new List<UIItemData>();  //使用的道具

    /// <summary>
    /// Assigned only when the config lookup succeeds; while it is null, GetLevelByAddExp returns
    /// the current level and RefreshRequiredExpItems does nothing.
    /// </summary>
    private RESINFO.ResTowerInfo _selectTowerResInfo;
    /// <summary>
    /// Exp items in the order ItemMgr returns them; RefreshRequiredExpItems uses them up in this
    /// order.
    /// </summary>
    private List<ItemCell> _expItemCells;

    private TowerCard _selectedTower;

    //监听销毁
    void OnDestroy()
    {
        Instance = null;
    }

    public static TowerLevelUpForm Instance
    {
        get ;
        private set ;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_TOWERLEVELUP;
    }

    // Use this for initialization
    void Awake()
    {
        UIEventListener.Get(btn_less).onClick = OnClickLess;
        UIEventListener.Get(btn_add).onClick = OnClickAdd;
		UIEventListener.Get(btn_cancel).onClick = OnClickCancel;
		UIEventListener.Get(btn_Ok).onClick = OnClickOk;
        UIEventListener.Get(objBg).onClick = OnClickCancel;
        mGrid.m_template = mTemple;
        // Both long-press helpers call OnLongPress, which tells the two buttons apart by
        // GameObject name.
        var lessButtonLongPresseService = btn_less.AddComponent<ButtonLongPressEx>();
        lessButtonLongPresseService.OnBtnLongPress = OnLongPress;
        var addButtonLongPresseService = btn_add.AddComponent<ButtonLongPressEx>();
        addButtonLongPresseService.OnBtnLongPress = OnLongPress;
    }
    void OnLongPress(GameObject button)
    {
        // Relies on the less button's GameObject being named btn_less; any other button counts as
        // add.
        if (button.name.Equals("btn_less"))
        {
            OnClickLess(null);
        }
        else
        {
            OnClickAdd(null);
        }
    }

    protected override void OnOpen()
    {
        Instance = this;
    }

    protected override void OnClose()
    {
        // Cleared so that any handler firing after close returns early on its null check.
        _selectedTower = null;
        Instance = null;
    }

    #region ////按钮点击事件

    //点击-
    void OnClickLess(GameObject button)
    {
        if (_selectedTower == null)
        {
            return;
        }

        // One step down is refused below the tower's real level, so the display stays at or above
        // it.
        uint decLevel = _displayTowerLevel - 1;
        if (decLevel < _selectedTower.Level) //小于塔自身的等级
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            return;
        }

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        SetDisplayTowerLevel(decLevel);
        // false tells the refresh to step down again, rather than move up, if the chosen items
        // overshoot.
        RefreshRequiredExpItems(false);
    }


    //点击+
    void OnClickAdd(GameObject button)
    {
        if (_selectedTower == null)
        {
            return;
        }

        uint addLevel = _displayTowerLevel + 1;

        // Above the reachable maximum, the tip says maximum level when the step also passes the
        // level limit, and not enough items otherwise.
        if (addLevel > _maxCanReachLevel) //大于道具能升到的最大值
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(addLevel > _levelLimit ?
                ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("已达到最大等级"):ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("道具不足"), null);
            return;
        }
        else if(_selectedTower.Level > addLevel)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            return;
        }

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        SetDisplayTowerLevel(addLevel);
        RefreshRequiredExpItems(true);
    }

    //点击取消
    void OnClickCancel(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        SafeClose(GetFormType());
    }

    //点击OK
    void OnClickOk(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_hero_lvlup");

        List<UIItemData> itemList = mGrid.DataProvider;
       
        // Nothing is sent when the grid is empty, as when the display equals the current level.
        if (itemList != null && itemList.Count > 0)
        {
			// Builds one request with one entry per ExpItemUseData, and iCnt records how many
			// entries were filled.
			var pkg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BAGITEM_USE_REQ);
            var bagItemUseReq = pkg.stBody.stCSBagItemUseReq;
			var arrayIdx = 0;

			foreach (var item in itemList)
            {
                var expItemUseData = item as ExpItemUseData;
                if (expItemUseData == null)
                {
                    continue;
                }

                PkgCS.BagItem bagitem = new PkgCS.BagItem();
                bagitem.bType = (byte)expItemUseData.itemCell.ItemObj.Type;
                bagitem.wResID = expItemUseData.itemCell.Index;
                bagitem.nCount = (short)expItemUseData.useCnt;
				bagItemUseReq.ullUniqueID = _selectedTower.InstanceID;
				bagItemUseReq.astItem[arrayIdx] = bagitem;
				arrayIdx++;
			}
			bagItemUseReq.iCnt = arrayIdx;
            
            //发送使用道具升级消息
			MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref pkg, new CSMsgDelegate((result, rspMsg) =>
			{
				if (result == CSMsgResult.Success && rspMsg != null)
				{
				    var bagItemUseRes = rspMsg.stBody.stCSBagItemUseRes;
				    if (bagItemUseRes.iRet == 0)
				    {
				        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("升级成功"), null);
                        
						SafeClose(GetFormType());
				    }
				    else
				    {
				        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("升级失败"), null);
				    }
				}
			}), false);
        }
    }

    #endregion

    #region //显示道具信息

    public void ShowTowerInfo(TowerCard card)
    {
        if (card == null)
        {
            return;
        }

        // The tower must be stored first, because both display steps return early without it.
        _selectedTower = card;
        ShowTowerExpStatus();
        ShowTowerIcon();
    }



    #endregion

    #region ////////显示道具

    //显示道具信息
    private void ShowTowerExpStatus()
    {
        if (_selectedTower == null)
        {
            return;
        }

        _levelLimit = Singleton<PlayerGameInfo>.Instance().GetCardLevelLimit();
        _expItemCells = SingleObj<ItemMgr>.Inst.GetExpItemFromBag(true);

        RESINFO.ResTowerInfo resInfo;
        if (ResDataSingleton<TowerDataManager>.Instance().TowerConfigInfo.TryGetValue((ushort)_selectedTower.ResID,out resInfo))
        {
            _selectTowerResInfo = resInfo;
        }


        // Total experience the bag can supply: per item type, dwSpecification times count. For
        // example, 3 items of 100 and 2 items of 500 give 1300.
        var ntotalexps = _expItemCells.Aggregate<ItemCell, uint>(0,
            (current, item) => current + item.ItemObj.ConfigInfo.dwSpecification * item.Count);

        // With no exp items, the maximum equals the current level, so add always fails and OK
        // stays disabled.
        if (ntotalexps != 0)
        {
			_maxCanReachLevel = GetLevelByAddExp(ntotalexps);
			SetDisplayTowerLevel(_maxCanReachLevel);
        }
        else
        {
			_maxCanReachLevel = _selectedTower.Level;
			SetDisplayTowerLevel(_maxCanReachLevel);
        }

		RefreshRequiredExpItems(true);
       
    }

    #endregion

    //显示防御塔的头像和星级
    private void ShowTowerIcon()
    {
        if (_selectedTower == null)
        {
            return;
        }

		spr_icon.spriteName = _selectedTower.GetIconPath();
		spr_fram.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(_selectedTower.EnhanceLevel);

        for (int i = 0; i < spr_stars.Length; i++)
        {
            // Shows the first StarLevel stars; for example, StarLevel 3 activates indexes 0, 1 and
            // 2.
            NGUITools.SetActive(spr_stars[i].gameObject, _selectedTower.StarLevel - 1 >= i);
        }
        //防御塔星级

        grid_star.repositionNow = true;
    }

    //通过增加的经验计算出现在等级
    private uint GetLevelByAddExp(uint exp)
    {
        // Adds the given experience to what the tower already holds, then spends it level by level
        // at the cost listed for the current level and the tower's rank.
        uint totalExp = _selectedTower.CurExp + exp;
        uint newLevel = _selectedTower.Level; 

        if (_selectTowerResInfo == null)
        {
            return newLevel;
        }

        var upgradeExp = ResDataSingleton<TowerDataManager>.Instance().GetTowerLevelUpInfo(
            newLevel,
            _selectTowerResInfo.dwRank);

        // Example: level 5 with 30 exp plus 200 gives 230, and costs of 100 then 150 reach level 6
        // with 130 left, which is too little for 150. The loop never goes past _levelLimit.
        while (totalExp >= upgradeExp && newLevel < _levelLimit)
        {
            ++newLevel;
            totalExp -= upgradeExp;
            upgradeExp = ResDataSingleton<TowerDataManager>.Instance().GetTowerLevelUpInfo(
            newLevel,
            _selectTowerResInfo.dwRank);
        }

        return newLevel;

    }

    //刷新应增加的经验
    private void RefreshRequiredExpItems(bool addExpItem)
    {
        if (_selectTowerResInfo == null)
        {
            return;
        }

        uint deltaExp = 0;
        // Sums the costs from the current level up to the displayed one, where reaching level lv
        // costs the entry for lv-1. For example, going from 5 to 7 adds the costs of levels 5 and
        // 6.
        for (uint lv = _displayTowerLevel; lv > _selectedTower.Level; --lv)
        {
            var upgradeExp = ResDataSingleton<TowerDataManager>.Instance().GetTowerLevelUpInfo(
                lv - 1,
                _selectTowerResInfo.dwRank);
            deltaExp += upgradeExp;
        }

        // Experience the tower already holds counts toward the first level, so it is taken off the
        // sum.
        if (_displayTowerLevel > _selectedTower.Level)
        {
            deltaExp -= _selectedTower.CurExp;
        }

        _expItemToUse.Clear();
        // The gap is zero when the display equals the current level, and the list then stays
        // empty.
        if (deltaExp != 0)
        {
            uint nUseExpCount = 0;
            // Fills the gap greedily in bag order: each type gives either the count still needed,
            // rounded up, or its whole stack. For example, a 250 gap with 100-exp items uses
            // ceil(2.5)=3, which is 300 exp.
            foreach (var item in _expItemCells)
            {
                //一种道具的全部经验
                uint nTotalExp = item.ItemObj.ConfigInfo.dwSpecification * item.Count;

                ExpItemUseData addUseData = new ExpItemUseData();
                addUseData.itemCell = item;

                if (deltaExp - nUseExpCount < nTotalExp)
                {
                    addUseData.useCnt = (uint)Mathf.CeilToInt((deltaExp - nUseExpCount) * 1f / item.ItemObj.ConfigInfo.dwSpecification);
                }
                else
                {
                    addUseData.useCnt = item.Count;
                }
                nUseExpCount += (item.ItemObj.ConfigInfo.dwSpecification * addUseData.useCnt);

                _expItemToUse.Add(addUseData);

                if (nUseExpCount >= deltaExp)
                {
                    break;
                }
            }

            // Rounding up can overshoot into a higher level. Moving up then accepts that level,
            // while moving down steps down again through OnClickLess, which refreshes once more.
            uint uplevel = GetLevelByAddExp(nUseExpCount);

            if (uplevel != _displayTowerLevel)
            {
                if (addExpItem)
                {
                    SetDisplayTowerLevel(uplevel);
                }
                else
                {
                    OnClickLess(null);
                }
            }
        }

        // OK is enabled only when the displayed level differs from the tower's own level.
        Util.ButtonEnable(btn_Ok, _displayTowerLevel != _selectedTower.Level);
        mGrid.DataProvider = _expItemToUse;
    }

}
