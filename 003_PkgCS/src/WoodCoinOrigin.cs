using Assets.Scripts.Common;

/// <summary>
/// Wood of the player, for the shortcut bar.
/// </summary>
public class WoodCoinOrigin : CoinOrigin
{
    public override PkgCS.ITEM_TYPE GetItemType()
    {
        return PkgCS.ITEM_TYPE.ITEM_TYPE_WOOD;
    }

    public override long GetValue()
    {
        return Singleton<PlayerGameInfo>.Instance().Wood;
    }
}
