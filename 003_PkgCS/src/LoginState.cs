/*
 * Runs the login screen: it switches between the logo, home, start, server-list and register
 * panels, parses a text server list into ServerInfo entries, and keeps the server-area list from
 * the role-list response in static fields. For the server list, GetServerList loads a text
 * resource, and GetServerListRespond passes it to RefreshServerList, which fills m_servers, picks
 * _charProvider and preselects NowSelectServer. CallUpdateCharList and DoRegister both connect to
 * _charProvider's url. The role-list reply reaches OnGetSvrAreaList only while the form is open,
 * because OnOpen subscribes it and OnClose removes it. Awake must cache the panel components
 * before SetUIState runs, and RefreshServerList must run before GetServerById can find anything.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PkgCS;
using Assets.Scripts.Logical.Online;
using Assets.Scripts.Common;
using WebCore;

/// <summary>
/// Progress of the character-list fetch: CallUpdateCharList sets eGetting, OnGetSvrAreaList sets
/// eGet, and CallUPdateCharListFail returns it to eNotGet.
/// </summary>
public enum EGetCharState
{
    eGet,
    eNotGet,
    eGetting
}

public class LoginState : Form
{
    /// <summary>
    /// UI_LOGOEND has no case in SetUIState, so setting it only changes CurState and leaves every
    /// panel as it was.
    /// </summary>
    public enum UIState
    {
        UI_LOGO,
        UI_LOGOEND,
        UI_HOME,
        UI_START,
        UI_SVRLIST,
        UI_Reg,
    }
    
    public delegate void GetSvrListSucceedDelegate();

    public UIPanel m_LoginHome;
	public UIPanel m_Start;
	public UIPanel m_ServerList;
	public UIPanel	m_Logo;
	public UIPanel	m_Reg;
	public UITexture m_BackGround;

	/// <summary>
	/// Awake replaces this starting value with UI_LOGO straight away.
	/// </summary>
	private UIState mCurState = UIState.UI_SVRLIST;
	
	private LoginPanelHome 			m_LoginPanelHome;
	private LoginPanelStart 		m_LoginPanelStart;
	private LoginPanelSvrList 		m_LoginPanelSvrList;
	private LoginPanelRegister      m_LoginPanleReg;
    
	public UILabel m_VersionName;
	public UILabel m_VersionCode;

    public GetSvrListSucceedDelegate OnGetSvrListSucceedDelegate;

	/// <summary>
	/// These static fields outlive any one LoginState instance; ClearSvrList resets them.
	/// </summary>
	static readonly List<SvrAreaItem> mAllSvrList = new List<SvrAreaItem>();
	static SvrAreaItem mLastLoginSvr;
	/// <summary>
	/// Index into mAllSvrList; SelectSvr sets it to -1 for "none", and GetSelectedSvr then returns
	/// DefaultLoginSvr.
	/// </summary>
	static int mSelectSvrIndex = 0;

    private ServerInfo _nowSelectServer;

    /// <summary>
    /// Set only from a server line whose name starts with '+'; that entry is kept out of m_servers,
    /// and its url is used for the character-list and registration connections.
    /// </summary>
    public ServerInfo _charProvider;

    public bool IsOnlineMode;

    public bool IsOutlineMode;

    public string regButtonName;

    public int nowSelectServerId
    {
		// Returns 0 while no server is selected.
		get { return _nowSelectServer != null ? _nowSelectServer.serverid : 0; }
	}
    public ServerInfo NowSelectServer
    {
        get
        {
            return _nowSelectServer;
        }
        set
        {
            _nowSelectServer = value;
            // The Unity object check is false while the panel is unassigned or destroyed, so the
            // setter can run before Awake caches the panel.
            if (m_LoginPanelStart)
            {
                m_LoginPanelStart.SetSelectServer(NowSelectServer);
            }
        }
    }
  
	public LoginPanelStart LoginPanelStart 
	{ 
		get 
		{
			return m_LoginPanelStart;
		} 
	}

    public string szPassword
    {
        get
        {
            // Reads the home panel's input directly, so it needs Awake to have cached
            // m_LoginPanelHome.
            return m_LoginPanelHome.Password.value;
        }
    }
    
    public static LoginState Instance
    {
        private set;
        get;
    }
	
	public UIState CurState
	{
		get { return mCurState; }
    }
		
	/// <summary>
	/// Built-in list that RefreshServerList falls back to when it gets empty text; each line holds
	/// id, state, serverid, name and url, separated by commas.
	/// </summary>
	string _serverStr = "1,1,1,天堂之巅,203.0.113.10:8811\r\n2,1,2,-devalpha,192.168.31.124:8811\r\n3,2,3,devbeta,192.168.31.202:8811\r\n4,3,4,devgamma,192.168.31.222:8811";

    public List<ServerInfo> m_servers = new List<ServerInfo>();

    public EGetCharState m_haveGetCharList = EGetCharState.eNotGet;

    public static SvrAreaItem DefaultLoginSvr { get; set; }
    
    void Awake()
    {
        Instance = this;
        
		// The panels are cached before SetUIState(UI_LOGO), because every state case toggles all
		// of them.
		m_LoginPanelHome = m_LoginHome.GetComponent<LoginPanelHome>();
		m_LoginPanelStart = m_Start.GetComponent<LoginPanelStart>();
		m_LoginPanelSvrList = m_ServerList.GetComponent<LoginPanelSvrList>();
		m_LoginPanleReg = m_Reg.GetComponent<LoginPanelRegister>();

        SetUIState(UIState.UI_LOGO);

        // Server id saved under "lastlogin", or 0 if none was saved; RefreshServerList uses it to
        // preselect that server.
        LastLoginServer = PlayerPrefs.GetInt("lastlogin", 0);

        InitIgeXin();
	}

	protected override void OnOpen()
	{
		// Subscribed only while the form is open, so a role-list reply that arrives after OnClose
		// is not handled here.
		OnlineModule.GetSvrAreaListAction += OnGetSvrAreaList;
		PlayerPrefs.SetInt("_LastLevelId", 0);
		// Resets 13 keys, "_TowerSelect0" through "_TowerSelect12", to a single space.
		for (int i = 0; i <= 12; i++ )
			PlayerPrefs.SetString("_TowerSelect" + i, " ");
	}

	protected override void OnClose()
	{
		OnlineModule.GetSvrAreaListAction -= OnGetSvrAreaList;
	}

	void OnDestroy()
    {
        Instance = null;
    }

	void Start()
	{
		// Any exception while building the version label is swallowed, so a missing label or
		// resource cannot stop Start.
		try
		{
            string version = GameRes.Common.ResCommon.VersionCode;
			ssLogger.Log(string.Format("Ver:{0}", version));
            if (!string.IsNullOrEmpty(version))
			{
                m_VersionName.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("版本信息：{0}"), version);
			}
			else
			{
				m_VersionName.text = "";
			}
		}
		catch (System.Exception)
		{

		}
		

	}
	IEnumerator HideInfoWnd()
	{
		yield return new WaitForSeconds(2);
		// Searches the grandparent transform for "InfoWnd" two seconds after starting and destroys
		// it if found.
		Transform wnd = this.transform.parent.parent.FindChild("InfoWnd");
		if (wnd != null)
		{
			GameObject.Destroy(wnd.gameObject);
		}
	}

	/// <summary>
	/// Each case shows one panel and hides the others; the logo panel is shown by UI_LOGO and
	/// hidden only by UI_HOME.
	/// </summary>
	public void SetUIState(UIState state)
	{
		mCurState = state;

		switch (mCurState)
		{
			case UIState.UI_LOGO:
				// Only the logo state turns off the UITexture on the UI root.
				UITexture back = Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().UIRoot.GetComponent<UITexture>();
				if (back != null)
				{
					back.enabled = false;
				}
				
				NGUITools.SetActive(m_Logo.gameObject, true);

				NGUITools.SetActive(m_LoginPanelSvrList.gameObject, false);
				NGUITools.SetActive(m_LoginPanelStart.gameObject, false);
				NGUITools.SetActive(m_LoginPanelHome.gameObject, false);
				NGUITools.SetActive(m_LoginPanleReg.gameObject, false);
				break;
			case UIState.UI_HOME:
				NGUITools.SetActive(m_Logo.gameObject, false);
				NGUITools.SetActive(m_LoginPanelHome.gameObject, true);
				NGUITools.SetActive(m_LoginPanelSvrList.gameObject, false);
				NGUITools.SetActive(m_LoginPanelStart.gameObject, false);
				NGUITools.SetActive(m_LoginPanleReg.gameObject, false);
				break;

			case UIState.UI_START:
				NGUITools.SetActive(m_LoginPanelHome.gameObject, false);
				NGUITools.SetActive(m_LoginPanelStart.gameObject, true);
				NGUITools.SetActive(m_LoginPanelSvrList.gameObject, false);
				NGUITools.SetActive(m_LoginPanleReg.gameObject, false);

                // Entering the start state re-shows and re-enables the login button, which
                // LoginTemp may have left in another state.
                NGUITools.SetActive(m_LoginPanelStart.m_ButtonLogin.gameObject, true);
                Util.SetButtonEnable(m_LoginPanelStart.m_ButtonLogin.gameObject, true, true);
				break;

			case UIState.UI_SVRLIST:
				NGUITools.SetActive(m_LoginPanelHome.gameObject, false);
				NGUITools.SetActive(m_LoginPanelSvrList.gameObject, true);
				NGUITools.SetActive(m_LoginPanelStart.gameObject, false);
				NGUITools.SetActive(m_LoginPanleReg.gameObject, false);
				// The server list widget is rebuilt each time this state is entered, so it shows
				// the latest mAllSvrList.
				m_LoginPanelSvrList.RebuildWidget();
				break;
			case UIState.UI_Reg:
				NGUITools.SetActive(m_LoginPanelHome.gameObject, false);
				NGUITools.SetActive(m_LoginPanelSvrList.gameObject, false);
				NGUITools.SetActive(m_LoginPanelStart.gameObject, false);
				NGUITools.SetActive(m_LoginPanleReg.gameObject, true);
				break;	
		}		
	}


	
    IEnumerator LoginLogoState()
    {
        // Waits 3.5 seconds and then moves to the home panel.
        yield return new WaitForSeconds(3.5f);
        SetUIState(UIState.UI_HOME);
    }	
	
    public void ShowLoginButton()
    {
        if (m_LoginPanelStart != null && m_LoginPanelStart.m_ButtonLogin != null)
        {
            NGUITools.SetActive(m_LoginPanelStart.m_ButtonLogin.gameObject, true);
        }
    }
    
    IEnumerator LoginPrepareCoroutine()
    {
        // Waits one frame before acting.
        yield return null;
        
        if (WebCore.ssGFXQuality.Instance.LowMemMode == true)
        {
            if (OnlineModule.Instance().IsAppleCheck == false)
            {
                // The flag is written and saved only the first time, and only in low-memory mode
                // when IsAppleCheck is false.
                if (PlayerPrefs.GetInt("ShowedLowMenTip") == 0)
                {
                    PlayerPrefs.SetInt("ShowedLowMenTip", 1);
                    PlayerPrefs.Save();
                }
            }
        }

        // Takes one of three paths. With no auth result, it auto-logins unless the stored platform
        // is Unknown or Guestplatid. With auth but no selected area, it connects to refresh roles.
        // Otherwise it calls RealLogin if AutoLoginToGameServer is set.
        if (WgPlatform.Instance.AuthRet == null)
        {
            if (AutoAuthorPlatform != WgPlatform.Platform.Unknown && AutoAuthorPlatform != WgPlatform.Platform.Guestplatid)
            {
                StartCoroutine(LoginWaitCoroutine(AutoAuthorPlatform));
            }
        }
        else if (GetSelectedSvr() == null)
        {
            //只更新角色列表
            OnlineModule.Instance().Connect(false, true);
        }
        else if (AutoLoginToGameServer == true)
        {
            RealLogin();
        }
        // Both static flags are cleared afterwards, so each request is used once.
        AutoAuthorPlatform = WgPlatform.Platform.Unknown;
        AutoLoginToGameServer = false;   
    }

    public void LoginOffline()
    {
        OnlineModule.Instance().GoOfflineMode();
    }
    
    public void LoginOnLine(WgPlatform.Platform id = WgPlatform.Platform.QqPlatid)
    {
        // The waiting popup is hidden later by a response or error handler, such as
        // OnGetSvrAreaList or CallUPdateCharListFail.
        MenuPopUpWatting.Show(true);
        StartCoroutine(LoginWaitCoroutine(id));
    }

    IEnumerator LoginWaitCoroutine(WgPlatform.Platform plat)
    {
        // Yielding a value waits one frame before Login is called.
        yield return 1;
        OnlineModule.Instance().Login(plat);
    }

    void OnGetSvrAreaList(CSGetRoleListRes res)
    {
        // Removes the failure handler that CallUpdateCharList added, now that the reply has
        // arrived.
        MonoSingleton<SSNetwork>.Instance().NetErrorHandleExtent -= new TConndSocketErrorHandleDelegate(this.CallUPdateCharListFail);
        mSelectSvrIndex = 0;

        mAllSvrList.Clear();
        if (res.dwAreaCount != 0)
        {
            bool hasLastLogin = false;
            // Copies dwAreaCount items; if several are flagged as last login, the last one wins.
            // Example: if item 2 is flagged with dwAreaId 7, mSelectSvrIndex becomes 2, and
            // NowSelectServer becomes the m_servers entry with serverid 7, if there is one.
            for (int i = 0; i < res.dwAreaCount; i++ )
            {
                mAllSvrList.Add(res.astAreaItems[i]);
                if (res.astAreaItems[i].bIsLastLogin != 0)
                {
                    mLastLoginSvr = res.astAreaItems[i];
                    int id = (int)mLastLoginSvr.dwAreaId;
					ServerInfo server = GetServerById(id);
                    if (null != server)
					    NowSelectServer = server;
                    mSelectSvrIndex = i;

                    hasLastLogin = true;
                }
            }
        }
        
        MenuPopUpWatting.Show(false);
        m_LoginPanelSvrList.RefreshCharItems();
        MonoSingleton<SSNetwork>.Instance().Reset(0);
        m_haveGetCharList = EGetCharState.eGet;

        // RefreshServerList clears m_needGetCharList when it has already preselected the saved
        // last-login server, so in that case the server list is shown instead of the start panel.
        if (m_needGetCharList)
            SetUIState(UIState.UI_START);
        else
            SetUIState(UIState.UI_SVRLIST);
    }



    public void RealLogin()
    {
        SvrAreaItem select_server = GetSelectedSvr();

        // GetSelectedSvr can return DefaultLoginSvr, which may be null; in that case nothing is
        // sent.
        if (select_server != null)
        {
            ssProtocolUtility.SvrAreaId = select_server.dwAreaId;
            WgPayManager.Instance.PayZoneID = select_server.dwPayZoneId;
            // The area id and pay zone are set before Connect so the connection uses the chosen
            // area.
            OnlineModule.Instance().Connect(false, true);// force login to server selected        
        }
    }

    public void LoginTemp()
    {
        // old function
        if (IsOnlineMode)
        {
            // Reads serverid from _nowSelectServer, so a server must already be selected in online
            // mode.
            ssProtocolUtility.SvrAreaId = (uint)_nowSelectServer.serverid;
            if (m_LoginPanelHome.setOpenIdAndAreaId())
            {
                Instance.LoginOnLine();
            }
            else
            {            
                // If setting the open id and area id fails, the login button is shown again so the
                // user can retry.
                NGUITools.SetActive(m_LoginPanelStart.m_ButtonLogin.gameObject, true);
            }
        }
        else
        {
            Instance.LoginOffline();
        }
    }

	public void SelectSvr(int areaId)
	{
		// Zero or a negative id clears the selection, so GetSelectedSvr falls back to
		// DefaultLoginSvr.
		if (areaId <= 0)
		{
			mSelectSvrIndex = -1;
			return;
		}

		// try index + 1
		int index = areaId - 1;
		if (index >= 0 && index < mAllSvrList.Count && mAllSvrList[index].dwAreaId == areaId)
		{
			mSelectSvrIndex = index;			
		}
		else
		{
            //老用户可能是以前的areaId，那样还得找一下
		    int findindex = mAllSvrList.FindIndex(x => x.dwAreaId == areaId);
		    // If the id is not found, the current selection is kept as it was.
		    if (findindex == -1)
		    {
		        return;
		    }
            mSelectSvrIndex = findindex;
		}
	}

	public SvrAreaItem GetSelectedSvr()
	{
		// When the list is empty or the index is -1, the default server is returned instead.
		if (mSelectSvrIndex >= 0 && mSelectSvrIndex < mAllSvrList.Count)
		{
			return mAllSvrList[mSelectSvrIndex];
		}

        return DefaultLoginSvr;
	}

	public SvrAreaItem GetLastLoginSvr()
	{
		return mLastLoginSvr;
	}

	public List<SvrAreaItem> GetAllSvrList()
	{
		// Returns the shared static list itself, so any change a caller makes alters the login
		// state.
		return mAllSvrList;
	}

    public static void ClearSvrList()
    {
        mAllSvrList.Clear();
        mLastLoginSvr = null;
        // Index 0, rather than -1, is restored, so the first area loaded later becomes the
        // selection.
        mSelectSvrIndex = 0;
    }


    /// <summary>
    /// 解析获取的服务器信息
    /// 1-stateinfo
    /// -prior
    /// </summary>
    /// <param name="serverstr"></param>
    public void RefreshServerList(string serverstr)
    {
        // Non-empty text replaces _serverStr and asks for the character list to be fetched; empty
        // text reparses the previous text and clears that request.
        if (!string.IsNullOrEmpty(serverstr))
        {
            _serverStr = serverstr;
            m_needGetCharList = true;
        }
        else
            m_needGetCharList = false;

        m_servers.Clear();
        // Splits on both CR and LF and drops empty entries, so CRLF line endings do not produce
        // blank lines.
        string[] lines = _serverStr.Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
        List<ServerInfo> sevs = new List<ServerInfo>();
        foreach (string line in lines)
        {
            string[] fields = line.Split(new char[] { ',' });

            // Lines without exactly five fields are skipped; int.Parse throws on a non-numeric id,
            // state or serverid.
            if (fields.Length == 5)
            {
                ServerInfo sev = new ServerInfo();
                sev.id = int.Parse(fields[0]);
                sev.state = (EServerState)int.Parse(fields[1]);
                sev.serverid = int.Parse(fields[2]);
                sev.url = fields[4];
                // A '-' name is marked prior, has its prefix stripped and is added both to sevs
                // and to m_servers. A '+' name becomes _charProvider and skips m_servers through
                // continue. Example: "2,1,2,-devalpha,…" gives id 2, state 1, serverid 2, name
                // "devalpha", prior true.
                if (fields[3].StartsWith("-"))
                {
                    sev.prior = true;
                    sev.name = fields[3].Substring(1);
                    sevs.Add(sev);
                }
                else if (fields[3].StartsWith("+"))
                {
                    sev.prior = true;
                    sev.name = fields[3].Substring(1);

                    _charProvider = sev;
                    continue;
                }

                else
                    sev.name = fields[3];

                m_servers.Add(sev);
            }
        }

        m_LoginPanelSvrList.RefreshGroup(m_servers);

        // The saved last-login server is preselected only while the character-list request is
        // pending; the flag is then cleared.
        ServerInfo firstSev = GetServerById(LastLoginServer);
        if (firstSev != null && m_needGetCharList)
        {
            m_needGetCharList = false;
            NowSelectServer = firstSev;
        }
        
        // If still nothing is selected, picks a random server, drawing from the '-' servers when
        // there are any and from all of m_servers otherwise.
        if (NowSelectServer == null && m_servers.Count > 0)
        {
            // 目前策划让首次登录且没有角色的，从服务器列表里随机到服务器。不再使用推荐的服务器作为默认服
            int roundMax = m_servers.Count;
            if (sevs.Count > 0)
            {
                roundMax = sevs.Count;
                int rnd0 = VDMath.Random(0, roundMax);
                NowSelectServer = sevs[rnd0];
            }
            else
            {
                roundMax = m_servers.Count;
                int rnd1 = VDMath.Random(0, roundMax);
                NowSelectServer = m_servers[rnd1];
            }
        }
    }

	/// <summary>
	/// 根据ServerId获取对应的ServerInfo
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
    public ServerInfo GetServerById(int id)
    {
        // Linear scan on serverid in which the first match wins; it returns null until
        // RefreshServerList has filled m_servers.
        foreach (ServerInfo info in m_servers)
        {
            if (info != null && info.serverid == id)
                return info;
        }

        return null;
    }

	/// <summary>
	/// 根据Index 获取对应的ServerInfo
	/// </summary>
	/// <param name="index"></param>
	/// <returns></returns>
    public ServerInfo GetServerByIndex(int index)
    {
        foreach (ServerInfo info in m_servers)
        {
            // Matches the first field of the line (id), not the position in m_servers.
            if (info != null && info.id == index)
                return info;
        }
        
        return null;
    }

    /// <summary>
    /// 首次登录随机选择一台优先服务器
    /// </summary>
    /// <returns></returns>
    public ServerInfo GetPriorServer()
    {
        ServerInfo sev = null;
        // Returns the first prior entry; if none is prior, sev ends as the last entry, and it is
        // null when the list is empty. Example: with entries A and B, both not prior, it returns
        // B.
        foreach (ServerInfo info in m_servers)
        {
            sev = info;
            if (info != null && info.prior)
            {
                break;
            }
        }
        return sev;
    }

	void InternalGetSvrAreaListResponse(CSMsgResult result, CSPKG msg)
	{
        // Ignores the result and message and always moves to the start panel.
        Instance.SetUIState(UIState.UI_START);        
	}

    /// <summary>
    /// Server id read from PlayerPrefs in Awake.
    /// </summary>
    public int LastLoginServer = 0;

    bool NeedUpdateCharList()
    {
        return m_needGetCharList;
    }

    void CallUPdateCharListFail(int errorCode)
    {
        MenuPopUpWatting.Show(false);
        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("获取角色列表失败, 请稍后重试"));

        // Going back to eNotGet allows another fetch to begin.
        Instance.m_haveGetCharList = EGetCharState.eNotGet;
    }
    
    public void CallUpdateCharList()
    {        
        MenuPopUpWatting.Show(true);
        // The network is reset and netType set before the handler is added, so errors from this
        // connection reach CallUPdateCharListFail.
        MonoSingleton<SSNetwork>.Instance().Reset(0);
        MonoSingleton<SSNetwork>.Instance().netType = ENetWorkType.eGetCharList;
        MonoSingleton<SSNetwork>.Instance().NetErrorHandleExtent += new TConndSocketErrorHandleDelegate(this.CallUPdateCharListFail);
        m_LoginPanelHome.SetOpenId();        
        Instance.m_haveGetCharList = EGetCharState.eGetting;
        // Uses _charProvider's url for both settings, so a '+' server line must have been parsed
        // first.
        WordSvrManager.Instance.SetSvrConfig(_charProvider.url, _charProvider.url);
        // Logs in with the default platform; OnGetSvrAreaList receives the resulting role list.
        Instance.LoginOnLine();
    }

    void CallDoRegisterFail(int errorCode)
    {
        MenuPopUpWatting.Show(false);
        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("链接服务器失败, 请稍后重试"));
    }

    /// <summary>
    /// 手机号+密码
    /// </summary>
    public void DoRegister()
    {
        MenuPopUpWatting.Show(true);
        MonoSingleton<SSNetwork>.Instance().Reset(0);
        MonoSingleton<SSNetwork>.Instance().netType = ENetWorkType.eReg;
        // Failures of the registration connection show a connect-failure tip through
        // CallDoRegisterFail.
        MonoSingleton<SSNetwork>.Instance().NetErrorHandleExtent += new TConndSocketErrorHandleDelegate(this.CallDoRegisterFail);

        // Once connected, SendRegisterMsg is run to send the register request.
        OnlineModule.ConnectAction = SendRegisterMsg;
        string phone = m_LoginPanleReg.UserName.value;

        MonoSingleton<SSNetwork>.Instance().LoginOpenID = phone;
        // The phone number is used as the open id, with area 0, because no game area applies to
        // registration.
        MonoSingleton<SSNetwork>.Instance().SvrAreaId = 0;
        WordSvrManager.Instance.SetSvrConfig(_charProvider.url, _charProvider.url);

        Instance.LoginOnLine();
    }

    /// <summary>
    /// 发送注册协议
    /// </summary>
    void SendRegisterMsg()
    {        
        var pkg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_ACCOUNT_REGISTER_REQ);
        var req = pkg.stBody.stCSAccountRegisterReq;

        // The crypt key is refreshed from the device type and access token before encryption is
        // switched on, so the request is encrypted with the new key.
        SSNetwork.RefreshCryptKeyVD((int)WgPlatform.CurrentDeviceType, OnlineModule.Instance().AuthorRet.GetAccessToken());
        SSNetwork.bCryptProtocol = true;

		// Each text field is sent as UTF-8 bytes.
		req.szCode = StringUtility.StringToUTF8Bytes(m_LoginPanleReg.Code.value);
        req.szPassword = StringUtility.StringToUTF8Bytes(m_LoginPanleReg.Password.value);
        req.szPhone = StringUtility.StringToUTF8Bytes(m_LoginPanleReg.UserName.value);

        MonoSingleton<SSNetwork>.Instance().SendCSLoginMsg(ref pkg, AccountRegisterRes);
    }

    void AccountRegisterRes(CSMsgResult result, CSPKG msg)
    {
        MenuPopUpWatting.Show(false);
        // A failed or empty network reply is only logged, and the user gets no message box.
        if (result == CSMsgResult.kSuccess && msg != null)
        {
            var regMsg = msg.stBody.stCSAccountRegisterRes;
            switch ((AccountRegisterResult)regMsg.iResult)
            {
                case AccountRegisterResult.ARR_AccountExist:
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注册失败, 账号已存在"));
                    break;
                case AccountRegisterResult.ARR_SMSFail:
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注册失败, 验证码错误"));
                    break;
                case AccountRegisterResult.ARR_Success:
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("恭喜，注册成功"));
                    // On success, the home panel is filled from the phone and password in the
                    // reply, and the open id and current time are stored before returning home.
                    m_LoginPanelHome.UserName.value = StringUtility.UTF8BytesToString(regMsg.szPhone);
                    m_LoginPanelHome.Password.value = StringUtility.UTF8BytesToString(regMsg.szPassword);

                    PlayerPrefs.SetString("openid", m_LoginPanelHome.UserName.value);
                    PlayerPrefs.SetString("prelogindate", System.DateTime.Now.ToString());
                    SetUIState(UIState.UI_HOME);
                    break;
                default:
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注册失败"));
                    break;
            }
        }
        else
        {
            ssLogger.LogError(string.Format("Network error, code:{0}", result));
        }
    }


    /// <summary>
    /// 取列表
    /// </summary>
    /// <param name="rb"></param>
    void GetServerListRespond(ResBundle rb)
    {
        MenuPopUpWatting.Show(false);
        // A failed load shows a tip and returns to home; a successful one parses the text and
        // moves to the start panel.
        if (rb.IsFail())
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("获取服务器列表失败，请稍后重试"));
            SetUIState(UIState.UI_HOME);
        }
        else
        {
            RefreshServerList(rb.text);
            Instance.SetUIState(LoginState.UIState.UI_START);
        }
    }

    void GetServerListRespondReg(ResBundle rb)
    {
        MenuPopUpWatting.Show(false);
        // The same as GetServerListRespond, except that success opens the register panel, so
        // DoRegister has _charProvider available.
        if (rb.IsFail())
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("获取服务器列表失败，请稍后重试"));
            SetUIState(UIState.UI_HOME);
        }
        else
        {
            RefreshServerList(rb.text);
            Instance.SetUIState(LoginState.UIState.UI_Reg);
        }
    }

    public void GetServerList(MessageBox messgaeBox = null)
    {
        // In offline mode nothing is loaded, and the start panel opens directly.
        if (IsOnlineMode)
        {
            MenuPopUpWatting.Show(true);
            ResManager.Get().LoadResObject(Const.ServerListFile, GetServerListRespond, false, ResType.Res_TXT);
        }
        else
            Instance.SetUIState(LoginState.UIState.UI_START);
    }

    public void GetRegServerList(MessageBox messgaeBox = null)
    {
        MenuPopUpWatting.Show(true);
        ResManager.Get().LoadResObject(Const.ServerListFile, GetServerListRespondReg, false, ResType.Res_TXT);
    }

    //InitIgeXin
    public static bool bInitIgeXin = false;

    public static string igeXinId = "";

    public void InitIgeXin()
    {
        // Only on Android, it calls IgxinSMSSDK on the current Unity activity through the Java
        // bridge.
        if (Application.platform == RuntimePlatform.Android && !bInitIgeXin)
        {
            Debug.Log(" click  InitIgeXin");
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("IgxinSMSSDK");
            bInitIgeXin = true;
            Debug.Log("InitIgeXin end");
        }
    }
    public LoginPanelHome GetLoginPanelHome
    {
        get
        {
            return m_LoginPanelHome;
        }
    }
    /// <summary>
    /// One-shot request read and reset by LoginPrepareCoroutine.
    /// </summary>
    public static WgPlatform.Platform AutoAuthorPlatform = WgPlatform.Platform.Unknown;

    public static bool AutoLoginToGameServer = false;

    /// <summary>
    /// Set by RefreshServerList when it gets server text, cleared once a last-login server is
    /// preselected, and read by OnGetSvrAreaList to choose the next panel.
    /// </summary>
    public bool m_needGetCharList = false;
    
}
