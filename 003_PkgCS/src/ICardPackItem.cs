/// <summary>
/// What the card pack sorts cards by.
/// </summary>
public interface ICardPackItem
{
    uint ResID { get; }
    uint Level { get; }
    uint StarLevel { get; }
    uint EnhanceLevel { get; }
}
