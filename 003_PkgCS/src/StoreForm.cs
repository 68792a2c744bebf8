/*
 * Runs one store screen at a time, picked by storeIndex, which every request sends as the market
 * id. ShowStore switches the store, updates the currency counter and then either asks the server
 * for the item list or builds the grid from StoreMgr's cached list. Get-info, refresh and buy
 * replies all go to OnStoreUpdate. It rebuilds StoreItemList, writes the version, manual refresh
 * count and restock time back to StoreMgr, then redraws through CreatStoreItem. Clicking an item
 * fills buyCell and opens the buy panel, which sets IsCanBuy for OnClickBuy; Update ticks the
 * restock countdown.
 */
using Assets.Scripts.Common;
using System;
using System.Collections.Generic;
using UnityEngine;
using PkgCS;
using Assets.Scripts.Framework.ResDataModule;

public class StoreForm : Form
{
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so Instance is null while no form is alive.
	/// </summary>
	private static StoreForm mInstance;
	private UILabel storeTime;
	private UILabel storeTitle;
	private GameObject storeItem;
	private GameObject buyObj;
	private UILabel itemName;
	private UILabel haveNum;
	private UILabel itemDesc;
	private UILabel buyMoney;
	private UILabel itemAttr;
	private UISprite moneyIcon;
	private UIEquipmentSlot itemGrid;
	/// <summary>
	/// Cells of the current store; a cell's Pos is its index in the server's item list, and the
	/// list is cleared on every store switch and every successful reply.
	/// </summary>
	private List<StoreItemCell> StoreItemList = new List<StoreItemCell>();
	private uint storeIndex;
	/// <summary>
	/// Seconds left until restock; Update only counts down while this is above zero.
	/// </summary>
	private int timeSecond = 0;
	private GameObject coinObj;
	/// <summary>
	/// Cell chosen in OnClickItem; OnClickBuy sends its Pos as the buy index.
	/// </summary>
	private StoreItemCell buyCell;
	private string sCoin = string.Empty;
	/// <summary>
	/// Indexed directly by a currency code, so codes must be below 28; Awake fills only codes 1, 2,
	/// 19, 20 and 27, and every other slot stays null.
	/// </summary>
	private string[] costType = new string[28];
	private string[] costIcon = new string[28];
	/// <summary>
	/// Written by ShowItemBuy each time the buy panel opens.
	/// </summary>
	private bool IsCanBuy = true;
	private GameObject CoinList;
    private GameObject _btnNormal;
    private GameObject _btnPvp;
    private GameObject _btnExpedition;
    /// <summary>
    /// Collects frame time between whole-second ticks of the countdown.
    /// </summary>
    private float fSecond = 0.0f;

	public static StoreForm Instance
	{
		get
		{
			return mInstance;
		}
	}

