/// <summary>Stores of the store form, by store id.</summary>
public enum STORE_TYPE
{
    ST_NORMAL = 1,
    ST_DOTAPVP = 2,
    ST_ANABASIS = 3,
}

/// <summary>Stores paid with a mode currency, by store id.</summary>
public enum StoreType
{
    STORE_DOTA_PVP = STORE_TYPE.ST_DOTAPVP,
    STORE_PVP = 4,
    STORE_ENDLESS,
    STORE_BOSSMODE,
    STORE_ANTMODE,
}

/// <summary>The currency of a mode store.</summary>
public enum StoreCurrencyType
{
    STORE_CURRENCY_PVP,
    STORE_CURRENCY_PVPMK,
    STORE_CURRENCY_ENDLESS,
    STORE_CURRENCY_BOSS,
    STORE_CURRENCY_ANT,
}
