/// <summary>
/// A resource the shortcut bar counts: its item type and the player's amount of it.
/// </summary>
public abstract class CoinOrigin
{
    public abstract PkgCS.ITEM_TYPE GetItemType();
    public abstract long GetValue();
}
