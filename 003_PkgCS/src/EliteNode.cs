/// <summary>
/// 塔防 PVP 中一只精英怪的出场提示：出场时间（毫秒，相对精英批次开始）、头像框与名字。
/// </summary>
public class EliteNode
{
    public int time;
    public string szfarme;
    public string szname;
}
