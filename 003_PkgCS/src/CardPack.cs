/*
 * Keeps the player's owned cards in a static dictionary keyed by instance id and serves filtered,
 * sorted views of them to the rest of the game. Server notifications rebuild or patch that
 * dictionary: TowerInfoNtf replaces the whole bag and CardInfoChangeNtf applies deltas through
 * AddCard, RefreshCard and DelCard. Both also write each card's equipment slots into ItemMgr and
 * then recompute equipment and enchant attributes with UpdateTowerEquipAttr. Request methods build
 * a CSPKG, send it through SSNetwork and handle the reply in a callback that raises one of the
 * public result delegates. Skill points are kept as a stored count plus a refresh timestamp, and
 * the current value is derived from the server clock when asked for.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using Assets.Scripts.UI;
using PkgCS;

public static class CardPack
{
	/// <summary>
	/// Each member's integer value is used directly as an index into SortComparer, so the order of
	/// members here must match the order of entries in that array.
	/// </summary>
	public enum SortType
	{
		None = 0,
		ByLevelAsc,
		ByLevelDesc,
		ByStarAsc,
		ByStarDesc,
		ByStarLevelAsc,
		ByStarLevelDesc,
		ByLevelStarLevelEnhanceLevelDesc,
	}
	/// <summary>
	/// Owned cards keyed by InstanceID. Only AddCard, DelCard and ClearPack change which cards are
	/// present, while RefreshCard updates an existing entry in place.
	/// </summary>
	static Dictionary<ulong, CardBase>	mCardDict = new Dictionary<ulong, CardBase>();

	/// <summary>
	/// Indexed by (int)SortType. Entry 0 is null, so GetCompFuncBySortType(SortType.None) returns
	/// null and callers must not invoke that result.
	/// </summary>
	readonly static System.Comparison<ICardPackItem>[] SortComparer = new System.Comparison<ICardPackItem>[]
	{
		null,
		CmpByLevelAsc,
		CmpByLevelDesc,
		CmpByStarAsc,
		CmpByStarDesc,
		CmpByStarLevelAsc,
		CmpByStarLevelDesc,
		CmpByLevelStarLevelEnhanceLevelDesc,
	};

    /// <summary>
    /// Raised once after CardInfoChangeNtf has applied a whole batch of changes.
    /// </summary>
    public static System.Action	MultiCardsUpdateDelg;
    /// <summary>
    /// Carries one instance id plus a flag that is true when the card was removed and false when it
    /// was added or refreshed.
    /// </summary>
    public static System.Action<ulong, bool>	SingleCardUpdateDelg;
    /// <summary>
    /// The result delegates are raised from the response handlers, and their bool means the
    /// server's result code was zero.
    /// </summary>
    public static System.Action<ulong, bool> CardUpgradeResultDelg;
	/// <summary>
	/// StrengthenCardResponse raises this with 0 as the id argument, not the card's instance id.
	/// </summary>
	public static System.Action<ulong, bool> CardStrengthenResultDelg;
	public static System.Action<ulong, bool> CardEnhanceResultDelg;
	public static System.Action<uint> SkillUpgradeResultDelg;

	#region Sort
	/// <summary>
	/// Comparers return the difference of the values cast to int. For example, levels 5 and 3 give
	/// 2, which places x after y in ascending order.
	/// </summary>
	static int CmpByLevelAsc(ICardPackItem x, ICardPackItem y)
	{
		return (int)x.Level - (int)y.Level;
	}

	/// <summary>
	/// The operands are swapped so that higher levels sort first.
	/// </summary>
	static int CmpByLevelDesc(ICardPackItem x, ICardPackItem y)
	{
		return (int)y.Level - (int)x.Level;
	}

	static int CmpByStarAsc(ICardPackItem x, ICardPackItem y)
	{
		return (int)x.StarLevel - (int)y.StarLevel;
	}

	static int CmpByStarDesc(ICardPackItem x, ICardPackItem y)
	{
		return (int)y.StarLevel - (int)x.StarLevel;
	}

	/// <summary>
	/// Sorts by star level and breaks ties by level. For example, (star 2, level 9) comes before
	/// (star 3, level 1).
	/// </summary>
	static int CmpByStarLevelAsc(ICardPackItem x, ICardPackItem y)
	{
		int c = (int)x.StarLevel - (int)y.StarLevel;
		if (c != 0)
		{
			return c;
		}
		else
		{
			return (int)x.Level - (int)y.Level;
		}
	}

	static int CmpByStarLevelDesc(ICardPackItem x, ICardPackItem y)
	{
		int c = (int)y.StarLevel - (int)x.StarLevel;
		if (c != 0)
		{
			return c;
		}
		else
		{
			return (int)y.Level - (int)x.Level;
		}
	}

	/// <summary>
	/// Sorts descending by level, then enhance level, then star level, then resource id, so only
	/// cards with the same resource id tie. Enhance level is compared before star level, whatever
	/// the name says.
	/// </summary>
	static int CmpByLevelStarLevelEnhanceLevelDesc(ICardPackItem x, ICardPackItem y)
	{
		int c = (int)y.Level - (int)x.Level;
		if (c != 0)
		{
			return c;
		}
		else
		{
			int enhanceLevelCompare = (int)y.EnhanceLevel - (int)x.EnhanceLevel;
			if (enhanceLevelCompare != 0)
			{
				return enhanceLevelCompare;
			}
			else
			{
			int starLevelCompare = (int)y.StarLevel - (int)x.StarLevel;
			if (starLevelCompare != 0)
			{
				return starLevelCompare;
			}
			else
			{
				return (int)y.ResID - (int)x.ResID;
				}
			}
		}
	}
	#endregion

	/// <summary>
	/// Returns null for an unknown id instead of throwing.
	/// </summary>
	public static CardBase GetCard(ulong instId)
	{
		CardBase card = null;
		if (mCardDict.TryGetValue(instId, out card))
		{
			return card;
		}
		else
		{
			return null;
		}
    }

    public static TowerCard GetOwnedTowerCard(uint resId)
    {
        return GetOwnedCard(resId) as TowerCard;
    }

    /// <summary>
    /// Scans the pack linearly by resource id and returns the first match in dictionary enumeration
    /// order, or null if there is none. If the pack holds two cards with the same resource id,
    /// which one comes back is not defined.
    /// </summary>
    public static CardBase GetOwnedCard(uint resId)
    {
        System.Collections.IDictionaryEnumerator i = mCardDict.GetEnumerator();

        while (i.MoveNext())
        {
            CardBase card = (CardBase)i.Value;
            if (card.ResID == resId)
            {
                return card;
            }
        }

        return null;
    }

	/// <summary>
	/// Returns a new list each call, so the caller may change the list, or the pack, while walking
	/// it.
	/// </summary>
	public static List<CardBase> GetAllOwnedCards()
    {
        List<CardBase> cards = new List<CardBase>();
        System.Collections.IDictionaryEnumerator i = mCardDict.GetEnumerator();

        while (i.MoveNext())
        {
            cards.Add((CardBase)i.Value);
        }

        return cards;
    }

    /// <summary>
    /// Assumes every card in the pack is a TowerCard, because the explicit cast throws for any
    /// other CardBase type.
    /// </summary>
    public static List<TowerCard> GetAllOwnedTowerCards()
    {
        List<TowerCard> cards = new List<TowerCard>();
        System.Collections.IDictionaryEnumerator i = mCardDict.GetEnumerator();

        while (i.MoveNext())
        {
            cards.Add((TowerCard)i.Value);
        }

        return cards;
    }

	/// <summary>
	/// Builds the owned list in display order. It keeps TowerInfo entries that are open for use and
	/// owned, maps each one to its owned TowerCard, and sorts those with
	/// ByLevelStarLevelEnhanceLevelDesc. Then, for each sorted card, it emits every pack card with
	/// that resource id. A card whose resource id has no open TowerInfo entry is left out.
	/// </summary>
	public static List<CardBase> GetAllOwnedCardsWithoutConvenableCards()
	{
		List<TowerDataManager.TowerInfo> showList = ResDataSingleton<TowerDataManager>.Instance().TowerInfoList;
		// CheckCardOwnership copies the whole pack on each call, so this filter makes one pack
		// copy per TowerInfo entry.
		List<TowerDataManager.TowerInfo> pairedTowerData = showList.Where(m => m.BaseInfo.bOpenForUse != 0 && CheckCardOwnership(m.BaseInfo.wId)).ToList();

		List<TowerCard> pairedTowerCard = pairedTowerData.Select(tower => GetOwnedTowerCard(tower.BaseInfo.wId)).Where(towerCard => towerCard != null).ToList();
		pairedTowerCard.Sort((a, b) => GetCompFuncBySortType(SortType.ByLevelStarLevelEnhanceLevelDesc)(a, b));
		// The cross join keeps the sorted order of pairedTowerCard while returning the CardBase
		// instances stored in mCardDict. Every pack card that shares a resource id is emitted for
		// it.
		IEnumerable<CardBase> pairedCards = pairedTowerCard.SelectMany(tower => mCardDict.Values, (tower, cardbase) => (tower, cardbase)).Where(a => (a.cardbase.ResID == a.tower.ResID)).Select(a => (a.cardbase));
		return pairedCards.ToList();
	}

    /// <summary>
    /// Returns TowerInfo entries, not cards. The first part holds unowned open entries whose
    /// material count has reached mCallCount. After it come the owned open entries, in the same
    /// order as the owned-card sort.
    /// </summary>
    public static List<TowerDataManager.TowerInfo> GetAllOwnedCardsAndConvenableCards()
    {
        List<TowerDataManager.TowerInfo> showingList = ResDataSingleton<TowerDataManager>.Instance().TowerInfoList;
        // The double negation keeps entries where GetItemCount(mMatId) >= mCallCount. For example,
        // 10 materials against a call count of 10 is included.
        var showingCardsQuery = showingList.Where(towerInfo => !CheckCardOwnership(towerInfo.BaseInfo.wId) && towerInfo.BaseInfo.bOpenForUse != 0 && !((SingleObj<ItemMgr>.Inst.GetItemCount(towerInfo.BaseInfo.mMatId) < towerInfo.BaseInfo.mCallCount)));
        List<TowerDataManager.TowerInfo> showingCards = showingCardsQuery.ToList();

		// Re-reads the same TowerInfoList to build the owned part of the list.
		List<TowerDataManager.TowerInfo> showList = ResDataSingleton<TowerDataManager>.Instance().TowerInfoList;
        List<TowerDataManager.TowerInfo> pairedTowerData = showList.Where(m => m.BaseInfo.bOpenForUse != 0 && CheckCardOwnership(m.BaseInfo.wId)).ToList();

        List<TowerCard> pairedTowerCard = pairedTowerData.Select(tower => GetOwnedTowerCard(tower.BaseInfo.wId)).Where(towerCard => towerCard != null).ToList();
        pairedTowerCard.Sort((a, b) => GetCompFuncBySortType(SortType.ByLevelStarLevelEnhanceLevelDesc)(a, b));

        foreach (var tower in pairedTowerCard)
        {
            // Appends each TowerInfo that matches the sorted card's resource id, so the owned part
            // follows the card sort rather than the table order.
            showingCards.AddRange(pairedTowerData.Where(data => data.BaseInfo.wId == tower.ResID));
        }
        return showingCards;
    }

	/// <summary>
	/// Uses the opposite material test to the first part of the previous method: unowned open
	/// entries whose material count is below mCallCount, such as 9 against 10.
	/// </summary>
	public static List<TowerDataManager.TowerInfo> GetNotOwnedCards()
	{
		List<TowerDataManager.TowerInfo> showList = ResDataSingleton<TowerDataManager>.Instance().TowerInfoList;
		var showingCardsQuery = showList.Where(m => !CheckCardOwnership(m.BaseInfo.wId) && (m.BaseInfo.bOpenForUse != 0 && SingleObj<ItemMgr>.Inst.GetItemCount(m.BaseInfo.mMatId) < m.BaseInfo.mCallCount));
		return showingCardsQuery.ToList();
	}

	// 所有未拥有的英雄
	public static List<CardBase> GetNotOwnedTowerCards()
	{
		// Uses the same filter as GetNotOwnedCards, but turns each entry into a template card from
		// GetCardTemplate with default values. Entries for which no card can be created are
		// skipped.
		List<TowerDataManager.TowerInfo> showList = ResDataSingleton<TowerDataManager>.Instance().TowerInfoList;
		var showingCardsQuery = showList.Where(m => !CheckCardOwnership(m.BaseInfo.wId) && (m.BaseInfo.bOpenForUse != 0 && SingleObj<ItemMgr>.Inst.GetItemCount(m.BaseInfo.mMatId) < m.BaseInfo.mCallCount));
		List<CardBase> showingCards = new List<CardBase>();
		foreach (TowerDataManager.TowerInfo towerInfo in showingCardsQuery)
		{
			CardBase cardBase = GetCardTemplate (towerInfo.BaseInfo.wId);
			if (cardBase != null)
			{
				showingCards.Add(cardBase);
			}
		}
		return showingCards;
	}

	/// <summary>
	/// Costs time linear in the pack size and allocates a fresh list each call through
	/// GetAllOwnedCards.
	/// </summary>
	public static bool CheckCardOwnership(uint cardId)
	{
		List<CardBase> cards = GetAllOwnedCards();
		return cards.Any(card => (card.ResID == cardId));
	}

    /// <summary>
    /// Creates a detached card with instance id 0 that is not added to mCardDict. The defaults
    /// describe a level 1, star 1 card with enhance level 0.
    /// </summary>
    public static CardBase	GetCardTemplate(
		uint resId, 
		uint lvl = 1, 
		uint exp = 0, 
		uint starLvl = 1, 
		uint strengthLvl = 0, 
		uint strengthPoint = 0, 
		uint equipmentState = 0,
		uint enhanceLevel = 0,
		GemPos[] gemPos = null,
		object extData = null)
	{
		return CardCreator.CreateCard (0, resId, lvl, exp, starLvl, strengthLvl, strengthPoint, equipmentState, enhanceLevel, gemPos, extData);
	}

    /// <summary>
    /// There is no bounds check, so the value must be one of the declared members; None yields
    /// null.
    /// </summary>
    public static System.Comparison<ICardPackItem>	GetCompFuncBySortType(SortType type)
	{
		return SortComparer[(int)type];
	}

    /// <summary>
    /// Ignores items whose unique id is 0 and ids already in the pack, so repeating the same add
    /// changes nothing. A card that CardCreator cannot build is also skipped without notice.
    /// </summary>
    static void AddCard(CardItem cardData, bool notify = true)
    {
        if (0 == cardData.stBaseInfo.ullUniqID)
        {
            return;
        }
        // no dupe
        if (mCardDict.ContainsKey(cardData.stBaseInfo.ullUniqID))
        {
            return;
        }
		CardBase cardBase = CardCreator.CreateCard (cardData);
		if (cardBase == null)
			return;

		// The key is cardBase.InstanceID, while the duplicate check above used
		// stBaseInfo.ullUniqID.
		mCardDict [cardBase.InstanceID] = cardBase;

		// 在这里初始化部队
		SingleObj<ArmyMgr>.Inst.InitTroopsId (cardBase );

		// Copies skill levels by position, so SkillLevels must be at least as long as SkillLv or
		// the indexer throws.
		ushort i = 0;
		foreach (byte _level in cardData.stBaseInfo.SkillLv)
		{
			cardBase.SkillLevels [i] = _level;
			i++;
		}

        // TowerInfoNtf passes false so that a full reload raises no per-card events.
        if (notify && null != SingleCardUpdateDelg)
        {
            SingleCardUpdateDelg(cardBase.InstanceID, false);
        }
    }

    /// <summary>
    /// Returns false when the id is not in the pack, in which case no card is created, or when
    /// Initialize reports failure. Only a successful re-initialization raises the notification.
    /// </summary>
    static bool RefreshCard(CardItem cardData, bool notify = true)
    {
		CardBase card = null;
		if (!mCardDict.TryGetValue (cardData.stBaseInfo.ullUniqID , out card)) {
			return false;
		}

		if (card.Initialize(cardData))
		{
			if (notify && null != SingleCardUpdateDelg)
			{
            SingleCardUpdateDelg(card.InstanceID, false);
			}
			return true;
		}
		return false;
    }

    /// <summary>
    /// Raises the notification with removed set to true only when the id was actually present.
    /// </summary>
    static bool DelCard(ulong instID, bool notify = true)
    {
        if (!mCardDict.Remove(instID))
        {
            return false;
        }
        if (notify && null != SingleCardUpdateDelg)
        {
            SingleCardUpdateDelg(instID, true);
        }
        return true;
    }

    /// <summary>
    /// Empties only the dictionary. The skill point fields and ItemMgr's slot data are not touched
    /// here.
    /// </summary>
    static void ClearPack()
    {
		mCardDict.Clear();
    }

    /// <summary>
    /// SkillPoint is the count stored as of RechargeTime, in server seconds, and
    /// GetCurrentSkillPoint adds regenerated points on top of it. PurchaseCount is overwritten by
    /// TowerInfoNtf and incremented locally on each successful purchase.
    /// </summary>
    public static ushort	SkillPoint;
    public static uint	RechargeTime;
    public static ushort	PurchaseCount;

    /// <summary>
    /// Performs a full bag sync. It clears the pack, reloads every card without per-card events,
    /// and writes each card's equipment slots into ItemMgr.
    /// </summary>
    public static void	TowerInfoNtf(CSMsgResult result, CSPKG msg)
    {
        if (CSMsgResult.CSMR_OK != result || null == msg)
        {
            return;
        }
        ClearPack();

		//卡片背包信息
		CSTowerBagItemNtf ansBody = msg.stBody.stCSTowerBagItemNtf;

        SkillPoint = ansBody.stTowerBag.wSkillPoint;
        RechargeTime = ansBody.stTowerBag.dwFreshTime;
        PurchaseCount = ansBody.stTowerBag.wPurchaseCount;

        // Reads wCnt entries, so astTower must hold at least that many.
        for (int i = 0; i < ansBody.stTowerBag.wCnt; ++i)
        {
            // Attributes are computed only once, after the loop, when every card's slots are
            // already in ItemMgr.
            AddCard(ansBody.stTowerBag.astTower[i], false);
            CardBaseInfo baseInfo = ansBody.stTowerBag.astTower[i].stBaseInfo;
            // bEquipmentState is a bit mask where bit j stands for slot j, tested with masks 1, 2,
            // 4 and so on. For example, a state of 5 (binary 101) marks slots 0 and 2 as equipped
            // and slot 1 as empty.
            int slotMask = 1;
            for (ushort j = 0; j < baseInfo.stEhtSlot.astSlot.Length; ++j)
            {
                if ((slotMask & baseInfo.bEquipmentState) == slotMask)
                {
                    SingleObj<ItemMgr>.Inst.SetTowerEquipedInfo(
                        baseInfo.ullUniqID,
                        j,
                        baseInfo.stEhtSlot.astSlot[j]);
                }
                else
                {
                    // Every slot index is written on each sync, with null for slots whose bit is
                    // clear.
                    SingleObj<ItemMgr>.Inst.SetTowerEquipedInfo(
                        baseInfo.ullUniqID, j, null);
                }

                slotMask *= 2;
            }
        }
        // 计算英雄已穿戴的装备属性
        UpdateTowerEquipAttr();
        // Reports the tower value change last, after the cards and their attributes have been
        // rebuilt.
        SingleObj<BoomValueMgr>.Inst.OnBoomValueChange(BoomValueType.BVT_Towers);
    }

    /// <summary>
    /// Builds a standalone TowerCard from a CardItem without touching mCardDict or the slots stored
    /// in ItemMgr. Equipment attributes come from the item's own bit mask and slots. Enchant
    /// attributes come from every equipment list of the tiers below the current one.
    /// </summary>
    public static TowerCard GetTowerCardByCardItem(CardItem cardItem)
    {
        // The direct cast throws if CardCreator builds a card that is not a TowerCard; a null
        // result returns null.
        TowerCard card = (TowerCard)CardCreator.CreateCard(cardItem);
        if (card == null)
        {
            return null;
        }

        ushort i = 0;
        foreach (byte _level in cardItem.stBaseInfo.SkillLv)
        {
            card.SkillLevels [i] = _level;
            i++;
        }

		// The equipment list for the current enhance tier is looked up at EnhanceLevel + 1. For
		// example, enhance level 2 uses list 3.
		List<ushort> lstItem = SingleObj<ItemMgr>.Inst.GetTowerEquipList(card.ResID, card.EnhanceLevel + 1);
		if (lstItem != null)
        {
            ushort index = 0;
            List<ItemCell> equips = new List<ItemCell>();
            int state = 1;
            foreach (ushort cfgId in lstItem)
            {
                EQUIP_ENCHANT_ATTR attr = null;
                // Uses the same bit mask rule as TowerInfoNtf, where the bit index matches the
                // position in the list.
                if ((state & cardItem.stBaseInfo.bEquipmentState) == state)
                {
                    attr = cardItem.stBaseInfo.stEhtSlot.astSlot[index];
                }
                if (attr != null)
                {
                    ItemCell item = new ItemCell(cfgId, 1, attr.bLevel, (uint)attr.iExp);
                    equips.Add(item);
                }
                index++;
                state *= 2;
            }
            card.EquipAttr = SingleObj<ItemMgr>.Inst.GetTowerEquipAttr(equips);
        }      
    
        List<ItemCell> items = new List<ItemCell>();
		// Every lower tier counts as fully equipped at level 0 with no exp. Enhance level 2 adds
		// lists 1 and 2, and enhance level 0 adds none.
		for (ushort color = 1; color < card.EnhanceLevel + 1; color++)
        {
			foreach (ushort cfgId in SingleObj<ItemMgr>.Inst.GetTowerEquipList(card.ResID, color))
			{
				ItemCell item = new ItemCell(cfgId, 1, 0, 0);
				items.Add(item);
			}
		}
        card.EnchantAttr = SingleObj<ItemMgr>.Inst.GetTowerEquipAttr(items);
        return card;
    }
    /// <summary>
    /// Adds one point for each full 300 seconds since RechargeTime, capped at the VIP limit. For
    /// example, SkillPoint 3 with 650 seconds elapsed gives 3 + 2 = 5, or the cap if the cap is 5
    /// or lower.
    /// </summary>
    public static uint	GetCurrentSkillPoint()
    {
		uint now = System.Convert.ToUInt32(HeartBeat.Instance.CurrentServerSec);
        long delta = (long)now - RechargeTime;
        // A server clock behind RechargeTime counts as zero elapsed time instead of a negative
        // value.
        delta = System.Math.Max(0, delta);
        int reset = UnityEngine.Mathf.FloorToInt((float)delta / 300.0f);

        if ((uint) (SkillPoint + reset) < ResDataSingleton<SkillDataManager>.Instance().GetVipSkillPoint((uint)PlayerVipInfo.CurrentVipLv))
        {
            return (uint)(SkillPoint + reset); 
        }
        else
        {
            return ResDataSingleton<SkillDataManager>.Instance().GetVipSkillPoint((uint)PlayerVipInfo.CurrentVipLv);
        }
    }

    /// <summary>
    /// Returns the seconds until the next point. With 650 seconds elapsed it gives 300 - 50 = 250,
    /// and exactly on a boundary it returns 300, not 0. It does not check whether the cap has
    /// already been reached.
    /// </summary>
    public static uint GetRechargeSkillPointSeconds()
    {
        uint now = System.Convert.ToUInt32(HeartBeat.Instance.CurrentServerSec) ;
        long delta = (long)now - RechargeTime;
        delta = System.Math.Max(0, delta);

        return 300 - (uint)delta % 300;
    }

    /// <summary>
    /// Applies a batch of card deltas. For each entry it first writes equipment slots into ItemMgr
    /// and then adds, refreshes or removes the card according to iUpdType. After the loop it
    /// recomputes attributes and raises MultiCardsUpdateDelg once.
    /// </summary>
    public static void	CardInfoChangeNtf(CSMsgResult result, CSPKG msg)
    {
        if (CSMsgResult.CSMR_OK != result || null == msg)
        {
            return;
        }
		//卡片信息变化通知
		CSCardChangeNtf ansBody = msg.stBody.stCSCardChangeNtf;
        for (int i = 0; i < ansBody.bUpdatenum; ++i)
        {
            CardBaseInfo baseInfo = ansBody.astReducelist[i].stCardItem.stBaseInfo;
			int slotMask = 1;
            // Slots are written for every entry, removals included, with the same bit mask rule as
            // TowerInfoNtf.
            for (ushort j = 0; j < baseInfo.stEhtSlot.astSlot.Length; ++j)
            {
                if ((slotMask & baseInfo.bEquipmentState) == slotMask)
                {
                    SingleObj<ItemMgr>.Inst.SetTowerEquipedInfo(
                        baseInfo.ullUniqID,
                        j,
                        baseInfo.stEhtSlot.astSlot[j]);
                }
                else
                {
                    SingleObj<ItemMgr>.Inst.SetTowerEquipedInfo(
                        baseInfo.ullUniqID, j, null);
                }

                slotMask *= 2;
            }

            CSCardUpd cardUpdateData = ansBody.astReducelist[i];
            switch ((CARDUPD_TYPE)cardUpdateData.iUpdType)
            {
                case CARDUPD_TYPE.CARDUPD_ADD:
                    AddCard(cardUpdateData.stCardItem);
				// The resource id is added to NewTowerList whether or not AddCard actually
				// inserted the card.
				ResDataSingleton<TowerDataManager>.Instance().NewTowerList.Add(cardUpdateData.stCardItem.stBaseInfo.wID);
                    break;
                case CARDUPD_TYPE.CARDUPD_CHG:
                    RefreshCard(cardUpdateData.stCardItem);
                    break;
                case CARDUPD_TYPE.CARDUPD_RED:
                    DelCard(cardUpdateData.stCardItem.stBaseInfo.ullUniqID);
                    break;
                // Entries with an unknown update type still had their slots written above.
                default:
                    break;
            }
        }

        // 计算英雄已穿戴的装备属性
        UpdateTowerEquipAttr();

        if (null != MultiCardsUpdateDelg)
        {
            MultiCardsUpdateDelg();
        }
    }

	/// <summary>
	/// Sends the card's id and current level. The reply handler does not change the card; it only
	/// raises CardUpgradeResultDelg.
	/// </summary>
	public static void  RequestUpgradeCard(ulong instID)
    {
        CardBase card = GetCard(instID);
        if (null == card)
        {
            ssLogger.LogError("未找到要升级的卡片!");
            return;
        }

        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_CARD_LVUP_REQ);
		CSCardLvUpReq body = msg.stBody.stCSCardLvUpReq;
        body.ullUniqID = instID;
        body.wLevel = (ushort) card.Level;

        SSNetwork.Instance().SendCSMsg(ref msg, UpgradeCardResponse);
    }

    /// <summary>
    /// Transport failures go to the default error handler and raise no delegate.
    /// </summary>
    static void  UpgradeCardResponse(CSMsgResult result, CSPKG msg)
    {

        if (CSMsgResult.CSMR_OK != result || null == msg)
        {
            SSNetwork.Instance().DefaultErrorHandler(true);
            return;
        }
		CSCardLvUpRes body = msg.stBody.stCSCardLvUpRes;

        if (null != CardUpgradeResultDelg)
        {
			CardUpgradeResultDelg(body.ullUniqID, body.iResult == 0);
        }
    }

    //进化请求
    public static void  RequestStrengthenCard(ulong instId)
    {
        // Checks only the local lookup, then sends the id with a fixed bCardType value.
        CardBase card = GetCard(instId);
        if (null == card)
        {
            ssLogger.LogError("未找到要进化的卡片!");
            return;
        }

        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_CARD_STRENGTH_REQ);
		CSCardStrengthReq body = msg.stBody.stCSCardStrengthReq;
        body.ullUniqID = instId;
        body.bCardType = 3;

        SSNetwork.Instance().SendCSMsg(ref msg, StrengthenCardResponse, true);
    }

    static void  StrengthenCardResponse(CSMsgResult result, CSPKG msg)
    {
        if (CSMsgResult.CSMR_OK != result || null == msg)
        {
            SSNetwork.Instance().DefaultErrorHandler(true);
            return;
        }
		// Because listeners receive 0 as the id, they learn only whether the request succeeded.
		CSCardStrengthRes body = msg.stBody.stCSCardStrengthRes;

        if (null != CardStrengthenResultDelg)
        {
            CardStrengthenResultDelg(0, body.iResult == 0);
        }
    }

    /// <summary>
    /// Fills the pack with 22 local cards: unique ids 1 to 22 and resource ids 100 to 121. Each
    /// card raises a per-card event, since AddCard is called with its default notify value.
    /// </summary>
    public static void	BuildOfflineModeTowerData()
    {
        ClearPack();
        for (int i = 0; i < 22; ++i)
        {
            AddCard(CardCreator.BuildCardData((ulong)(i + 1), (uint) (i + 100), 1));
        }
    }

    /// <summary>
    /// Returns true as soon as any nonzero slot in the current tier's list has an entry in ItemMgr
    /// for this instance. Zero config ids are skipped but still move the slot index forward.
    /// </summary>
    public static bool IsHaveEquip(CardBase card)
    {
        if (null == card)
        {
            return false;
        }
        else
        {
            EQUIP_ENCHANT_ATTR equip;
            ushort index = 0;
            foreach (ushort cfgId in SingleObj<ItemMgr>.Inst.GetTowerEquipList(card.ResID, card.EnhanceLevel + 1))
            {
                if (0 != cfgId)
                {
                    // GetTowerEquipedInfo must return a non-null map for this card, because the
                    // result is used without a check.
                    SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(card.InstanceID).TryGetValue(
                         index, out equip);

                    if (null != equip)
                        return true;
                }
                index++;
            }
            return false;
        }
    }
    /// <summary>
    /// Works like IsHaveEquip in reverse: it returns false at the first nonzero slot with no entry.
    /// A list that holds only zero ids counts as all equipped.
    /// </summary>
    public static bool IsAllEquipped(CardBase card)
    {
        if (null == card)
            return false;
        else
        {
            ushort index = 0;
            EQUIP_ENCHANT_ATTR equip;
            foreach (ushort cfgId in SingleObj<ItemMgr>.Inst.GetTowerEquipList(card.ResID, card.EnhanceLevel + 1))
            {
                if (0 != cfgId)
                {
                    SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(card.InstanceID).TryGetValue(
                        index, out equip);
                    if (null == equip)
                        return false;
                }
                index++;
            }
            return true;
        }
    }

    /// <summary>
    /// Recomputes EquipAttr and EnchantAttr for every owned card from the slots stored in ItemMgr.
    /// For that reason both notification handlers call it only after writing the slots.
    /// </summary>
    public static void UpdateTowerEquipAttr()
    {

        ushort index;
        EQUIP_ENCHANT_ATTR attr;
        foreach (var item in CardPack.GetAllOwnedCards())
        {
            if (SingleObj<ItemMgr>.Inst.GetTowerEquipList(item.ResID, item.EnhanceLevel + 1) != null)
            {
                index = 0;
                List<ItemCell> equips = new List<ItemCell>();
                foreach (ushort cfgId in SingleObj<ItemMgr>.Inst.GetTowerEquipList(item.ResID, item.EnhanceLevel + 1))
                {
                    // A card with no slot map gets an empty equips list, and that empty list still
                    // replaces its EquipAttr.
                    if (SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(item.InstanceID) != null)
                    {
                        SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(item.InstanceID).TryGetValue(index, out attr);
                        if (attr != null)
                        {
                            ItemCell citem = new ItemCell(cfgId, 1, attr.bLevel, (uint)attr.iExp);
                            equips.Add(citem);
                        }
                    }
                    index++;
                }
                item.EquipAttr = SingleObj<ItemMgr>.Inst.GetTowerEquipAttr(equips);
            }

            List<ItemCell> items = new List<ItemCell>();
            // For enchant bonuses, every tier below the current one counts as fully equipped, as
            // in GetTowerCardByCardItem.
            for (uint color = 1; color < item.EnhanceLevel + 1; color++)
            {
                foreach (ushort cfgId in SingleObj<ItemMgr>.Inst.GetTowerEquipList(item.ResID, color))
                {
                    ItemCell citem = new ItemCell(cfgId, 1, 0, 0);
                    items.Add(citem);
                }
            }
            item.EnchantAttr = SingleObj<ItemMgr>.Inst.GetTowerEquipAttr(items);
        }

    }

    /// <summary>
    /// Overwrites the card's level and enhance level with values from PvpManager, then fills in
    /// attributes as if the current tier were fully equipped. Enhance level is the color level
    /// minus one, so color level 4 gives enhance level 3 and list 4.
    /// </summary>
    public static void SetTowerEquipAttrMax(CardBase card)
    {
        card.Level = (uint)ResDataSingleton<PvpManager>.Instance().GetTowerLevel();
        card.EnhanceLevel = (uint)(ResDataSingleton<PvpManager>.Instance().GetTowerColorLevel() - 1);
        List<ushort> lstEquip = SingleObj<ItemMgr>.Inst.GetTowerEquipList(card.ResID, card.EnhanceLevel + 1);
        if (lstEquip != null)
        {
            ushort index = 0;
            List<ItemCell> equips = new List<ItemCell>();
            foreach (ushort cfgId in lstEquip)
            {
                ushort id = cfgId;
                EQUIP_ENCHANT_ATTR attr = new EQUIP_ENCHANT_ATTR();
                RESINFO.ResItemConfig cfg = null;
                // When enchanting is on, each slot gets its color's maximum enchant level. When it
                // is off, cfg stays null and no slot is added, so EquipAttr is built from an empty
                // list.
                if (ResDataSingleton<PvpManager>.Instance().GetIsEnchanting())
                {
                    cfg = SingleObj<ItemMgr>.Inst.GetItemConfig(id, true);
                    if (cfg != null)
                    {
                        RESINFO.EhtUpgradeConfig upgrade =
                            SingleObj<ItemMgr>.Inst.GetEquipEnchantInfo(cfg.dwColor);
                        attr.bLevel = (byte)upgrade.iMaxLvl;
                    }
                }
                else
                       attr.bLevel = 0;
                if (cfg != null)
                {
                    ItemCell item = new ItemCell(cfgId, 1, attr.bLevel, (uint)attr.iExp);
                    equips.Add(item);
                }
                index++;
            }
            card.EquipAttr = SingleObj<ItemMgr>.Inst.GetTowerEquipAttr(equips);
        }


        List<ItemCell> items = new List<ItemCell>();
        // Unlike the other enchant loops, this one skips zero config ids.
        for (uint color = 1; color < card.EnhanceLevel + 1; color++)
        {
            foreach (ushort id in SingleObj<ItemMgr>.Inst.GetTowerEquipList(card.ResID, color))
            {
                if (id != 0)
                {
                    ItemCell item = new ItemCell(id, 1, 0, 0);
                    items.Add(item);
                }
            }
        }
        card.EnchantAttr = SingleObj<ItemMgr>.Inst.GetTowerEquipAttr(items);

		// Runs only after both attribute sets have been assigned.
		card.UpdateEnanceAbility ();
    }

    /// <summary>
    /// Handles the reply inline, and the callback captures instanceId. Only a successful transport
    /// result raises CardEnhanceResultDelg, with success meaning iRet is 0; transport errors reach
    /// no handler here.
    /// </summary>
    public static void RequestEnhance(ulong instanceId)
    {
        CSPKG enhanceMsg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_EQUIPMENT_UPGRADE_REQ);
        CSEquipmentUpgradeReq body = enhanceMsg.stBody.stCSEquipmentUpgradeReq;
        body.ullCardUniqID = instanceId;
        SSNetwork.Instance().SendCSMsg(ref enhanceMsg, delegate(CSMsgResult result, CSPKG rspMsg)
        {
            if (CSMsgResult.CSMR_OK == result && null != rspMsg)
            {
                CSEquipmentUpgradeRes _rspBody = rspMsg.stBody.stCSEquipmentUpgradeRes;
                bool _result = (_rspBody.iRet == 0);
				if (CardEnhanceResultDelg != null) {
					CardEnhanceResultDelg (instanceId, _result);	
				}
            }
        }, true);
    }

    /// <summary>
    /// Does nothing. The pack is emptied only by ClearPack, through TowerInfoNtf or the offline
    /// setup.
    /// </summary>
    public static void Reset()
    {
    }

    /// <summary>
    /// Copies each requested index and target level into astContext. levelupInfos must fit into
    /// astContext, and its length must fit in a byte for bCount.
    /// </summary>
    public static void	RequestUpgradeSkill(ulong instId, CSCardSkillLevelInfo[] levelupInfos)
    {
        CardBase card = GetCard(instId);
        if (null == card)
        {
            return;
        }

        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_CARD_SKILL_LVUP_REQ);
		CSCardSkillLvUpReq body = msg.stBody.stCSCardSkillLvUpReq;
        body.ullUniqID = card.InstanceID;
        body.bCount = (byte)levelupInfos.Length;

        for (int i = 0; i < levelupInfos.Length; i++)
        {
			CSCardSkillLevelInfo suggestSkillLevel = new CSCardSkillLevelInfo
            {
                bIndex = levelupInfos[i].bIndex,
                wLevel = levelupInfos[i].wLevel,
            };

            body.astContext[i] = suggestSkillLevel;
        }
        SSNetwork.Instance().SendCSMsg(ref msg, SkillUpgradeResponse);
    }

    /// <summary>
    /// Applies new skill levels only for tower cards and skips entries whose level is 0. It always
    /// takes the server's skill point count and refresh time, even when the result code is a
    /// failure.
    /// </summary>
    static void	SkillUpgradeResponse(CSMsgResult result, CSPKG msg)
    {
        if (CSMsgResult.CSMR_OK != result || null == msg)
        {
            SSNetwork.Instance().DefaultErrorHandler(true);
            return;
        }

		CSCardSkillLvUpRes body = msg.stBody.stCSCardSkillLvUpRes;
        if (null == body)
        {
            return;
        }

        CardBase card = GetCard(body.ullUniqID);
        TowerCard towerCard = card as TowerCard;
        if (null != towerCard)
        {
            foreach (CSCardSkillLevelInfo skill in body.astContext.Where(skill => 0 != skill.wLevel))
            {
                // bIndex is used directly as the position in SkillLevels.
                card.SkillLevels[skill.bIndex] = skill.wLevel;
            }
        }

        SkillPoint = body.wSkillPoint;
        RechargeTime = body.dwFreshTime;
		// Each listed failure code shows a localized message looked up by its key string and plays
		// the fail sound. Other codes, success included, show nothing here.
		switch (body.iResult) 
		{
			case (int)SkillUpgradeResult.INDEX_OVERFLOW:
				FloatingTipManager.Instance.PopMsgBox (ResDataSingleton<MultiLangDataManager>.Instance ().GetLangString ("索引超过技能上限数量"));
				Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
				break;
			case (int)SkillUpgradeResult.LEVEL_OVERFLOW:
				FloatingTipManager.Instance.PopMsgBox (ResDataSingleton<MultiLangDataManager>.Instance ().GetLangString ("目标等级超过技能等级上限"));
				Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
				break;
			case (int)SkillUpgradeResult.POINT_NOT_ENOUGH:
				FloatingTipManager.Instance.PopMsgBox (ResDataSingleton<MultiLangDataManager>.Instance ().GetLangString ("技能点数不够"));
				Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
				break;

			case (int)SkillUpgradeResult.COIN_NOT_ENOUGH:
				FloatingTipManager.Instance.PopMsgBox (ResDataSingleton<MultiLangDataManager>.Instance ().GetLangString ("金币不足"));
				Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
				break;

		}
		// Raised with the card's resource id for any result code, as long as the card is a tower
		// card.
		if (SkillUpgradeResultDelg != null && towerCard != null) {
			SkillUpgradeResultDelg (towerCard.ResID);
		}
    }
    //购买技能点数请求
    public static void RequestPurchaseSkillPoint()
    {
        // Sends an empty request; the reply carries the new count and refresh time.
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_CARD_SKILL_POINT_PURCHASE_REQ);
		CSCardSkillPointPurchaseReq body = msg.stBody.stCSCardSkillPointPurchaseReq;
        body.iReserve = 0;
        SSNetwork.Instance().SendCSMsg(ref msg, PurchaseSkillPointResponse, true);
    }

    // 购买技能点数应答
    static void PurchaseSkillPointResponse(CSMsgResult result, CSPKG msg)
    {
        if (CSMsgResult.CSMR_OK != result || null == msg)
        {
            SSNetwork.Instance().DefaultErrorHandler(true);
            return;
        }

		CSCardSkillPointPurchaseRes body = msg.stBody.stCSCardSkillPointPurchaseRes;

        // On a nonzero result, the stored count, refresh time and PurchaseCount stay as they were.
        if (0 != body.iResult)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("购买失败"));
            return;
        }

        RechargeTime = body.dwFreshTime;
        SkillPoint = body.wSkillPoint;
        ssLogger.Log("skillpoint" + SkillPoint);
        // PurchaseCount is kept locally until the next full sync from TowerInfoNtf.
        PurchaseCount++;

        // Updates the skill UI only when its form instance exists.
        if (TowerSkillTableForm.Instance != null)
        {
            TowerSkillTableForm.Instance.SetCurrentUiShowSkillPoint(CardPack.GetCurrentSkillPoint());
            TowerSkillTableForm.Instance.RefreshCurrentSkillPoint();
        }
    }

    /// <summary>
    /// Handles a server push of the skill point state. Unlike the purchase reply, it neither
    /// changes PurchaseCount nor sets the displayed value before refreshing the UI.
    /// </summary>
    public static void RefreshSkillPoint(CSMsgResult result, CSPKG msg)
    {
        if (CSMsgResult.CSMR_OK != result || null == msg)
        {
            return;
        }
		CSCardSkillPointNtf body = msg.stBody.stCSCardSkillPointNtf;

        RechargeTime = body.dwFreshTime;
        SkillPoint = body.wSkillPoint;

        if (TowerSkillTableForm.Instance != null)
        {
            TowerSkillTableForm.Instance.RefreshCurrentSkillPoint();
        }
    }
}
