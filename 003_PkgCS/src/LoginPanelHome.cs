using UnityEngine;
using Assets.Scripts.Common;

/// <summary>
/// Login home panel: the account (phone number) and password typed in, and the entries that log in
/// with them.
/// </summary>
public class LoginPanelHome : MonoBehaviour
{
    public UIInput UserName;
    public UIInput Password;

    /// <summary>
    /// The account typed in becomes the OpenID that the platform login and the role list use.
    /// </summary>
    public void SetOpenId()
    {
        MonoSingleton<SSNetwork>.Instance().LoginOpenID = UserName.value;
    }

    /// <summary>
    /// Also takes the area of the server chosen on the login screen. False while no account is
    /// typed in.
    /// </summary>
    public bool setOpenIdAndAreaId()
    {
        if (string.IsNullOrEmpty(UserName.value))
            return false;

        SetOpenId();
        MonoSingleton<SSNetwork>.Instance().SvrAreaId = (uint)LoginState.Instance.nowSelectServerId;
        return true;
    }

    /// <summary>
    /// Logs in with what is set already (OpenID, area, network type); the SDKs call it with a null
    /// sender once their own login is done.
    /// </summary>
    public void OnWxLogin(GameObject go)
    {
        LoginState.Instance.LoginOnLine(WgPlatform.Platform.Wxplatid);
    }
}
