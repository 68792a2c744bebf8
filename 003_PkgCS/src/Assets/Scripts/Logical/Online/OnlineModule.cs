/*
 * Runs the client's online session from platform authentication to entering the hall. Login stores
 * the chosen platform and starts authentication. OnRequestAuthorResponse then calls Connect, which
 * uses the network's netType to choose whether the connected socket requests the role list, runs
 * ConnectAction or sends the account login request. Login and player-info responses come back
 * through InternalLoginResponse, NextStepAfterLogin and GetPlayerInfoResponse, which fill shared
 * singletons and finally call EnterHall. Flags such as mIsLogin, mIsLogining, IsReconnect and
 * IsPendingToGame are shared across these steps and are cleared by ClearLoginState and
 * ResetToLoginState. Token expiry and reconnect prompts re-enter the same path through
 * RefreshToken, ReConnect or ConfirmReconnect, and Initialize must run first so that kick-off
 * notices and daily updates reach this class.
 */
using System;
using System.Text;
using UnityEngine;
using System.Diagnostics;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Info;
using PkgCS;
using Http;
using LitJson;

namespace Assets.Scripts.Logical.Online
{
    /// <summary>
    /// 在线数据读写模块
    /// </summary>
    public class OnlineModule : Singleton<OnlineModule>
    {
        /// <summary>
        /// 认证信息
        /// </summary>
        public WgPlatform.AuthorRet AuthorRet { get { return WgPlatform.Instance.AuthRet; }}

        //数据是否已经同步
        private bool mIsLogin = false;
        //是否正在请求游戏服务器列表
        private bool mIsRequestSvrList = false;
        //是否正在登录游戏
        private bool mIsLogining = false;
        
        //是否进入离线模式
        private bool mIsOfflineMode;
        /// <summary>
        /// Only this class can change it: GoOfflineMode sets it to true and ResetToLoginState sets
        /// it back to false.
        /// </summary>
        public bool IsOfflineMode
        {
            private set => this.mIsOfflineMode = value;
            get => mIsOfflineMode;
        }

        //是否正在重连
        private bool mIsReconnect;
        /// <summary>
        /// Written by ReConnect and Connect. It is read when building the login request (bReconnect
        /// 1 or 0), in NextStepAfterLogin to pick between a full data load and ReconnectAction, and
        /// on token expiry to choose RefreshToken over a return to the login scene.
        /// </summary>
        public bool IsReconnect
        {
            get => mIsReconnect;
            set => mIsReconnect = value;
        }
        //是否已登录成功 
        public bool IsOnline
        {
            // Backed by mIsLogin, which becomes true only on an LR_NOLOCK login status and is
            // cleared by ClearLoginState and ResetToLoginState, so it reads false from the start
            // of every Connect until the server accepts the login.
            get { return mIsLogin; }
        }
        //是否正在请求游戏服务器列表
        public bool IsRequestingSvrList
        {
            // True from just before RequestSvrAreaList sends its request until
            // InternalGetSvrAreaListResponse runs, whatever result that response carries.
            get { return mIsRequestSvrList; }
        }

        //是否正在登录游戏
        public bool IsLogining
        {
            get
            {
                // Reports logging in for two separate windows: while the socket is still
                // connecting, and from the moment RequestLogin has sent its request until
                // InternalLoginResponse clears mIsLogining.
                return MonoSingleton<SSNetwork>.Instance().IsConnecting || mIsLogining;
            }
        }

        //是否等待重连请求，是的话消息需要缓存
        private bool mIsConfirmReconnect = false;
        /// <summary>
        /// Counts login responses with a non-null message since the last LR_NOLOCK, which resets it
        /// to 0. Token-expiry retries happen only while it is below 3: the first and second such
        /// responses (count 1 and 2) retry, and the third (count 3) does not.
        /// </summary>
        private int ReloginCount = 0;

        //上一次所选择的认证平台
        private WgPlatform.Platform nowPlatform;
        //缓存PKG登陆密码
        private byte[] pwdToken;

        //是否走审核模式
        public bool IsAppleCheck
        {
            // True only on iOS devices whose build VersionCode equals the AppCheckVersionCode from
            // the CDN config; OnWakeup returns early when it holds.
            get { return (WgPlatform.CurrentDeviceType == WgPlatform.DeviceType.IOS && GlobalConfig.CdnCfg.AppCheckVersionCode == GlobalConfig.VersionCode); }
        }

        public bool IsIOSOpenShareAndInvite
        {
            get
            {
                // Compares the resource flag byte with 1, so any other value, 0 included, gives
                // false.
                return(Singleton<GlobalConfig>.Instance().ResData.bIOSShowInviteFriend == 1);
            }
        }

        public UrlPort AppleCheckPort;

        //是否正在Pending连接服务器
        private bool mIsPendingToGame;
        /// <summary>
        /// Set when the login response reports an outdated client with a non-empty update URL,
        /// which keeps NextStepAfterLogin from running; OnClientUpdateConfirmCancel clears it
        /// before continuing the login.
        /// </summary>
        public bool IsPendingToGame
        {
            get => mIsPendingToGame;
            set => mIsPendingToGame = value;
        }

        //登出时通知外部
        public static System.Action LogoutEventDelg = null;
        /// <summary>
        /// One-shot hook: NextStepAfterLogin invokes it on the reconnect or pending path and then
        /// sets it to null, and ResetToLoginState also clears it.
        /// </summary>
        public static System.Action ReconnectAction;
        /// <summary>
        /// Invoked from the Connect callback when the network's netType is eReg.
        /// </summary>
        public static System.Action ConnectAction;

        /// <summary>
        /// Receives the role-list body whenever InternalGetSvrAreaListResponse gets an OK
        /// CS_GET_ROLE_LIST_RES; it is skipped when null.
        /// </summary>
        public static System.Action<PkgCS.CSGetRoleListRes> GetSvrAreaListAction;

        //是否是匿名登录
        private bool mIsGuestMode;
        /// <summary>
        /// When true, RequestLogin writes the access token into the stAtk slot with the guest token
        /// timestamp, after the platform branches, and OnWakeup returns early.
        /// </summary>
        public bool isGuestMode
        {
            get => mIsGuestMode;
            private set => mIsGuestMode = value;
        }


        #region module function

        //模块初始化
        public void Initialize()
        {
            // Routes server-pushed CS_KICKOFF packets to ServerKickOff, so kick-off notices are
            // only handled after Initialize has run.
            MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_KICKOFF, ServerKickOff);
            // Hooks the crypto data exception callback, which reports the call stack through
            // HandleCryptoDataException.
            TCryptoSeed.crackHandler += HandleCryptoDataException;

