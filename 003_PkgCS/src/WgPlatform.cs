using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Common;

public class WgPlatform : MonoBehaviour
{
	public const string QqAppId = "0000000000";
	public const string WxAppId = "wx0000000000000000";
    private static WgPlatform sInstance;
	private readonly OperationLimiter mAuthorLimiter = new OperationLimiter("Author", 1000, null);
	private float mAuthStartTime;
	private WgPlatformAuthorDelegate _lastAuthorDelegate;
	private WGPlatformWakeupDelegate wakeUpDelgate;
	public enum QQScene
	{
		QQSceneTimeline = 1,
		QQSceneSession = 2
	}

	public enum WXScene
	{
		WXSceneSession = 0,
		WXSceneTimeline = 1,
	}
	
	public delegate void OnShareResponse(ShareFlag shareFlag);
	public OnShareResponse ShareResponseDelg = null;

    public enum LoginRetFlag
    {
        eFlag_Succ = 0,

        eFlag_QQ_NoAcessToken = 1000,
        eFlag_QQ_UserCancel = 1001,
        eFlag_QQ_LoginFail = 1002,
        eFlag_QQ_NetworkErr = 1003,
        eFlag_QQ_NotInstall = 1004,
        eFlag_QQ_NotSupportApi = 1005,
        eFlag_QQ_AccessTokenExpired = 1006,
        eFlag_QQ_PayTokenExpired = 1007,
        eFlag_QQ_UnRegistered = 1008,   //账号未注册，客户端应跳转QQ注册
        eFlag_QQ_MessageTypeErr = 1009,   //消息类型错误，目前支持纯文本以及图文消息
        eFlag_QQ_MessageContentEmpty = 1010,   //消息内容为空，纯文本消息没有结果内容，图文消息没有描述并且没有图片
        eFlag_QQ_MessageContentErr = 1011,   //消息内容错误，纯文本消息太长，图片消息没有图片

        eFlag_WX_NotInstall = 2000,
        eFlag_WX_NotSupportApi = 2001,
        eFlag_WX_UserCancel = 2002,
        eFlag_WX_UserDeny = 2003,
        eFlag_WX_LoginFail = 2004,
        eFlag_WX_RefreshTokenSucc = 2005,
        eFlag_SwitchAccountSucc = 2005,
        eFlag_WX_RefreshTokenFail = 2006,
        eFlag_WX_AccessTokenExpired = 2007,
        eFlag_WX_RefreshTokenExpired = 2008,

        eFlag_Error = -1,
        eFlag_Local_Invalid = -2,
        eFlag_LbsNeedOpenLocationService = -4,
        eFlag_LbsLocateFail = -5,
        eFlag_UrlTooLong = -6,

        eFlag_NeedLogin = 3001,
        eFlag_UrlLogin = 3002,
        eFlag_NeedSelectAccount = 3003,
        eFlag_AccountRefresh = 3004,

        eFlag_Guest_RegisterFailed = 4003,

        eFlag_NotInWhiteList = -3  //用户账号不在白名单中返回错误码
    }

    public enum Platform
    {
        Unknown = 0,
        Wxplatid = 1,
        QqPlatid = 2,
        Wtplatid = 3,
        Guestplatid = 5
    }

    public enum DeviceType
    {
        IOS,
        Android
    }

	public static bool ForceIosPlat = false;

	public enum ShareFlag
	{
	    Succ = 0,
		QqNoAcessToken = 0x1000,
		QqUserCancel = 0x1001 ,
		QqLoginFail = 0x1002,
		QqNetworkErr = 0x1003,
		QqNotInstall = 0x1004,
		QqNotSupportApi = 0x1005,
		
		WxNotInstall = 0x2000,
		WxNotSupportApi = 0x2001,
		WxUserCancel = 0x2002,
		WxUserDeny = 0x2003,
		WxLoginFail = 0x2004,
		Error = 0xffff, 
	}

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct WgNoticeInfo
    {
        [MarshalAs(UnmanagedType.LPStr)]
        public string msg_id;
        [MarshalAs(UnmanagedType.LPStr)]
        public string open_id;
        [MarshalAs(UnmanagedType.LPStr)]
		public string msg_content;
        [MarshalAs(UnmanagedType.LPStr)]
        public string msg_title;
		[MarshalAs(UnmanagedType.LPStr)]
		public string msg_url;
		public int msg_type;
        [MarshalAs(UnmanagedType.LPStr)]
        public string msg_scene;
        [MarshalAs(UnmanagedType.LPStr)]
        public string start_time;
        [MarshalAs(UnmanagedType.LPStr)]
        public string end_time;
    }

