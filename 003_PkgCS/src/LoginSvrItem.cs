/*
 * Holds references for one server row's labels and state sprite, plus its area index.
 */
using UnityEngine;

public class LoginSvrItem : MonoBehaviour
{
    public UILabel AreaLabel;  
    public UILabel StateLabel; 
    public UISprite StateSprite;

    //区索引
    int             m_svrIndex;
    public  int     svrIndex
    {
        get { return m_svrIndex; }
        set { m_svrIndex = value; }
    }
}