            // On each daily update a player-info request is sent again, so level and profile data
            // is reloaded without re-entering the game.
            HeartBeat.Instance.DailyUpdateEvent += OnDailyUpdate;
        }

        //模块退出
        public void Uninitialize()
        {
            // Skips unsubscribing when HeartBeat.Instance is already null.
            if (HeartBeat.Instance != null)
            {
                HeartBeat.Instance.DailyUpdateEvent -= OnDailyUpdate;
            }
        }

        private void OnDailyUpdate()
        {
            // Sends a bare get-player-info request; the reply goes to HandleGetPlayerInfo, which
            // reloads player data but, unlike GetPlayerInfoResponse, loads no chat and does not
            // enter the hall.
            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_ACCOUNT_GETPLAYERINFO_REQ);
            CSGetPlayerInfoReq req = msg.stBody.stCSGetPlayerInfoReq;

            MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, HandleGetPlayerInfo, false);
        }

        private static void HandleGetPlayerInfo(CSMsgResult result, CSPKG msg)
        {
            // Only an OK result with a message reloads data; any other result just logs its code.
            if (result == CSMsgResult.OK && msg != null)
            {
                OnLoadLoginInInfo(msg);
            }
            else
            {
                ssLogger.LogError(string.Format("Network error, code:{0}", result));
            }
        }
        /// <summary>
        /// 重连Internet
        /// </summary>
        public void ReConnect(MessageBox messgaeBox = null)
        {

            // Resets the network before calling Login, whose first branch only shows the login
            // button while the network reports connecting or connected. nowPlatform is the
            // platform stored by the last Login call.
            MonoSingleton<SSNetwork>.Instance().Reset();
            Singleton<OnlineModule>.Instance().IsReconnect = true;
            Singleton<OnlineModule>.Instance().Login(nowPlatform);
        }

        private void ConnectErrorCallBack(int errorCode)
        {
            // Inside the login scene (LoginState.Instance present) it hides the waiting popup,
            // returns to the start UI and shows a floating tip. Elsewhere it shows a message box
            // whose retry button calls ReConnect. errorCode plays no part in the choice.
            if (null != LoginState.Instance)
            {
                MenuPopUpWatting.Show(false);
                LoginState.Instance.SetUIState(LoginState.UIState.UI_START);
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("网络错误 请稍后重试"));
            }
            else
            {
                MessageBoxManager.Instance.PopMsgBox(
                    ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("网络错误"),
                    ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("连接服务器失败"),
                    ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("重试"), ReConnect, true);
            }
        }
        /// <summary>
        /// 登录游戏服务器(含平台认证登录)
        /// 认证登录与游戏服务器登录分两步进行
        /// 如果认证登录成功则进行游戏服务器登录（下一步）
        /// 如果认证登录失败则什么也不做
        /// </summary>
        /// <param name="platform">认证平台标志</param>
        public void Login(WgPlatform.Platform platform)
        {
            // Stores the platform for ReConnect and installs ConnectErrorCallBack as the network's
            // connect-error handler on every call.
            nowPlatform = platform;
            MonoSingleton<SSNetwork>.Instance().ConnectError = this.ConnectErrorCallBack;
            // There are three outcomes. If authentication or a connection is already in progress
            // or connected, only the login button is shown. If there is no internet, it goes
            // straight to ConnectErrorCallBack(0). Otherwise it starts platform authentication,
            // whose result arrives at OnRequestAuthorResponse.
            if (WgPlatform.Instance.IsAuthing ||
                MonoSingleton<SSNetwork>.Instance().IsConnecting ||
                MonoSingleton<SSNetwork>.Instance().IsConnected)
            {
                if (LoginState.Instance != null)
                {
                    LoginState.Instance.ShowLoginButton();
                }
                
            }
            else if (UnityEngine.Application.internetReachability == NetworkReachability.NotReachable)
            {
                ConnectErrorCallBack(0);
            }
            else
               WgPlatform.Instance.MsdkAuthorRequest(platform, OnRequestAuthorResponse);
        }

        /// <summary>
        /// 请求认证后调用该函数
        /// </summary>
        /// <param name="ret">认证结果</param>
        protected void OnRequestAuthorResponse(WgPlatform.AuthorRet ret)
        {
            //Flag=0 表示认证成功,Flag=2005切换账户成功
            if (AuthorRet.Flag == (int)WgPlatform.LoginRetFlag.eFlag_Succ || AuthorRet.Flag == (int)WgPlatform.LoginRetFlag.eFlag_SwitchAccountSucc)
            {
                // 认证成功之后通过函数SetWakeupDelegate设置的函数就会被回调，处理websoket发上来的回跳拉进游戏命令的处理
                WgPlatform.Instance.SetWakupDelegate(OnWakeup);
                // Success is judged from AuthorRet, the platform's stored result, not from the ret
                // argument. The OpenID is kept as UTF-8 bytes for the protocol layer, and
                // EnterHall later reads it back as roleId.
                ssProtocolUtility.OpenID = System.Text.Encoding.UTF8.GetBytes(AuthorRet.OpenID);
                isGuestMode = false;
                // Passes the current IsReconnect on unchanged and asks for no tips; Connect then
                // clears login state and picks the next step by netType.
                Connect(Singleton<OnlineModule>.Instance().IsReconnect, false);
            }
            else // 认证失败，退出重新登录
            {
                // Any flag other than success or account switch logs out of the platform without
                // trying to connect.
                WgPlatform.Instance.Logout();
            }
        }

        //清除登录相关状态
        public void ClearLoginState()
        {
            // Called by Connect before every connection attempt and by ServerKickOff. Disabling
            // the HeartBeat component stops it until NextStepAfterLogin enables it again after a
            // successful login.
            mIsLogin = false;
            mIsLogining = false;
           
            HeartBeat.Instance.enabled = false;
        }

        /// <summary>
        /// 离线模式
        /// </summary>
        public void GoOfflineMode()
        {
            // Enters the game without any server contact. Setting CurrentTutorialFlag to 1000
            // makes EnterHall take the city-map branch rather than the branch for a flag of 1.
            IsOfflineMode = true;

            CardPack.BuildOfflineModeTowerData();

            Singleton<PlayerGameInfo>.Instance().CurrentTutorialFlag = 1000u;

            EnterGame();
        }

        /// <summary>
        /// 确认重登录，缓存断线前发出去的命令
        /// </summary>
        public void ConfirmReconnect()
        {
            // Returns when mIsConfirmReconnect is set; otherwise it reconnects with tips enabled.
            if (mIsConfirmReconnect)
            {
                return;
            }

            Connect(true, true);
        }

        public void OnTokenUpdate()
        {
            // Reconnects without tips only while the processor is not paused; a token update
            // during a pause does nothing.
            if (!MonoSingleton<VD>.Instance().Processor.IsPaused())
            {
                Connect(true, false);
            }
        }


        /// <summary>
        /// 连接到服务器
        /// </summary>
        public void Connect(bool isReconnect, bool showTips)
        {
            // The order matters: IsReconnect is set first so that later steps (RequestLogin,
            // NextStepAfterLogin) read the new value, then the login flags and heartbeat are
            // cleared, and only then is the per-netType delegate handed to
            // ConnectServerOrCallDelegate.
            IsReconnect = isReconnect;
            ClearLoginState();


            // In role-list mode the connected socket asks for the server area list. Its response
            // switches netType to eLogin, so the following Connect takes the login branch.
            if (MonoSingleton<SSNetwork>.Instance().netType == ENetWorkType.eGetCharList)
            {
                MonoSingleton<SSNetwork>.Instance().ConnectServerOrCallDelegate(() => 
                {
                    RequestSvrAreaList(InternalGetSvrAreaListResponse);
                });
            }
            else if (MonoSingleton<SSNetwork>.Instance().netType == ENetWorkType.eReg)
            {
                MonoSingleton<SSNetwork>.Instance().ConnectServerOrCallDelegate(() =>
                {
                    ConnectAction.Invoke();
                });
            }
            else
            {
                MonoSingleton<SSNetwork>.Instance().ConnectServerOrCallDelegate(() =>
                {
                    // With NONE_SDK the login request goes out at once. Otherwise SendLogin is
                    // stored as SDKManager.LoginDelegate and the SDK is asked for account info, so
                    // the login waits until SDKManager calls that delegate.
                    SDK_TYPE_UNION type = MonoSingleton<SDKManager>.Instance().UseType;
                    if (type == SDK_TYPE_UNION.NONE_SDK)
                    {
                        SendLogin();
                        return;
                    }

                    SDKManager.LoginDelegate = SendLogin;
                    MonoSingleton<SDKManager>.Instance().SendGetAccountInfo();
                });
            }
        }

        private void SendLogin()
        {
            // Hides the waiting popup, writes a marker line through LogError and sends the login
            // request, whose reply goes to InternalLoginResponse.
            MenuPopUpWatting.Show(false);
            ssLogger.LogError("AutoLogin_ConnectServerSuccess");
            RequestLogin(InternalLoginResponse);
        }

        #endregion

        #region server selecting

        
        private void InternalLoginResponse(CSMsgResult result, CSPKG msg)
        {
            // A null message returns before any state changes, so mIsLogining stays set and
            // ReloginCount is unchanged.
            if (null == msg)
                return;

            //登录中状态结束
            mIsLogining = false;
            // Counts every non-null response, timeouts included; only LR_NOLOCK resets it.
            ReloginCount++;

            // The status is logged before the result is checked, so it is also logged for timeouts
            // and network errors.
            ssLogger.LogError(string.Format("CS_ACCOUNT_LOGIN_RES status {0}", msg.stBody.stCSAccountLoginRes.stAccountStatus.iStatus));

            // Timeouts and network errors go to the network's default handler. The status switches
            // run only for an OK result that carries CS_ACCOUNT_LOGIN_RES, and any other
            // combination is dropped.
            if (result == CSMsgResult.MsgTimeOut)
            {
                MonoSingleton<SSNetwork>.Instance().DefaultErrorHandler();
            }
            else if (result == CSMsgResult.NetworkError)
            {
                MonoSingleton<SSNetwork>.Instance().DefaultErrorHandler();
            }
            //消息返回，进行信息认证
            else if (result == CSMsgResult.OK && msg.stHead.dwCmd == (uint)CSCMDID.CS_ACCOUNT_LOGIN_RES)
            {
                CSAccountLoginRes res = msg.stBody.stCSAccountLoginRes;
                ACCOUNTSTATUS_MACRO status = (ACCOUNTSTATUS_MACRO)res.stAccountStatus.iStatus;

                // The first switch only adjusts the connect limiter: Ignore() for the listed
                // statuses, Reset(true) on success, and no change otherwise. The second switch
                // then handles state and UI for each status.
                switch (status)
                {
                    case ACCOUNTSTATUS_MACRO.LR_OPENPFVERIFYFAIL://平台认证失败
                    case ACCOUNTSTATUS_MACRO.LR_PREVILEGE://无此平台权限
                    case ACCOUNTSTATUS_MACRO.LR_PAYTOKEN_INVALID://订单已过期
                    case ACCOUNTSTATUS_MACRO.LR_SERVER_REDIRECT:
                    case ACCOUNTSTATUS_MACRO.LR_REGISTER_CLOSE:          //停止注册                
                    case ACCOUNTSTATUS_MACRO.LR_CLIENTVERSION_TOOOLD:
                    case ACCOUNTSTATUS_MACRO.LR_TOKENEXPIRE:             //令牌过期
                        MonoSingleton<SSNetwork>.Instance().ConnectLimiter.Ignore();
                        break;
                    case ACCOUNTSTATUS_MACRO.LR_NOLOCK:
                        MonoSingleton<SSNetwork>.Instance().ConnectLimiter.Reset(true);
                        break;
                    case ACCOUNTSTATUS_MACRO.LR_REGISTER_CONTROL:
                        break;
                    default:
                        break;
                }

                switch (status)
                {
                    // On success the retry counter is cleared, the session is marked online,
                    // HeartBeat is synced to the server time and login continues through
                    // NextStepAfterLogin.
                    case ACCOUNTSTATUS_MACRO.LR_NOLOCK:        //成功
                        {
                            ReloginCount = 0;
                            mIsLogin = true;
                            HeartBeat.Instance.Refresh(res.ullServerTime);
                            AutoLogin_CheckIfResConfig();
                        }
                        break;
                    case ACCOUNTSTATUS_MACRO.LR_ACCOUNT:              //账号不存在等
                        {

                            // This branch uses LoginState.Instance without a null check, so it
                            // relies on the login scene's state being present when the account
                            // status arrives.
                            MonoSingleton<SSNetwork>.Instance().Reset();
                            LoginState.Instance.SetUIState(LoginState.UIState.UI_HOME);
                            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("账号不存在或者密码错误"));
                        }
                        break;
                    case ACCOUNTSTATUS_MACRO.LR_REGISTER_CLOSE:          //停止注册                
                    case ACCOUNTSTATUS_MACRO.LR_SERVERVERSION_INVALID:   //服务器版本错误
                    case ACCOUNTSTATUS_MACRO.LR_CLIENTVERSION_INVALID:   //客户端版本错误
                    // Every status not listed elsewhere, these three included, is handed to the
                    // network error handler.
                    default:
                        {
                            MonoSingleton<SSNetwork>.Instance().HandleNetworkError(CSMsgResult.NetworkError);
                            string errorKey = "LoginError_" + (-(int)status);
                        }
                        break;
                    case ACCOUNTSTATUS_MACRO.LR_SERVER_COLSE:            //服务器维护中
                        {
                            string errorKey = "LoginError_13";
                        }
                        break;
                    case ACCOUNTSTATUS_MACRO.LR_CLIENTVERSION_TOOOLD:    //客户端版本过低需要更新
                        {
                            // A non-empty update URL marks login as pending and stops HeartBeat,
                            // so the game is not entered until OnClientUpdateConfirmCancel runs.
                            // With an empty URL nothing more happens here.
                            string url = StringUtility.UTF8BytesToString(msg.stBody.stCSAccountLoginRes.szClientUpdateURL);
                            if (!string.IsNullOrEmpty(url))
                            {
                                IsPendingToGame = true;
                                HeartBeat.Instance.enabled = false;
                            }
                        }
                        break;
                    case ACCOUNTSTATUS_MACRO.LR_REGISTER_CONTROL:        //停止注册//达到服务器人数上限
                        {
                            // Reports a network error for this status before the selected server
                            // and the localized tip are looked up.
                            MonoSingleton<SSNetwork>.Instance().HandleNetworkError(CSMsgResult.NetworkError);

                            var svr = LoginState.Instance.GetSelectedSvr();
                            string tips = "LoginError_" + (-(int)status);
                            string message = Localization.Get(tips);
                        }
                        break;
                    case ACCOUNTSTATUS_MACRO.LR_PAYTOKEN_INVALID:       //订单信息过期
                    case ACCOUNTSTATUS_MACRO.LR_TOKENEXPIRE:            //令牌过期
                    case ACCOUNTSTATUS_MACRO.LR_OPENPFVERIFYFAIL:       //openpf验证签名失败 等同于token过期
                        // Token-type failures first go through the network error handler, and a
                        // retry happens only while ReloginCount is below 3.
                        MonoSingleton<SSNetwork>.Instance().HandleNetworkError(CSMsgResult.NetworkError);

                        if (ReloginCount < 3)
                        {
                            // While reconnecting, the token is refreshed and the connection
                            // reopened without leaving the scene. On a first login it records the
                            // last platform for automatic authentication and returns to the login
                            // scene, keeping the server list but clearing auth state.
                            if (IsReconnect)
                            {
                                RefreshToken();
                            }
                            else
                            {
                                LoginState.AutoAuthorPlatform = WgPlatform.Instance.LastLoginPaPlatform;

                                ResetToLoginState(false);
                            }
                        }
                        else
                        {
                            string tips = "LoginError_" + (-(int)status);
                        }
                        break;
                }
            }
        }

        private void ServerKickOff(CSMsgResult result, CSPKG msg)
        {
            if (msg == null)
                return;
            // The network error is handled and login flags cleared before the kick payload is
            // read.
            MonoSingleton<SSNetwork>.Instance().HandleNetworkError(CSMsgResult.NetworkError);
            ClearLoginState();
            CSServerKick kick = msg.stBody.stCSServerKick;

            int reason = kick.iReason;
            // Reasons outside 0 to 7 fall back to 0; for example, an iReason of 9 or -1 yields the
            // key KickOffReason_0.
            if (reason < 0 || reason >= 8)
            {
                reason = 0;
            }

            string szReason = "KickOffReason_" + reason;
        }

        /// <summary>
        /// 进入游戏。现在授权登录成功后直接进入游戏大厅。
        /// </summary>
        public void AutoLogin_CheckIfResConfig()
        {
          
            // Only forwards to NextStepAfterLogin; it is reached from an LR_NOLOCK login and from
            // OnClientUpdateConfirmCancel.
            NextStepAfterLogin();
        }
        private void NextStepAfterLogin()
        {
            // Re-enables HeartBeat. A first login that is not pending fetches tasks and player
            // info and initializes activities. A reconnect or pending login instead runs
            // ReconnectAction once and clears it.
            HeartBeat.Instance.enabled = true;
            if (!IsReconnect && !IsPendingToGame)
            {
                TaskInfo.RequestGetTaskInfo();
                RequestGetPlayerInfo();
                ActivityInfo.Initialize();
            }
            else
            {
                if (ReconnectAction != null)
                {
                    ReconnectAction();
                    ReconnectAction = null;
                }
            }
        }
        /// <summary>
        /// 取消更新、进入游戏
        /// </summary>
        public void OnClientUpdateConfirmCancel(object[] param)
        {
            // The pending flag is cleared first so that NextStepAfterLogin takes the full
            // data-loading path unless a reconnect is in progress.
            IsPendingToGame = false;
            AutoLogin_CheckIfResConfig();
        }

        /// <summary>
        /// 确认更新
        /// </summary>
        public void OnClientUpdateConfirmOK(object[] param)
        {
            // Only the first element is used, read as a string, and it is opened as a URL.
            if (param != null && param.Length > 0)
            {
                string url = param[0] as string;
                Application.OpenURL(url);
            }
        }


        /// <summary>
        /// 请求区服列表
        /// </summary>
        /// <param name="callback">回掉处理函数</param>
        public void RequestSvrAreaList(CSMsgDelegate callback)
        {
            try
            {
                // Builds the role-list request and fills the context member that matches the SDK
                // in use.
                CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_GET_ROLE_LIST_REQ);
                CSGetRoleListReq req = msg.stBody.stCSGetRoleListReq;

                // bSDKType is the SDK enum value cast to a byte. NONE_SDK sends LoginOpenID as
                // phone bytes, the listed SDKs send their uid, and any other SDK type leaves the
                // context empty.
                req.bSDKType = (byte)MonoSingleton<SDKManager>.Instance().UseType;
                if (MonoSingleton<SDKManager>.Instance().UseType == SDK_TYPE_UNION.NONE_SDK)
                {
                    req.stContext.stJ2 = new CSJ2Context();
                    req.stContext.stJ2.szPhone = StringUtility.StringToUTF8Bytes(MonoSingleton<SSNetwork>.Instance().LoginOpenID);
                }
                else if (MonoSingleton<SDKManager>.Instance().UseType == SDK_TYPE_UNION.XIAOMI_SDK)
                {
                    req.stContext.stXiaomi = new CSStrContext();
                    req.stContext.stXiaomi.szUid = StringUtility.StringToUTF8Bytes(MonoSingleton<XiaomiSDK>.Instance().Uid.ToString());
                }
                else if (MonoSingleton<SDKManager>.Instance().UseType == SDK_TYPE_UNION.SDK_TYPE_BY_YIJIE_TENCENT_SDK ||
                         MonoSingleton<SDKManager>.Instance().UseType == SDK_TYPE_UNION.SDK_TYPE_BY_YIJIE_XIAOMI_SDK ||
                         MonoSingleton<SDKManager>.Instance().UseType == SDK_TYPE_UNION.SDK_TYPE_BY_YIJIE_UC_SDK ||
                         MonoSingleton<SDKManager>.Instance().UseType == SDK_TYPE_UNION.SDK_TYPE_BY_YIJIE_360_SDK)
                {
                    req.stContext.stYiJie = new CSStrContext();
                    req.stContext.stYiJie.szUid = StringUtility.StringToUTF8Bytes(MonoSingleton<YiJieSDK>.Instance().Uid);
                }

                // The crypt key is refreshed from the device type and access token, and protocol
                // crypto is switched on before the request is sent.
                SSNetwork.RefreshCryptKeyVD((int)WgPlatform.CurrentDeviceType, AuthorRet.GetAccessToken());
                SSNetwork.bCryptProtocol = true;

                // Set before sending and cleared at the top of InternalGetSvrAreaListResponse.
                mIsRequestSvrList = true;

                if(MonoSingleton<SDKManager>.Instance().UseType == SDK_TYPE_UNION.SDK_TYPE_BY_YIJIE_TENCENT_SDK)
                {
                    ssLogger.LogError("seed CS_GET_ROLE_LIST_REQ req.stContext.stYiJie.szUid = " + req.stContext.stYiJie.szUid);
                    UnityEngine.Debug.Log("seed CS_GET_ROLE_LIST_REQ req.stContext.stYiJie.szUid = " + req.stContext.stYiJie.szUid);
                }

                // Sent through the login channel with the caller's callback; any exception raised
                // while building or sending the request is caught and dropped.
                MonoSingleton<SSNetwork>.Instance().SendCSLoginMsg(ref msg, callback);

            }
            catch
            {
            }
        }

        /// <summary>
        /// 拉取游戏区服列表消息，Pkg消息返回回调处理
        /// </summary>
        /// <param name="result">消息回复结果</param>
        /// <param name="msg">服务器发回消息</param>
        private void InternalGetSvrAreaListResponse(CSMsgResult result, CSPKG msg)
        {
            // Cleared before checking the result, so the flag drops for timeouts and errors too.
            mIsRequestSvrList = false;

            if (result == CSMsgResult.MsgTimeOut)
            {
                MonoSingleton<SSNetwork>.Instance().DefaultErrorHandler();
            }
            else if (result == CSMsgResult.NetworkError)
            {
                MonoSingleton<SSNetwork>.Instance().DefaultErrorHandler();
            }

            //消息返回，进行处理
            else if (result == CSMsgResult.OK && msg != null && msg.stHead.dwCmd == (uint)CSCMDID.CS_GET_ROLE_LIST_RES)
            {
               // The role list is in: the next Connect logs in.
               MonoSingleton<SSNetwork>.Instance().netType = ENetWorkType.eLogin;
               // The role list is handed to the UI listener, if one is registered.
               CSGetRoleListRes roleListRes = msg.stBody.stCSGetRoleListRes;
                // 通知UI-处理服务器列表显示
                if (GetSvrAreaListAction != null)
                {
                    GetSvrAreaListAction(roleListRes);
                }
            }
        }

        /// <summary>
        /// 登录游戏
        /// </summary>
        /// <param name="callback">登陆游戏回复处理回调函数</param>
        public void RequestLogin(CSMsgDelegate callback)
        {
            try
            {
                CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_ACCOUNT_LOGIN_REQ);

                CSAccountLoginReq req = msg.stBody.stCSAccountLoginReq;

                // Tells the server whether this login is a reconnect: 1 when IsReconnect is set, 0
                // otherwise.
                req.bReconnect = (byte)(IsReconnect ? 1 : 0);

                // The app MD5 is written into the fixed client-info field through the ref
                // overload; the string fields below are filled the same way.
                StringUtility.StringToUTF8Bytes(ssUtil.AppMd5, ref req.stLoginClientInfo.szClientMd5);
                LoginClientInfo info = req.stLoginClientInfo;

                CSPKGHead head = msg.stHead;
                head.wVersion = (ushort)PkgCS.MetaLib.getVersion();

                // The platform ID is the device type enum value, and the channel comes from the
                // platform layer.
                info.iPlatID = (int)WgPlatform.CurrentDeviceType;
                info.iChannel = WgPlatform.Instance.GetChannelID();

                StringUtility.StringToUTF8Bytes(AuthorRet.Pf, ref info.szPF);
                StringUtility.StringToUTF8Bytes(GlobalConfig.VersionCode.ToString(), ref info.szClientVersion);
                StringUtility.StringToUTF8Bytes(GlobalConfig.VersionName, ref info.szClientVersion4Show);
                StringUtility.StringToUTF8Bytes("3G", ref info.szNetwork);
                info.iScreenWidth = UnityEngine.Screen.width;
                info.iScreenHight = UnityEngine.Screen.height;
                info.wResCfgVersion = 1;

                string os = SystemInfo.operatingSystem;
                StringUtility.StringToUTF8Bytes(os, ref info.szSystemSoftware);
                StringUtility.StringToUTF8Bytes(SystemInfo.deviceModel, ref info.szSystemHardware);
                // Combines processor type and core count, so a type named X with 8 cores is sent
                // as X_8.
                string cpu = SystemInfo.processorType + "_" + SystemInfo.processorCount;
                StringUtility.StringToUTF8Bytes(cpu, ref info.szCpuHardware);
                info.iMemory = SystemInfo.systemMemorySize;
                StringUtility.StringToUTF8Bytes(SystemInfo.graphicsDeviceName, ref info.szGLRender);
                StringUtility.StringToUTF8Bytes(SystemInfo.graphicsDeviceVersion, ref info.szGLVersion);
                StringUtility.StringToUTF8Bytes(WgPlatform.Instance.DeviceUniqueID, ref info.szDeviceId);
                // Writes the reachability enum name into szNetwork, replacing the value set above.
                StringUtility.StringToUTF8Bytes((Application.internetReachability).ToString(), ref info.szNetwork);
                // The push client ID is sent only when igeXinId is non-empty.
                if (!String.IsNullOrEmpty(LoginState.igeXinId))
                    req.szPMCid = StringUtility.StringToUTF8Bytes(LoginState.igeXinId);

                string tokenStr = "";

                // For QqPlatid the access token and pay token fill stAtk and stPtk. For Wxplatid
                // the access token fills stAtk plus either the refresh token or the code. Other
                // platforms leave these slots empty unless guest mode fills stAtk.
                if (AuthorRet.PlatformId == (int)WgPlatform.Platform.QqPlatid)
                {
                    tokenStr = AuthorRet.GetAccessToken();
                    StringUtility.StringToUTF8Bytes(tokenStr, ref req.stOpenAuth.stAtk.szBuff);
                    req.stOpenAuth.stAtk.iLen = tokenStr.Length; // 加密前长度
                    req.stOpenAuth.stAtk.ullExpTime = (ulong)AuthorRet.GetAccessTokenTimeStamp();

                    tokenStr = AuthorRet.GetPayToken();
                    StringUtility.StringToUTF8Bytes(tokenStr, ref req.stOpenAuth.stPtk.szBuff);
                    req.stOpenAuth.stPtk.iLen = tokenStr.Length;    // 加密前长度
                    req.stOpenAuth.stPtk.ullExpTime = (ulong)AuthorRet.GetTokenTimeStamp(WgPlatform.TokenType.ETokenQqPay);
                }
                else if (AuthorRet.PlatformId == (int)WgPlatform.Platform.Wxplatid)
                {
                    tokenStr = AuthorRet.GetAccessToken();
                    StringUtility.StringToUTF8Bytes(tokenStr, ref req.stOpenAuth.stAtk.szBuff);
                    req.stOpenAuth.stAtk.iLen = tokenStr.Length;    // 加密前长度
                    req.stOpenAuth.stAtk.ullExpTime = (ulong)AuthorRet.GetTokenTimeStamp(WgPlatform.TokenType.ETokenWxAccess);

                    tokenStr = AuthorRet.GetWxRefresh();
                    // Only one of stRtk and stCode is filled: the refresh token when it is
                    // non-empty, otherwise the authorization code.
                    if (tokenStr.Length > 0)
                    {
                        StringUtility.StringToUTF8Bytes(tokenStr, ref req.stOpenAuth.stRtk.szBuff);
                        req.stOpenAuth.stRtk.iLen = tokenStr.Length;    // 加密前长度
                        req.stOpenAuth.stRtk.ullExpTime = (ulong)AuthorRet.GetTokenTimeStamp(WgPlatform.TokenType.ETokenWxRefresh);
                    }
                    else
                    {
                        tokenStr = AuthorRet.GetWxCode();
                        StringUtility.StringToUTF8Bytes(tokenStr, ref req.stOpenAuth.stCode.szBuff);
                        req.stOpenAuth.stCode.iLen = tokenStr.Length;    // 加密前长度
                        req.stOpenAuth.stCode.ullExpTime = (ulong)AuthorRet.GetTokenTimeStamp(WgPlatform.TokenType.ETokenWxCode);
                    }
                }

                // Guest mode runs after the platform branches, so it overwrites any stAtk value
                // they set.
                if (isGuestMode)
                {
                    tokenStr = AuthorRet.GetAccessToken();
                    StringUtility.StringToUTF8Bytes(tokenStr, ref req.stOpenAuth.stAtk.szBuff);
                    req.stOpenAuth.stAtk.iLen = tokenStr.Length;    // 加密前长度
                    req.stOpenAuth.stAtk.ullExpTime = (ulong)AuthorRet.GetTokenTimeStamp(WgPlatform.TokenType.ETokenGuestAccess);
                }

                if (null != LoginState.Instance)
                {
                    // An empty password is sent as the string 0. Whatever is sent is cached in
                    // pwdToken, and when LoginState.Instance is null the bytes cached by the
                    // previous call are sent again; before any such call pwdToken is null.
                    if (LoginState.Instance.szPassword == string.Empty)
                        req.szPassword = StringUtility.StringToUTF8Bytes("0");
                    else
                        req.szPassword = StringUtility.StringToUTF8Bytes(LoginState.Instance.szPassword);
                    pwdToken = req.szPassword;
                }
                else
                {
                    req.szPassword = pwdToken;
                }

                // Only NONE_SDK refreshes the crypt key and enables protocol crypto at this point.
                if (MonoSingleton<SDKManager>.Instance().UseType == SDK_TYPE_UNION.NONE_SDK)
                {
                    SSNetwork.RefreshCryptKeyVD((int)WgPlatform.CurrentDeviceType, AuthorRet.GetAccessToken());
                    SSNetwork.bCryptProtocol = true;
                }

                ssLogger.LogError("SendCSLoginMsg ---");
                MonoSingleton<SSNetwork>.Instance().SendCSLoginMsg(ref msg, callback);

                // Set only after the send returns without an exception; InternalLoginResponse
                // clears it.
                mIsLogining = true;

            }
            catch
            {
            }
        }

        /// <summary>
        /// 请求玩家信息
        /// </summary>
        public void RequestGetPlayerInfo()
        {
            // Sends the same request as the daily update, but the reply goes to
            // GetPlayerInfoResponse, which continues into the game.
            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_ACCOUNT_GETPLAYERINFO_REQ);
            CSGetPlayerInfoReq req = msg.stBody.stCSGetPlayerInfoReq;

            MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, GetPlayerInfoResponse, false);
        }

        private void GetPlayerInfoResponse(CSMsgResult result, CSPKG msg)
        {
            ssLogger.LogError(string.Format("CS_ACCOUNT_GETPLAYERINFO_RES result {0}", result));
            if (result == CSMsgResult.OK && msg != null)
            {
                // On success it loads player data, then chat, hides the waiting popup and enters
                // the game in that order; a failure only logs the result code.
                OnLoadLoginInInfo(msg);
                LoadChatMsg();
                MenuPopUpWatting.Show(false);
                EnterGame();
            }
            else
            {
                ssLogger.LogError(string.Format("Network error, code:{0}", result));
            }
		}
        /// <summary>
        /// 加载聊天记录
        /// </summary>
        private void LoadChatMsg()
        {
            //1、加载
            SingleObj<ChatManager>.Inst.LoadChatMsg();
            //2、请求
            //世界
            SingleObj<ChatManager>.Inst.RequestChatDatas(CHAT_TYPE.CHAT_TYPE_WORLD);
            //军团
            SingleObj<ChatManager>.Inst.RequestChatDatas(CHAT_TYPE.CHAT_TYPE_GUILD);
            //私聊
            SingleObj<ChatManager>.Inst.RequestChatDatas(CHAT_TYPE.CHAT_TYPE_WHISPER);
        }

        /// <summary>
        /// 登陆帐号成功后的游戏信息加载处理
        /// </summary>
        private static void OnLoadLoginInInfo(CSPKG msg)
        {
            if (msg == null)
                return;

            #region 加载关卡数据
            // Both level lists are emptied before refilling, so repeated calls (such as the daily
            // update) replace the data rather than add to it.
            ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.Clear();

            //关卡难度模式信息列表
            ResDataSingleton<LevelDataManager>.Instance().LevelModeList.Clear();

            //下载关卡进度信息
            COMDT_DUNGEON stDungneon = msg.stBody.stCSGetPlayerInfoRes.stDungeon;

            // Each of the bCnt difficulty-mode entries is added to LevelModeList, and each of its
            // wCnt levels is added to LevelInfoList keyed by dwResID.
            for (int i = 0; i < stDungneon.bCnt; ++i)
            {
                //关卡难度模式信息列表
                ResDataSingleton<LevelDataManager>.Instance().LevelModeList.Add(stDungneon.astDungeonInfo[i]);

                //关卡进度信息
                for (int iLevel = 0; iLevel < stDungneon.astDungeonInfo[i].wCnt; ++iLevel)
                {
                    ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.Add(stDungneon.astDungeonInfo[i].astLevelInfo[iLevel].dwResID, stDungneon.astDungeonInfo[i].astLevelInfo[iLevel]);
                }
            }
            #endregion

            // Stores the HTTP URL and signature from the response on the HttpManager singleton.
            MonoSingleton<HttpManager>.Instance().ftpUrl = StringUtility.UTF8BytesToString(msg.stBody.stCSGetPlayerInfoRes.szHttpUrl);
            MonoSingleton<HttpManager>.Instance().sign = StringUtility.UTF8BytesToString(msg.stBody.stCSGetPlayerInfoRes.szSignature);

            // The world chat count is narrowed to ushort.
            SingleObj<ChatManager>.Inst.RemainWorldChatCnt = (ushort)msg.stBody.stCSGetPlayerInfoRes.iWorldChatCount;

            Singleton<PlayerGameInfo>.Instance().DefeatMonsterLevel = msg.stBody.stCSGetPlayerInfoRes.wDefeatMonsterLevel;

            // Copies exactly 10 tutorial flag words from the response.
            for (int i = 0; i < 10; ++i)
            {
                Singleton<PlayerGameInfo>.Instance().TutorialFlags[i] = msg.stBody.stCSGetPlayerInfoRes.Tutorial[i];
            }

            // Adds one for each set bit in the first four flag words, scanning bits 31 down to 0,
            // and adds onto the current value rather than starting from zero. For example,
            // starting at 0 with flags 5, 0, 0, 0 gives 2 (5 has two set bits).
            for (int i = 3; i > -1; --i)
            {
                for (int j = 31; j >= 0; --j)
                {
                    Singleton<PlayerGameInfo>.Instance().CurrentTutorialFlag += ((Singleton<PlayerGameInfo>.Instance().TutorialFlags[i] >> j & 1) == 0) ? 0u : 1u;
                }
            }

            // The increment follows the bit count, so the example above ends at 3.
            ++Singleton<PlayerGameInfo>.Instance().CurrentTutorialFlag;

            // When the enabletutorial pref is missing, Unity's GetInt returns 0, so the else
            // branch runs and forces the flag and the tutorial IDs to 1000.
            if (PlayerPrefs.GetInt("enabletutorial") != 0)
            {
                Singleton<PlayerGameInfo>.Instance().CurrentTutorialId = 0u;
                Singleton<PlayerGameInfo>.Instance().PreviousTutorialId = 0u;
                Singleton<PlayerGameInfo>.Instance().PreviousFreeTutorialId = 0u;
                Singleton<PlayerGameInfo>.Instance().CurrentRepeatableTutorialId = 0u;
                Singleton<PlayerGameInfo>.Instance().PreviousRepeatableTutorialId = 0u;
            }
            else
            {
            	Singleton<PlayerGameInfo>.Instance().CurrentTutorialFlag = 1000u;
                Singleton<PlayerGameInfo>.Instance().CurrentTutorialId = 1000u;
                Singleton<PlayerGameInfo>.Instance().PreviousFreeTutorialId = 1000u;
                Singleton<PlayerGameInfo>.Instance().PreviousTutorialId = 1000u;
                Singleton<PlayerGameInfo>.Instance().CurrentRepeatableTutorialId = 0u;
                Singleton<PlayerGameInfo>.Instance().PreviousRepeatableTutorialId = 0u;
            }

            CSGetPlayerInfoRes playerInfo = msg.stBody.stCSGetPlayerInfoRes;

            Singleton<PlayerGameInfo>.Instance().Nickname = StringUtility.UTF8BytesToString(playerInfo.szNickname);
            Singleton<PlayerGameInfo>.Instance().ChangedNameCount = playerInfo.wChangeNameCnt;

            // The city's map UID and position are stored in static fields on SLGMapLevel.
            SLGMapLevel.NowMapUid = playerInfo.dwMapUID;
            SLGMapLevel.NowMapPos = playerInfo.stMapCityPos;
        }

        public void EnterGame()
        {
            // 进入游戏
            EnterHall();
        }

        /// <summary>
        /// 进入游戏大厅
        /// </summary>
        public void EnterHall()
        {
            // A flag of exactly 1 starts the SLGOpera object. That happens only when the count
            // began at 0, no flag bits were set and the enabletutorial pref is non-zero.
            if(Singleton<PlayerGameInfo>.Instance().CurrentTutorialFlag == 1)
            {
                SingleObj<ConversationManager>.Inst.CreatePlaymakerObj("SLGOpera");
            }
            else
            {
                // When the current level handle is not a CityMap, the cast yields null and only a
                // log line is written.
                CityMap level = LevelInfoCenter.Instance().levelHandle as CityMap;
                UnityEngine.Debug.Log("login enterhall");

                if (null == level)
                {
                    UnityEngine.Debug.Log("level = null");
                }
                else
                    level.ChangeModel(false);
            }

            // Role data is reported only when the SDK type is SDK_TYPE_BY_YIJIE_UC_SDK.
            if (MonoSingleton<SDKManager>.Instance().UseType == SDK_TYPE_UNION.SDK_TYPE_BY_YIJIE_UC_SDK)
            {
                // 上报角色进入服务器信息
                JsonData roleData = new JsonData();
                roleData["roleId"] = StringUtility.UTF8BytesToString(ssProtocolUtility.OpenID);
                roleData["roleName"] = Singleton<PlayerGameInfo>.Instance().Nickname;

                string roleLevel = Singleton<PlayerGameInfo>.Instance().Level.Value.ToString();
                // Fallback values: a level of 0 is sent as 1, an area ID of 0 as zone 1, a missing
                // server name as 无服务 and a missing or empty guild name as 无帮派.
                if (roleLevel == "0")
                    roleData["roleLevel"] = "1";
                else
                    roleData["roleLevel"] = roleLevel;

                if (MonoSingleton<SSNetwork>.Instance().SvrAreaId == 0u)
                    roleData["zoneId"] = 1;
                else
                    roleData["zoneId"] = (long)MonoSingleton<SSNetwork>.Instance().SvrAreaId;

                if (LoginState.Instance == null || LoginState.Instance.LoginPanelStart == null || LoginState.Instance.LoginPanelStart.SvrName == "")
                    roleData["zoneName"] = "无服务";
                else
                    roleData["zoneName"] = LoginState.Instance.LoginPanelStart.SvrName;

                roleData["balance"] = (long)Singleton<PlayerGameInfo>.Instance().Diamond.Value;
                roleData["vip"] = (long)Singleton<PlayerGameInfo>.Instance().VipLv;

                if (GangInfo.MyGang != null && GangInfo.MyGang.GangName != "")
                    roleData["partyName"] = GangInfo.MyGang.GangName;
                else
                    roleData["partyName"] = "无帮派";

                // Role creation time is the HeartBeat's current server seconds, sent as a double.
                roleData["roleCTime"] = (double)HeartBeat.Instance.CurrentServerSec;
                roleData["roleLevelMTime"] = "-1";

                // Gets the current Android activity through Unity's Java bridge and passes its raw
                // object with the JSON to the SDK as the enterServer event.
                AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                string json = JsonMapper.ToJson(roleData);
                MonoSingleton<SDKManager>.Instance().GetYiJieInstance().doSetData(activity.GetRawObject(), "enterServer", json);
            }
        }

        #endregion

        /// <summary>
        /// 登录态刷新
        /// </summary>
        /// <param name="bForceLogout">是否强制重新登录（例如微信OpenId过期）</param>
        public void RefreshToken(bool bForceLogout = false)
        {
            // Resets the network before re-authenticating, so the reply reconnects over a new
            // connection.
            MonoSingleton<SSNetwork>.Instance().Reset();

            // Logs out first for any platform other than Wxplatid, or always when bForceLogout is
            // true.
            if (WgPlatform.Instance.LastLoginPaPlatform != WgPlatform.Platform.Wxplatid || bForceLogout)
            {
                WgPlatform.Instance.Logout();
            }

            // Re-authenticates with the last used platform, and the reply goes to
            // RefreshTokenAuthResponse.
            WgPlatform.Instance.MsdkAuthorRequest(WgPlatform.Instance.LastLoginPaPlatform, RefreshTokenAuthResponse);
        }

        //认证回复（登录态刷新）
        public void RefreshTokenAuthResponse(WgPlatform.AuthorRet ret)
        {
            // Success or refresh success runs the network error handler and reconnects without
            // tips. A refresh failure calls RefreshToken(true), which logs out and authenticates
            // again, and this repeats on every refresh failure. Any other flag is ignored.
            switch ((WgPlatform.LoginRetFlag)ret.Flag)
            {
                //第一次登陆
                case WgPlatform.LoginRetFlag.eFlag_Succ:
                case WgPlatform.LoginRetFlag.eFlag_WX_RefreshTokenSucc:
                    MonoSingleton<SSNetwork>.Instance().HandleNetworkError(CSMsgResult.NetworkError);
                    Connect(true, false);
                    break;
                case WgPlatform.LoginRetFlag.eFlag_WX_RefreshTokenFail:
                    RefreshToken(true);
                    break;
                default:
                    break;
            }
        }

        public void ResetToLoginState(bool clearSvrList = true, bool clearAuthState = true)
        {
            //退出Obb下载或者消息响应效果处理
            if (LogoutEventDelg != null)
            {
                // Listeners hear about the logout before any state is reset.
                LogoutEventDelg();
            }

            //初始化所有属性
            ReconnectAction = null;
            // Clears the online and offline flags, then resets activity data, the network and
            // level records.
            mIsLogin = false;
            IsOfflineMode = false;
            ActivityInfo.Reset();
            MonoSingleton<SSNetwork>.Instance().Reset();
            LevelRecordInfo.Reset();
            // The login scene loads asynchronously, and the remaining resets run at once without
            // waiting for it.
            UnityEngine.Application.LoadLevelAsync("LoginScene");

            if (clearSvrList)
            {
                // Clearing the server list also zeroes the protocol's area ID and the payment zone
                // ID.
                ssProtocolUtility.SvrAreaId = 0;
                WgPayManager.Instance.PayZoneID = 0;

                LoginState.ClearSvrList();
            }

            if (clearAuthState)
            {
                // Clearing auth state ends guest mode, removes the wakeup delegate and logs out.
                // The token-expiry path passes false for clearSvrList and keeps the default true
                // for this flag.
                isGuestMode = false;
                WgPlatform.Instance.SetWakupDelegate(null);
                WgPlatform.Instance.Logout();
            }
        }

        private void OnWakeup(WgPlatform.WakeupRet ret)
        {
            if (AuthorRet != null)
            {
                if ((IsAppleCheck || isGuestMode))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 退出当前帐号重新登录
        /// </summary>
        public bool DoSwitchUser(bool selectNew)
        {
            // A successful switch reports back through OnRequestAuthorResponse, the same route as
            // a normal login; when SwitchUser returns false the platform is logged out and false
            // is returned.
            bool ret = WgPlatform.Instance.SwitchUser(selectNew, OnRequestAuthorResponse);
            if(!ret)
            {
                WgPlatform.Instance.Logout();
            }

            return ret;
        }

        private void HandleCryptoDataException()
        {
            // Captures the stack at the moment the handler runs and reports it as an exception
            // event of type CryptoData.
            StackTrace st = new StackTrace();
            WgPlatform.Instance.ReportEvent(WgPlatform.BeaconEvent.Exception,
                false,
                "Type", "CryptoData",
                "Value", st.ToString());
        }
    }

}
