/*
 * Static lookups that turn item types into UI icons, display names, player balances and conversion
 * ratios. Icon methods load the "fight" atlas and pick a sprite name with a switch; types without
 * a case give an empty name and a false return. Two converters map between ITEM_TYPE and
 * ITEM_FUNC_TYPE for the five resources (gold coin, wood, iron, crystal, grain), so func-type
 * callers can reuse the item-type lookups. Str16ToColor parses a six-digit hex colour.
 */
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Info;
using PkgCS;
using System;
using UnityEngine;
using Assets.Scripts.Common;
  public static class GlobalFunction
  {
    /// <summary>
    /// The atlas is filled even when the type has no sprite; only the return value reports whether
    /// a sprite name was found.
    /// </summary>
    public static bool GetCoinIconByItemType(ITEM_TYPE coinType, out UIAtlas atlas, out string spName)
    {
      atlas = GetCoinIconUIAtlas();
      spName = GetCoinIconUISpriteName(coinType);
      return !string.IsNullOrEmpty(spName);
    }

    /// <summary>
    /// Only gold coin and diamond have a case; every other type returns an empty string.
    /// </summary>
    public static string GetCoinIconUISpriteName(ITEM_TYPE coinType)
    {
      var name = "";
      switch (coinType)
      {
        case ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
          name = "interface_054";
          break;
        case ITEM_TYPE.ITEM_TYPE_DIAMOND:
          name = "interface_053";
          break;
      }

      return name;
    }
    public static UIAtlas GetCoinIconUIAtlas()
    {
      ResAtlas atlasRes = Util.LoadAtlasImmediate("fight");
      return atlasRes.atlas;
    }

    /// <summary>
    /// Covers the same five resources as GetResUISpriteName but with a separate sprite set; diamond
    /// has no case, and atlas stays null when the atlas load returns null.
    /// </summary>
    public static bool GetWishPoolResIconByItemType(ITEM_TYPE itemType, out UIAtlas atlas, out string spName)
    {
      var fightAtlas = Util.LoadAtlasImmediate("fight");
      atlas = null;
      if (fightAtlas != null)
      {
        atlas = fightAtlas.atlas;
      }

      spName = "";
      switch (itemType)
      {
        case ITEM_TYPE.ITEM_TYPE_WOOD:
          spName = "equipment_icon_3052";
          break;
        case ITEM_TYPE.ITEM_TYPE_CRYSTAL:
          spName = "equipment_icon_3054";
          break;
        case ITEM_TYPE.ITEM_TYPE_IRON:
          spName = "equipment_icon_3053";
          break;
        case ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
          spName = "equipment_icon_3055";
          break;
        case ITEM_TYPE.ITEM_TYPE_GRAIN:
          spName = "equipment_icon_3059";
          break;
      }

      return !string.IsNullOrEmpty(spName);
    }

    public static bool GetResIconByItemType(ITEM_TYPE itemType, out UIAtlas atlas, out string spName)
    {
      atlas = GetResUIAtlas();
      spName = GetResUISpriteName(itemType);
      return !string.IsNullOrEmpty(spName);
    }


    /// <summary>
    /// Returns null rather than throwing when the "fight" atlas resource cannot be loaded.
    /// </summary>
    public static UIAtlas GetResUIAtlas()
    {
      UIAtlas ret = null;
      ResAtlas atlasRes = Util.LoadAtlasImmediate("fight");
      if (atlasRes != null)
      {
        ret = atlasRes.atlas;
      }
      return ret;
    }

    /// <summary>
    /// The gold coin sprite name matches the one GetCoinIconUISpriteName returns, so gold coin
    /// shows the same icon in both lookups.
    /// </summary>
    public static string GetResUISpriteName(ITEM_TYPE itemType)
    {
      var spName = "";
      switch (itemType)
      {
        case ITEM_TYPE.ITEM_TYPE_WOOD:
          spName = "interface_302";
          break;
        case ITEM_TYPE.ITEM_TYPE_CRYSTAL:
          spName = "interface_301";
          break;
        case ITEM_TYPE.ITEM_TYPE_IRON:
          spName = "interface_299";
          break;
        case ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
          spName = "interface_054";
          break;
        case ITEM_TYPE.ITEM_TYPE_GRAIN:
          spName = "interface_560";
          break;
      }

      return spName;
    }


    /// <summary>
    /// Example: ITEM_FUNC_ADD_WOOD becomes ITEM_TYPE_WOOD and then "interface_302"; an unmapped
    /// func type becomes ITEM_TYPE_NONE, which yields an empty name and false.
    /// </summary>
    public static bool GetResIconByItemFuncType(ITEM_FUNC_TYPE itemType, out UIAtlas atlas, out string spName)
    {
      return GetResIconByItemType(ResFuncTypeToItemType(itemType), out atlas, out spName);
    }


    /// <summary>
    /// Inverse of ResFuncTypeToItemType; diamond and every other type outside the five resources
    /// map to ITEM_FUNC_INVALID.
    /// </summary>
    public static ITEM_FUNC_TYPE ResItemTypeToFuncType(ITEM_TYPE resType)
    {
      var resFunType = ITEM_FUNC_TYPE.ITEM_FUNC_INVALID;
      switch (resType)
      {
        case ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
          resFunType = ITEM_FUNC_TYPE.ITEM_FUNC_ADD_GOLDCOIN;
          break;
        case ITEM_TYPE.ITEM_TYPE_WOOD:
          resFunType = ITEM_FUNC_TYPE.ITEM_FUNC_ADD_WOOD;
          break;
        case ITEM_TYPE.ITEM_TYPE_IRON:
          resFunType = ITEM_FUNC_TYPE.ITEM_FUNC_ADD_IRON;
          break;
        case ITEM_TYPE.ITEM_TYPE_CRYSTAL:
          resFunType = ITEM_FUNC_TYPE.ITEM_FUNC_ADD_CRYSTAL;
          break;
        case ITEM_TYPE.ITEM_TYPE_GRAIN:
          resFunType = ITEM_FUNC_TYPE.ITEM_FUNC_ADD_GRAIN;
          break;
      }

      return resFunType;
    }


    public static ITEM_TYPE ResFuncTypeToItemType(ITEM_FUNC_TYPE funcType)
    {
      // Unmatched func types fall back to ITEM_TYPE_NONE, which every lookup here treats as having
      // no name or icon.
      var resFunType = ITEM_TYPE.ITEM_TYPE_NONE;
      switch (funcType)
      {
        case ITEM_FUNC_TYPE.ITEM_FUNC_ADD_GOLDCOIN:
          resFunType = ITEM_TYPE.ITEM_TYPE_GOLDCOIN;
          break;
        case ITEM_FUNC_TYPE.ITEM_FUNC_ADD_WOOD:
          resFunType = ITEM_TYPE.ITEM_TYPE_WOOD;
          break;
        case ITEM_FUNC_TYPE.ITEM_FUNC_ADD_IRON:
          resFunType = ITEM_TYPE.ITEM_TYPE_IRON;
          break;
        case ITEM_FUNC_TYPE.ITEM_FUNC_ADD_CRYSTAL:
          resFunType = ITEM_TYPE.ITEM_TYPE_CRYSTAL;
          break;
        case ITEM_FUNC_TYPE.ITEM_FUNC_ADD_GRAIN:
          resFunType = ITEM_TYPE.ITEM_TYPE_GRAIN;
          break;
      }

      return resFunType;
    }

    #region 通过ResType或者di获得相应资源的文字
    /// <summary>
    /// Only gold coin and diamond get a name; any other type returns an empty string.
    /// </summary>
    public static string GetConsumStringByCoinType(ITEM_TYPE coinType)
    {
      var ret = "";
      switch (coinType)
      {
        case ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
          ret = "金币";
          break;
        case ITEM_TYPE.ITEM_TYPE_DIAMOND:
          ret = "钻石";
          break;
      }

      return ret;
    }


    /// <summary>
    /// Converts first, so an unmapped func type yields an empty string.
    /// </summary>
    public static string GetResStringByType(ITEM_FUNC_TYPE funcType)
    {
      return GetResStringByType(ResFuncTypeToItemType(funcType));
    }

    /// <summary>
    /// Diamond has no case here, unlike GetConsumStringByCoinType.
    /// </summary>
    public static string GetResStringByType(ITEM_TYPE type)
    {
      var name = "";
      switch (type)
      {
        case ITEM_TYPE.ITEM_TYPE_WOOD:
          name = "木材";
          break;
        case ITEM_TYPE.ITEM_TYPE_IRON:
          name = "铁";
          break;
        case ITEM_TYPE.ITEM_TYPE_CRYSTAL:
          name = "水晶";
          break;
        case ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
          name = "金币";
          break;
        case ITEM_TYPE.ITEM_TYPE_GRAIN:
          name = "粮食";
          break;
      }

      return name;
    }

    /// <summary>
    /// Reads the live balance from the PlayerGameInfo singleton; Money and Diamond are read through
    /// .Value, while the others are plain fields. Unmatched types return 0. The unchecked
    /// uint-to-int cast wraps large values, e.g. 3000000000 becomes -1294967296.
    /// </summary>
    public static int GetResValue(ITEM_TYPE type)
    {
      uint resValue = 0;
      PlayerGameInfo playerInfo = Singleton<PlayerGameInfo>.Instance();
      switch (type)
      {
        case ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
          resValue = playerInfo.Money.Value;
          break;
        case ITEM_TYPE.ITEM_TYPE_DIAMOND:
          resValue = playerInfo.Diamond.Value;
          break;
        case ITEM_TYPE.ITEM_TYPE_WOOD:
          resValue = playerInfo.Wood;
          break;
        case ITEM_TYPE.ITEM_TYPE_IRON:
          resValue = playerInfo.Iron;
          break;
        case ITEM_TYPE.ITEM_TYPE_CRYSTAL:
          resValue = playerInfo.Crystal;
          break;
        case ITEM_TYPE.ITEM_TYPE_GRAIN:
          resValue = playerInfo.Food;
          break;
      }

      return (int)resValue;
    }


    /// <summary>
    /// Ratios come from the CityMgr singleton's CityConfig; gold coin, diamond and any other type
    /// return 0.
    /// </summary>
    public static float GetResToDimFRatio(ITEM_TYPE resType)
    {
      var ret = 0f;
      switch (resType)
      {
        case ITEM_TYPE.ITEM_TYPE_WOOD:
          ret = SingleObj<CityMgr>.Inst.CityConfig.fRatioWood;
          break;
        case ITEM_TYPE.ITEM_TYPE_IRON:
          ret = SingleObj<CityMgr>.Inst.CityConfig.fRatioIron;
          break;
        case ITEM_TYPE.ITEM_TYPE_CRYSTAL:
          ret = SingleObj<CityMgr>.Inst.CityConfig.fRatioCrystal;
          break;
        case ITEM_TYPE.ITEM_TYPE_GRAIN:
          ret = SingleObj<CityMgr>.Inst.CityConfig.fRatioFood;
          break;
      }

      return ret;
    }
    #endregion


    /// <summary>
    /// Expects at least six hex digits in RRGGBB order with no leading '#', and ignores any
    /// characters after the sixth. Example: "FF8000" gives r=255, g=128, b=0, i.e. (1, 0.502, 0)
    /// with alpha 1. A shorter string throws from Substring, and non-hex characters throw from
    /// Convert.ToInt32.
    /// </summary>
    public static Color Str16ToColor(string strColor16)
    {
      int r = Convert.ToInt32(strColor16.Substring(0, 2), 16);
      int g = Convert.ToInt32(strColor16.Substring(2, 2), 16);
      int b = Convert.ToInt32(strColor16.Substring(4, 2), 16);
      return new Color(r / 255f, g / 255f, b / 255f);
    }
  }
