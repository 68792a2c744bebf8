/// <summary>
/// One mail table tab: its table, name, sort priority and whether it holds unread mail.
/// </summary>
public class UIMailTableData : UIItemData
{
    public PkgCS.CSMailTable TableType;
    public string TableName;
    public int Priority;
    public bool MailState;
}