	/// <summary>
	/// Caches every label, sprite and button by its child path; the child paths must exist, or
	/// FindChild returns null and the chained calls throw.
	/// </summary>
	void Awake()	
	{
		mInstance = this;

		Transform info = this.transform.FindChild("Info");
		storeTime = info.FindChild("Time").GetComponent<UILabel>();
		storeTitle = info.FindChild("Title/Label").GetComponent<UILabel>();

		// Hidden template; CreatStoreItem clones it for each cell and, when clearing, spares only
		// the child named Item.
		storeItem = info.FindChild("Items/Item").gameObject;
		storeItem.SetActive(false);

		GameObject btnRefresh = info.FindChild("btnRefresh").gameObject;
		UIEventListener.Get(btnRefresh).onClick = OnClickRefresh;

		info = this.transform.FindChild("Buy");
		buyObj = info.gameObject;

		itemName = info.FindChild("lbl_Name").GetComponent<UILabel>();
		haveNum = info.FindChild("lbl_Num").GetComponent<UILabel>();
		buyMoney = info.FindChild("lbl_Money").GetComponent<UILabel>();
		moneyIcon = info.FindChild("lbl_Money/Icon").GetComponent<UISprite>();
		itemDesc = info.FindChild("lbl_Desc").GetComponent<UILabel>();
		itemAttr = info.FindChild("attr").GetComponent<UILabel>();

		GameObject btnBuy = info.FindChild("btn_Buy").gameObject;
		UIEventListener.Get(btnBuy).onClick = OnClickBuy;

		// Clicking the panel's background closes the buy panel.
		GameObject btnBuyClose = info.FindChild("Bg").gameObject;
		UIEventListener.Get(btnBuyClose).onClick = OnClickBuyClose;

		info.gameObject.SetActive(false);

		// Names are language keys passed through GetLangString when the refresh prompt names its
		// cost currency.
		costType[1] = "金币";
		costType[2] = "钻石";
		costType[19] = "巅峰币";
		costType[27] = "神秘古币";
		costType[20] = "热血硬币";

		// Icons share the codes of costType and are used for item prices and the buy panel's money
		// icon.
		costIcon[1] = "interface_054";
		costIcon[2] = "interface_053";
		costIcon[19] = "interface_001";
		costIcon[27] = "interface_267";
		costIcon[20] = "interface_275";

        _btnNormal = transform.FindChild("grid_Btn/btn_nor").gameObject;
        UIEventListener.Get(_btnNormal).onClick = OnClickNormalStore;

        _btnPvp = transform.FindChild("grid_Btn/btn_pvp").gameObject;
        UIEventListener.Get(_btnPvp).onClick = OnClickPvpStore;

        _btnExpedition = transform.FindChild("grid_Btn/btn_exp").gameObject;
        UIEventListener.Get(_btnExpedition).onClick = OnClickExpeditionStore;

		MonoSingleton<FormManager>.Instance().PushShortcut(gameObject, OnClickClose);

		coinObj = this.transform.FindChild("Topleft/Coin").gameObject;

		// One slot inside the buy panel, created once and reused by every ShowItemBuy call.
		itemGrid = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(buyObj, new Vector3(-115, 172), 0.9f, true);
	}

	void OnDestroy()	
	{
		mInstance = null;

		itemGrid = null;
	}

    /// <summary>
    /// Each tab is shown only when the player's level reaches that store's unlock level in the
    /// store config. The attribute handler added here is removed in OnClose, so a closed form stops
    /// redrawing.
    /// </summary>
    protected override void OnOpen()
    {
        RESINFO.StoreBaseInfo normalInfo = ResDataSingleton<StoreDataManager>.Instance().GetStoreBaseInfoById((uint)STORE_TYPE.ST_NORMAL);
        _btnNormal.SetActive(Singleton<PlayerGameInfo>.Instance().Level.Value >= normalInfo.wUnlockLv);
        RESINFO.StoreBaseInfo pvpInfo = ResDataSingleton<StoreDataManager>.Instance().GetStoreBaseInfoById((uint)STORE_TYPE.ST_DOTAPVP);
        _btnPvp.SetActive(Singleton<PlayerGameInfo>.Instance().Level.Value >= pvpInfo.wUnlockLv);
        RESINFO.StoreBaseInfo expInfo = ResDataSingleton<StoreDataManager>.Instance().GetStoreBaseInfoById((uint)STORE_TYPE.ST_ANABASIS);
        _btnExpedition.SetActive(Singleton<PlayerGameInfo>.Instance().Level.Value >= expInfo.wUnlockLv);

        Singleton<PlayerGameInfo>.Instance().onAttrDataChanged += OnPlayerAttrChanged;
    }

    protected override void OnClose()
    {
        Singleton<PlayerGameInfo>.Instance().onAttrDataChanged -= OnPlayerAttrChanged;
    }

    /// <summary>
    /// Any attribute change redraws the currency counter, whatever the attribute type.
    /// </summary>
    private void OnPlayerAttrChanged(CSAttribute type)
    {
        RefreshPlayerGameInfo();
    }

