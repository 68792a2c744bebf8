using Assets.Scripts.Common;

/// <summary>
/// Crystal of the player, for the shortcut bar.
/// </summary>
public class CrystalCoinOrigin : CoinOrigin
{
    public override PkgCS.ITEM_TYPE GetItemType()
    {
        return PkgCS.ITEM_TYPE.ITEM_TYPE_CRYSTAL;
    }

    public override long GetValue()
    {
        return Singleton<PlayerGameInfo>.Instance().Crystal;
    }
}
