/// <summary>
/// Plain data for one gang activity slot: type, state, and begin and end seconds.
/// </summary>
public class GangActivityItemData : UIItemData 
{
    public int  ActivityType;
    public int  ActivityState;
    public uint BeginTime;
    public uint EndTime;
}