    /// <summary>
    /// Store index 1 shows CoinList and hides the single counter. The other stores show one icon
    /// and one balance, taken from the expedition coin or the PVP store currency.
    /// </summary>
    public void RefreshPlayerGameInfo()
	{
		string sprite_cost = string.Empty;

		if(storeIndex == 1)
		{
			sCoin = "interface_054";

			if(CoinList != null)
				CoinList.SetActive(true);

			coinObj.SetActive(false);
		}
		else
		{
			if(CoinList != null)
				CoinList.SetActive(false);

			coinObj.SetActive(true);

			uint mag = 0;

			// Store types not listed leave sprite_cost empty and mag 0, so the counter shows 0.
			switch(storeIndex)
			{
			case (uint)STORE_TYPE.ST_ANABASIS: //探索
				sCoin = "interface_267";
				sprite_cost = "interface_267";
				mag = Singleton<PlayerGameInfo>.Instance().ExpeditionCoin;
				break;
			case (uint)STORE_TYPE.ST_DOTAPVP: //巅峰
				sCoin = "interface_275";
				sprite_cost = "interface_275";
				mag = (uint)PlayerStoreInfo.GetStoreCurrencyData(ATTRDATATYPE.ATTR_DOTAPVP_MONEY);
				break;
			}

			UISprite spr = coinObj.transform.FindChild("Icon").GetComponent<UISprite>();
			spr.spriteName = sprite_cost;
			int w = spr.width;
			// Keeps the atlas sprite's aspect ratio at the current width: an atlas sprite 40 wide
			// by 30 high at width 32 gives 32 × 0.75 = 24.
			int h = Mathf.RoundToInt((spr.GetAtlasSprite().height * 1f / spr.GetAtlasSprite().width) * w);
			spr.height = h;

			coinObj.transform.FindChild("Num").GetComponent<UILabel>().text = mag.ToString();
		}
	}

	public override FormType GetFormType()
	{
		return FormType.FORM_TYPE_STORE;
	}

	/// <summary>
	/// Also reached from Update on Escape with a null button.
	/// </summary>
	void OnClickClose(GameObject button)
	{
		Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");

		Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PopForm();
	}

    /// <summary>
    /// Tab clicks pass false, so ShowStore leaves the toggles alone.
    /// </summary>
    void OnClickNormalStore(GameObject button)
    {
        ShowStore(STORE_TYPE.ST_NORMAL, false);
    }

    void OnClickPvpStore(GameObject button)
    {
        ShowStore(STORE_TYPE.ST_DOTAPVP, false);
    }

    void OnClickExpeditionStore(GameObject button)
    {
        ShowStore(STORE_TYPE.ST_ANABASIS, false);
    }

	void OnClickBuyClose(GameObject button)
	{
		buyObj.SetActive(false);
		Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
	}

	/// <summary>
	/// IsCanBuy comes from the last ShowItemBuy. The request carries the market id, buyCell's Pos
	/// and the cached store version. The panel closes right away, and the reply is handled in
	/// OnStoreUpdate.
	/// </summary>
	void OnClickBuy(GameObject button)
	{
		if(IsCanBuy)
		{
			Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_money");

			var stMsg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_MARKET_BUY_REQ);
			CSMarketBuyReq req = stMsg.stBody.stCSMarketBuyReq;

			req.dwMarketID  = storeIndex;
			req.dwBuyIndex  = buyCell.Pos;
			// The version is the one OnStoreUpdate stored from the last successful reply.
			req.dwMarketVersion = SingleObj<StoreMgr>.Inst.GetStoreVersion(storeIndex);

			Assets.Scripts.Common.MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref stMsg, OnStoreUpdate);
			
