/// <summary>
/// Empty base class that the award and reward records derive from.
/// </summary>
public class UIItemData
{
}
