/*
 * Tracks the player's bag contents and lazily caches the static item, enchant, tower-enhance and
 * tower-info tables, then answers UI questions about them: counts, filtered lists, craftability,
 * attribute text, colours, frames, atlases and sprite names. Server updates arrive through
 * DecodeItem one record at a time. DecodeItem writes mItemList, mEquipList or mBadItemList but
 * raises no event, so callers invoke NotificationToAllDeg after a batch to fire OnBagItemsChange.
 * Each table is read from its .bin file on first use and kept afterwards. Clear resets only the
 * bag and equipment lists. The per-quality colour, hex and frame arrays are all built together by
 * InitColor on the first quality lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Scripts.Common;

/// <summary>
/// 专门管理道具物品的类
/// </summary>
public class ItemMgr : SingleObj<ItemMgr>
{
    /// <summary>
    /// Exposes the live broken-equipment dictionary keyed by item index. Callers that modify it
    /// change the manager's state directly. Within this class only DecodeItem writes it.
    /// </summary>
    public Dictionary<uint, ItemCell> BadItemList
    {
        get 
        {
            // Returns the field itself, so a reference taken once keeps reflecting later
            // DecodeItem updates.
            return mBadItemList;
        }
    }
    /// <summary>
    /// 装备列表
    /// </summary>
    public List<uint> EquipList
    {
        // Returns the same list instance that DecodeItem appends to and removes from. It holds
        // indexes only, not cells. Clear empties it in place, so references held by callers see
        // the reset.
        get
        {
            return mEquipList;
        }
    }
    /// <summary>
    /// 所有物品列表
    /// </summary>
    public Dictionary<uint, ItemCell> ItemList
    {
        // Returns the live bag dictionary keyed by item index. GetItemFromBag, GetItemCount and
        // the filtering methods below all read this same object.
        get
        {
            return mItemList;
        }
    }
    /// <summary>
    /// 道具表信息列表
    /// </summary>
    private Dictionary<uint, RESINFO.ResItemConfig> mItemConfigList = new Dictionary<uint, RESINFO.ResItemConfig>();
    /// <summary>
    /// 已经存在的物品列表，因为同一物品可以叠加，所以需要存储物品的数量而不能存储具体的对象
    /// </summary>
    private Dictionary<uint, ItemCell> mItemList = new Dictionary<uint, ItemCell>();
    /// <summary>
    /// 穿戴到炮台上的装备列表
    /// </summary>
    private Dictionary<ulong, Dictionary<ushort, PkgCS.EQUIP_ENCHANT_ATTR>> mEquipedInfo = new Dictionary<ulong, Dictionary<ushort, PkgCS.EQUIP_ENCHANT_ATTR>>();
    /// <summary>
    /// 装备强化消耗配置
    /// </summary>
    private Dictionary<uint, RESINFO.EhtUpgradeConfig> mEnchantConfig = new Dictionary<uint, RESINFO.EhtUpgradeConfig>();
    /// <summary>
    /// 所有装备列表
    /// </summary>
    private List<uint> mEquipList = new List<uint>();
    /// <summary>
    /// 坏装备列表
    /// </summary>
    private Dictionary<uint, ItemCell> mBadItemList = new Dictionary<uint, ItemCell>();
    /// <summary>
    /// 炮台装备强化消耗表
    /// </summary>
    private List<RESINFO.TowerEnhanceConfig> ListEquipConfig = new List<RESINFO.TowerEnhanceConfig>();
    /// <summary>
    /// key为炮台配置index
    ///   ListEquipConfig为炮台所有强化等级集合
    /// </summary>
    private Dictionary<uint, List<RESINFO.TowerEnhanceConfig>> mTowerEnhancelConfigs;
    /// <summary>
    /// 字符颜色十六进制
    /// </summary>
    private string[] mItemColorHex;
    /// <summary>
    /// 道具边框
    /// </summary>
    private string[] mItemFrame;
    /// <summary>
    /// Frame sprite names for fragment-like items, indexed by quality like mItemFrame. Only
    /// InitColor fills it, and GetFrame picks it for fragment, tower chip and scroll fragment
    /// types.
    /// </summary>
    private string[] mCutFrame;
    /// <summary>
    /// Atlas cache indexed by the integer value of EAtlasType. The constructor allocates five slots
    /// and GetAtlasByType fills them on demand, where a single load can fill both a normal slot and
    /// its cut slot.
    /// </summary>
    private UIAtlas[] mItemAtlas;
    /// <summary>
    /// Unity colours per quality, derived from mItemColorHex by InitColor. The hex array must
    /// already hold its values when this array is built.
    /// </summary>
    private Color[] mItemColor;
    /// <summary>
    /// 货币的名称资源对应表
    /// 如果要增加 添加对应资源即可
    /// </summary>
	Dictionary<PkgCS.ITEM_TYPE, string> _coinIconSpriteName = null;
    /// <summary>
    /// 背包物品发生变化时调用
    /// </summary>
    public Action OnBagItemsChange = null;
    /// <summary>
    /// Tower table keyed by wId, filled once by AddDataTomTowerInfoDictionary. An empty dictionary
    /// is treated as not yet loaded, so a table file with no rows is read again on every lookup.
    /// </summary>
    private Dictionary<uint, RESINFO.ResTowerInfo> mTowerInfoDictionary = new Dictionary<uint, RESINFO.ResTowerInfo>();

    //拖拽到装备栏的插槽
    private ResPrefabObj _resEquipmentSlot = null;
    /// <summary>
    /// Builds the currency sprite map. The same map also decides which item types GetItemIsCoin and
    /// GetItemAtlas treat as currency, so adding a type here changes the icon lookup and the atlas
    /// choice together.
    /// </summary>
    public ItemMgr()
    {
        // Five atlas slots, one per EAtlasType value handled by GetAtlasByType. Every enum value
        // used as an index must therefore stay below five.
        mItemAtlas = new UIAtlas[5];
		_coinIconSpriteName = new Dictionary<PkgCS.ITEM_TYPE, string> ();
		_coinIconSpriteName [PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND] = "equipment_icon_07";
		_coinIconSpriteName [PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN] = "interface_054";
		_coinIconSpriteName [PkgCS.ITEM_TYPE.ITEM_TYPE_PVPMONEY] = "interface_055";
		// The heart and PvP currency types map to the same sprite name, so both render with one
		// icon.
		_coinIconSpriteName [PkgCS.ITEM_TYPE.ITEM_TYPE_HEART] = "interface_055";
		_coinIconSpriteName [PkgCS.ITEM_TYPE.ITEM_TYPE_EXP] = "interface_016_002";
		_coinIconSpriteName [PkgCS.ITEM_TYPE.ITEM_TYPE_DOTAPVPMONEY] = "interface_275";
        // Entries added to this map need no other registration: GetCoinSpriteName returns the
        // sprite and GetItemIsCoin reports the type as currency from this map alone.
        _coinIconSpriteName[PkgCS.ITEM_TYPE.ITEM_TYPE_EXPEDITION_COIN] = "interface_267";
        _coinIconSpriteName[PkgCS.ITEM_TYPE.ITEM_TYPE_WOOD] = "interface_302";
        _coinIconSpriteName[PkgCS.ITEM_TYPE.ITEM_TYPE_IRON] = "interface_299";
        _coinIconSpriteName[PkgCS.ITEM_TYPE.ITEM_TYPE_CRYSTAL] = "interface_301";
        _coinIconSpriteName[PkgCS.ITEM_TYPE.ITEM_TYPE_GRAIN] = "interface_560";
        _coinIconSpriteName[PkgCS.ITEM_TYPE.ITEM_TYPE_VIPEXP] = "interface_021_Troll";
		// Clear empties only the bag and the equipment index list, which here were just created
		// and are already empty.
		Clear();
    }
    /// <summary>
    /// Resets the bag state so that a fresh server sync can rebuild it. Broken items in
    /// mBadItemList, the equipped tower data and every cached config table are kept. Both lists are
    /// cleared in place, so references obtained through ItemList and EquipList stay valid and see
    /// the empty state.
    /// </summary>
    public void Clear()
    {
        mEquipList.Clear();
        mItemList.Clear();
    }
    /// <summary>
    /// 通过资源类型 获得资货币图片资源名
    /// </summary>
    /// <returns>The coin icon sprite name.</returns>
    /// <param name="type">Type.</param>
    public string GetCoinSpriteName(PkgCS.ITEM_TYPE type)
    {
		// A type missing from the map gives an empty string rather than null, so callers can
		// assign the result to a sprite name without a null check.
		return _coinIconSpriteName.ContainsKey (type) ? _coinIconSpriteName [type] : "";
    }
    /// <summary>
    /// 是否是货币资源
    /// 全部存储于 _coinIconSpriteName内
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public bool GetItemIsCoin(PkgCS.ITEM_TYPE type)
    {
        // Currency status is defined only by membership in the sprite map built in the
        // constructor; there is no separate flag per type.
        return _coinIconSpriteName.ContainsKey(type);
    }
    /// <summary>
    /// Applies one server item record. count is the new absolute total, not a delta: a positive
    /// count creates or overwrites the entry, and zero removes it. Broken equipment is stored in
    /// mBadItemList and every other type goes to mItemList. level is accepted but not read by the
    /// body. No change event fires here, so NotificationToAllDeg must follow a batch.
    /// </summary>
    public void DecodeItem(ushort index, ushort count, PkgCS.ITEM_TYPE ty, uint level = 0)
    {
        ItemCell itemCell = null;
        // Broken equipment is routed by the type argument alone. The same index can therefore sit
        // in both dictionaries if the server sends it under both types.
        if (ty == PkgCS.ITEM_TYPE.ITEM_TYPE_BROKENEQUIPMENT)
        {
            if (mBadItemList.ContainsKey(index))
            {
                // A positive count keeps the existing ItemCell object and changes only its Count,
                // so views holding that cell see the new total. A zero count removes the entry.
                if (count > 0) mBadItemList[index].Count = count; else mBadItemList.Remove(index);
            }
            else
            {
                // A zero count for an index that was never stored is ignored, so removals of
                // unknown broken items cause no error.
                if (count > 0)
                {
                    // Broken cells are created with their type set explicitly. The bag branch
                    // below instead passes ITEM_TYPE_NONE and then reads the constructed cell's
                    // ItemType.
                    itemCell = new ItemCell(index, count, 0, 0, PkgCS.ITEM_TYPE.ITEM_TYPE_BROKENEQUIPMENT);
                    mBadItemList.Add(index, itemCell);
                }
            }
        }
        else
        {
            // Every type other than broken equipment lands here, currencies and consumables
            // included. The type argument is not consulted again in this branch.
            if (mItemList.ContainsKey(index))
            {
                // An existing entry only has its Count replaced. Its type stays as it was, and a
                // removed entry also leaves EquipList.
                if (count > 0) mItemList[index].Count = count; else { mItemList.Remove(index); mEquipList.Remove(index); }
            }
            else
            {
                // Only a positive count creates a bag entry. Membership in EquipList is decided
                // from the constructed cell's ItemType, not from the ty argument.
                if (count > 0)
                {
                    itemCell = new ItemCell(index, count, 0, 0, PkgCS.ITEM_TYPE.ITEM_TYPE_NONE);
                    mItemList.Add(index, itemCell);
                    // An index joins EquipList only on first insertion. Later count changes for
                    // the same entry never add it again, so the list holds no duplicates from this
                    // path.
                    if (itemCell.ItemType == PkgCS.ITEM_TYPE.ITEM_TYPE_EQUIPMENT) mEquipList.Add(itemCell.Index);
                }
            }
        }
    }
    /// <summary>
    /// 通知相关模块更新信息
    /// </summary>
    public void NotificationToAllDeg()
    {
        // The event fires only when at least one subscriber is attached; with no listeners the
        // call does nothing.
        if (OnBagItemsChange != null)
            OnBagItemsChange();
    }
    /// <summary>
    /// 通过道具编号来获取道具信息
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public ItemCell GetItemFromBag(ushort index)
    {
        // The ushort index is widened to the uint key, so indexes above 65535 cannot be reached
        // through this method; GetItemCount takes a full uint instead. The result is the stored
        // live cell or null.
        ItemCell itemCell = null;
        mItemList.TryGetValue(index, out itemCell);
        if (itemCell != null)
            return itemCell;
        return null;
    }
    /// <summary>
    /// 通过道具编号来获取道具的总和
    /// 返回 0 代表没有此道具
    /// </summary>
    /// <param name="index"></param>
    /// <returns>数量</returns>
    public uint GetItemCount(uint index)
    {
        // An absent index and a zero count look the same to callers. This matches DecodeItem,
        // which removes entries whose count drops to zero.
        ItemCell itemCell = null; 
		mItemList.TryGetValue(index, out itemCell);
        if (itemCell == null)
            return 0;
        return itemCell.Count;
    }
    /// <summary>
    /// 根据道具类型获取道具集合
    /// </summary>
    /// <param name="iType">道具类型</param>
    /// <param name="isUseFuncType">是否通过名称过滤 ps:一般是消耗品的时候需要通过type限制</param>
    /// <param name="funcType">FuncType</param>
    /// <returns></returns>
    public List<ItemCell> GetItemFromBagByType(PkgCS.ITEM_TYPE iType, PkgCS.ITEM_FUNC_TYPE funcType, bool isUseFuncType)
    {
		
        // Scans the whole bag on every call. The result is a new list, but its elements are the
        // live ItemCell objects held in mItemList.
        List<ItemCell> iList = new List<ItemCell>();
        foreach (var item in mItemList)
        {
            if (iType == item.Value.ItemType)
            {
                if (isUseFuncType)
                {
                    // When isUseFuncType is set, this compares the enum's numeric value with the
                    // config's dwEffectTpye field, so both must use the same numbering. When it is
                    // unset, funcType is ignored entirely.
                    if ((uint)funcType == item.Value.ItemObj.ConfigInfo.dwEffectTpye)
                        iList.Add(item.Value);
                }
                else iList.Add(item.Value);
            }
        }
        // An empty list, never null, comes back when nothing matches.
        return iList;
    }
    /// <summary>
    /// 是获取经验道
    /// </summary>
    /// <returns></returns>
    public List<ItemCell> GetExpItemFromBag(bool sort = true)
    {
        // Picks consumables whose FunType is the add-experience function. Unlike
        // GetItemFromBagByType, this filter reads the cell's FunType property rather than the
        // config field.
        var list = mItemList.Where(data => PkgCS.ITEM_TYPE.ITEM_TYPE_CONSUMABLE == data.Value.ItemType &&
            data.Value.FunType == PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_ADD_EXP).Select((data) => data.Value).ToList();

		
        //给经验丹按品质升序排序
        if (sort)
        {
            // Sorts ascending by dwSpecification, so specifications 3, 1, 2 come out as 1, 2, 3.
            // List.Sort is not stable, so items with equal specifications may come back in any
            // relative order.
            list.Sort((m1, m2) =>
            {
                if (m1.ItemObj.ConfigInfo.dwSpecification > m2.ItemObj.ConfigInfo.dwSpecification)
                {
                    return 1;
                }
                else if (m1.ItemObj.ConfigInfo.dwSpecification < m2.ItemObj.ConfigInfo.dwSpecification)
                {
                    return -1;
                }
                return 0;
            });
        }
        
        // With sort false, the order follows the dictionary's enumeration order, which callers
        // should not rely on.
        return list;
    }

    /// <summary>
    /// Searches the item config table rather than the bag and returns a new CItem for each matching
    /// config id. It reads mItemConfigList directly without triggering the lazy load. It returns an
    /// empty list until GetItemConfig or GetItemMaxWear has filled the cache at least once.
    /// </summary>
    public List<CItem> GetItemConfigByType(PkgCS.ITEM_TYPE iType, PkgCS.ITEM_FUNC_TYPE funcType, bool isUseFuncType)
    {
        List<CItem> iList = new List<CItem>();
        foreach (var item in mItemConfigList)
        {
            // Matching compares the numeric value of the ITEM_TYPE enum with the table's
            // dwItemtpye field.
            if ((uint)iType == item.Value.dwItemtpye)
            {
                if (isUseFuncType)
                {
                    if ((uint)funcType == item.Value.dwEffectTpye)
                        iList.Add(new CItem(item.Value.dwItemid));
                }
                else iList.Add(new CItem(item.Value.dwItemid));
            }
        }
        return iList;
    }
    /// <summary>
    /// 通过物品编号判断是否可以合成 并返回可用的列表
    /// </summary>
    /// <param name="index"></param>
    /// <param name="usedItem">用过的道具数量</param>
    /// <param name="craftCount">合成次数</param>
    /// <returns></returns>
    public bool ItemCanCompose(uint index, Dictionary<uint, int> usedItem, uint craftCount = 1)
    {
        // Recipe materials come from the item's config. An index without a config or without
        // materials gives an empty list and returns false, which is where recursion stops for a
        // base material the bag cannot cover.
        List<ItemCell> iCell = GetEquipComposeItems(index);
        if (iCell.Count > 0)
        {
            foreach (ItemCell it in iCell)
            {
                // The quantity of this material already claimed by earlier materials or deeper
                // levels, or zero when nothing has claimed it yet.
                var count = usedItem.ContainsKey(it.Index) ? usedItem[it.Index] : 0;
                // The bag is read afresh for each material, so the check always compares against
                // the current stored count minus the claims recorded in usedItem.
                var item = GetItemFromBag(it.Index);
                //如果仓库中的数量能够满足，记录已用掉的道具
                if (item != null && item.Count >= it.Count * craftCount + count)
                {
                    // Example: 3 needed per craft, craftCount 2, 1 already claimed, bag 10. 3*2+1 = 7
                    // fits, so 7 is recorded as claimed.
                    usedItem[it.Index] = (int)((it.Count * craftCount) + count);
                }
                else
                {
                    // The shortfall becomes the craftCount of the recursive call. The material's
                    // own recipe is then checked for exactly that many copies against the stock
                    // left after the claims recorded so far.
                    uint shortCount = 0;
                    // The material is absent, so the whole requirement (per-craft count times
                    // craftCount) must be crafted. Nothing is marked used because there is nothing
                    // to take. For example, 2 per craft with craftCount 3 asks the sub-recipe for
                    // 6. The already-claimed count is not added in this branch.
                    if (item == null)
                        shortCount = it.Count * craftCount;
                    else
                    {
                        // Shortfall example: 3 per craft, craftCount 2, 1 claimed, bag 4. shortCount = 6+1-4 = 3
                        // must be crafted, and all 4 in the bag are marked used.
                        shortCount = (uint)(it.Count * craftCount + count - item.Count);
                        //仓库中该材料用完
                        usedItem[it.Index] = item.Count;
                    }
                    //更高一级根据不足数量递归
                    if (!ItemCanCompose(it.Index, usedItem, shortCount))
                        return false;
                }
            }
            // Reached only when every material was supplied from the bag or by a successful
            // recursive craft. The first failing material returns false at once, leaving later
            // materials unchecked.
            return true;
        }
        // An index with no recipe materials is never composable here, however many of it the bag
        // holds.
        return false;
    }
    //存储已经穿戴的装备
    public void SetTowerEquipedInfo(ulong id, ushort pos, PkgCS.EQUIP_ENCHANT_ATTR einfo)
    {
        // Records the enchant attribute for one equipment slot of one tower instance, replacing
        // any earlier value at that slot. The outer key is the tower id and the inner key is the
        // slot position. Inner dictionaries are created on first write and never removed by this
        // class.
        Dictionary<ushort, PkgCS.EQUIP_ENCHANT_ATTR> eInfo;
        if (mEquipedInfo.ContainsKey(id))
        {
            eInfo = new Dictionary<ushort, PkgCS.EQUIP_ENCHANT_ATTR>();
            mEquipedInfo.TryGetValue(id, out eInfo);
            // The inner dictionary is updated in place, so any reference a caller got from
            // GetTowerEquipedInfo sees the change.
            if (eInfo.ContainsKey(pos))
                eInfo[pos] = einfo;
            else eInfo.Add(pos, einfo);
        }
        else
        {
            // This is the first slot recorded for this tower: a new inner dictionary holding just
            // this position is registered under the id.
            eInfo = new Dictionary<ushort, PkgCS.EQUIP_ENCHANT_ATTR>();
            eInfo.Add(pos, einfo);
            mEquipedInfo.Add(id, eInfo);
        }
    }
    /// <summary>
    /// 根据炮台ID获得炮台的已穿戴装备
    /// </summary>
    /// <param name="id"></param>
    /// <returns>Key:装备栏位置，Vale: 装备的附魔信息</returns>
    public Dictionary<ushort, PkgCS.EQUIP_ENCHANT_ATTR> GetTowerEquipedInfo(ulong id)
    {
        // Returns the stored inner dictionary itself, so callers see later SetTowerEquipedInfo
        // updates, and their own edits change the manager's record. null means no slot was ever
        // set for this id.
        if (mEquipedInfo.ContainsKey(id))
        {
            Dictionary<ushort, PkgCS.EQUIP_ENCHANT_ATTR> eInfo;
            mEquipedInfo.TryGetValue(id, out eInfo);
            return eInfo;
        }
        return null;
    }
    /// <summary>
    /// 根据炮台的Resid，获得炮台的已穿戴装备
    /// </summary>
    /// <param name="Resid"></param>
    /// <returns></returns>
    public Dictionary<ushort, PkgCS.EQUIP_ENCHANT_ATTR> GetTowerEquipedInfoResId(ulong Resid)
    {
        // Zero serves as the not-found marker, so a card whose InstanceID is itself zero is
        // treated as missing.
        ulong id = 0;
        List<CardBase> cardList = CardPack.GetAllOwnedCards();
        // Takes the first owned card whose resource id matches. When several copies of the same
        // tower resource are owned, the others are never consulted.
        foreach (var card in cardList)
        {
            if (Resid == card.ResID)
            {
                id = card.InstanceID;
                break;
            }
        }
        // The lookup then goes through the same per-instance store that GetTowerEquipedInfo reads,
        // so the result is that same live dictionary.
        if (id != 0 && mEquipedInfo.ContainsKey(id))
        {
            Dictionary<ushort, PkgCS.EQUIP_ENCHANT_ATTR> eInfo;
            mEquipedInfo.TryGetValue(id, out eInfo);
            return eInfo;
        }
        return null;
    }
    public RESINFO.ResItemConfig GetItemConfig(uint index, bool showError = true)
    {
        // Lazy load: the whole ResItemConfig.bin table is read on the first call while the cache
        // is empty. When an id repeats, the first row is kept and later ones are dropped. A table
        // with no rows leaves the cache empty, so the read repeats on every call.
        if (mItemConfigList.Count < 1)
        {
            RESINFO.ResItemConfig[] itemConfigList = Singleton<Assets.Scripts.Framework.ResDataModule.ResDataModule>.Instance().GetTdrData<RESINFO.ResItemConfig>(@"ResItemConfig.bin");
            foreach (var config in itemConfigList)
            {
                if (!mItemConfigList.ContainsKey(config.dwItemid))
                {
                    mItemConfigList.Add(config.dwItemid, config);
                }
            }
        }
        if (mItemConfigList.ContainsKey(index))
        {
            RESINFO.ResItemConfig itemConfig = null;
            mItemConfigList.TryGetValue(index, out itemConfig);
            return itemConfig;
        }
        else
        {
            // A missing id logs an error by default. Pass showError false for probing lookups
            // where a miss is expected.
            if (showError)
                ssLogger.LogError("not find this ItemID = " + index);
        }
        return null;
    }
    /// <summary>
    /// 通过物品编号来获取物品消耗品耐久
    /// 返回 -1 代表不存在
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public float GetItemMaxWear(uint index)
    {
        // Shares the cache and load rule of GetItemConfig, so whichever of the two runs first
        // fills it for both.
        if (mItemConfigList.Count < 1)
        {
            RESINFO.ResItemConfig[] itemConfigList = Singleton<Assets.Scripts.Framework.ResDataModule.ResDataModule>.Instance().GetTdrData<RESINFO.ResItemConfig>(@"ResItemConfig.bin");
            foreach (var config in itemConfigList)
            {
                if (!mItemConfigList.ContainsKey(config.dwItemid))
                {
                    mItemConfigList.Add(config.dwItemid, config);
                }
            }
        }
        if (mItemConfigList.ContainsKey(index))
        {
            RESINFO.ResItemConfig itemConfig = null;
            mItemConfigList.TryGetValue(index, out itemConfig);
            return itemConfig.fWear;
        }
        // Unlike GetItemConfig, a missing id returns -1 silently without logging.
        return -1;
    }
    /// <summary>
    /// 获取制作需要的消耗材料
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public List<ItemCell> GetEquipComposeItems(uint index)
    {
        // Builds one material descriptor per recipe entry, carrying the material index and the
        // per-craft count, typed ITEM_TYPE_NONE. These cells are not in the bag and only describe
        // requirements.
        List<ItemCell> eList = new List<ItemCell>();
        // Uses the logging form of the lookup, so an unknown index reports an error before an
        // empty list is returned.
        RESINFO.ResItemConfig ric = GetItemConfig(index);
        if (ric != null)
        {
            foreach (RESINFO.ComposeMaterialConfig c in ric.astItemList)
            {
                // Unused slots in the material array carry id zero and are skipped.
                if (c.dwID != 0)
                {
                    // Both the id and the count are cast to ushort, so values above 65535 wrap;
                    // table data must stay in that range.
                    ItemCell iCell = new ItemCell((ushort)c.dwID, (ushort)c.dwCount, 0, 0, PkgCS.ITEM_TYPE.ITEM_TYPE_NONE);
                    eList.Add(iCell);
                }
            }
        }
        // Returns an empty list when the config is missing or lists no materials, never null.
        return eList;
    }
    /// <summary>
    /// 获取装备强化消耗
    /// </summary>
    /// <param name="color">装备品质颜色</param>
    /// <returns>没找到返回null</returns>
    public RESINFO.EhtUpgradeConfig GetEquipEnchantInfo(uint color)
    {
        // Returns the enhancement cost row for a quality value. A quality of zero returns null
        // without loading the table.
        RESINFO.EhtUpgradeConfig eInfo = null;
        if (color != 0)
        {
            // A non-empty cache means the table was loaded. After that, an unknown quality simply
            // leaves eInfo null.
            if (mEnchantConfig.Count > 0)
                mEnchantConfig.TryGetValue(color, out eInfo);
            else
            {
                RESINFO.EhtUpgradeConfig[] eConfig = Singleton<Assets.Scripts.Framework.ResDataModule.ResDataModule>.Instance().GetTdrData<RESINFO.EhtUpgradeConfig>(@"EquipmentEctConfig.bin");
                foreach (var item in eConfig)
                {
                    // Rows are keyed by bQuality, and when two rows share a quality only the first
                    // is kept.
                    if (!mEnchantConfig.ContainsKey(item.bQuality))
                        mEnchantConfig.Add(item.bQuality, item);
                }
                mEnchantConfig.TryGetValue(color, out eInfo);
            }
        }
        return eInfo;
    }
    /// <summary>
    /// 获取炮台装备强化消耗
    /// </summary>
    /// <param name="index">id</param>
    /// <param name="level">等级</param>
    /// <returns>没找到返回null</returns>
    public RESINFO.TowerEnhanceConfig GetTowerEquipConfig(uint index, uint level)
    {
        // Loaded into a flat list on first use. If the file yields no rows, the load repeats on
        // each call.
        if (ListEquipConfig.Count <= 0)
        {
            RESINFO.TowerEnhanceConfig[] arry = Singleton<Assets.Scripts.Framework.ResDataModule.ResDataModule>.Instance().GetTdrData<RESINFO.TowerEnhanceConfig>(@"TowerEnhanceConfig.bin");
            foreach (var item in arry)
                ListEquipConfig.Add(item);
        }
        // Linear scan that returns the first row matching both the tower config id and the enhance
        // level, or null when none does. The overload below keeps its own grouped copy of the same
        // file.
        foreach (var item in ListEquipConfig)
        {
            if (item.dwID == index && level == item.dwEnhanceLevel)
                return item;
        }
        return null;
    }
    /// <summary>
    /// 以索引形式获取炮台装备强化
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public List<RESINFO.TowerEnhanceConfig> GetTowerEquipConfig(uint index)
    {
        // Groups the tower-enhance rows by dwID on the first call, keeping file order within each
        // group. This cache is separate from ListEquipConfig, so the file is read once per
        // overload used. The returned list is the cached instance, so a caller's changes persist
        // into later calls.
        if (mTowerEnhancelConfigs == null)
        {
            mTowerEnhancelConfigs = new Dictionary<uint, List<RESINFO.TowerEnhanceConfig>>();

            RESINFO.TowerEnhanceConfig[] arry = Singleton<Assets.Scripts.Framework.ResDataModule.ResDataModule>.Instance().GetTdrData<RESINFO.TowerEnhanceConfig>(@"TowerEnhanceConfig.bin");
            foreach (var item in arry)
            {
                if (!mTowerEnhancelConfigs.ContainsKey(item.dwID))
                    mTowerEnhancelConfigs.Add(item.dwID, new List<RESINFO.TowerEnhanceConfig>());
                mTowerEnhancelConfigs[item.dwID].Add(item);
            } 
        }

        if (mTowerEnhancelConfigs.ContainsKey(index))
            return mTowerEnhancelConfigs[index];
        // An id with no rows gives null, not an empty list.
        return null;
    }
    /// <summary>
    /// 根据id and 等级获得材料集合
    /// </summary>
    /// <param name="index"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    public List<ushort> GetTowerEquipList(uint index, uint level)
    {
        // Returns the material ids of the enhance row for this id and level, in table order. null
        // signals that no such row exists.
        List<ushort> iTowerLists = new List<ushort>();
        RESINFO.TowerEnhanceConfig towerConfig = GetTowerEquipConfig(index, level);
        if (towerConfig == null)
            return null;
        // Every entry of astItemList is copied, including any whose id is zero, and each id is
        // cast to ushort.
        foreach (RESINFO.ForgeItemConfig itemconfig in towerConfig.astItemList)
        {
            iTowerLists.Add((ushort)(itemconfig.dwID));
        }
        return iTowerLists;
    }
    /// <summary>
    /// 通过品质获取对应的颜色
    /// </summary>
    /// <param name="cType"></param>
    /// <returns></returns>
    public Color GetColor(PkgCS.ITEM_QUALITY cType)
    {
        // The quality value indexes an eight-slot array directly, so a quality whose integer value
        // lies outside 0 to 7 throws IndexOutOfRangeException. InitColor runs on the first call
        // and builds all the per-quality tables at once.
        if (mItemColor == null) InitColor();
        return mItemColor[(int)cType];
        
    }
    /// <summary>
    /// 通过品质获取边框
    /// </summary>
    /// <param name="cType"></param>
    /// <returns></returns>
    public string GetFrame(PkgCS.ITEM_QUALITY cType, PkgCS.ITEM_TYPE iType = PkgCS.ITEM_TYPE.ITEM_TYPE_EQUIPMENT)
    {
        // Testing mItemFrame alone is enough because InitColor fills mCutFrame in the same call.
        if (mItemFrame == null) InitColor();
        // Fragment, tower chip and scroll fragment items use the cut frame set. Every other type,
        // including the default equipment, uses the full frame set.
        if (iType == PkgCS.ITEM_TYPE.ITEM_TYPE_FRAGMENT || iType == PkgCS.ITEM_TYPE.ITEM_TYPE_CHIP_TOWER || iType == PkgCS.ITEM_TYPE.ITEM_TYPE_SCROLL_FRAGMENT)
            return mCutFrame[(int)cType];
        return mItemFrame[(int)cType];
    }

    /// <summary>
    /// Reads the same frame table as GetFrame's default path, with no item-type check.
    /// </summary>
    public string GetFrameByQuality(PkgCS.ITEM_QUALITY cType)
    {
        if (mItemFrame == null) InitColor();
        return mItemFrame[(int)cType];
    }
    /// <summary>
    /// 获取道具图集，暂时加载为全局
    /// </summary>
    public UIAtlas GetItemAtlas(PkgCS.ITEM_TYPE iType)
    {
        // Chooses an atlas category for the type, then loads it through GetAtlasByType. Fragment
        // maps to the cut equipment atlas, tower card to the head atlas, and tower chip to the cut
        // head atlas. The diamond case comes before the default, so diamond stays on the equipment
        // atlas even though GetItemIsCoin reports it as currency.
        EAtlasType eType = EAtlasType.eEquipment;
        switch (iType)
        {
            case PkgCS.ITEM_TYPE.ITEM_TYPE_FRAGMENT:
                eType = EAtlasType.eEquipmentCut;
                break;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_CARD_TOWER:
                eType = EAtlasType.eHead;
                break;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_CHIP_TOWER:
                eType = EAtlasType.eHeadCut;
                break;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND:
                eType = EAtlasType.eEquipment;
                break;
            default:
                // For example, gold coin is in the currency map and resolves to eFight, while an
                // unmapped type resolves to eEquipment.
                eType = GetItemIsCoin(iType) ? EAtlasType.eFight : EAtlasType.eEquipment;
                break;
        }
        return GetAtlasByType(eType);
    }

    public UIAtlas GetAtlasByType(EAtlasType type)
    {
        // Loads an atlas on first request and caches it by EAtlasType slot. The equipment and head
        // atlases each come with a cut variant, so a request for either member of a pair loads
        // both and fills two slots. The test looks only at the main slot. If the loader returns
        // null, the slots stay null, the method returns null, and the next call tries the load
        // again.
        ResAtlas res = null;
        switch (type)
        {
            case EAtlasType.eEquipmentCut:
            case EAtlasType.eEquipment:
                if (null == mItemAtlas[(int)EAtlasType.eEquipment])
                {
                    res = Util.LoadAtlasImmediate("equipment");
                    if (res != null)
                    {
                        mItemAtlas[(int)EAtlasType.eEquipment] = res.atlas;
                        mItemAtlas[(int)EAtlasType.eEquipmentCut] = res.atlasCut;
                    }
                }
                break;
            case EAtlasType.eHeadCut:
            case EAtlasType.eHead:
                if (null == mItemAtlas[(int)EAtlasType.eHead])
                {
                    res = Util.LoadAtlasImmediate("head");
                    if (res != null)
                    {
                        mItemAtlas[(int)EAtlasType.eHead] = res.atlas;
                        mItemAtlas[(int)EAtlasType.eHeadCut] = res.atlasCut;
                    }
                }
                break;
            case EAtlasType.eFight:
                if (null == mItemAtlas[(int)EAtlasType.eFight])
                {
                    res = Util.LoadAtlasImmediate(@"Fight");
                    // The fight atlas has no cut counterpart, so only its own slot is filled.
                    if (res != null) mItemAtlas[(int)EAtlasType.eFight] = res.atlas;
                }
                break;
        }
        // A type not handled above is returned straight from the cache without any load attempt.
        // It stays null unless an earlier call stored it.
        return mItemAtlas[(int)type];
    }
    /// <summary>
    /// 获取物品右上角角标
    /// </summary>
    /// <param name="iType"></param>
    /// <returns></returns>
    public string GetItemMark(PkgCS.ITEM_TYPE iType)
    {
        // Returns the corner badge sprite. Scroll, scroll fragment and fragment share one badge,
        // tower chip has its own, and every other type gets an empty string meaning no badge.
        string markStr = "";
        switch (iType)
        {
            case PkgCS.ITEM_TYPE.ITEM_TYPE_SCROLL:
            case PkgCS.ITEM_TYPE.ITEM_TYPE_SCROLL_FRAGMENT:
            case PkgCS.ITEM_TYPE.ITEM_TYPE_FRAGMENT:
                markStr = "interface_170";
                break;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_CHIP_TOWER:
                markStr = "interface_171";
                break;
            default:
                markStr = "";
                break;
        }
        return markStr;
    }
    /// <summary>
    /// 通过品质管理一个字体颜色值
    /// </summary>
    /// <param name="cType"></param>
    /// <returns></returns>
    public string GetColorHex(PkgCS.ITEM_QUALITY cType)
    {
        // The strings are six-digit RGB with no hash sign or alpha, in the form used inside NGUI
        // colour tags such as those built in GetItemAttr.
        if (mItemColorHex == null) InitColor();
        return mItemColorHex[(int)cType];
    }
    /// <summary>
    /// 初始化颜色
    /// </summary>
    public void InitColor()
    {
        // Builds all four per-quality tables in one pass. The hex strings must be written before
        // mItemColor because ConverterColor parses them; on a first call with the order reversed,
        // that array would still be null. Each lookup method tests a different array for null, and
        // this method writes every one of them, so calling it again simply rebuilds them.
        mItemColorHex = new string[8];
        mItemColorHex[0] = "FFFFFF";//灰
        mItemColorHex[1] = "FFFFFF";//白
        mItemColorHex[2] = "9fd951";//绿
        mItemColorHex[3] = "00abff";//蓝
        mItemColorHex[4] = "bc7afe";//紫
        mItemColorHex[5] = "ffa200";//橙
        mItemColorHex[6] = "ff4e4e";//红
        mItemColorHex[7] = "b4ddf5";//钻石
        // Each colour is parsed from the hex entry chosen by the quality enum's integer value, so
        // the enum values must line up with these array positions.
        mItemColor = new Color[8];
        mItemColor[0] = ConverterColor(PkgCS.ITEM_QUALITY.ITEM_QUALITY_UNKNOW);
        mItemColor[1] = ConverterColor(PkgCS.ITEM_QUALITY.ITEM_QUALITY_WHITE);
        mItemColor[2] = ConverterColor(PkgCS.ITEM_QUALITY.ITEM_QUALITY_GREEN);
        mItemColor[3] = ConverterColor(PkgCS.ITEM_QUALITY.ITEM_QUALITY_BLUE);
        mItemColor[4] = ConverterColor(PkgCS.ITEM_QUALITY.ITEM_QUALITY_VIOLET);
        mItemColor[5] = ConverterColor(PkgCS.ITEM_QUALITY.ITEM_QUALITY_ORANGE);
        mItemColor[6] = ConverterColor(PkgCS.ITEM_QUALITY.ITEM_QUALITY_RED);
        mItemColor[7] = ConverterColor(PkgCS.ITEM_QUALITY.ITEM_QUALITY_DIAMONDS);
        // Equipment frames indexed by quality; several qualities share one sprite.
        mItemFrame = new string[8];
        mItemFrame[0] = "interface_098";
        mItemFrame[1] = @"interface_098";
        mItemFrame[2] = @"interface_098_01";
        mItemFrame[3] = @"interface_098_02";
        mItemFrame[4] = @"interface_098_03";
        mItemFrame[5] = @"interface_098_04";
        mItemFrame[6] = @"interface_098_01";
        mItemFrame[7] = @"interface_098_01";
        // Cut frames that GetFrame uses for fragment-like items, also indexed by quality.
        mCutFrame = new string[8];
        mCutFrame[0] = "interface_167";
        mCutFrame[1] = @"interface_165";
        mCutFrame[2] = @"interface_166";
        mCutFrame[3] = @"interface_167";
        mCutFrame[4] = @"interface_168";
        mCutFrame[5] = @"interface_169";
        mCutFrame[6] = @"interface_165";
        mCutFrame[7] = @"interface_165";
    }
    Color ConverterColor(PkgCS.ITEM_QUALITY e)
    {
        // Parses two hex digits per channel and scales each to the 0 to 1 range that Unity's Color
        // expects; alpha is 1. For example, "80FF00" gives r 128, g 255, b 0, so roughly (0.502,
        // 1, 0). The string must hold at least six hexadecimal characters, or Substring or Convert
        // throws.
        int r = Convert.ToInt32(mItemColorHex[(int)e].Substring(0, 2), 16);
        int g = Convert.ToInt32(mItemColorHex[(int)e].Substring(2, 2), 16);
        int b = Convert.ToInt32(mItemColorHex[(int)e].Substring(4, 2), 16);
        return new Color((float)r / 255f, (float)g / 255f, (float)b / 255f);
    }
    /// <summary>
    /// 获取属性字符串
    /// </summary>
    /// <param name="iCell"></param>
    /// <returns></returns>
    public void GetItemAttr(ItemCell iCell, out string strK, out string strV, string dK = "\n", string dV = "\n+")
    {
        // Builds two parallel strings, attribute names in strK and values in strV, so a UI can lay
        // them out as two columns. Each present attribute appends dK plus its localized name to
        // strK and dV plus its base value to strV. When the cell has a level, growth times Level
        // is cast to int and appended in green only when the result is at least 1.
        strV = strK = string.Empty;
        // Prefix for enhancement bonuses: green colour markup followed by a plus sign. "[-]"
        // closes it after the number.
        string heightColor = " [00FF00]+";
        if (iCell.ItemObj.ConfigInfo.dwSkillLevel != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("技能等级") + " " ;
            strV += dV + iCell.ItemObj.ConfigInfo.dwSkillLevel;

            // For instance, a growth of 2 at Level 3 makes the value column read the base value
            // followed by " [00FF00]+6[-]". A product that casts to 0 appends nothing, and only
            // the base value shows.
            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctSkillLevel*iCell.Level);
				if (currLevel >= 1) {
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        // Signed stats such as HP, cure and the defences appear only when greater than zero, so
        // negative values are hidden. The unsigned stats appear whenever they are non-zero.
        if (iCell.ItemObj.ConfigInfo.iHp > 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("生命值") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.iHp;

            if (iCell.Level != 0)
            {
				// The HP bonus reads the HP growth field.
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctHp * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor +  currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.dwStrength != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("力量") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwStrength;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctStrength * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.dwIntellect != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("智力") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwIntellect;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctIntellect * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.dwAgility != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("敏捷") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwAgility;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctAgile * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.iCure > 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("治疗加成") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.iCure;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctCure * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        // Elemental attack points follow the same pattern: name, base value, then the level bonus
        // from the matching growth field.
        if (iCell.ItemObj.ConfigInfo.dwChaosAttackPoint != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("混乱伤害") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwChaosAttackPoint;
            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctChaosAtk * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.dwPhysicalAttackPoint != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("物理伤害") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwPhysicalAttackPoint;
            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctPhysicalAtk * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.dwMagicAttackPoint != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("魔法伤害") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwMagicAttackPoint;
            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctMagicAtk * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.dwFlameAttackPoint != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("火焰伤害") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwFlameAttackPoint;
            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctFireAtk * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.dwIceAttackPoint != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("冰霜伤害") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwIceAttackPoint;
            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctIceAtk * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.dwStormAttackPoint != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("风暴伤害") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwStormAttackPoint;
            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctStormAtk * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.dwFlashAttackPoint != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("闪电伤害") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwFlashAttackPoint;
            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctLightningAtk * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.dwPureAttackPoint != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("神圣伤害") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwPureAttackPoint;
            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctSacredAtk * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.dwPoisonAttackPoint != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("毒液伤害") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwPoisonAttackPoint;
            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctVenomAtk * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        // The penetration lines that follow each pair a penetration stat with its own growth
        // field.
        if (iCell.ItemObj.ConfigInfo.dwPhysicalPenetration != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("物理穿透") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwPhysicalPenetration;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctPhysicalPet * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.dwMagicPenetration != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("魔法穿透") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwMagicPenetration;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctMagicPet * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }

        }
        if (iCell.ItemObj.ConfigInfo.dwIcePenetration != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("冰霜穿透") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwIcePenetration;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctIcePet * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }

        }
        if (iCell.ItemObj.ConfigInfo.dwStormPenetration != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("风暴穿透") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwStormPenetration;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctStormPet * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }

        }
        if (iCell.ItemObj.ConfigInfo.dwFlashPenetration != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("闪电穿透") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwFlashPenetration;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctLightningPet * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }

        }
        if (iCell.ItemObj.ConfigInfo.dwPurePenetration != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("神圣穿透") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwPurePenetration;

            if (iCell.Level != 0)
            {
                int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctSacredPet * iCell.Level);
                if (currLevel >= 1)
                {
                    strV += heightColor + currLevel + "[-]";
                }
            }

        }
        if (iCell.ItemObj.ConfigInfo.dwPoisonPenetration != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("毒液穿透") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwPoisonPenetration;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctVenomPet * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        // The defence stats are signed and use the greater-than-zero test.
        if (iCell.ItemObj.ConfigInfo.iPhysicalDefence > 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("物理抗性") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.iPhysicalDefence;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctPhysicalDefence * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }

        }
        if (iCell.ItemObj.ConfigInfo.iMagicDefence > 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("魔法抗性") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.iMagicDefence;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctMagicDefence * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }

        }
        if (iCell.ItemObj.ConfigInfo.iFlameDefence > 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("火抗") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.iFlameDefence;
            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctFlameDefence * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.iIceDefence > 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("冰抗") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.iIceDefence;
            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctIceDefence * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.iStormDefence > 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("风抗") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.iStormDefence;
            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctStormDefence * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.iFlashDefence > 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("电抗") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.iFlashDefence;
            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctFlashDefence * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.iPureDefence > 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("神圣抗") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.iPureDefence;
            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctPureDefence * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.iPoisonDefence > 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("毒抗") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.iPoisonDefence;
            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctPoisonDefence * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        // Critical stats are unsigned and shown whenever non-zero.
        if (iCell.ItemObj.ConfigInfo.dwPhysicalCrit != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("物理暴击") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwPhysicalCrit;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctPhysicalCrit * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }

        }
        if (iCell.ItemObj.ConfigInfo.dwMagicCrit != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("魔法暴击") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwMagicCrit;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctMagicCrit * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }

        }
        // Bonus damage against each creature race uses its own growth field for the level bonus.
        if (iCell.ItemObj.ConfigInfo.dwDamageToHuman != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对人类额外伤害") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwDamageToHuman;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctPsAtkPerson * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.dwDamageToAngel != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对天使额外伤害") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwDamageToAngel;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctPsAtkAngel * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.dwDamageToDemon != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对恶魔额外伤害") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwDamageToDemon;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctPsAtkDevil * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.dwDamageToElf != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对精灵额外伤害") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwDamageToElf;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctPsAtkSpirit * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.dwDamageToDragon != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对龙族额外伤害") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwDamageToDragon;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctPsAtkDragon * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.dwDamageToBird != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对飞行类额外伤害") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwDamageToBird;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctPsAtlFlying * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.dwDamageToUndead != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对不死族额外伤害") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwDamageToUndead;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctPsAtkUndead * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.dwDamageToGround != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对地面生物额外伤害") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwDamageToGround;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctPsAtkGround * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        if (iCell.ItemObj.ConfigInfo.dwDamageToElement != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对元素类额外伤害") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwDamageToElement;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctPsAtkElement * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }
        // This is the last attribute. The order of these blocks is the order of the displayed
        // lines.
        if (iCell.ItemObj.ConfigInfo.dwBuffHit != 0)
        {
            strK += dK + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("异常状态命中加成") + " ";
            strV += dV + iCell.ItemObj.ConfigInfo.dwBuffHit;

            if (iCell.Level != 0)
            {
				int currLevel = (int)(iCell.ItemObj.ConfigInfo.dwEctAbnormalHit * iCell.Level);
				if (currLevel >= 1) { 
					strV += heightColor + currLevel + "[-]";
				}
            }
        }

        // Drops the single leading newline contributed by the first attribute, so the text starts
        // directly with the first line. With the default dV of "\n+", the value column then begins
        // with "+". Separators that do not start with a newline are left untouched. An item with
        // no attributes gives two empty strings.
        if (strK.StartsWith("\n"))
        {
            strK = strK.Substring(1, strK.Length - 1);
        }
        if (strV.StartsWith("\n"))
        {
            strV = strV.Substring(1, strV.Length - 1);
        }
    }
    /// <summary>
    /// 获取属性字符串
    /// </summary>
    /// <param name="iCell"></param>
    /// <returns></returns>
    public string GetItemAttr(ItemCell iCell)
    {
        // Single-string variant: each present attribute adds a line with a grey name and a white
        // "+value", with no level bonus. The grey colour tag is part of the key passed to
        // GetLangString, so the language table must hold these exact markup-prefixed keys.
        string attrText = string.Empty;
        // The attribute order and the zero tests match the two-column version, so both list the
        // same stats in the same sequence.
        if (iCell.ItemObj.ConfigInfo.dwSkillLevel != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]技能等级") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwSkillLevel;
        }
        if (iCell.ItemObj.ConfigInfo.iHp > 0)
        {

            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]生命值") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.iHp;
        }
        if (iCell.ItemObj.ConfigInfo.dwStrength != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]力量") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwStrength;
        }
        if (iCell.ItemObj.ConfigInfo.dwIntellect != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]智力") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwIntellect;
        }
        if (iCell.ItemObj.ConfigInfo.dwAgility != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]敏捷") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwAgility;
        }
        if (iCell.ItemObj.ConfigInfo.iCure > 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]治疗加成") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.iCure;
        }
        if (iCell.ItemObj.ConfigInfo.dwChaosAttackPoint != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]混乱伤害") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwChaosAttackPoint;
        }
        if (iCell.ItemObj.ConfigInfo.dwPhysicalAttackPoint != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]物理伤害") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwPhysicalAttackPoint;
        }
        if (iCell.ItemObj.ConfigInfo.dwMagicAttackPoint != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]魔法伤害") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwMagicAttackPoint;
        }
        if (iCell.ItemObj.ConfigInfo.dwFlameAttackPoint != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]火焰伤害") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwFlameAttackPoint;
        }
        if (iCell.ItemObj.ConfigInfo.dwIceAttackPoint != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]冰霜伤害") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwIceAttackPoint;
        }
        if (iCell.ItemObj.ConfigInfo.dwStormAttackPoint != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]风暴伤害") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwStormAttackPoint;
        }
        if (iCell.ItemObj.ConfigInfo.dwFlashAttackPoint != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]闪电伤害") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwFlashAttackPoint;
        }
        if (iCell.ItemObj.ConfigInfo.dwPureAttackPoint != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]神圣伤害") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwPureAttackPoint;
        }
        if (iCell.ItemObj.ConfigInfo.dwPoisonAttackPoint != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]毒液伤害") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwPoisonAttackPoint;
        }
        if (iCell.ItemObj.ConfigInfo.dwPhysicalPenetration != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]物理穿透") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwPhysicalPenetration;
        }
        if (iCell.ItemObj.ConfigInfo.dwMagicPenetration != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]魔法穿透") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwMagicPenetration;
        }
        if (iCell.ItemObj.ConfigInfo.dwIcePenetration != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]冰霜穿透") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwIcePenetration;
        }
        if (iCell.ItemObj.ConfigInfo.dwStormPenetration != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]风暴穿透") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwStormPenetration;
        }
        if (iCell.ItemObj.ConfigInfo.dwFlashPenetration != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]闪电穿透") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwFlashPenetration;
        }
        if (iCell.ItemObj.ConfigInfo.dwPurePenetration != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]神圣穿透") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwPurePenetration;
        }
        if (iCell.ItemObj.ConfigInfo.dwPoisonPenetration != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]毒液穿透") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwPoisonPenetration;
        }
        if (iCell.ItemObj.ConfigInfo.iPhysicalDefence > 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]物理抗性") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.iPhysicalDefence;
        }
        if (iCell.ItemObj.ConfigInfo.iMagicDefence > 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]魔法抗性") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.iMagicDefence;
        }
        if (iCell.ItemObj.ConfigInfo.iFlameDefence > 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]火抗") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.iFlameDefence;
        }
        if (iCell.ItemObj.ConfigInfo.iIceDefence > 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]冰抗") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.iIceDefence;
        }
        if (iCell.ItemObj.ConfigInfo.iStormDefence > 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]风抗") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.iStormDefence;
        }
        if (iCell.ItemObj.ConfigInfo.iFlashDefence > 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]电抗") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.iFlashDefence;
        }
        if (iCell.ItemObj.ConfigInfo.iPureDefence > 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]神圣抗") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.iPureDefence;
        }
        if (iCell.ItemObj.ConfigInfo.iPoisonDefence > 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]毒抗") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.iPoisonDefence;
        }
        if (iCell.ItemObj.ConfigInfo.dwPhysicalCrit != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]物理暴击") + " ";

            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwPhysicalCrit;
        }
        if (iCell.ItemObj.ConfigInfo.dwMagicCrit != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]魔法暴击") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwMagicCrit;
        }
        if (iCell.ItemObj.ConfigInfo.dwDamageToHuman != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]对人类额外伤害") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwDamageToHuman;
        }
        if (iCell.ItemObj.ConfigInfo.dwDamageToAngel != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]对天使额外伤害") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwDamageToAngel;
        }
        if (iCell.ItemObj.ConfigInfo.dwDamageToDemon != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]对恶魔额外伤害") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwDamageToDemon;
        }
        if (iCell.ItemObj.ConfigInfo.dwDamageToElf != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]对精灵额外伤害") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwDamageToElf;
        }
        if (iCell.ItemObj.ConfigInfo.dwDamageToDragon != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]对龙族额外伤害") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwDamageToDragon;
        }
        if (iCell.ItemObj.ConfigInfo.dwDamageToBird != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]对飞行类额外伤害") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwDamageToBird;
        }
        if (iCell.ItemObj.ConfigInfo.dwDamageToUndead != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]对不死族额外伤害") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwDamageToUndead;
        }
        if (iCell.ItemObj.ConfigInfo.dwDamageToGround != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]对地面生物额外伤害") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwDamageToGround;
        }
        if (iCell.ItemObj.ConfigInfo.dwDamageToElement != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]对元素类额外伤害") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwDamageToElement;
        }
        if (iCell.ItemObj.ConfigInfo.dwBuffHit != 0)
        {
            attrText += "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]异常状态命中加成") + " ";
            attrText += "[-][FFFFFF]+" + iCell.ItemObj.ConfigInfo.dwBuffHit;
        }

        // Removes the first character, which is the newline added by the first attribute. Any
        // non-empty result is far longer than two characters, so the length test in practice only
        // skips the empty case.
        if (attrText.Length > 2)
        {
            attrText = attrText.Substring(1, attrText.Length - 1);
        }
        // An item with no listed attributes returns an empty string.
        return attrText;
    }
    /// <summary>
    /// 获取炮台装备的属性
    /// </summary>
    /// <param name="equips"></param>
    /// <returns></returns>
    public EquipAttrInfo GetTowerEquipAttr(List<ItemCell> equips)
    {
        // Sums every equipment's stats into one EquipAttrInfo: for each stat, the base config
        // value plus growth times that piece's Level. An empty list returns the newly constructed
        // EquipAttrInfo untouched.
        EquipAttrInfo attrInfo = new EquipAttrInfo();
        foreach (var equip in equips)
        {
            attrInfo.SkillLevel += equip.ItemObj.ConfigInfo.dwSkillLevel + equip.ItemObj.ConfigInfo.dwEctSkillLevel * equip.Level;
            // For HP and the defences, the growth product is cast to int for each piece before
            // adding, so fractional parts are dropped piece by piece. With a fractional growth of
            // 1.5 at Level 3, each piece adds 4, so two pieces add 8 rather than 9.
            attrInfo.Hp += equip.ItemObj.ConfigInfo.iHp + (int)(equip.ItemObj.ConfigInfo.dwEctHp * equip.Level);
            attrInfo.Strength += equip.ItemObj.ConfigInfo.dwStrength + equip.ItemObj.ConfigInfo.dwEctStrength * equip.Level;
            attrInfo.Intellect += equip.ItemObj.ConfigInfo.dwIntellect + equip.ItemObj.ConfigInfo.dwEctIntellect * equip.Level;
            attrInfo.Agile += equip.ItemObj.ConfigInfo.dwAgility + equip.ItemObj.ConfigInfo.dwEctAgile * equip.Level;
            attrInfo.Cure += equip.ItemObj.ConfigInfo.iCure + equip.ItemObj.ConfigInfo.dwEctCure * equip.Level;
            attrInfo.ChaosAtk += equip.ItemObj.ConfigInfo.dwChaosAttackPoint + equip.ItemObj.ConfigInfo.dwEctChaosAtk * equip.Level;
            attrInfo.PhysicalAtk += equip.ItemObj.ConfigInfo.dwPhysicalAttackPoint + equip.ItemObj.ConfigInfo.dwEctPhysicalAtk * equip.Level;
            attrInfo.MagicAtk += equip.ItemObj.ConfigInfo.dwMagicAttackPoint + equip.ItemObj.ConfigInfo.dwEctMagicAtk * equip.Level;
            attrInfo.FireAtk += equip.ItemObj.ConfigInfo.dwFlameAttackPoint + equip.ItemObj.ConfigInfo.dwEctFireAtk * equip.Level;
            attrInfo.IceAtk += equip.ItemObj.ConfigInfo.dwIceAttackPoint + equip.ItemObj.ConfigInfo.dwEctIceAtk * equip.Level;
            attrInfo.StormAtk += equip.ItemObj.ConfigInfo.dwStormAttackPoint + equip.ItemObj.ConfigInfo.dwEctStormAtk * equip.Level;
            attrInfo.LightningAtk += equip.ItemObj.ConfigInfo.dwFlashAttackPoint + equip.ItemObj.ConfigInfo.dwEctLightningAtk * equip.Level;
            attrInfo.SacredAtk += equip.ItemObj.ConfigInfo.dwPureAttackPoint + equip.ItemObj.ConfigInfo.dwEctSacredAtk * equip.Level;
            attrInfo.VenomAtk += equip.ItemObj.ConfigInfo.dwPoisonAttackPoint + equip.ItemObj.ConfigInfo.dwEctVenomAtk * equip.Level;
            attrInfo.PhysicalPet += equip.ItemObj.ConfigInfo.dwPhysicalPenetration + equip.ItemObj.ConfigInfo.dwEctPhysicalPet * equip.Level;
            attrInfo.MagicPet += equip.ItemObj.ConfigInfo.dwMagicPenetration + equip.ItemObj.ConfigInfo.dwEctMagicPet * equip.Level;
            // This sum includes flame penetration, which neither text builder above lists.
            attrInfo.FirePet += equip.ItemObj.ConfigInfo.dwFlamePenetration + equip.ItemObj.ConfigInfo.dwEctFirePet * equip.Level;
            attrInfo.IcePet += equip.ItemObj.ConfigInfo.dwIcePenetration + equip.ItemObj.ConfigInfo.dwEctIcePet * equip.Level;
            attrInfo.StormPet += equip.ItemObj.ConfigInfo.dwStormPenetration + equip.ItemObj.ConfigInfo.dwEctStormPet * equip.Level;
            attrInfo.LightningPet += equip.ItemObj.ConfigInfo.dwFlashPenetration + equip.ItemObj.ConfigInfo.dwEctLightningPet * equip.Level;
            attrInfo.SacredPet += equip.ItemObj.ConfigInfo.dwPurePenetration + equip.ItemObj.ConfigInfo.dwEctSacredPet * equip.Level;
            attrInfo.VenomPet += equip.ItemObj.ConfigInfo.dwPoisonPenetration + equip.ItemObj.ConfigInfo.dwEctVenomPet * equip.Level;
            attrInfo.PhysicalDefence += equip.ItemObj.ConfigInfo.iPhysicalDefence + (int)(equip.ItemObj.ConfigInfo.dwEctPhysicalDefence * equip.Level);
            attrInfo.MagicDefence += equip.ItemObj.ConfigInfo.iMagicDefence + (int)(equip.ItemObj.ConfigInfo.dwEctMagicDefence * equip.Level);
            attrInfo.FlameDefence += equip.ItemObj.ConfigInfo.iFlameDefence + (int)(equip.ItemObj.ConfigInfo.dwEctFlameDefence * equip.Level);
            attrInfo.IceDefence += equip.ItemObj.ConfigInfo.iIceDefence + (int)(equip.ItemObj.ConfigInfo.dwEctIceDefence * equip.Level);
            attrInfo.StormDefence += equip.ItemObj.ConfigInfo.iStormDefence + (int)(equip.ItemObj.ConfigInfo.dwEctStormDefence * equip.Level);
            attrInfo.FlashDefence += equip.ItemObj.ConfigInfo.iFlashDefence + (int)(equip.ItemObj.ConfigInfo.dwEctFlashDefence * equip.Level);
            attrInfo.PureDefence += equip.ItemObj.ConfigInfo.iPureDefence + (int)(equip.ItemObj.ConfigInfo.dwEctPureDefence * equip.Level);
            attrInfo.PoisonDefence += equip.ItemObj.ConfigInfo.iPoisonDefence + (int)(equip.ItemObj.ConfigInfo.dwEctPoisonDefence * equip.Level);
            attrInfo.PhysicalCrit += equip.ItemObj.ConfigInfo.dwPhysicalCrit + equip.ItemObj.ConfigInfo.dwEctPhysicalCrit * equip.Level;
            attrInfo.MagicCrit += equip.ItemObj.ConfigInfo.dwMagicCrit + equip.ItemObj.ConfigInfo.dwEctMagicCrit * equip.Level;
            attrInfo.PsAtkPerson += equip.ItemObj.ConfigInfo.dwDamageToHuman + equip.ItemObj.ConfigInfo.dwEctPsAtkPerson * equip.Level;
            attrInfo.PsAtkAngel += equip.ItemObj.ConfigInfo.dwDamageToAngel + equip.ItemObj.ConfigInfo.dwEctPsAtkAngel * equip.Level;
            attrInfo.PsAtkDevil += equip.ItemObj.ConfigInfo.dwDamageToDemon + equip.ItemObj.ConfigInfo.dwEctPsAtkDevil * equip.Level;
            attrInfo.PsAtkSpirit += equip.ItemObj.ConfigInfo.dwDamageToElf + equip.ItemObj.ConfigInfo.dwEctPsAtkSpirit * equip.Level;
            attrInfo.PsAtkDragon += equip.ItemObj.ConfigInfo.dwDamageToDragon + equip.ItemObj.ConfigInfo.dwEctPsAtkDragon * equip.Level;
            attrInfo.PsAtkUndead += equip.ItemObj.ConfigInfo.dwDamageToUndead + equip.ItemObj.ConfigInfo.dwEctPsAtkUndead * equip.Level;
            attrInfo.PsAtlFlying += equip.ItemObj.ConfigInfo.dwDamageToBird + equip.ItemObj.ConfigInfo.dwEctPsAtlFlying * equip.Level;
            attrInfo.PsAtkGround += equip.ItemObj.ConfigInfo.dwDamageToGround + equip.ItemObj.ConfigInfo.dwEctPsAtkGround * equip.Level;
            attrInfo.PsAtkElement += equip.ItemObj.ConfigInfo.dwDamageToElement + equip.ItemObj.ConfigInfo.dwEctPsAtkElement * equip.Level;
            attrInfo.AbnormalHit += equip.ItemObj.ConfigInfo.dwBuffHit + equip.ItemObj.ConfigInfo.dwEctAbnormalHit * equip.Level;
        }
        // The caller receives a new object, so summing again for another tower does not disturb a
        // previous result.
        return attrInfo;
    }
    #region 飞艇/政治相关
    public List<ItemCell> GetAccItemsByFuncType(PkgCS.ITEM_FUNC_TYPE type, bool sort = false)
    {
        // Returns bag items whose function matches the request, plus general speed-up items, which
        // qualify for any request. Each item is tested once, so passing the general speed-up type
        // itself lists those items only once.
        List<ItemCell> items = mItemList.Values.Where(item => item.FunType == type || item.FunType == PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_NORMARL_SPEEDUP).ToList();

        if (sort)
        {
            items.Sort((ItemCell m1, ItemCell m2) =>
            {
                if (m1.FunType != m2.FunType)
                {
                    // Groups by function value, then orders by index within each group. For
                    // example, (func 5, index 20), (func 3, index 30) and (func 5, index 10) sort
                    // to (3, 30), (5, 10), (5, 20).
                    return m1.FunType - m2.FunType;
                }
                return m1.Index - m2.Index;
            });
        }

        return items;
    }
    public PkgCS.ITEM_FUNC_TYPE GetBuildAccItemFuncType(BuildInfo info)
    {
        // Maps a building to the speed-up function that applies to it. A building that is
        // constructing or upgrading takes the building speed-up regardless of its type. Otherwise
        // only the four listed types map to a function, and every other building gives
        // ITEM_FUNC_INVALID.
        PkgCS.ITEM_FUNC_TYPE type = PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_INVALID;
        if (info.State == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_LVUP ||
            info.State == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_BUILDING ||
             info.State == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_CAMPSITE_LVUP)
            type = PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_BUILDING_SPEEDUP;
        else
        {
            switch (info.Type)
            {
                case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY:
                    type = PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_ABSKILL_SPEEDUP;
                    break;
                case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WORKSHOP:
                    type = PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_WORKSHOP_SPEEDUP;
                    break;
                case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_FURNACE:
                    type = PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_FORGING_SPEEDUP;
                    break;
                case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_HOSPITAL:
                    type = PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_CURETOWER_SPEEDUP;
                    break;
            }
        }
        return type;
    }
    #endregion
    public BaseItemData GetBaseItemData(PkgCS.ITEM_TYPE itemType, ushort id, uint count = 1)
    {
        // Tower cards get a TowerData and every other type an ItemData. Both are initialized with
        // the id, the type and the count, which defaults to 1.
        BaseItemData baseItemData;
        switch (itemType)
        {
            case PkgCS.ITEM_TYPE.ITEM_TYPE_CARD_TOWER:
                baseItemData = new TowerData();
                break;
            default:
                baseItemData = new ItemData();
                break;
        }
        baseItemData.SetId(id);
        baseItemData.SetItemItemType(itemType);
        baseItemData.Count = count;
        return baseItemData;
    }
    /// <summary>
    /// 加载装备槽预制体
    /// </summary>
    private void InitResEquipmentSlot()
    {
        // Loads the slot prefab once and keeps it as a hidden template. Moving it under the
        // persistent root keeps it alive across scene loads, so later instantiations still have a
        // source.
        if (_resEquipmentSlot != null && _resEquipmentSlot.resObj != null)
            return;
        // The holder is stored before the object check below, so after a failed load the guard
        // above sees a null resObj and a later call tries again.
        _resEquipmentSlot = Util.LoadPrefabObj("UIEquipmentSlot");
        if (_resEquipmentSlot.resObj == null)
            return;
        _resEquipmentSlot.resObj.SetActive(false);
        Util.AddToDontDestroy(_resEquipmentSlot.resObj.transform);
    }
    /// <summary>
    /// 取出装备槽
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="ignoreContainer"></param>
    /// <returns></returns>
    public UIEquipmentSlot GetEquipmentSlot(GameObject obj, Vector3 vPos, float fScale, bool ignoreContainer = true, bool enableBoxColider = false, bool showTip = false)
    {
        // Only the holder itself is tested here, so the template is initialized on the first
        // request.
        if (_resEquipmentSlot == null)
            InitResEquipmentSlot();
        if (_resEquipmentSlot == null)
            return null;
        // Each call creates a new instance parented under obj. Unity destroys it with obj unless
        // the caller removes it earlier.
        GameObject equipment = (UnityEngine.Object.Instantiate(_resEquipmentSlot.resObj) as GameObject);
        if (equipment == null)
            return null;
        // The template is inactive, so each copy must be activated explicitly.
        equipment.gameObject.SetActive(true);
        // Parenting happens before the local transform values are set, so scale, rotation and
        // position are all relative to obj.
        equipment.transform.parent = obj.transform;
        equipment.transform.localScale = Vector3.one * fScale;
        equipment.transform.localRotation = Quaternion.Euler(Vector3.zero);
        equipment.transform.localPosition = vPos;
        // Reuses a slot component already on the prefab and adds one only if none is present.
        UIEquipmentSlot slot = equipment.GetComponent<UIEquipmentSlot>() ?? equipment.AddComponent<UIEquipmentSlot>();
        slot.IgnoreContainer = ignoreContainer;
        // An existing collider is switched on or off to match enableBoxColider. A new collider,
        // sized 110 by 110 by 1 in local units, is created only when enabling; none is added when
        // disabled.
        BoxCollider box = equipment.GetComponent<BoxCollider>();
        if (box != null)
        {
            box.enabled = enableBoxColider;
        }
        else
        {
            if (enableBoxColider)
            {
                box = equipment.AddComponent<BoxCollider>();
                box.size = new Vector3(110, 110, 1);
            }
        }
        slot.ShowTip = showTip;
        // Every flag passed in has been applied to the returned component or its object before it
        // reaches the caller.
        return slot;
    }

    /// <summary>
    /// 获取全部升级经验材料
    /// </summary>
    /// <returns></returns>
    public List<RESINFO.ResItemConfig> GetEnhanceRewardAllType()
    {
        // Reads only the first row of EnhanceRewardConfig.bin. Each positive material id is looked
        // up in the item config table, where an unknown id logs an error, and the resulting
        // configs are sorted by dwExp, highest first.
        List<RESINFO.ResItemConfig> allType = new List<RESINFO.ResItemConfig>();
        RESINFO.EnhanceRewardConfig[] allData = Singleton<Assets.Scripts.Framework.ResDataModule.ResDataModule>.Instance().GetTdrData<RESINFO.EnhanceRewardConfig>(@"EnhanceRewardConfig.bin");
        if (allData[0] != null &&
            null != allData[0].astRewardMaterials)
        {
            foreach (RESINFO.MaterialId id in allData[0].astRewardMaterials)
            {
                if (id.iSigleMaterialId > 0)
                {
                    RESINFO.ResItemConfig itemdata = SingleObj<ItemMgr>.Inst.GetItemConfig((uint)id.iSigleMaterialId);
                    allType.Add(itemdata);
                }
            }
            allType.Sort((RESINFO.ResItemConfig x, RESINFO.ResItemConfig y) =>
            {
                // Comparing y to x gives descending order: exp values 50, 200, 100 sort to 200,
                // 100, 50.
                return ((int)y.dwExp).CompareTo((int)x.dwExp);
            });
        }
        return allType;
    }



    /// <summary>
    /// Looks up a tower row by id, loading the table first if needed. It returns null when the
    /// table has no rows or the id is absent.
    /// </summary>
    public RESINFO.ResTowerInfo GetTowrInfo(uint towerid)
    {
        if (towerid < 0)
            return null;

        //加载塔的附加数据
        int id = AddDataTomTowerInfoDictionary();

        // The loader's return value is the row count, used here as a loaded check.
        if (id > 0)
        {
            if (mTowerInfoDictionary.ContainsKey(towerid))
            {
                return mTowerInfoDictionary[towerid];
            }
        }

        return null;
    }
    /// <summary>
    /// 通过芯片id获取芯片召唤碎片数量 返回 0表示查询失败
    /// </summary>
    /// <param name="chipid"></param>
    /// <returns></returns>
    public uint GetTowerCallChipCountByChipId(uint chipid)
    {
        if (chipid < 0)
            return 0;

        //加载塔的附加数据
        int id = AddDataTomTowerInfoDictionary();

        if (id > 0)
        {
            // Linear scan: the first tower whose dwMatID equals the chip id supplies dwCallCount.
            // Zero covers both no matching tower and an empty table.
            foreach (KeyValuePair<uint, RESINFO.ResTowerInfo> item in mTowerInfoDictionary)
            {
                if (item.Value.dwMatID == chipid)
                {
                    return item.Value.dwCallCount;
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// 加载资源 并且存储进dictionary
    /// </summary>
    /// <returns></returns>
    private int AddDataTomTowerInfoDictionary()
    {
        // Loads on first use and returns the row count. Dictionary.Add throws on a repeated wId,
        // so ids in the table must be unique. wId becomes the key that GetTowrInfo looks up.
        if (0 == mTowerInfoDictionary.Count)
        {
            RESINFO.ResTowerInfo[] astUnit = Singleton<Assets.Scripts.Framework.ResDataModule.ResDataModule>.Instance().GetTdrData<RESINFO.ResTowerInfo>(@"ResTowerInfo.bin");
            foreach (var item in astUnit)
            {
                mTowerInfoDictionary.Add(item.wId, item);
            }
        }

        return mTowerInfoDictionary.Count;
    }

    /// <summary>
    /// 是否是我召唤过的 前提是有card这个对象
    /// </summary>
    /// <param name="card"></param>
    /// <returns></returns>
    public bool IsMyObtainTower(CardBase card)
    {
        // Checks owned and convertible cards for any entry whose base info id equals the card's
        // resource id. An empty list returns false without iterating.
        List<TowerDataManager.TowerInfo> myCardList = CardPack.GetAllOwnedCardsAndConvenableCards();
        if (myCardList.Count > 0)
        {
            foreach (var item in myCardList)
            {
                // Matching is by resource id only, so any owned copy of the same tower counts.
                if (card.ResID == item.BaseInfo.wId)
                {
                    return true;
                }
            }
        }
        return false; 
    }
}
