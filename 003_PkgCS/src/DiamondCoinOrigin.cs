using Assets.Scripts.Common;

/// <summary>
/// Diamonds of the player, for the shortcut bar.
/// </summary>
public class DiamondCoinOrigin : CoinOrigin
{
    public override PkgCS.ITEM_TYPE GetItemType()
    {
        return PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND;
    }

    public override long GetValue()
    {
        return Singleton<PlayerGameInfo>.Instance().Diamond.Value;
    }
}
