/*
 * Drives an Android channel SDK through the native gangaOnlineUnityHelper library and turns its
 * JSON string callbacks into game actions. doLogin remembers and disables the start button, calls
 * the native login, and then registers LoginResult on the YiJieSDK GameObject as listener.
 * LoginResult pulls the result code, channeluserid and token out of the reply, then acts by code.
 * Code 0 schedules doLogin and re-enables the button. Code 1 fills SSNetwork and opens the login
 * panel. Code 2 only re-enables the button. doExit works the same way with ExitResult, which may
 * quit the application.
 */
using System;
using System.Text;
using UnityEngine;
using System.Runtime.InteropServices;
using LitJson;
using Assets.Scripts.Common;


/// <summary>
/// String codes compared with the "result" value in ExitResult. With SDKEXIT the "data" flag
/// decides whether to quit, and SDKEXIT_NO_PROVIDE quits at once.
/// </summary>
public class ExitResultEnum
{
    public const string SDKEXIT = "0";
    public const string SDKEXIT_NO_PROVIDE = "1";
}

/// <summary>
/// Holds a login reply: a result code, a custom parameters string and a UseInfo. info starts as an
/// empty instance, not null.
/// </summary>
public class YiJieRet {
    public int res;
    public string customParams;
    public UseInfo info = new UseInfo();
 }
/// <summary>
/// Each lowercase property reads and writes its private backing field with no checks.
/// </summary>
public class UseInfo{
    private  int   m_id;
    private  string m_username;
    private  string m_token;
    private  string m_productcode;
    private  string m_channeluserid;
    private  string m_channelid;
    public int id {
        get => m_id;
        set => m_id = value;
    }

    public string username {
        get => m_username;
        set => m_username = value;
    }

    public string token {
        get => m_token;
        set => m_token = value;
    }

    public string productcode {
        get => m_productcode;
        set => m_productcode = value;
    }

    public string channeluserid {
        get => m_channeluserid;
        set => m_channeluserid = value;
    }

    public string channelid {
        get => m_channelid;
        set => m_channelid = value;
    }
}

namespace Assets.Scripts.Logical.Online
{
    public class YiJieSDK : Assets.Scripts.Common.MonoSingleton<YiJieSDK>
    {
        string m_Session;
        string m_uid;

        public string Session
        {
            get
            {
                return m_Session;
            }
        }

        public string Uid
        {
            get
            {
                return m_uid;
            }
            set
            {
                m_uid = value;
            }
        }

        /// <summary>
        /// Listener for the native login reply; it expects a JSON object. A top-level "result"
        /// value picks the branch, and every object-valued entry is searched for channeluserid and
        /// token. For example, {"result":1,"data":{"channeluserid":"42","token":"ab"}} gives m_uid
        /// "42", m_Session "ab" and the branch for code 1.
        /// </summary>
        private void LoginResult(string result)
        {
            ssLogger.LogError("------------loginResult received");
            Debug.Log("------------loginResult received");
            JsonData jd = JsonMapper.ToObject(result);
            if (null == jd)
                Debug.Log("------------retstringjsondata= null");
            else
                Debug.Log("------------retstringjsondata received");
            // The default of 2 means a reply with no result key takes the branch that only
            // re-enables the button.
            string strResult = "2";

            //result
            foreach (var item in jd.Keys)
            {
                if (item == "result")
                {
                    strResult = jd[item].ToString();
                }
                // Values are read from every nested object, so if several hold channeluserid or
                // token, the one visited last wins.
                if (jd[item].IsObject)
                {
                    foreach (var attr in jd[item].Keys)
                    {
                        if (attr == "channeluserid")
                            m_uid = jd[item][attr].ToString();
                        if (attr == "token")
                            m_Session = jd[item][attr].ToString();
                    }
                }                
            }
            // int.Parse throws on non-numeric text, and codes other than 0, 1 and 2 do nothing.
            if (0 == int.Parse(strResult))
            {
                Invoke("doLogin", 0.2f);
                // BeginGame stays null until doLogin has stored a button, hence the check.
                if (null != BeginGame)
                    Util.SetButtonEnable(BeginGame, true, true);
            }
            else if (1 == int.Parse(strResult))
            {
                // Code 1 sets a fixed open ID on SSNetwork and, as UTF-8 bytes, on
                // ssProtocolUtility, without using the parsed channeluserid. It then sets area,
                // network type and SDK type before the login panel handler runs.
                MonoSingleton<SSNetwork>.Instance().LoginOpenID = "123";
                ssProtocolUtility.OpenID = System.Text.Encoding.UTF8.GetBytes("123");
                uint serverId = (uint)LoginState.Instance.nowSelectServerId;
                // A zero server ID is only logged; the login continues with area 0.
                if (0 == serverId)
                    ssLogger.LogError("server Id Error");
                MonoSingleton<SSNetwork>.Instance().SvrAreaId = serverId;
                MonoSingleton<SSNetwork>.Instance().netType = ENetWorkType.eLogin;
                MonoSingleton<SDKManager>.Instance().UseType = PkgCS.SDK_TYPE_UNION.SDK_TYPE_BY_YIJIE_360_SDK;
                Debug.Log("## id:" + m_uid);
                LoginState.Instance.GetLoginPanelHome.OnWxLogin(null);
            }
            else if (2 == int.Parse(strResult))
            {
                // Code 2 logs the id and hands the button back without starting any login.
                Debug.Log("## id:" + m_uid);
                if (null != BeginGame)
                    Util.SetButtonEnable(BeginGame, true, true);
            }
        }
        /// <summary>
        /// The button passed to doLogin, kept so LoginResult can enable it again.
        /// </summary>
        GameObject BeginGame;
        public void doLogin(GameObject obj)
        {
            BeginGame = obj;
            Util.SetButtonEnable(obj, false, true);
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // The native login is called before the listener is registered, and the raw activity
            // pointer is the context for both calls.
            login(jo.GetRawObject(),"Login");
            setLoginListener(jo.GetRawObject(), "YiJieSDK", "LoginResult");
        }

