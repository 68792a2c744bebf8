/*
 * Connects an Android login SDK to the game's login flow. OnClickLoginXiaomi disables the clicked
 * button and calls Xiaomilogin on the current Unity activity. The public handlers below take the
 * outcome. SeedXiaomiUidAndSession stores the uid and session, fills the SSNetwork singleton with
 * open ID, server area and login network type, sets the SDK type, and then hands off to the login
 * panel. The other handlers only show a message box.
 */
using System;
using UnityEngine;
using Assets.Scripts.Common;

namespace Assets.Scripts.Logical.Online
{
    public class XiaomiSDK : Assets.Scripts.Common.MonoSingleton<XiaomiSDK>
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

        public void OnClickLoginXiaomi(GameObject obj)
        {
            Util.SetButtonEnable(obj, false, true);
            //启动UnitySDK登录界面的Activity
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("Xiaomilogin", "begin");            
        }

        public void SeedXiaomiUidAndSession(string uidSession)
        {
            // Input must have the form uid-session. For example, "abc-xyz" gives uid "abc" and
            // session "xyz". With no '-', reading index 1 throws, and anything after a second '-'
            // is dropped.
            string[] tempArr = uidSession.Split('-');
            m_uid = tempArr[0];
            m_Session = tempArr[1];
     
            MonoSingleton<SSNetwork>.Instance().LoginOpenID = m_uid;
            // A zero server ID is only logged, and login still goes on with SvrAreaId 0.
            uint serverId = (uint)LoginState.Instance.nowSelectServerId;
            if (0 == serverId)
                ssLogger.LogError("server Id Error");
            MonoSingleton<SSNetwork>.Instance().SvrAreaId = serverId;
            MonoSingleton<SSNetwork>.Instance().netType = ENetWorkType.eLogin;
            MonoSingleton<SDKManager>.Instance().UseType = PkgCS.SDK_TYPE_UNION.XIAOMI_SDK;
            // The network and SDK fields above are all set before the login panel's handler runs.
            LoginState.Instance.GetLoginPanelHome.OnWxLogin(null);
        }
       
        public void FailLogin()
        {
            FloatingTipManager.Instance.PopMsgBox("小米账号登陆失败");
        }

        public void CancelLogin()
        {
           FloatingTipManager.Instance.PopMsgBox("取消登陆");
        }

        public void DoingLogin()
        {
            FloatingTipManager.Instance.PopMsgBox("登陆正在进行中");
        }


		public void LogString(string log)
		{
			UnityEngine.Debug.LogError(log);
		}
    }
}
