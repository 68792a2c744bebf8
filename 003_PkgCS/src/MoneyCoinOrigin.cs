using Assets.Scripts.Common;

/// <summary>
/// Gold of the player, for the shortcut bar.
/// </summary>
public class MoneyCoinOrigin : CoinOrigin
{
    public override PkgCS.ITEM_TYPE GetItemType()
    {
        return PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN;
    }

    public override long GetValue()
    {
        return Singleton<PlayerGameInfo>.Instance().Money.Value;
    }
}
