using Assets.Scripts.Common;

/// <summary>
/// Food of the player, for the shortcut bar.
/// </summary>
public class FoodCoinOrigin : CoinOrigin
{
    public override PkgCS.ITEM_TYPE GetItemType()
    {
        return PkgCS.ITEM_TYPE.ITEM_TYPE_GRAIN;
    }

    public override long GetValue()
    {
        return Singleton<PlayerGameInfo>.Instance().Food;
    }
}