			buyObj.SetActive(false);
		}
		else
		{
			Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
			FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("货币不足,无法购买"));
		}
	}

	/// <summary>
	/// Item clones are named by their sequence number, so the name is parsed back to a Pos. A name
	/// that fails to parse leaves ipos at -1, clears buyCell and returns.
	/// </summary>
	void OnClickItem(GameObject button)
	{
		int ipos = -1;

		try
		{
			ipos = Convert.ToInt32(button.name);
		}
		catch
		{
		}
		
		buyCell = null;

		if(ipos < 0)
			return;

		foreach(StoreItemCell cell in StoreItemList)
		{
			if(cell.Pos == ipos)
			{
				buyCell = cell;
				break;
			}
		}

        // Cells with count 0 (items marked not for sale) do not open the buy panel.
        if (buyCell != null && buyCell.Item.Count > 0)
        {
            ShowItemBuy(buyCell);

            Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        }
	}
	
	/// <summary>
	/// Returns id when its config is missing or the player's level reaches its unlock level.
	/// Otherwise it tries the next id, wrapping to 1 once the id reaches 4. For example, with store
	/// 2 locked and store 3 unlocked, passing 2 returns 3.
	/// </summary>
	private uint GetNextUnlockStore(uint id)
	{
		uint tempid = id;
		RESINFO.StoreBaseInfo config = ResDataSingleton<StoreDataManager>.Instance().GetStoreBaseInfoById(id);
		if(config != null)
		{
			if(Singleton<PlayerGameInfo>.Instance().Level.Value < config.wUnlockLv)
			{
				tempid ++;

				if(tempid >= 4)
					tempid = 1;

				if(tempid != id)
					tempid = GetNextUnlockStore(tempid);
				else 
					tempid = 0;
			}
			else
				tempid = id;
		}

		return tempid;
	}

	/// <summary>
	/// The price comes from RefreshPrices indexed by today's manual refresh count. With
	/// nRefreshPriceNum 3, counts 0 to 2 pick prices [0] to [2], while count 3 shows the limit
	/// message instead. Confirming the prompt calls Refresh.
	/// </summary>
	void OnClickRefresh(GameObject button)
	{
		uint refreshPrice = 0;
		uint curNum = SingleObj<StoreMgr>.Inst.GetStoreRefreshNum(storeIndex);

		RESINFO.StoreBaseInfo storeInfo = ResDataSingleton<StoreDataManager>.Instance().GetStoreBaseInfoById(storeIndex);
		if(storeInfo == null)
		{
			ssLogger.LogError("StoreBaseInfoConfig is null");
			return;
		}
		Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
		
		if(curNum < storeInfo.nRefreshPriceNum)
		{
			refreshPrice = storeInfo.RefreshPrices[curNum];

			// nRefreshCostType indexes costType, so it must be one of the filled currency codes.
			MessageBoxManager.Instance.PopMsgBox("", 
				string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("显示一批新的商品需要消耗[FF0000]{0}[-]{1},是否继续（今日已刷新{2}次）"), refreshPrice, 
				              ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(costType[storeInfo.nRefreshCostType]), curNum),
				ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, 
				ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), Refresh);
		}
		else
		{
			MessageBoxManager.Instance.PopMsgBox("", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("今日已刷新{0}次，无法再次刷新"), curNum),
					ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), null, true);
		}
	}

	/// <summary>
	/// Sends the refresh request; OnStoreUpdate shows the not-enough-currency tip if it fails.
	/// </summary>
	void Refresh(MessageBox mb)
	{
		Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("shop_refresh");

		var stMsg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_MARKET_REFRESH_REQ);
		CSMarketRefreshReq req = stMsg.stBody.stCSMarketRefreshReq;
		req.dwMarketID = storeIndex;

		Assets.Scripts.Common.MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref stMsg, OnStoreUpdate);
	}

	/// <summary>
	/// Resets the countdown before the new store loads, so the old store's timer stops. When
	/// StoreMgr flags the store for refresh, data is requested, but only with a non-empty
	/// LoginOpenID. Otherwise the grid is built from the cache. refreshBtn true also sets the
	/// matching tab's toggle.
	/// </summary>
	public void ShowStore(STORE_TYPE sType = STORE_TYPE.ST_NORMAL, bool refreshBtn = true)
	{
        timeSecond = 0;

       	storeIndex = (uint)sType;

		RefreshPlayerGameInfo();

		StoreItemList.Clear();

		if(SingleObj<StoreMgr>.Inst.GetStoreRefresh(storeIndex))
		{
			if(!string.IsNullOrEmpty(Assets.Scripts.Common.MonoSingleton<SSNetwork>.Instance().LoginOpenID))
				GetStoreInfo();
		}
		else
			CreatStoreItem();

		RESINFO.StoreBaseInfo storeInfo  = ResDataSingleton<StoreDataManager>.Instance().GetStoreBaseInfoById(storeIndex);
		// The store name is held as UTF-8 bytes, decoded and then looked up as a language key.
		storeTitle.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(storeInfo.szStoreName));

        if (!refreshBtn)
            return;

        switch (sType)
        {
            case STORE_TYPE.ST_NORMAL:
                _btnNormal.GetComponent<UIToggle>().value = true;
                break;
            case STORE_TYPE.ST_DOTAPVP:
                _btnPvp.GetComponent<UIToggle>().value = true;
                break;
            case STORE_TYPE.ST_ANABASIS:
                _btnExpedition.GetComponent<UIToggle>().value = true;
                break;
        }

	}

	/// <summary>
	/// Tells the reply kind by which body field is non-null, checked in the order refresh,
	/// get-info, buy.
	/// </summary>
	void OnStoreUpdate(CSMsgResult result, CSPKG msg)
	{
		if (msg != null)
		{
			CSMarketOneInfo sInfo = null;
			int res = -1;
			bool IsBuy = false;
			string str = string.Empty;

			if(msg.stBody.stCSMarketRefreshRes != null)
			{
				sInfo = msg.stBody.stCSMarketRefreshRes.stMarketOneInfo;
				res = msg.stBody.stCSMarketRefreshRes.iResult;

				// str is the tip shown for failures other than -155; get-info replies set none, so
				// their failures show nothing.
				str = "货币不足,无法刷新";
			}
			else if(msg.stBody.stCSMarketGetOneInfoRes != null)
			{
				sInfo = msg.stBody.stCSMarketGetOneInfoRes.stMarketOneInfo;
				res = msg.stBody.stCSMarketGetOneInfoRes.iResult;
			}
			else if(msg.stBody.stCSMarketBuyRes != null)
			{
				IsBuy = true;
				sInfo = msg.stBody.stCSMarketBuyRes.stMarketOneInfo;
				res = msg.stBody.stCSMarketBuyRes.iResult;

				if(res == 0)
					Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_money");

				str = "货币不足,无法购买";
			}

			// A reply with none of the three bodies, or with no market info, is ignored.
			if(sInfo == null)
				return;

			if(res  == 0)
			{
				StoreItemList.Clear();

				SingleObj<StoreMgr>.Inst.SetStoreVersion(storeIndex, sInfo.dwMarketVersion);
				SingleObj<StoreMgr>.Inst.SetStoreRefreshNum(storeIndex, sInfo.dwManulRefreshNum);

				DateTime timeNow = HeartBeat.Instance.CurrentServerDateTime;
				// Seconds from the server's current time. A positive value becomes a date by
				// adding seconds × 10,000,000 ticks, so 3600 lands 36,000,000,000 ticks, one hour,
				// ahead.
				int m_tNextAutoRefreshTime = sInfo.iToNextAutoRefreshtime;

				// A negative time means the store never restocks, so a date a year ahead is stored;
				// zero leaves the stored restock time as it was.
				if(m_tNextAutoRefreshTime < 0) //不会刷新
					timeNow = timeNow.AddYears(1);
				else if(m_tNextAutoRefreshTime > 0)	//time_tNextRefreshTime距离刷新剩余的秒数
					timeNow = new DateTime(m_tNextAutoRefreshTime * 10000000L + HeartBeat.Instance.CurrentServerDateTime.Ticks);

				if(m_tNextAutoRefreshTime != 0)
					SingleObj<StoreMgr>.Inst.SetStoreRefreshTime(storeIndex, timeNow);
               
				// i becomes the cell's Pos; the buy request sends it back as dwBuyIndex.
				for(uint i = 0; i < sInfo.dwMarketItemCount; i ++)
				{
					uint itemID = sInfo.astMarketItemInfoList[i].dwId;
					uint itemNum = sInfo.astMarketItemInfoList[i].dwNum;
					uint itemLevel = sInfo.astMarketItemInfoList[i].dwLevel;
					byte pType = sInfo.astMarketItemInfoList[i].bItemPriceType;
					// dwItemPrice covers the whole stack, so it is turned into a unit price that
					// CreatStoreItem and ShowItemBuy multiply back: a price of 300 for 3 items
					// gives 100 each.
					uint price = sInfo.astMarketItemInfoList[i].dwItemPrice / itemNum;

					// A not-for-sale item is kept with count 0, which CreatStoreItem draws as sold
					// out.
					if(sInfo.astMarketItemInfoList[i].bIsCanBuy == 0)	//不可以出售
						itemNum = 0;

					StoreItemCell cell = new StoreItemCell((ushort)itemID, (ushort)itemNum, itemLevel);
					cell.BuyPrice = price;
					cell.Pos = i;
					cell.PriceType = pType;
					StoreItemList.Add(cell);
				}

				// Caches the list so a later ShowStore can rebuild without a request.
				SingleObj<StoreMgr>.Inst.UpdateStoreItem(storeIndex, StoreItemList);

				if(StoreItemList.Count > 0)
					CreatStoreItem();				
			}
			else if(res == -155)
			{
				// Result -155 reloads the list only after a buy; for other replies it shows
				// nothing.
				if(IsBuy)
				{
					IsBuy = false;
					GetStoreInfo();
				}
			}
			else if(!string.IsNullOrEmpty(str))
			{
				FloatingTipManager.Instance.PopMsgBox(str);
			}
		}
	}

	private void GetStoreInfo()
	{
		//请求商品列表数据
		var stMsg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_MARKET_GETONEINFO_REQ);
		CSMarketGetOneInfoReq req = stMsg.stBody.stCSMarketGetOneInfoReq;
		req.dwMarketID = storeIndex;

		Assets.Scripts.Common.MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref stMsg, OnStoreUpdate);
	}

	/// <summary>
	/// Fills an empty list from StoreMgr's cache; if it is still empty, the cache entry is dropped
	/// and data is requested again. Old clones are destroyed, except the template, and one clone
	/// per cell is named by its sequence number n. Clones are placed at x = n × 195 − 390, so n 0
	/// sits at −390 and n 2 at 0.
	/// </summary>
	private void CreatStoreItem()
	{
		if(StoreItemList.Count < 1)
		{
			foreach(StoreItemCell cell in SingleObj<StoreMgr>.Inst.GetStoreItemList(storeIndex))
			{
				StoreItemList.Add(cell);
			}
		}

		if(StoreItemList.Count > 0)
		{
			for(int i = 0; i < storeItem.transform.parent.childCount; i ++)
			{
				if(storeItem.transform.parent.GetChild(i).name != "Item")
					Destroy(storeItem.transform.parent.GetChild(i).gameObject);
			}

			int n = 0;
			int xpos = -390;
			int step = 195;
			
			UIScrollView scroll = storeItem.transform.parent.GetComponent<UIScrollView>();
			scroll.enabled = true;
			scroll.ResetPosition();
			
			if(StoreItemList.Count < 7)
			{
				xpos = -390;
				step = 195;
			}
			
			UIEquipmentSlot equipmentSlot = null;
			foreach(StoreItemCell cell in StoreItemList)
			{
				GameObject obj = Instantiate(storeItem) as GameObject;
				UIEventListener.Get(obj).onClick = OnClickItem;
				obj.transform.parent = storeItem.transform.parent;
				obj.transform.localScale = Vector3.one;
				obj.name = n.ToString();
				obj.transform.localRotation = Quaternion.Euler(Vector3.zero);
				
				equipmentSlot = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(obj, new Vector3(0, -36), 1f, true);
				equipmentSlot.SetInfo(cell.Item.ItemType, cell.Item.Index, cell.Item.Count);
				obj.transform.FindChild("None").gameObject.SetActive(false);

				obj.transform.localPosition = new Vector3(n * step + xpos, 0, 0);
				string strGetItemCount = "";

				if(cell.Item.Count > 1)
					strGetItemCount = cell.Item.Count == 0 ? "" : cell.Item.Count.ToString();

				UILabel lbl = obj.transform.FindChild("Coin/Num").GetComponent<UILabel>();
				UISprite spr = obj.transform.FindChild("Coin").GetComponent<UISprite>();

				spr.spriteName = costIcon[cell.PriceType];

				obj.transform.FindChild("Name").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(cell.Item.ItemObj.Name);
				obj.transform.FindChild("Name").GetComponent<UILabel>().color = SingleObj<ItemMgr>.Inst.GetColor(cell.Item.ItemQuality);
				uint mag = 0;
				
				// Sold-out cells show the unit price and the None mark; others show unit price ×
				// count.
				if(cell.Item.Count < 1)
				{
					mag = cell.BuyPrice;

					obj.transform.FindChild("None").gameObject.SetActive(true);
				}
				else
					mag = cell.BuyPrice * cell.Item.Count;

				lbl.text = mag.ToString();

				// Balance in the item's currency; codes without a case (such as 19) leave 0, so
				// any positive price turns red.
				uint playerCost = 0;
				switch(cell.PriceType)
				{
				case 1:
					playerCost = Singleton<PlayerGameInfo>.Instance().Money.Value;
					break;
				case 2:
					playerCost = Singleton<PlayerGameInfo>.Instance().Diamond.Value;
					break;
				case 27:	//神秘古币
					playerCost = Singleton<PlayerGameInfo>.Instance().ExpeditionCoin;
					break;
				case 20:	//热血币
					playerCost = (uint)PlayerStoreInfo.GetStoreCurrencyData(ATTRDATATYPE.ATTR_DOTAPVP_MONEY);
					break;
				}

				if(mag > playerCost)
					lbl.color = Color.red;
				else
					lbl.color = Color.white;

				obj.SetActive(true);

				n ++;
			}

			// Hides leftover numbered children from an earlier, longer list.
			for(; n < storeItem.transform.parent.childCount; n ++)
			{
				Transform child = storeItem.transform.parent.FindChild(n.ToString());
				if(child != null)
					child.gameObject.SetActive(false);
			}

			DateTime dt = SingleObj<StoreMgr>.Inst.GetStpreRefreshTime(storeIndex);
			// Ticks divided by 10,000,000 give whole seconds until restock.
			timeSecond = (int)((dt.Ticks - HeartBeat.Instance.CurrentServerDateTime.Ticks) / 10000000);

			// Restock times 30 days or more away, such as the far date for stores that never
			// restock, hide the countdown.
			if(timeSecond < 30 * 24 * 3600)
			{
				storeTime.gameObject.SetActive(true);
				storeTime.text = StringUtility.GetFormatTimeString(timeSecond);
			}
			else
			{
				storeTime.gameObject.SetActive(false);
				storeTime.text = "";
				timeSecond = 0;
			}
		}
		else	//商店里面没有东西，可能是断线重连等等原因，那本地就要重新拉取一次数据
		{
			// Drops the store's cache before requesting, so the reply rebuilds it.
			SingleObj<StoreMgr>.Inst.RemoveStoreInfo(storeIndex);
			GetStoreInfo();
		}
	}

	/// <summary>
	/// Fills the buy panel for one cell. The total is count × unit price, compared against the
	/// balance in that currency to set IsCanBuy and the price colour. Equipment also shows its
	/// attribute text, with a background sized to the text. The description is moved below it: text
	/// height 40 gives a background height of 62 and a description y of 105 − 62 = 43.
	/// </summary>
	private void ShowItemBuy(StoreItemCell cell)
	{
		if(cell == null)
			return;

		if(itemName != null)
			itemName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(cell.Item.ItemObj.Name);

		if(haveNum != null)
			haveNum.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]拥有[-][FFFFFF]{0}[-][ACACAC]件[-]"), 
			                             SingleObj<ItemMgr>.Inst.GetItemCount(cell.Item.Index));

		if(buyMoney != null)
		{
			buyMoney.text = (cell.Item.Count * cell.BuyPrice).ToString();

			uint mag = 0;
			switch (cell.PriceType)
			{
			case 1:
				mag = Singleton<PlayerGameInfo>.Instance().Money.Value;
				break;
			case 2:
				mag = Singleton<PlayerGameInfo>.Instance().Diamond.Value;
				break;
			case 27:	//神秘古币
				mag = Singleton<PlayerGameInfo>.Instance().ExpeditionCoin;
				break;
			case 20:	//热血币
				mag = (uint)PlayerStoreInfo.GetStoreCurrencyData(ATTRDATATYPE.ATTR_DOTAPVP_MONEY);
				break;
			}

			// Currency codes without a case leave mag 0, so any positive total marks the item
			// unaffordable.
			if(cell.Item.Count * cell.BuyPrice > mag)
			{
				IsCanBuy = false;
				buyMoney.color = Color.red;
			}
			else
			{
				buyMoney.color = Color.white;
				IsCanBuy = true;
			}
		}

		if(itemDesc != null)
			itemDesc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(cell.Item.ItemObj.FunDesc);
		
		itemGrid.SetInfo(cell.Item);

		if(moneyIcon != null)
			moneyIcon.spriteName = costIcon[cell.PriceType];

		if(cell.Item.ItemType == ITEM_TYPE.ITEM_TYPE_EQUIPMENT)
		{
			itemAttr.gameObject.SetActive(true);
			itemAttr.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(SingleObj<ItemMgr>.Inst.GetItemAttr(cell.Item));

			UISprite spr = itemAttr.transform.FindChild("Bg").GetComponent<UISprite>();

			spr.width = 342;
			spr.height = 22 + itemAttr.height;

			itemDesc.transform.localPosition = new Vector3(-159, 105 - spr.height);
		}
		else
		{
			itemAttr.gameObject.SetActive(false);
			// Without the attribute block, the description returns to its fixed spot.
			itemDesc.transform.localPosition = new Vector3(-159, 110);
		}

		buyObj.SetActive(true);
	}

	/// <summary>
	/// Runs the restock countdown and lets Escape close the form when FormManager says this form
	/// should respond.
	/// </summary>
	protected override void Update()
	{
		base.Update();

		if(timeSecond > 0)
		{
			fSecond += Time.deltaTime;

			if(fSecond >= 1.0f)
			{
				// Subtracting one second, rather than zeroing, keeps the leftover fraction, so
				// ticks do not drift from real time.
				fSecond -= 1.0f;
				
				timeSecond --;
				storeTime.text = StringUtility.GetFormatTimeString(timeSecond);
			}

			// At zero the countdown label is hidden, and later frames skip the countdown block.
			if(timeSecond <= 0)
			{
				storeTime.gameObject.SetActive(false);
			}
		}

		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType())) 
			{
				this.OnClickClose(null);
			}
		}
	}
}
