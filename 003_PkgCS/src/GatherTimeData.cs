/// <summary>
/// Grid item data that carries one gather duration for the time form.
/// </summary>
public class GatherTimeData : UIItemData
{
    public uint GaterTime;
}
