using PkgCS;

/// <summary>
/// One chat message as a row of the chat table; isRead drives the unread dots.
/// </summary>
public class UIChatData : UIItemData
{
    public ChatData chatData;
    public bool isRead;
    public int vip = -1;

    public UIChatData(ChatData data, bool read)
    {
        chatData = data;
        isRead = read;
    }
}
