using UnityEngine;

/// <summary>
/// Login register panel: phone number, SMS code and password of the new account.
/// </summary>
public class LoginPanelRegister : MonoBehaviour
{
    public UIInput UserName;
    public UIInput Code;
    public UIInput Password;
}
