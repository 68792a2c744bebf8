/// <summary>
/// One whisper contact as a row of the contact list.
/// </summary>
public class UIContactData : UIItemData
{
    public string OpenId;
    public string NickName;
    public uint Level;
    public string HeadUrl;
    public string LastChatContant;
    public ulong LastChatTime;
}
