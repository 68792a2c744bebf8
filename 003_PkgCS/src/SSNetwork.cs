/*
 * Queues client-to-server packages, sends them over a TConndServerHandler connection and routes
 * the replies back to callbacks. SendCSMsg queues a package; Update drains the queue once the
 * handler is connected and OnlineModule reports online. AutoSendMsg records the callback in a
 * 128-slot table keyed by sequence number, and Send packs the package, optionally wraps it with
 * LZ4 and encrypts it. Each Update also parses up to ten incoming packages, passes sequence-zero
 * ones to registered notification handlers and the rest to the matching slot's callback, and fails
 * any slot older than ten seconds. A network error fails every pending and queued callback and
 * ends in Reset, which closes the handler and clears the crypt flag. Per-day traffic totals for
 * fourteen days are kept in PlayerPrefs.
 */
using System;
using System.Net;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Collections;
using PkgCS;
using Assets.Scripts.Common;
using Assets.Scripts.Logical;
using Assets.Scripts.Logical.Online;
using UnityEngine;
using UnityEngine.Networking;
using WGTdpClientBase;
using LZ4Sharp;
using Assets.Scripts;

public enum ENetWorkType
{
    ENetWorkType_Tcp,
    ENetWorkType_Egret,
    eLogin, eGetCharList, eReg,
    ENetWorkType_Max

}

public class SSNetwork : MonoSingleton<SSNetwork>
{
    /// <summary>
    /// Pairs a package with its callback so ResendMsg can queue it again after a timeout; it
    /// outlives the slot it was copied from.
    /// </summary>
    private struct CSMsgHandler
    {
        public PkgCS.CSPKG Msg;
        public CSMsgDelegate CallBack;
        public CSMsgHandler(PkgCS.CSPKG msg, CSMsgDelegate callback)
        {
            Msg = msg;
            CallBack = callback;
        }
    }
    public string m_LoginOpenID = "";
    public string LoginOpenID
    {
        get
        {
            return m_LoginOpenID;
        }
        set
        {
            m_LoginOpenID = value;
        }
    }
    public uint m_SvrAreaId = 0;
    public uint SvrAreaId
    {
        get
        {
            return m_SvrAreaId;
        }
        set
        {
            m_SvrAreaId = value;
        }
    }

    public static void RefreshCryptKey(uint a,uint b)
    {

    }

    /// <summary>
    /// Derives the 16-byte CryptKey from the ASCII bytes of the token: an MD5 digest is exactly 16
    /// bytes, so it fills the whole key. It writes into the static array that Awake allocates, so
    /// it must run after Awake; before that, CryptKey is null and BlockCopy throws.
    /// </summary>
    public static void RefreshCryptKeyVD(int iPlatID, string AccesToken)
    {
        System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
        byte[] data = System.Text.Encoding.ASCII.GetBytes(AccesToken);
        byte[] retVal = md5.ComputeHash(data);
        Buffer.BlockCopy(retVal, 0, CryptKey, 0, 16);
    }

    /// <summary>
    /// HandleRecvBytes parses at most this many packages in one frame, and any still buffered wait
    /// for the next Update.
    /// </summary>
    public const int MaxPkgPerFrame = 10;
    /// <summary>
    /// Size of the pending-callback table, which a sequence number maps into by taking it modulo
    /// this value.
    /// </summary>
    public const uint kCSMsgCallArrayLength = 128;
    /// <summary>
    /// A pending slot whose SendTime is more than this many seconds behind
    /// Time.realtimeSinceStartup counts as timed out in HandleTimeOutMsg.
    /// </summary>
    const float kSendTimeOutTime = 10f;
    public Assets.Scripts.Common.OperationLimiter ConnectLimiter
    {
        get { return mConnectLimiter; }
    }
    /// <summary>
    /// RealConnectSvr waits out this limiter's LeftTime and then calls Operate before each connect
    /// attempt, which spaces out repeated connects.
    /// </summary>
    private readonly Assets.Scripts.Common.OperationLimiter mConnectLimiter = new Assets.Scripts.Common.OperationLimiter("Connect", 1000f);

    /// <summary>
    /// Holds the requests that timed out in the latest timeout pass, so the retry dialog can hand
    /// them back to SendCSMsg.
    /// </summary>
    List<CSMsgHandler> needResendMsg = new List<CSMsgHandler>();
   
    /// <summary>
    /// Counts consecutive timeout dialogs: the first offers a resend and the second offers a
    /// reconnect and sets it back to zero.
    /// </summary>
    int retryTime = 0;


    /// <summary>
    /// Packages waiting for a connected, online handler; Update drains it and HandleNetworkError
    /// empties it while failing each callback.
    /// </summary>
    Queue<MsgSendInfo> mCSMsgQueue = new Queue<MsgSendInfo>();
    /// <summary>
    /// Single reusable pack buffer of MAX_BUFSIZE bytes; every Send overwrites it from offset 0, so
    /// its contents are valid only until the next Send.
    /// </summary>
    byte[] sSendBufferArray;
    tsf4g_tdr_csharp.TdrWriteBuf mTdrSendBufferWriter;

    public bool PauseMsgSend = false;
    public bool PauseMsgRecv = false;

    /// <summary>
    /// Set to true when a connect starts; HandleNetworkError shows error tips only while it is
    /// true.
    /// </summary>
    bool mNetworkActive = false; //NetworkActive state network reconnect will be disable
    /// <summary>
    /// True from the start of a connect until the success lambda or GameServerSocketErrorCallBack
    /// clears it; while it is set, IsConnecting blocks a second connect and HandleMsgSendQueue does
    /// not trigger a reconnect.
    /// </summary>
    bool mBClientInConnectSvrStatus = false; //update loginswf according to the status flag
    TConndSocketEventDelegate mConnectSvrSuccessDelegate = null; // callback when connect server success in coroutine

