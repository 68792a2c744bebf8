/// <summary>
/// An item of a purchase offer's gift list (PresentInfo.ItemList).
/// </summary>
public class PresentItem
{
}
