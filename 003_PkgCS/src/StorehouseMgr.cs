/*
 * Serves the depot building's data to the UI. It loads per-level storage configs and resource
 * conversion configs from binary tables. It then combines them with the player's live resources,
 * the bag and city building levels. GetZhiYuanData and GetZhiYuanStoreData build one entry per
 * resource for current holdings and stored amounts. GetZhiYuanItem merges bag consumables with the
 * conversion offers that the main city level unlocks. LoadConfig has to run before any lookup,
 * because the queries read the two dictionaries it fills.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using RESINFO;
using PkgCS;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Common;


public class StorehouseMgr : FunctionManager
{
    /// <summary>
    /// Per-level storage settings keyed by dwLevel; the property hands out the live dictionary, so
    /// a caller that changes it changes the manager's state.
    /// </summary>
    public Dictionary<UInt32, RESINFO.StorehouseConfig> StorehouseConfig
    {
        get
        {
            return _StorehouseConfig;
        }
    }

    public Dictionary<int, ConversionCfg> TheConversionCfg
    {
        get
        {
            return _ConversionCfg;
        }
    }


    public BUILDING_TYPE_DEF BuildType
    {
        get
        {
            return BUILDING_TYPE_DEF.BUILDING_TYPE_DEPOT;
        }
    }


    /// <summary>
    /// Read from CityMgr on every access, so it follows depot upgrades without any refresh here.
    /// </summary>
    public UInt32 Level
    {
        get
        {
            return SingleObj<CityMgr>.Inst.GetBuildingLevel(BuildType);
        }
    }


    public bool IsLevelUping
    {
        get
        {
            BuildInfo build=SingleObj<CityMgr>.Inst.GetBuildInfo(BUILDING_TYPE_DEF.BUILDING_TYPE_DEPOT);
            return build != null &&build.State == BUILDING_STATE_DEF.BUILDING_STATE_LVUP;
        }
    }



    /// <summary>
    /// Dictionary.Add throws on a repeated iID, and the conversion dictionary is not cleared in
    /// this method, so conversion ids must be unique across everything loaded into it.
    /// </summary>
    protected override void LoadConfig()
    {
        ResDataModule rd = Singleton<ResDataModule>.Instance();
        RESINFO.StorehouseConfig[] storehouseCfgs = rd.GetTdrData<RESINFO.StorehouseConfig>("StorehouseConfig.bin");
        UpdateStorehouseConfig(storehouseCfgs);
        ConversionCfg[] conversionCfgs = rd.GetTdrData<ConversionCfg>("ConversionCfg.bin");
        foreach (ConversionCfg cfg in conversionCfgs)
        {
            _ConversionCfg.Add(cfg.iID,cfg);
        }
    }


    private void UpdateStorehouseConfig(RESINFO.StorehouseConfig[] data)
    {
        // Clearing first lets a reload replace the table; a repeated dwLevel in the data still
        // throws from Add.
        _StorehouseConfig.Clear();
        foreach (RESINFO.StorehouseConfig cfg in data)
        {
            _StorehouseConfig.Add(cfg.dwLevel, cfg);
        }
    }


    /// <summary>
    /// Keeps configs whose unlock limit is at or below the given level and whose convert type
    /// matches. For example, with cityLevel 5 a config with limit 5 is kept and one with limit 6 is
    /// not. The result follows dictionary enumeration order.
    /// </summary>
    private List<ConversionCfg> GetConversionCfgList(int cityLevel,ITEM_TYPE resType)
    {
        List<ConversionCfg> list=new List<ConversionCfg>();
        foreach (var v in _ConversionCfg)
        {
            if (v.Value.iCityBuildLevelLimit <= cityLevel && v.Value.wConvertType==(ushort)resType)
            {
                list.Add(v.Value);
            }
        }
        return list;
    }

    /// <summary>
    /// Returns null when no row exists for the level, rather than throwing.
    /// </summary>
    public StorehouseConfig GetStorehouseConfigByLevel(UInt32 level)
    {
        RESINFO.StorehouseConfig storeconfig=null;
        _StorehouseConfig.TryGetValue(level,out storeconfig);
        return storeconfig;
    }


    public override void RegNetMsg()
    {

    }


    public override void UnRegNetMsg()
    {

    }

    /// <summary>
    /// Builds four entries in fixed order (wood, grain, iron, crystal) from the player's current
    /// totals, each narrowed to int.
    /// </summary>
    public List<UIItemData> GetZhiYuanData()
    {
        List<UIItemData> list=new List<UIItemData>();
        ZhiYuanData newdata=null;
        PlayerGameInfo player=Singleton<PlayerGameInfo>.Instance();
        newdata=new ZhiYuanData();
        newdata._type=ITEM_FUNC_TYPE.ITEM_FUNC_ADD_WOOD;
        newdata._num=(int)player.Wood;
        list.Add(newdata);
        newdata=new ZhiYuanData();
        newdata._type=ITEM_FUNC_TYPE.ITEM_FUNC_ADD_GRAIN;
        newdata._num=(int)player.Food;
        list.Add(newdata);
        newdata=new ZhiYuanData();
        newdata._type=ITEM_FUNC_TYPE.ITEM_FUNC_ADD_IRON;
        newdata._num=(int)player.Iron;
        list.Add(newdata);
        newdata=new ZhiYuanData();
        newdata._type=ITEM_FUNC_TYPE.ITEM_FUNC_ADD_CRYSTAL;
        newdata._num=(int)player.Crystal;
        list.Add(newdata);
        return list;
    }


    public List<UIItemData> GetZhiYuanStoreData()
    {
        List<UIItemData> list=new List<UIItemData>();
        ZhiYuanData newdata=null;
        PlayerGameInfo player=Singleton<PlayerGameInfo>.Instance();
        // Without a config for the current depot level the list stays empty. Otherwise there is
        // one entry for each of the first wResCount items of astResList.
        StorehouseConfig config=GetStorehouseConfigByLevel(Level);
        if(null==config)
            return list;
        for(int i=0;i<config.wResCount;i++)
        {
            StoreResConfig temp=config.astResList[i];
            newdata=new ZhiYuanData();
            newdata._type=GetResItemFuncTypeByItemType((ITEM_TYPE)temp.wType);
            newdata._num=GetStoreRes((ITEM_TYPE)temp.wType);
            // The same college bonus rate is attached to every entry.
            newdata._numEx=(int)SingleObj<CollegeMgr>.Inst.GetCollegeRate(ABSKILL_FUNC_DEF.ABSKILL_FUNC_DEPOT_PLUS);
            list.Add(newdata);
        }
        return list;
    }


    /// <summary>
    /// Grain reads the player's Food total instead of a store field, and any type not listed yields
    /// 0.
    /// </summary>
    public int GetStoreRes(ITEM_TYPE type)
    {
        int resNum = 0;
        PlayerGameInfo player=Singleton<PlayerGameInfo>.Instance();
        switch (type)
        {
            case ITEM_TYPE.ITEM_TYPE_WOOD:
                resNum = (int)player.WoodStore;
                break;
            case ITEM_TYPE.ITEM_TYPE_IRON:
                resNum = (int)player.IronStore;
                break;
            case ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                resNum = (int)player.CrystalStore;
                break;
            case ITEM_TYPE.ITEM_TYPE_GRAIN:
                resNum = (int)player.Food;
                break;
        }
        return resNum;
    }


    /// <summary>
    /// Matches an item whose specification equals the offer's convert amount, returning the first
    /// such config or null.
    /// </summary>
    public ConversionCfg GetItemConfig(List<ConversionCfg> cfgs,CItem item)
    {
        foreach(var v in cfgs)
        {
            if (item.ConfigInfo.dwSpecification == v.iConvertNum)
                return v;
        }
        return null;
    }


    /// <summary>
    /// Builds a purchasable offer with no owned count. When the player holds the matching item, the
    /// caller overwrites count, index and the used flag.
    /// </summary>
    public ZhiYuanItem CreateZhiyuanItem(ConversionCfg cfg,ITEM_TYPE resType)
    {
        ZhiYuanItem newitem=new ZhiYuanItem();
        newitem._isUsedItem=false;
        newitem._resType=resType;
        newitem._getNum=cfg.iConvertNum;
        newitem._name=StringUtility.GetCoinString((uint)newitem._getNum);
        newitem._count=0;
        newitem._coinType=(ITEM_TYPE)cfg.wCostType;
        newitem._coinNum=cfg.iCostNum;
        newitem._index=cfg.iID;
        // szColor holds hex digits read as RRGGBB. For example, "3366CC" gives red 0x33/255 = 0.2,
        // green 0x66/255 = 0.4 and blue 0xCC/255 = 0.8. Convert.ToInt32 throws on a non-hex
        // string.
        Int32 rgb=Convert.ToInt32(StringUtility.UTF8BytesToString(cfg.szColor),16);
        newitem._backColor=new Color((rgb>>16)/255f,(rgb>>8 & 255)/255f,(rgb & 255)/255f);
        newitem._resName=StringUtility.UTF8BytesToString(cfg.szName);
        UIAtlas atlas=null;
        string resname;
        GlobalFunction.GetWishPoolResIconByItemType(resType,out atlas,out resname);
        newitem._atlas=atlas;
        newitem._iconName=resname;
        return newitem;
    }


    /// <summary>
    /// Each bag stack that matches an unlocked offer takes that offer's look and removes it from
    /// lastconfig. Stacks with no match are built from the item's own config on a blue background.
    /// Offers left unmatched are appended last with count 0. If two stacks share a specification,
    /// the first uses up the offer and the second falls to the unmatched branch. Returns an empty
    /// list when the main city building is missing.
    /// </summary>
    public List<UIItemData> GetZhiYuanItem(ITEM_FUNC_TYPE funcType)
    {
        ITEM_TYPE resType=GlobalFunction.ResFuncTypeToItemType(funcType);
        Boolean IsAll=true;
        List<UIItemData> list=new List<UIItemData>();
        BuildInfo build=SingleObj<CityMgr>.Inst.GetBuildInfo(BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY);
        if(build==null)
            return list;
        List<ConversionCfg> lastconfig=GetConversionCfgList(build.Level,resType);
        List<ItemCell> items=SingleObj<ItemMgr>.Inst.GetItemFromBagByType(ITEM_TYPE.ITEM_TYPE_CONSUMABLE,funcType,IsAll);
        ZhiYuanItem newitem=null;
        if(items.Count>0)
        {
            ConversionCfg cfg=null;
            foreach(var v in items)
            {
                cfg=GetItemConfig(lastconfig,v.ItemObj);
                if(null==cfg)
                {
                    newitem=new ZhiYuanItem();
                    newitem._isUsedItem=true;
                    newitem._resType=resType;
                    newitem._getNum=(int)v.ItemObj.ConfigInfo.dwSpecification;
                    newitem._name=StringUtility.GetCoinString((uint)newitem._getNum);
                    newitem._count=v.Count;
                    newitem._coinType=(ITEM_TYPE)v.ItemObj.ConfigInfo.dwCoinType;
                    newitem._coinNum=(int)v.ItemObj.ConfigInfo.dwBuyPrice;
                    newitem._index=v.Index;
                    newitem._backColor=Color.blue;
                    newitem._resName=v.ItemObj.Name;
                    UIAtlas atlas=null;
                     string resname;
                     GlobalFunction.GetWishPoolResIconByItemType(resType,out atlas,out resname);
                     newitem._atlas=atlas;
                     newitem._iconName=resname;
                     list.Add(newitem);
                }else
                {
                    newitem=CreateZhiyuanItem(cfg,resType);
                    newitem._count=v.Count;
                    newitem._index=v.Index;
                    // Marked as owned only when the stack actually holds items.
                    newitem._isUsedItem=(v.Count>0)?true:false;
                    list.Add(newitem);
                    // Removing the matched offer keeps the trailing loop from appending it a
                    // second time.
                    lastconfig.Remove(cfg);
                }
            }
        }
        foreach(var v in lastconfig)
        {
            newitem=CreateZhiyuanItem(v,resType);
            list.Add(newitem);
        }
        return list;
    }


    private Dictionary<UInt32, RESINFO.StorehouseConfig> _StorehouseConfig = new Dictionary<UInt32, RESINFO.StorehouseConfig>();
    private Dictionary<int, ConversionCfg> _ConversionCfg = new Dictionary<int,ConversionCfg>();
    /// <summary>
    /// Relies on the add-resource function values running in the same order as the resource item
    /// types starting from wood. Wood maps to ADD_WOOD, the type one past wood maps to the value
    /// one past ADD_WOOD, and so on.
    /// </summary>
    public static ITEM_FUNC_TYPE GetResItemFuncTypeByItemType(ITEM_TYPE resType)
    {
        return ITEM_FUNC_TYPE.ITEM_FUNC_ADD_WOOD + (resType - ITEM_TYPE.ITEM_TYPE_WOOD);
    }


    /// <summary>
    /// Returns the color string of the first conversion config with this resource type and amount,
    /// or "ffffff" when none matches.
    /// </summary>
    public string GetQuilityColor(ITEM_TYPE resType,int num)
    {
        string color="ffffff";
        foreach(var v in _ConversionCfg)
        {
            if(v.Value.wConvertType==(ushort)resType && v.Value.iConvertNum==num)
            {
                color=StringUtility.UTF8BytesToString(v.Value.szColor);
                break;
            }
        }
        return color;
    }
}
