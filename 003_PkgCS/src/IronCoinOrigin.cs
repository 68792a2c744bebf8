using Assets.Scripts.Common;

/// <summary>
/// Iron of the player, for the shortcut bar.
/// </summary>
public class IronCoinOrigin : CoinOrigin
{
    public override PkgCS.ITEM_TYPE GetItemType()
    {
        return PkgCS.ITEM_TYPE.ITEM_TYPE_IRON;
    }

    public override long GetValue()
    {
        return Singleton<PlayerGameInfo>.Instance().Iron;
    }
}
