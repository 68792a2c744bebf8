/// <summary>
/// Row data for one search result, filled with either gang or player fields.
/// </summary>
public class TerritoryData : UIItemData {
    public ulong uid;
    public string head;
    public string name;
    public int Level;
    public int vipLevel;
    public int memberNum;
    public string flag;
}