    TConndServerHandler mGameServerHandler;

    public TConndSocketErrorHandleDelegate ConnectError;
    public TConndSocketErrorHandleDelegate NetErrorHandleExtent;
    public ENetWorkType netType = ENetWorkType.ENetWorkType_Tcp;


    /// <summary>
    /// Allocates the send buffer and the static crypt buffers before any Send can run, loads the
    /// stored traffic history, and starts with encryption off.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        sSendBufferArray = new byte[MAX_BUFSIZE];
        mTdrSendBufferWriter = new tsf4g_tdr_csharp.TdrWriteBuf(ref sSendBufferArray, MAX_BUFSIZE);

        ReadTrafficStatistics();
        bCryptProtocol = false;
        CryptKey = new byte[16];
        CryptBuf = new byte[MAX_BUFSIZE];
    }

    /// <summary>
    /// Same as SendCSMsg with display on: the waiting popup is shown now and is hidden by
    /// ProcessMsg when the reply arrives, or by HandleNetworkError.
    /// </summary>
    public void SendCSMsgWaitting(ref PkgCS.CSPKG msg, CSMsgDelegate callback = null)
    {
        SendCSMsg(ref msg, callback, true);
    }

    //Message Handling
    #region Message Handling
    public int ToRecvMsgCount
    {
        get { return mMsgCallbackCount; }
    }
    /// <summary>
    /// Records a pending callback in slot sequence % 128. For example, sequence 130 lands in slot
    /// 2. If that slot still holds an earlier request, ResetMsgInfo drops it and decrements the
    /// count before the increment here, so mMsgCallbackCount stays equal to the number of valid
    /// slots. Nothing is recorded without a callback.
    /// </summary>
    void SetMsgInfo(PkgCS.CSPKG msg, CSMsgDelegate callback, bool enableWaitting = false)
    {
        if (callback == null)
        {
            return;
        }
        uint index = msg.stHead.dwSequenceId % kCSMsgCallArrayLength;
        if (mMsgInfoArray[index] == null)
        {
            mMsgInfoArray[index] = new MsgInfo(msg, callback, enableWaitting);
        }
        else
        {
            MsgInfo info = mMsgInfoArray[index];
            ResetMsgInfo(info);
            info.Set(msg, callback, enableWaitting);
        }
        ++mMsgCallbackCount;
    }
    /// <summary>
    /// Decrements the count only for a slot that is still valid, so resetting an empty or
    /// already-reset slot twice does not drive mMsgCallbackCount below the true number.
    /// </summary>
    void ResetMsgInfo(MsgInfo info)
    {
        if (info == null || !info.Valid)
        {
            return;
        }
        info.Reset();
        --mMsgCallbackCount;
    }

    /// <summary>
    /// Returns the slot only while it is valid. The slot is chosen by the modulo alone, so a reply
    /// is paired with whichever request currently holds that slot.
    /// </summary>
    MsgInfo GetMsgInfo(uint msgSeq)
    {
        uint index = msgSeq % kCSMsgCallArrayLength;
        MsgInfo ret = mMsgInfoArray[index];
        if (ret != null && ret.Valid)
            return ret;
        else
            return null;
    }

    MsgInfo[] mMsgInfoArray = new MsgInfo[kCSMsgCallArrayLength];
    int mMsgCallbackCount = 0;
    /// <summary>
    /// Command ids added by the SendCSMsg overload that takes an ignore id.
    /// </summary>
    HashSet<PkgCS.CSCMDID> mIgnoreRecvMsgID = new HashSet<PkgCS.CSCMDID>();

    /// <summary>
    /// A null callback is logged but the package is still queued; nothing is sent here, because
    /// HandleMsgSendQueue sends it in a later Update.
    /// </summary>
    public void SendCSMsg(ref PkgCS.CSPKG msg, CSMsgDelegate callback, bool display = false )
    {
        if (callback == null)
        {
            ssLogger.LogError(">> >> >> Msg [{0}] Callback Is Null, Error!", (PkgCS.CSCMDID)msg.stHead.dwCmd);
        }
        
        if (ssLogger.EnableCommonLog)
        {
            tsf4g_tdr_csharp.TdrVisualBuf visual = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = msg.visualize(ref visual, 0, '\n');
            ssLogger.Log(">> >> >> PushMsg:    " + (PkgCS.CSCMDID)msg.stHead.dwCmd + "\n" + visual.getVisualBuf());
        }
        // The popup flag travels with the queued entry, so the slot knows to hide the popup when
        // the reply comes or when the request fails.
        if(display)
          MenuPopUpWatting.Show(true);

        mCSMsgQueue.Enqueue(new MsgSendInfo(msg, callback, display));
    }

    /// <summary>
    /// Queues the package with no callback, so SetMsgInfo records no slot and any reply finds no
    /// pending entry.
    /// </summary>
    public void SendCSMsg(ref PkgCS.CSPKG msg, PkgCS.CSCMDID ignoreRecvMsgID)
    {
        if (ssLogger.EnableCommonLog)
        {
            tsf4g_tdr_csharp.TdrVisualBuf visual = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = msg.visualize(ref visual, 0, '\n');
            ssLogger.Log(">> >> >> PushMsg:    " + (PkgCS.CSCMDID)msg.stHead.dwCmd + "\n" + visual.getVisualBuf());
        }

        mIgnoreRecvMsgID.Add(ignoreRecvMsgID);
        mCSMsgQueue.Enqueue(new MsgSendInfo(msg, null));
    }

    // add for csLoginMsg
    IEnumerator RealSendCSLoginMsg(PkgCS.CSPKG loginMsg, CSMsgDelegate callback)
    {      
        // flag
        WordSvrManager _wordSvrMgr = WordSvrManager.Instance;
        float startTime = Time.realtimeSinceStartup;
        float waitNetReadyTime = 10 * 2.2f; //2次请求的WC列表的耗时. 10秒为普通3G网络下请求一次5s超时*2次请求.
        bool isWordSvrsTimeout = false;

        // Waits one frame. After that, a connected handler gets the login package straight away
        // through AutoSendMsg, bypassing the queue and its IsOnline check; otherwise the package
        // goes through the normal queue.
        yield return 0.1f;

        if (isWordSvrsTimeout == false)
        {
            if (mGameServerHandler != null && mGameServerHandler.IsConnected())
            {
                AutoSendMsg(loginMsg, callback);
            }
            else
            {
                SendCSMsg(ref loginMsg, callback);
            }

        }

    }


    // add for csLoginMsg
    public void SendCSLoginMsg(ref PkgCS.CSPKG loginMsg, CSMsgDelegate callback)
    {
        // Copies the package into the coroutine, so the caller's ref variable is not changed by
        // the later send.
        StartCoroutine(RealSendCSLoginMsg(loginMsg, callback));
    }


    /// <summary>
    /// The slot is recorded before Send, so the SendTime used for the timeout is taken just before
    /// the bytes are written.
    /// </summary>
    void AutoSendMsg(PkgCS.CSPKG msg, CSMsgDelegate callback, bool enableWaitting = false)
    {
        SetMsgInfo(msg, callback, enableWaitting);
        Send(ref msg);
    }
   
    /// <summary>
    /// Capacity of the pack buffer and of CryptBuf, used as the writer limit on every pack.
    /// </summary>
    const int MAX_BUFSIZE = 66 * 1024;

    /// <summary>
    /// Static and shared by all instances; the encrypted framing in Send applies only while this is
    /// set, and ResetNetworkImpl clears it.
    /// </summary>
    public static bool bCryptProtocol = false;
    public static byte[] CryptKey = null;
    public static byte[] CryptBuf = null;

    void Send(ref PkgCS.CSPKG msg)
    {
        // Rewinds the writer to the start of the shared buffer, so each package packs from offset
        // 0.
        mTdrSendBufferWriter.set(ref sSendBufferArray, MAX_BUFSIZE);

        tsf4g_tdr_csharp.TdrError.ErrorType ret = msg.pack(ref mTdrSendBufferWriter);

        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            Debug.Break();
            throw new System.Exception(string.Format("msg id : {0}, tdr error : {1}", msg.stHead.dwCmd, tsf4g_tdr_csharp.TdrError.getErrorString(ret)));

        }

        // The packed package starts with its total length as a big-endian 32-bit integer, and that
        // value is read back here as the byte count to send.
        int buffLen = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(mTdrSendBufferWriter.getBeginPtr(), 0));

        //非压缩包重打包处理

        if(buffLen >1024)
        if(msg.stHead.dwCmd != 100)
        {
            PkgCS.CSPKG ccnMsg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_COMPRESSED_NTF);
            ccnMsg.stHead.dwSequenceId = msg.stHead.dwSequenceId;
            // The wrapper is a package of its own (BuildCSPKG constructs its stCSCompressedNtf),
            // so the request kept for a resend is left as it was; msg is the wrapper from here on.
            msg = ccnMsg;
            PkgCS.CSCompressedNtf ccn = msg.stBody.stCSCompressedNtf;

            // Compresses the already packed bytes of the original request into the wrapper's
            // buffer, and iCount records the compressed size. Because the wrapper copies the
            // sequence id, the reply still maps to the original request's slot.
            int cmprLeng = LZ4Sharp.LZ4.Compress(mTdrSendBufferWriter.getBeginPtr(), 0, buffLen, ccn.szBuff, 0);

            ccn.iCount = cmprLeng;

            // Rewinds the writer again so the wrapper overwrites the original packed bytes, which
            // LZ4 has already consumed.
            mTdrSendBufferWriter.set(ref sSendBufferArray, MAX_BUFSIZE );

            ret = msg.pack(ref mTdrSendBufferWriter);

            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                throw new System.Exception(string.Format("msg id : {0}, tdr error : {1}", msg.stHead.dwCmd, tsf4g_tdr_csharp.TdrError.getErrorString(ret)));
            }

            buffLen = IPAddress.NetworkToHostOrder(
                                    BitConverter.ToInt32(
                                        mTdrSendBufferWriter.getBeginPtr(),
                                        0));
        }

        //******************************压缩**************************************


        byte[] buff = null;
        int length = 0;
        if (bCryptProtocol)
        {
            if ( msg.stHead.dwCmd != 100 // CS_LOGIN_REQ
                && msg.stHead.dwCmd != 102 // ND_LOGIN_REQ
                && msg.stHead.dwCmd != 106 // CONN_LOGIN_REQ
                && msg.stHead.dwCmd != 104 // CHANLLGE_LOGIN
                && msg.stHead.dwCmd != 108 // EDU_LOGIN_REQ
                )
            {
                // Encrypts into CryptBuf. The result is then moved right by 4 bytes to make room
                // for a 2-byte big-endian total length and a 2-byte big-endian flag of 1. For
                // example, 200 encrypted bytes go out as 204 bytes with length field 204.
                TConndUtil.oi_symmetry_encrypt2(mTdrSendBufferWriter.getBeginPtr(), buffLen, CryptKey, CryptBuf, ref length);

                //修改所有加密过的数据包增加4个字节  来掩盖 数据包特征码
                Buffer.BlockCopy(CryptBuf, 0, CryptBuf, 4,  length);

                length += 4;

                short m_n16Len = System.Net.IPAddress.HostToNetworkOrder((short)length);
                byte[] bfLen = System.BitConverter.GetBytes(m_n16Len);

                Buffer.BlockCopy(bfLen, 0, CryptBuf, 0, 2);
                short bCryptNum = System.Net.IPAddress.HostToNetworkOrder((short)1);
                byte[] bfCrypt = System.BitConverter.GetBytes(bCryptNum);

                Buffer.BlockCopy(bfCrypt, 0, CryptBuf, 2, 2);
                buff = CryptBuf;
            }
            else
            {
                // Login commands go out unencrypted but with the same 4-byte framing: the length
                // includes the header and the flag is 0. For example, a 300-byte packed login
                // becomes 304 bytes on the wire.
                Buffer.BlockCopy(mTdrSendBufferWriter.getBeginPtr(), 0, CryptBuf, 4, mTdrSendBufferWriter.getUsedSize());
                length = mTdrSendBufferWriter.getUsedSize() + 4;

                short m_n16Len = System.Net.IPAddress.HostToNetworkOrder((short)length);
                byte[] bfLen = System.BitConverter.GetBytes(m_n16Len);
                Buffer.BlockCopy(bfLen, 0, CryptBuf, 0, 2);
                short m_n16Type = System.Net.IPAddress.HostToNetworkOrder((short)0);
                byte[] bfRam = System.BitConverter.GetBytes(m_n16Type);
                Buffer.BlockCopy(bfRam, 0, CryptBuf, 2, 2);
                buff = CryptBuf;
            }
           
            
        }
        else
        {
            // Without encryption, the packed bytes are sent as they are, with no extra header.
            buff = mTdrSendBufferWriter.getBeginPtr();
            length = buffLen;
        }

        if (length > 0)
        {
            // Assigned after packing, so it changes only the object and the log view, not the
            // bytes already in buff.
            msg.stHead.dwLen = (uint)buffLen;
            if (ssLogger.EnableCommonLog)
            {
                tsf4g_tdr_csharp.TdrVisualBuf visual = new tsf4g_tdr_csharp.TdrVisualBuf();
                ret = msg.visualize(ref visual, 0, '\n');
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    throw new System.Exception(tsf4g_tdr_csharp.TdrError.getErrorString(ret));
                }
                ssLogger.Log(">> SendMsg:    " + (PkgCS.CSCMDID)msg.stHead.dwCmd + "    [" + length + "] \n" + visual.getVisualBuf());
            }

            mGameServerHandler.Send(buff, length);
        }
    } 

    #endregion
    #region Update
    /// <summary>
    /// Order per frame: queued sends go out, then incoming packages are handled, then the handler
    /// updates. Timeouts are checked even when there is no handler.
    /// </summary>
    public void Update()
    {
        if (mGameServerHandler != null)
        {
            HandleMsgSendQueue();
            HandleRecvBytes();
            mGameServerHandler.Update();
        }

        HandleTimeOutMsg();
    }

    /// <summary>
    /// Queues each saved request again with its callback, but without the waiting popup; entries
    /// with a null package are skipped.
    /// </summary>
    void ResendMsg(MessageBox messgaeBox = null)
    {
        for (int i = 0; i < needResendMsg.Count; i++)
        {
            CSMsgHandler handler = needResendMsg[i];

            if(null == handler.Msg)
                continue;

            SendCSMsg(ref handler.Msg, handler.CallBack);
        }
    }

    /// <summary>
    /// Alternates the dialog choice: when retryTime goes from 0 to 1 the button resends the
    /// timed-out requests, and when it reaches 2 the button calls OnlineModule.ReConnect and the
    /// counter goes back to 0.
    /// </summary>
    void ProcessTimeOut()
    {
        retryTime++;

        if (retryTime < 2)
        {
            MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("网络错误"),
                ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("发送消息失败"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("重试"), ResendMsg, true);

        }
        else
        {
            retryTime = 0;
            //reconnect
            MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("网络错误"),
              ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("发送消息失败"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("重试"), Assets.Scripts.Common.Singleton<OnlineModule>.Instance().ReConnect, true);

        }
  
    }

    /// <summary>
    /// Scans all slots against the cutoff now minus ten seconds. needResendMsg is cleared only on
    /// the first hit of a pass, so it ends up holding exactly this pass's expired requests.
    /// HandleNetworkError then fails and clears every slot, so the same entries do not fire again
    /// on the next frame.
    /// </summary>
    void HandleTimeOutMsg()
    {
        bool errored = false;
        if (mMsgCallbackCount > 0)
        {
            float curTime = Time.realtimeSinceStartup;
            float timeOut = kSendTimeOutTime;

            curTime = curTime - timeOut;
            int i = 0;
            for (; i < kCSMsgCallArrayLength; i++)
            {
                MsgInfo info = mMsgInfoArray[i];
                if (info != null && info.Valid && (info.SendTime < curTime))
                {
                    if (!errored)
                    {
                        needResendMsg.Clear();
                        errored = true;
                    }

                    needResendMsg.Add(new CSMsgHandler(info.Msg, info.Callback));
                    ssLogger.LogError("time out msg: " + (PkgCS.CSCMDID)info.Msg.stHead.dwCmd + " dwSequenceId " + info.Msg.stHead.dwSequenceId );
                }
            }

            if (errored)
            {
                HandleNetworkError(CSMsgResult.MsgTimeOut, 0, true);

                ProcessTimeOut();
            }
        }
    }

    bool IsMsgImportant(PkgCS.CSPKG msg)
    {
        if (msg == null) return false;
        return false;
    }

    /// <summary>
    /// When the handler is shut down, a reconnect is requested only if no connect is in progress
    /// and WgPlatform has an AuthRet. When the handler is connected, the queue drains only while
    /// OnlineModule reports online. In every other case, entries stay queued.
    /// </summary>
    void HandleMsgSendQueue()
    {
        if (mCSMsgQueue.Count > 0 && !PauseMsgSend)
        {
            if (mGameServerHandler.IsShutDown())
            {
                //try reconnect if disconnected
                if (!IsConnecting && WgPlatform.Instance.AuthRet != null)
                {
                    Singleton<OnlineModule>.Instance().ConfirmReconnect();
                }
            }
            else if (mGameServerHandler.IsConnected())
            {
                if (Singleton<OnlineModule>.Instance().IsOnline)
                {
                    // PauseMsgSend is checked inside the loop as well, so a callback or send that
                    // sets it stops the drain part way through.
                    while (mCSMsgQueue.Count > 0 && !PauseMsgSend)
                    {
                        MsgSendInfo info = mCSMsgQueue.Dequeue();
                        AutoSendMsg(info.Msg, info.Callback, info.enableWaitting);
                    }
                }
            }
        }
    }

    
    /// <summary>
    /// Created once and passed by ref to every parse call, so no new delegate is built per package.
    /// </summary>
    TConndServerHandler.UnpackDelegate unpackDelegate = new TConndServerHandler.UnpackDelegate(ssProtocolUtility.UnpackCSPKG);
    
    void HandleRecvBytes()
    {
        for (int i = 0; i < MaxPkgPerFrame; ++i)
        {
            if (mGameServerHandler != null && !PauseMsgRecv)
            {
                // The parse may return null when no whole package is ready, and ProcessMsg ignores
                // null.
                PkgCS.CSPKG msg = mGameServerHandler.ParseProtocolData(ref unpackDelegate) as PkgCS.CSPKG;

                ProcessMsg(msg);
            }
        }
    }

    /// <summary>
    /// Sequence 0 marks a server notification, dispatched by command id through
    /// mServerNotificationMap without a try block. Any other sequence goes to the pending slot,
    /// which is cleared before its callback runs, so the callback can send a new request that
    /// reuses the same slot. Exceptions from slot callbacks are logged and not rethrown.
    /// </summary>
    public void ProcessMsg(PkgCS.CSPKG msg)
    {
        if (msg != null)
        {
            ssLogger.Log(">>ProcessMsg   " + (PkgCS.CSCMDID)msg.stHead.dwCmd);

            CSMsgDelegate callback = null;
            if (msg.stHead.dwSequenceId == 0)
            {
                callback = null;
                if (mServerNotificationMap.TryGetValue((CSCMDID)msg.stHead.dwCmd,out callback))
                {
                    callback(CSMsgResult.NoError, msg);
                }
            }
            else
            {
           
                MsgInfo info = GetMsgInfo(msg.stHead.dwSequenceId);

                if (info != null)
                {
                    if (info.enabelWaitting)
                        MenuPopUpWatting.Show(false);

                    callback = info.Callback;
                    ResetMsgInfo(info);

                    if (callback != null)
                    {
                        try
                        {
                            callback(CSMsgResult.NoError, msg);
                        }
                        catch (System.Exception e)
                        {
                            ssLogger.LogError(e.ToString());
                        }
                    }
                    return;
                }
            }
        }
    }
    #endregion

    #region Conenect&Close
    public bool IsConnected
    {
        get { return mGameServerHandler != null && mGameServerHandler.IsConnected(); }
    }
    public bool IsConnecting
    {
        get { return mBClientInConnectSvrStatus; }
    }
    /// <summary>
    /// Cancels any delayed reset first, so only the latest call takes effect. The delay is given in
    /// milliseconds, so a value of 500 schedules ResetNetworkImpl after 0.5 seconds.
    /// </summary>
    public void Reset(int delayInMS = 0)
    {
        ssLogger.Log("Reset = " + delayInMS);
        CancelInvoke("ResetNetworkImpl");
        if (delayInMS == 0)
            ResetNetworkImpl();
        else
            Invoke("ResetNetworkImpl", delayInMS / 1000.0f);
    }

    /// <summary>
    /// Clears every pending slot without calling its callback, drops queued sends, closes the
    /// handler and turns encryption off.
    /// </summary>
    void ResetNetworkImpl()
    {
        ssLogger.Log("ResetNetworkImpl");
        for (uint i = 0; i < kCSMsgCallArrayLength; ++i)
        {
            MsgInfo info = GetMsgInfo(i);
            ResetMsgInfo(info);
        }
        if (mCSMsgQueue != null)
            mCSMsgQueue.Clear();


        if (mGameServerHandler != null)
            mGameServerHandler.Close();
        bCryptProtocol = false;
    }

   
    /// <summary>
    /// Waits for the connect limiter. It then polls WordSvrManager.FastQQSvr for up to 22 seconds;
    /// yielding a float in a Unity coroutine waits one frame, so the poll runs once per frame. It
    /// connects with a 30-second limit. Failure reports code 999 when there is no address or no
    /// handler, and 1000 when the wait runs out.
    /// </summary>
    public IEnumerator RealConnectSvr(TConndSocketEventDelegate successDelegate)
    {
        #region Calc Request Length
        // expensive operation, preload the login package
        {
            Debug.LogWarning("......... msg body build  13w行代码 预加载  防雪崩 : ");
            PkgCS.CSPKG dummyPkg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_ACCOUNT_LOGIN_REQ);
            Debug.LogWarning("......... msg body build  13w行代码 预加载  防雪崩 : " + dummyPkg.stHead.dwCmd);
            dummyPkg = null;
        }
        #endregion

        {
            float waitTime = mConnectLimiter.LeftTime;
            if (waitTime > 0)
            {
                yield return new WaitForSeconds(waitTime);
            }
        }
        mConnectLimiter.Operate();

        // 修改防雪崩策略 有雪崩发生 成为抑制雪崩的实际手段
        WordSvrManager _wordSvrMgr = WordSvrManager.Instance;
        float startTime = Time.realtimeSinceStartup;
        float waitNetReadyTime = 10 * 2.2f; //2次请求的WC列表的耗时. 10秒为普通3G网络下请求一次5s超时*2次请求.
        bool isWordSvrsTimeout = false;
        
        // till UrlList is ready
        while (_wordSvrMgr.FastQQSvr == null && !isWordSvrsTimeout)
        {
            if (Time.realtimeSinceStartup - startTime < waitNetReadyTime)
                yield return 0.1f;
            else
                isWordSvrsTimeout = true;
        }

        // SS连接
        if (isWordSvrsTimeout == false)
        {
            OnlineModule onlModule = Singleton<OnlineModule>.Instance();

            UrlPort url = _wordSvrMgr.FastQQSvr;

            if (url != null)
            {
                if (mGameServerHandler != null)
                {
                    mGameServerHandler.Connect(url.url, url.port, successDelegate, GameServerSocketErrorCallBack, 30f);
                }
                else { GameServerSocketErrorCallBack(999); }
            }
            else { GameServerSocketErrorCallBack(999); }
        }
        else { GameServerSocketErrorCallBack(1000); } //处理逻辑帖GameServerSocketErrorCallBack()
    }

    /// <summary>
    /// A call made while a connect is in progress returns without using its delegate. With a live
    /// handler, the delegate runs at once. Otherwise a new handler is created, and a wrapper clears
    /// the stored delegate and the connecting flag before calling the caller's delegate, so that
    /// delegate can safely start another connect.
    /// </summary>
    public void ConnectServerOrCallDelegate(TConndSocketEventDelegate successDelegate)
    {
        TConndSocketEventDelegate fn = null;

        if(IsConnecting)
        {
            return;
        }

        if (mGameServerHandler == null || mGameServerHandler.IsShutDown())
        {
            mGameServerHandler = new TConndServerHandler();

            mConnectSvrSuccessDelegate = successDelegate;
            mNetworkActive = true;
            mBClientInConnectSvrStatus = true;//set flag
            ssLogger.Log("begin connect coroutine");
            if(fn == null)
                fn = () =>
            {//lambda call back 
                ssLogger.Log("Connect success");
                TConndSocketEventDelegate successTmpDelegate = mConnectSvrSuccessDelegate;
                mConnectSvrSuccessDelegate = null;
                mBClientInConnectSvrStatus = false;//set flag

                if (successTmpDelegate != null)
                {
                    successTmpDelegate();
                }
            };
            StartCoroutine(RealConnectSvr(fn));
        }
        else
        {
            if (successDelegate != null)
            {
                successDelegate();
            }
        }
    }


    /// <summary>
    /// Clears the connect state before HandleNetworkError, so the Reset it triggers and any
    /// reconnect started from the error handlers see no connect in progress.
    /// </summary>
    void GameServerSocketErrorCallBack(int errorCode)

    {
        mConnectSvrSuccessDelegate = null;
        if (null != NetErrorHandleExtent)
            NetErrorHandleExtent(errorCode);
        mBClientInConnectSvrStatus = false;//clear flag
        HandleNetworkError(CSMsgResult.NetworkError, errorCode, true);
    }

    bool mShowErrTips = false;
    bool mDisableErrTips = false;

    /// <summary>
    /// Both tip flags are cleared first, so only callbacks run during this call, through
    /// DefaultErrorHandler, decide whether the message is shown. Every pending slot and queued
    /// request is failed with a null package, and the call ends with Reset(0), which closes the
    /// connection.
    /// </summary>
    public void HandleNetworkError(CSMsgResult result, int errorCode = 0, bool showTips = true)
    {
        mShowErrTips = false;
        mDisableErrTips = false;

        bool hasImportantMsg = false;
        //msg in msgQueue
        for (uint i = 0; i < kCSMsgCallArrayLength; ++i)
        {
            MsgInfo info = GetMsgInfo(i);
            if (info != null && info.Callback != null)
            {
                if (info.enabelWaitting)
                    MenuPopUpWatting.Show(false);

                if (hasImportantMsg == false)
                {
                    info.Callback(result, null);
                    if(IsMsgImportant(info.Msg))
                        hasImportantMsg = true;
                }
                ResetMsgInfo(info);
            }
        }

        //msg not in msgQueue
        while (mCSMsgQueue.Count > 0)
        {
            MsgSendInfo info = mCSMsgQueue.Dequeue();
            if (hasImportantMsg == false && info.Callback != null)
            {
                info.Callback(result, null);
                if (IsMsgImportant(info.Msg))
                    hasImportantMsg = true;
            }
        }

        string message = string.Empty;

        switch (result)
        {
            case CSMsgResult.MsgTimeOut:
                message = Localization.Get("MsgTimeOut");
                break;
            case CSMsgResult.NetworkError:
                ConnectError(errorCode);
                break;
            case CSMsgResult.InternalError:
                ConnectError(errorCode);
                message = Localization.Get("InternalError");
                break;
        }

        ssLogger.LogError(" HandleNetworkError result = " + result);

        if (showTips && mNetworkActive && mShowErrTips && !string.IsNullOrEmpty(message))
        {
            ssLogger.Log("Network Error: " + message);
        }
        else
        {
            ssLogger.Log("ignore display network dialog:" + mNetworkActive + " " + mShowErrTips + " errorCode = " + errorCode);
        }

        Reset(0);
    }

    /// <summary>
    /// Called from failure callbacks during HandleNetworkError: true asks for the error tip unless
    /// a callback has already passed false in the same error, which wins for the rest of that call.
    /// </summary>
    public void DefaultErrorHandler(bool showDefaultErrMsg = true)
    {
        if (showDefaultErrMsg)
        {
            if(!mDisableErrTips)
                mShowErrTips = true;
        }
        else
        {
            mDisableErrTips = true;
        }
    }
   

    #endregion
    #region NetworkStatistics
    /// <summary>
    /// Fourteen daily buckets, with index 13 (mCursor) for the current day. TotalLastWeek sums
    /// indices 0–6 and TotalThisWeek sums 7–13, in both cases from the LAN totals only.
    /// </summary>
    public const int mSaveDay = 14;
    const int mCursor = 13;
    int[] mHistoryStatisticsCDN = new int[mSaveDay];
    int[] mHistoryStatisticsLAN = new int[mSaveDay];
    int[] mStatisticsDate = new int[mSaveDay];

    /// <summary>
    /// Largest single-day total seen, raised in TrafficStatistic and never lowered there.
    /// </summary>
    int mMaxFlowOnceDayCDN = 0;
    int mMaxFlowOnceDayLAN = 0;
    public int TotalLastWeek
    {
        get
        {
            int ToDay = 0;
            for (int i = 0; i < 7; i++)
            {
                ToDay+=mHistoryStatisticsLAN[i];
            }
            return ToDay;
        }
    }
     public int TotalThisWeek
    {
        get
        {
            int ToDay = 0;
            for (int i = 7; i < mSaveDay; i++)
            {
                ToDay += mHistoryStatisticsLAN[i];
            }
            return ToDay;
        }
    }
     public int MaxFlowOnceDay
     {
         get
         {
             return mMaxFlowOnceDayLAN;
         }
     }

     /// <summary>
     /// Zeroes the byte totals, but keeps the day labels and the maxima, and saves the result right
     /// away.
     /// </summary>
     public void ResetTrafficStatistics()
     {
         if (mGameServerHandler != null)
         mGameServerHandler.ResetStatistics();
         for (int i = 0; i < mSaveDay; i++)
         {
             mHistoryStatisticsCDN[i] = 0;
             mHistoryStatisticsLAN[i] = 0;
         }
         SaveTrafficStatistics();
     }

     void SaveTrafficStatistics()
     {
         for (int i = 0; i < mSaveDay; i++)
         {
             PlayerPrefs.SetInt("KeyBytesStatisticsCDN" + i, mHistoryStatisticsCDN[i]);
             PlayerPrefs.SetInt("KeyBytesStatisticsLAN" + i, mHistoryStatisticsLAN[i]);
             PlayerPrefs.SetInt("KeyStatisticsDate" + i, mStatisticsDate[i]);
         }
         PlayerPrefs.Save();
     }

     /// <summary>
     /// On first run (no TrafficDay stored), fills the day labels so that index i holds the day of
     /// month (13 − i) days back. When the stored day of month differs from today, shifts all
     /// buckets left by one slot and zeroes today's. Either way, today's label and TrafficDay are
     /// then set to today.
     /// </summary>
     void ReadTrafficStatistics()
     {
         int i = 0;
         for (; i < mSaveDay; i++)
         {
             mHistoryStatisticsCDN[i] = PlayerPrefs.GetInt("KeyBytesStatisticsCDN" + i);
             mHistoryStatisticsLAN[i] = PlayerPrefs.GetInt("KeyBytesStatisticsLAN" + i);
             mStatisticsDate[i] = PlayerPrefs.GetInt("KeyStatisticsDate" + i);
         }

         int lastStatisticsDay = PlayerPrefs.GetInt("TrafficDay");
         if (lastStatisticsDay != 0)
         {
             if (lastStatisticsDay != DateTime.Now.Day)
             {
                 i = 0;
                 for (; i < mCursor; i++)
                 {
                     mHistoryStatisticsCDN[i] = mHistoryStatisticsCDN[i + 1];
                     mHistoryStatisticsLAN[i] = mHistoryStatisticsLAN[i + 1];
                     mStatisticsDate[i] = mStatisticsDate[i + 1];
                 }
                 mHistoryStatisticsCDN[mCursor] = 0;
                 mHistoryStatisticsLAN[mCursor] = 0;
             }
         }
         else
         {
             i = 0;
             for (; i < mSaveDay; i++)
             {
                 mStatisticsDate[i] = DateTime.Now.AddDays(i - (mSaveDay - 1)).Day;
             }
         }
         PlayerPrefs.SetInt("TrafficDay", DateTime.Now.Day);
         mStatisticsDate[mCursor] = DateTime.Now.Day;
     }

     /// <summary>
     /// Adds to today's bucket for the current connection kind; when neither carrier data nor LAN
     /// is reachable, nothing is counted.
     /// </summary>
     public void AddNetworkStatistic(int sendInByte, int recvInByte)
     {
         if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
             mHistoryStatisticsCDN[mCursor] += sendInByte + recvInByte;
         else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
             mHistoryStatisticsLAN[mCursor] += sendInByte + recvInByte;
     }
     
     /// <summary>
     /// Moves the handler's byte counters into today's bucket and resets them, so the same bytes
     /// are not added twice. It also raises the per-day maxima and saves everything, even when
     /// there is no handler.
     /// </summary>
     public void TrafficStatistic()
    {
        if (mGameServerHandler != null)
        {
            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                mHistoryStatisticsCDN[mCursor] += mGameServerHandler.GetStatistics(NetworkReachability.ReachableViaCarrierDataNetwork);
            }
            else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                mHistoryStatisticsLAN[mCursor] += mGameServerHandler.GetStatistics(NetworkReachability.ReachableViaLocalAreaNetwork);
            }

            for (int i = 0; i < mSaveDay; i++)
            {
                mMaxFlowOnceDayCDN = mHistoryStatisticsCDN[i] > mMaxFlowOnceDayCDN ? mHistoryStatisticsCDN[i] : mMaxFlowOnceDayCDN;
                mMaxFlowOnceDayLAN = mHistoryStatisticsLAN[i] > mMaxFlowOnceDayLAN ? mHistoryStatisticsLAN[i] : mMaxFlowOnceDayLAN;
            }
            mGameServerHandler.ResetStatistics();
        }
        SaveTrafficStatistics();
    }
    #endregion

     /// <summary>
     /// Closes the connection and drops pending callbacks without calling them.
     /// </summary>
     void OnDestroy()
     {
         ResetNetworkImpl();
     }
     /// <summary>
     /// Reads the LAN history only; index runs 0–13, with 13 for today.
     /// </summary>
     public int GetTraffic(int index)
     {
         return mHistoryStatisticsLAN[index];
     }
     public int GetTrafficDate(int index)
     {
         return mStatisticsDate[index];
     }

     /// <summary>
     /// One callback per command id, used only for sequence-0 packages in ProcessMsg.
     /// </summary>
     Dictionary<CSCMDID, CSMsgDelegate> mServerNotificationMap = new Dictionary<CSCMDID, CSMsgDelegate>();
     public void RegisterServerNotification(CSCMDID msgId, CSMsgDelegate callback)
     {
         // A second registration for the same id replaces the first.
         mServerNotificationMap[msgId] = callback;
     }

     /// <summary>
     /// Removes the entry for the id whatever callback is passed in.
     /// </summary>
     public void UnRegisterServerNotification(CSCMDID msgId, CSMsgDelegate callback)
     {
         if (mServerNotificationMap.ContainsKey(msgId))
         {
             mServerNotificationMap.Remove(msgId);
         }
     }

    /// <summary>
    /// Queue entry holding a package, its callback and the popup flag until HandleMsgSendQueue
    /// sends it.
    /// </summary>
    private struct MsgSendInfo
    {
        private bool _enabelWaitting;//小菊花等待
        public MsgSendInfo(PkgCS.CSPKG msg, CSMsgDelegate callback, bool waitting = false)
        {
            Msg = msg;
            Callback = callback;
            _enabelWaitting = waitting;
        }
        public bool enableWaitting { get { return _enabelWaitting;} }

        public PkgCS.CSPKG Msg;
        public CSMsgDelegate Callback;
    }
    
    /// <summary>
    /// Reusable slot object: SetMsgInfo allocates it once per index and afterwards refills it with
    /// Set. Valid marks a request awaiting its reply, and SendTime uses realtimeSinceStartup, which
    /// keeps counting when Time.timeScale changes.
    /// </summary>
    class MsgInfo
    {
        public MsgInfo(PkgCS.CSPKG msg, CSMsgDelegate callback, bool waitting = false)
        {
            mMsg = msg;
            mCallBack = callback;
            mSentTime = Time.realtimeSinceStartup;
            mValid = true;
            _enabelWaitting = waitting;
        }

        public bool enabelWaitting { get { return _enabelWaitting; } }

        private bool _enabelWaitting = false;
        public void Set(PkgCS.CSPKG msg, CSMsgDelegate callback, bool waitting)
        {
            mMsg = msg;
            mCallBack = callback;
            mSentTime = Time.realtimeSinceStartup;

            _enabelWaitting = waitting;
       
            mValid = true;
        }

        /// <summary>
        /// Clears the package and callback, so the slot no longer holds references to them once it
        /// is no longer pending. The popup flag is left as it was, but Set overwrites it before the
        /// next use.
        /// </summary>
        public void Reset()
        {
            mMsg = null;
            mCallBack = null;
            mSentTime = 0;
            mValid = false;
        }
        
        public bool Valid
        {
            get { return mValid; }
        }
        
        public PkgCS.CSPKG Msg
        {
            get { return mMsg; }
        }
        
        public CSMsgDelegate Callback
        {
            get { return mCallBack; }
        }
        
        public float SendTime
        {
            get { return mSentTime; }
        }
        
        bool mValid;
        PkgCS.CSPKG mMsg;
        CSMsgDelegate mCallBack;
        float mSentTime;
    }
}
