using UnityEngine;

/// <summary>
/// Login start panel: the chosen server and the button that enters the game.
/// </summary>
public class LoginPanelStart : MonoBehaviour
{
    public UIButton m_ButtonLogin;
    public UILabel m_ServerName;

    string mSvrName = "";

    /// <summary>
    /// Name of the chosen server; empty while none is chosen.
    /// </summary>
    public string SvrName
    {
        get { return mSvrName; }
    }

    public void SetSelectServer(ServerInfo server)
    {
        mSvrName = server != null ? server.name : "";
        if (null != m_ServerName)
            m_ServerName.text = server != null ? server.id + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("区") + " " + server.name : "";
    }
}