    public enum BeaconEvent
    {
        CustomEvent = 0,
        Exception = 1,
        Network = 2,
        UnityException = 3
    }

    public enum NoticeType
    {
        Alert = 0,
        Scroll,
        Count
    }
#region android jni field
    const string PackageName                = "com/tencent/tmgp/vdefense/GamePluginManager";
    const string AndroidNoticeTypeName      = "com/tencent/msdk/notice/eMSG_NOTICETYPE";
    const string AndroidNoticeInfoName      = "com/tencent/msdk/notice/NoticeInfo";
    const string VectorClassName            = "java/util/Vector";

    static IntPtr GamePluginMgrPtr          = IntPtr.Zero;
    static IntPtr NoticeTypeNamePtr         = IntPtr.Zero;
    static IntPtr NoticeInfoNamePtr         = IntPtr.Zero;
    static IntPtr VectorClassPtr            = IntPtr.Zero;

    static void InitAndroidGlobalClassPtr()
    {
        IntPtr localPtr = IntPtr.Zero;
        localPtr = AndroidJNI.FindClass(PackageName);
        if (localPtr != IntPtr.Zero)
            GamePluginMgrPtr = AndroidJNI.NewGlobalRef(localPtr);

        localPtr = AndroidJNI.FindClass(AndroidNoticeTypeName);
        if (localPtr != IntPtr.Zero) 
            NoticeTypeNamePtr = AndroidJNI.NewGlobalRef(localPtr);

        localPtr = AndroidJNI.FindClass(AndroidNoticeInfoName);
        if (localPtr != IntPtr.Zero)
            NoticeInfoNamePtr = AndroidJNI.NewGlobalRef(localPtr);

        localPtr = AndroidJNI.FindClass(VectorClassName);
        if (localPtr != IntPtr.Zero)
            VectorClassPtr = AndroidJNI.NewGlobalRef(localPtr);

    }

#endregion
    
#region unity 
    public static WgPlatform Instance
    {
        get
        {
            if (sInstance == null)
            {                
                GameObject go = new GameObject("WgPlatform");
                DontDestroyOnLoad(go);
                sInstance = go.AddComponent<WgPlatform>();
                NotifyPlatformInited();
            }

            return sInstance;
        }
    }

	public Platform LastLoginPaPlatform {get; set;}

	string AppID {
		get {
			return LastLoginPaPlatform == Platform.QqPlatid? QqAppId : WxAppId;
		}
	}

	public OperationLimiter AuthorLimiter {
		get {
			return mAuthorLimiter;
		}
	}

    public static DeviceType CurrentDeviceType
    {
        get
        {
            if (ForceIosPlat)
                return DeviceType.IOS;

#if UNITY_IPHONE
            return DeviceType.IOS;
#else

			return DeviceType.Android;
#endif
        }
    }

	public AuthorRet AuthRet { get; private set; }

	public string OpenID
	{
		get
		{
			return AuthRet == null ? "" : AuthRet.OpenID;
		}
	}

	public string PfCustomString
	{
		get
		{
			return string.Format("{0}*{1}*{2}*{3}*{4}*{5}*{6}", AppID, (int)CurrentDeviceType, OpenID,
				Singleton<PlayerGameInfo>.Instance().Level.Value, GetChannelID(), ssProtocolUtility.SvrAreaId, 0);
		}
	}

	public bool IsAuthing
	{
		get
		{
			return mIsAuthing;
		}
	}


