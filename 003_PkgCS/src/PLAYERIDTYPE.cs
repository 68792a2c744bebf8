/// <summary>
/// Account type of a server address list: the WeChat and the QQ tables of WordSvr.
/// </summary>
public enum PLAYERIDTYPE
{
    PIDT_WEIXIN = 1,
    PIDT_QQ = 2,
}