        public void doExit()
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Passes this GameObject's name and "ExitResult" as the target for the exit reply.
            exit(jo.GetRawObject(), "YiJieSDK","ExitResult");
        }

        /// <summary>
        /// Listener for the exit reply; it reads the top-level "result" and "data" values as
        /// strings.
        /// </summary>
        private void ExitResult(string result)
        {
            JsonData jd = JsonMapper.ToObject(result);
            Debug.Log("------------ExitResult=" + result);
            if (null == jd)
                Debug.Log("------------retstringjsondata= null");
            else
                Debug.Log("------------retstringjsondata=" + jd);
            // Defaults: a reply without result counts as SDKEXIT_NO_PROVIDE and quits, and a reply
            // without data uses "false". For example, {"result":"0","data":"true"} quits, while
            // {"result":"0","data":"false"} keeps the game running.
            string strResult = ExitResultEnum.SDKEXIT_NO_PROVIDE;
            string strData = "false";
            //result
            foreach (var item in jd.Keys)
            {
                if (item == "result")
                {
                    strResult = jd[item].ToString();
                }
                if (item == "data")
                {
                    strData = jd[item].ToString();
                }
            }
            if (ExitResultEnum.SDKEXIT == strResult)
            {
                // The comparison is an exact string match, so only the text "true" quits; any
                // other data text keeps the game running.
                if (strData .Equals( "true"))
                {
                    Application.Quit();
                }
                else if (strData.Equals("false"))
                { 
                }
            }
            else if (ExitResultEnum.SDKEXIT_NO_PROVIDE == strResult)
            {
                Application.Quit();
			}
        }

        /// <summary>
        /// Logs the value, then passes key and value to the native setData with the given context.
        /// </summary>
        public void doSetData(IntPtr context,string key, string value){
           Debug.Log("##setdata:"+value);
            setData(context,key, value);
        }
   		/// <summary>
   		/// Native entry points. Each takes the Android activity as a raw pointer, and
   		/// setLoginListener, pay and exit also take a GameObject name and a listener method name.
   		/// </summary>
   		[DllImport("gangaOnlineUnityHelper")]
        static extern void login(IntPtr context, string customParams);
        [DllImport("gangaOnlineUnityHelper")]
        static extern void setLoginListener(IntPtr context, string gameObject, string listener);
        [DllImport("gangaOnlineUnityHelper")]
        static extern void pay(IntPtr context, string gameObject, int unitPrice, string unitName, int count, string callBackInfo, string callBackUrl, string payResultListener);
        [DllImport("gangaOnlineUnityHelper")]
        static extern void exit(IntPtr context, string gameObject, string listener);
        [DllImport("gangaOnlineUnityHelper")]
        static extern void setData(IntPtr context,string key, string value);
    }
}