    void Awake()
    {
    }

    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            pauseTime = Time.realtimeSinceStartup;
            StopCoroutine("AuthBackCountDown");
        }
        else
        {
            if (mIsAuthing)
            {
                StartCoroutine("AuthBackCountDown");
            }
        }
    }

    IEnumerator AuthBackCountDown()
    {
        yield return new WaitForSeconds(2.0f);
        float curTs = Time.realtimeSinceStartup;
        while (mIsAuthing)
        {
            if (curTs + 10.0f < Time.realtimeSinceStartup)
            {
                mIsAuthing = false;
                break;
            }

            yield return null;
        }
    }
#endregion

    public bool SwitchUser(bool flag, WgPlatformAuthorDelegate callback)
    {
        bool ret = true;
        _lastAuthorDelegate = callback;

        return ret;
    }

    private bool mIsAuthing = false;
    private float pauseTime = 0f;
    public static void NotifyPlatformInited()
    {
    }
	
    public static string WtLoginSkey = "";
    public static string LoginOpenID = "";
	public bool EventLoginPC(WgPlatformAuthorDelegate authorDelegate)
	{
		if (!string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
		{
			FakeAuthRequest(MonoSingleton<SSNetwork>.Instance().LoginOpenID, authorDelegate);
			return true;
		}

		string str_uin = null;
		string str_psw = null;
		if (System.IO.File.Exists("AuthInfo.txt"))
		{
			using (var sr = System.IO.File.OpenText("AuthInfo.txt"))
			{
				var line = sr.ReadLine();
				if (!string.IsNullOrEmpty(line))
				{
					var i = line.IndexOf(',');
					if (i != -1)
					{
						str_uin = line.Substring(0, i);
						str_psw = line.Substring(i + 1);
					}
				}
			}
		}
		
		if (string.IsNullOrEmpty(str_uin) || string.IsNullOrEmpty(str_psw))
		{
			return false;
		}
		
		ulong uin;
		if (!UInt64.TryParse(str_uin, out uin))
		{
			return false;
		}

        if (!string.IsNullOrEmpty(WtLoginSkey))
        {
            AuthRequestWithSkey((uint)uin, WtLoginSkey, authorDelegate);
        }
        else
        {
            AuthRequest((uint)uin, str_psw.Trim('|'), authorDelegate);
        }
		return true;
	}
	public void MsdkAuthorRequest(Platform platform, WgPlatformAuthorDelegate authorDelegate)
	{
		EventLoginPC(authorDelegate);
	}
	
	void doLogin(Platform platform)
	{
		mAuthorLimiter.Operate ();
		
		mIsAuthing = true;
		mAuthStartTime = Time.realtimeSinceStartup;
	}
	
	public string GetLoginRecordInfo()
	{
		return "";
	}
	
	public bool HandleWakeUpMsg()
	{
		bool ret = true;
		string resultString = GetWakeUpNotify();
		WakeupRet result = deserializeWakeup(resultString);
		if(result.openId != null && result.openId.Length > 0)
		{
			string localInfo = GetLoginRecordInfo();
			if(result.errCode == (int)LoginRetFlag.eFlag_NeedSelectAccount 
               || isDifferentAccount(localInfo, result.openId))
			{
				ret = false; //对后台的唤醒消息不处理
			}
			else if (result.errCode == (int)LoginRetFlag.eFlag_NeedLogin)
			{
				Logout();
			}
		}
		return ret;
	}
	
	public bool isDifferentAccount(string localInfo, string openId)
	{
		bool ret = false;
		string[] loginInfo = localInfo.Split(',');
		if(loginInfo.Length == 3)
		{
			int visitPfScene = -1;
			if (int.TryParse(loginInfo[2], out visitPfScene))
			{
    			if (visitPfScene == 0 && loginInfo[1] != null && !loginInfo[1].Equals(openId))
    			{
    				ret = true; //非老用户换号
    			}
			}
		}
		return ret;
	}
	
	public void AuthRequest(uint uin, string password, WgPlatformAuthorDelegate callback)
	{
		mAuthorLimiter.Operate ();
		
		mIsAuthing = true;
		mAuthStartTime = Time.realtimeSinceStartup;
		_lastAuthorDelegate = callback;
		LastLoginPaPlatform = Platform.Wtplatid;
		
		byte[] bytes = new byte[16];
		int ret = WTLoginPlugin.login_with_password(uin, password, bytes);
		if (ret != 0)
		{
			mIsAuthing = false;
			AuthRet = new AuthorRet();
			AuthRet.Flag = (int)LoginRetFlag.eFlag_QQ_LoginFail;
			AuthRet.Desc = ((WTLoginPlugin.WTLoginErrCode)ret).ToString();
			
			if (null != _lastAuthorDelegate)
			{
				_lastAuthorDelegate(AuthRet);
				_lastAuthorDelegate = null;
			}
		}
		else
		{
			StartCoroutine(QZoneRequest(StringUtility.UTF8BytesToString(bytes), uin));
		}
	}

    public void AuthRequestWithSkey(uint uin, string skey, WgPlatformAuthorDelegate callback)
    {
		mIsAuthing = false;
		mAuthStartTime = Time.realtimeSinceStartup;
		_lastAuthorDelegate = callback;

		LastLoginPaPlatform = Platform.Wtplatid;

        StartCoroutine(QZoneRequest(skey, uin));

    }

	public void FakeAuthRequest(string openID, WgPlatformAuthorDelegate callback)
	{
		_lastAuthorDelegate = callback;
		LastLoginPaPlatform = Platform.Wtplatid;
		
		TokenResponse(string.Format("{0}|{1}|{2}", (int)TokenType.ETokenQqAccess, "xxxx", 0));
		TokenResponse(string.Format("{0}|{1}|{2}", (int)TokenType.ETokenQqPay, "xxxx", 0));
		MsdkAuthorResponse("0|0|2|" + openID + "|0|desktop_m_qq-73213123-android-73213123|0");
	}
	

	
	public IEnumerator QZoneRequest(string skey, uint uin)
	{
		string url = WTLoginPlugin.GetQZoneServer(int.Parse(QqAppId), uin, skey);
		WWW oWWW = new WWW(url);
		yield return oWWW;
		if(oWWW.error != null)
		{
			mIsAuthing = false;
			yield break;
		}
		QZoneResponse response = new QZoneResponse();
		byte[] pBin = oWWW.bytes;
		
		WTLoginPlugin.ParseQZoneResponse(ref response, StringUtility.UTF8BytesToString(pBin));
		TokenResponse(string.Format("{0}|{1}|{2}", (int)TokenType.ETokenQqAccess, response.token, response.expire));
		TokenResponse(string.Format("{0}|{1}|{2}", (int)TokenType.ETokenQqPay, response.paytoken, response.expire));

        if (CurrentDeviceType == DeviceType.Android)
        {
            MsdkAuthorResponse("0|0|2|" + response.openid + "|0|desktop_m_qq-73213123-android-73213123|0");
        }
        else
        {
		    MsdkAuthorResponse("0|0|2|" + response.openid + "|0|desktop_m_qq-10001-iap-10001|0");
        }
		
	}
	
	protected void TokenResponse(string msg)
	{
		string[] parts = msg.Split('|');
		if ( parts.Length == 3 )
		{
			Token t = new Token();
			t.Type = int.Parse(parts[0]);
			t.Value = parts[1];
			t.Expiration = int.Parse(parts[2]);

            if (t.Type < 0 || t.Type >= (int)TokenType.ETokenCount)
			{
				ssLogger.LogWarning(">>>> TokenResponse: Type is Bigger than Array Count, type: {0}", t.Type); 
			}
			else
            _tokens[t.Type] = t;
		}
	}
	protected void MsdkAuthorResponse(string msg)
	{
		if(msg == null)
		{
			ssLogger.LogWarning(">>>> MsdkAuthorResponse: msg is null");
		}

		AuthRet = new AuthorRet();
		string[] parts = msg == null ? new string[0] : msg.Split('|');

		if (string.IsNullOrEmpty(msg))
		{
			AuthRet.Flag = LastLoginPaPlatform == Platform.QqPlatid ? (int)LoginRetFlag.eFlag_QQ_UserCancel : (int)LoginRetFlag.eFlag_WX_UserCancel;
		}
		else if (parts.Length != 7)
		{
			AuthRet.Flag = LastLoginPaPlatform == Platform.QqPlatid ? (int)LoginRetFlag.eFlag_QQ_LoginFail : (int)LoginRetFlag.eFlag_WX_LoginFail;
		}
		else
		{
		    AuthRet.Flag = int.Parse(parts[0]);
		    AuthRet.Desc = parts[1];
		    AuthRet.PlatformId = int.Parse(parts[2]);
		    AuthRet.OpenID = parts[3];
			AuthRet.Tokens = _tokens;
		    AuthRet.UserID = parts[4];
		    AuthRet.Pf = parts[5];
		    AuthRet.PfKey = parts[6];

		    var isUserCancel = AuthRet.Flag == (int)LoginRetFlag.eFlag_QQ_UserCancel || AuthRet.Flag == (int)LoginRetFlag.eFlag_WX_UserCancel;
		    if (isUserCancel)
		    {
		        //do nothing
		    }
		    else if (string.IsNullOrEmpty(AuthRet.OpenID))
		    {
		        ssLogger.LogWarning(">>>> MsdkAuthorResponse Error: OpenID Is Empty");
                AuthRet.Flag = AuthRet.PlatformId == (int)Platform.Wxplatid ? (int)LoginRetFlag.eFlag_WX_LoginFail : (int)LoginRetFlag.eFlag_QQ_LoginFail;
		    }
		}


		mIsAuthing = false;
		if (AuthRet.Flag == (int)LoginRetFlag.eFlag_QQ_UserCancel || AuthRet.Flag == (int)LoginRetFlag.eFlag_WX_UserCancel)
		{
		}
        else if (AuthRet.Flag == (int)LoginRetFlag.eFlag_WX_RefreshTokenFail
		         || AuthRet.Flag == (int)LoginRetFlag.eFlag_WX_RefreshTokenExpired
		         || AuthRet.Flag == (int)LoginRetFlag.eFlag_Local_Invalid
		         || (string.IsNullOrEmpty(AuthRet.OpenID) && parts.Length == 7) )
		{
			Logout(true);
			MsdkAuthorRequest(LastLoginPaPlatform, _lastAuthorDelegate);
		}
		else if (AuthRet.Flag == (int) LoginRetFlag.eFlag_Succ || AuthRet.Flag == (int)LoginRetFlag.eFlag_WX_RefreshTokenSucc)
		{
			LastLoginPaPlatform = (Platform) AuthRet.PlatformId;
            mAuthorLimiter.Reset(true);
			if ( null != _lastAuthorDelegate )
			{
				_lastAuthorDelegate(AuthRet);
				_lastAuthorDelegate = null;
			}
		}
	}
	
	public void SetWakupDelegate(WGPlatformWakeupDelegate delg)
	{
		wakeUpDelgate = delg;
	}
	
	public string GetWakeUpNotify()
	{
		return "";
	}
	
	public WakeupRet deserializeWakeup(string msg)
	{
		WakeupRet ret = new WakeupRet();
		string[] parts = msg.Split(',');
		if(parts.Length < 5)
		{
			return ret;
		}
		if(!int.TryParse(parts[0], out ret.errCode) || !int.TryParse(parts[1], out ret.platform))
		{
			return ret;
		}
        ret.code = parts[2];
		ret.media_tag_name = parts[3];
		ret.openId = parts[4];
		if(parts.Length == 6)
		{
			ret.messageExt = parts[5];
		}
		if(ret.messageExt != null && ret.messageExt.Length > 0 && !ret.openId.Equals(ret.messageExt))
		{
			Singleton<PlayerGameInfo>.Instance().invitorOpenid = ret.messageExt;
		}
		return ret;
	}
	
	public void WakeupResponse(string msg)
	{
		WakeupRet result = deserializeWakeup(msg);
		if(result.openId == null || (result.openId != null && result.openId.Length == 0))
		{
			return;
		}
		if(wakeUpDelgate != null)
		{
			wakeUpDelgate(result);
		}
	}
	
	public Platform GetLoginRecord()
	{
        return Platform.QqPlatid;
	}

	public Platform GetValidLoginRecord()
	{
        return Platform.QqPlatid;
	}
	
	public void Logout(bool clean = false)
	{
		AuthRet = null;
		for (var i = 0; i < _tokens.Length; ++i)
		{
			_tokens[i] = null;
		}
		WgPayManager.Instance.Logout();
			
	}

	public bool IsPlatformInstalled(Platform platform)
	{
		return false;
	}
	
	public void RefreshWxToken(WgPlatformAuthorDelegate authorDelegate)
	{
		_lastAuthorDelegate = authorDelegate;
		if ( _lastAuthorDelegate != null ) _lastAuthorDelegate(AuthRet);
	}

	public bool IsPlatformSupportApi(Platform platform)
	{
		return false;
	}
	
	protected void ShareResponse(string msg)
	{
		int shareFlagInt = 0;
		ShareFlag flag = ShareFlag.Error;
		if ( int.TryParse(msg, out shareFlagInt) )
		{
			flag = (ShareFlag)shareFlagInt;
		}
		if ( null != ShareResponseDelg ) 
		{
			ShareResponseDelg(flag);
		}
	}


    public void SendToQQ(QQScene scene, string title, string desc, string url, string imgUrl)
    {
    }
    public void SendToWeixin(string title, string desc, string mediaTag, string imgUrl, string msgExt)
    {
    }
    
	public void SendToQQWithPhoto(QQScene scene, string path)
    {
    }
    public void SendToWeixinWithPhoto(WXScene scene, string mediaTagName, string path)
    {
    }

    public bool SendToQQGameFreind(string openID, string title, string desc, string url, string imgUrl, string previewText, string gameTag,string msgExt)
    {
        return false;
    }

    public bool SendToWxGameFreind(string openID, string title, string desc, string url, string imgUrl, string mediaID, string gameTag, string msgExt)
    {
        return false;
    }



	public int GetChannelID()
	{
		return 1001;
	}

	public int GetRegisterChannelID()
	{
		return 1001;
	}

	public void WGFeedback(string txt, bool exception = false)
	{
		string bugly_app_id = string.Format("{0}_{1}_{2}", exception ? "VDGame_Exception" : "VDGame", CurrentDeviceType, GlobalConfig.VersionName);
	}

	public void ReportException(string condition, string stackTrace)
	{
		ReportEvent(BeaconEvent.UnityException, false, new []{
		                                            "Cond", condition,
		                                            "ST", stackTrace,
		});
	}

	#region Bugly
	public void ReportEvent(WgPlatform.BeaconEvent evt, bool realTime, params string[] paramTable)
	{
	}
	#endregion

	#region WGNotice
	// 获取通知消息的方法
	public List<WgNoticeInfo> GetNoticeInfo(NoticeType type, string scene)
	{
		List<WgNoticeInfo> notice_list = new List<WgNoticeInfo>();
		DateTime nowtime = DateTime.Now;

		return notice_list;
	}
	#endregion
	#region WGWebView
	public void ShowWebView(string title, string url)
	{
		StringBuilder sb = new StringBuilder(url);
		bool hasParams = !url.Contains("?");
		sb.Append(hasParams ? "?" : "&").Append("appid=").Append(AppID);
		sb.Append("&").Append("openid=").Append(OpenID);
		int platId = 5;
		if(LastLoginPaPlatform == Platform.QqPlatid)
		{
			sb.Append("&").Append("openkey=").Append(AuthRet.GetAccessToken());
			sb.Append("&").Append("acctype=qq");
			platId=2;
		}
		else
		{
			sb.Append("&").Append("access_token=").Append(AuthRet.GetAccessToken());
			sb.Append("&").Append("acctype=weixin");
			platId=1;

		}
		sb.Append("&").Append("platid=").Append((int)WgPlatform.CurrentDeviceType);
		sb.Append("&").Append("areaid=").Append(platId);
        sb.Append("&").Append("partition=").Append(ssProtocolUtility.SvrAreaId);
		url = sb.ToString();
        try
        {
            Application.OpenURL(url);
        }
        catch
        {
        }
	}

	public void OpenUrl(string url)
    {
        try
        {
            Application.OpenURL(url);
        }
        catch
        {
        }
	}
	protected void OnCloseWebNotice(string msg)
	{
	}
	#endregion

    #region 添加/反馈游戏好友接口
	public void WGQueryWXMyInfo()
	{
	}
	public string DeviceUniqueID
	{
		get { return SystemInfo.deviceUniqueIdentifier; }
	}
    protected void OnRelationNotify(string msg)
    {
	}
    #endregion

    #region Data Members
    public class Token
    {
        public long Expiration;
        public int Type;
        public string Value;
    }

    private readonly Token[] _tokens = new Token[(int)TokenType.ETokenCount];
    #endregion

    #region WGPlatformAuthorDelegate

    public class AuthorRet
    {
        public string Desc;
        public int Flag;
        public string OpenID;
        public string Pf;
        public string PfKey;
        public int PlatformId;
        public Token[] Tokens;
        public string UserID;

        public TokenType CurAccessTokenType
        {
            get
            {
                TokenType type = TokenType.ETokenQqAccess;
                if (PlatformId == (int) Platform.Wxplatid)
                {
                    type = TokenType.ETokenWxAccess;
                }
                else if (PlatformId == (int) Platform.Guestplatid)
                {
                    type = TokenType.ETokenGuestAccess;
                }

                return type;
            }
        }

        public string GetAccessToken()
        {
            return GetTokenSafely(CurAccessTokenType);
        }

        public string GetWxCode()
        {
            return GetTokenSafely(TokenType.ETokenWxCode);
        }

        public string GetWxRefresh()
        {
            return GetTokenSafely(TokenType.ETokenWxRefresh);
        }

        public string GetGuestAccessToken()
        {
            return GetTokenSafely(TokenType.ETokenGuestAccess);
        }

        public string GetPayToken()
        {
            if (PlatformId == (int) Platform.Wxplatid)
            {
                return GetTokenSafely(TokenType.ETokenWxAccess);
            }

            return GetTokenSafely(TokenType.ETokenQqPay);
        }

        public long GetAccessTokenTimeStamp()
        {
            return GetTokenTimeStamp(CurAccessTokenType);
        }

        private string GetTokenSafely(TokenType type)
        {
            var index = (int) type;
            if (Tokens != null && Tokens[index] != null) return Tokens[index].Value;

            return "";
        }

        public long GetTokenTimeStamp(TokenType type)
        {
            var index = (int) type;
            if (Tokens != null && Tokens[index] != null) return Tokens[index].Expiration;

            return 0;
        }

        public void SetToken(TokenType type, byte[] tokenValue, int tokenTimestamp)
        {
            var index = (int) type;
            if (Tokens[index] == null)
            {
                Tokens[index] = new Token();
            }
            var refToken = Tokens[index];
            refToken.Expiration = tokenTimestamp;
            refToken.Value = Encoding.UTF8.GetString(tokenValue);
            refToken.Type = (int) type;
        }

        public string GetSessionId()
        {
            switch ((Platform) PlatformId)
            {
                case Platform.QqPlatid:
                    return "openid";
                case Platform.Wxplatid:
                    return "wechatid";
            }
            return "";
        }

        public string GetSessionType()
        {
            switch ((Platform) PlatformId)
            {
                case Platform.QqPlatid:
                    return "kp_actoken";
                case Platform.Wxplatid:
                    return "wc_actoken";
            }
            return "";
        }

        public string GetPayPf()
        {
            return string.Format("{0}-{1}", Pf, WgPlatform.Instance.PfCustomString);
        }
    }

    public enum TokenType
    {
        ETokenQqAccess = 1,
        ETokenQqPay = 2,
        ETokenWxAccess = 3,
        ETokenWxCode = 4,
        ETokenWxRefresh = 5,
        ETokenGuestAccess = 6,
        ETokenCount = 7,
    };

    public delegate void WgPlatformAuthorDelegate(AuthorRet ret);

    #endregion
    
	#region WakeUp Delegate
	public class WakeupRet
	{
		public int errCode;
		public int platform;
		public string code;
		public string media_tag_name;
		public string openId;
		public string messageExt;

		public WakeupRet()
		{
			errCode = 0;
			platform = 0;
			code = "";
			media_tag_name = "";
			openId = "";
			messageExt = "";
		}
	};
	public delegate void WGPlatformWakeupDelegate(WakeupRet ret);
	#endregion
}
