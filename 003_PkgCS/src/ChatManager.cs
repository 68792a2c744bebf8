/*
 * Every message passes through AddChatData, whether it was pushed live (RecvChatMsg), fetched
 * (AddChannelChatDatas) or loaded from disk (LoadChatMsg). AddChatData files it under its channel,
 * skips repeats by chat index, marks it read or unread, updates the whisper contact and the
 * speaker slot, then raises ChatAddDelg. Read state is kept two ways: a flag on each message, and
 * a flag per channel that only new messages from others set. Server requests go through SSNetwork,
 * and their callbacks update contacts, online states or counters. LoadChatMsg empties the held
 * messages, contacts and unread flags before reading, and reads nothing without the login open id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Assets.Scripts.Common;
using LitJson;
using PkgCS;

/// <summary>
/// Holds the chat messages of the world, guild and whisper channels, the whisper contacts and
/// their online state; sends and fetches messages and keeps a local copy per account.
/// </summary>
public class ChatManager
{
    /// <summary>
    /// isNew is true for live pushes and false for fetched or loaded messages.
    /// </summary>
    public delegate void ChatAddDelegate(ChatData data, bool isNew);

    public ChatAddDelegate ChatAddDelg;
    public Action RecvMoreChatDatas;
    public Action NotReadStateRefresh;
    public Action SpeakerDataRefresh;

    /// <summary>
    /// The channel the chat form shows; ChatToSomeOne switches it to whispers.
    /// </summary>
    public CHAT_TYPE ShowType = CHAT_TYPE.CHAT_TYPE_WORLD;
    /// <summary>
    /// Server seconds of the last online-state reply, stamped from HeartBeat.
    /// </summary>
    public ulong LastUpdataContactTime;
    public ushort RemainWorldChatCnt;

    /// <summary>
    /// Messages per channel in the order they were added; RequestChatDatas continues from the last
    /// one's index.
    /// </summary>
    private readonly Dictionary<CHAT_TYPE, List<UIChatData>> _chats = new Dictionary<CHAT_TYPE, List<UIChatData>>();
    /// <summary>
    /// Set to true by a new message from someone else, set to false by ChannelMsgReaded; a channel
    /// with no entry counts as read.
    /// </summary>
    private readonly Dictionary<CHAT_TYPE, bool> _notRead = new Dictionary<CHAT_TYPE, bool>();
    private readonly Dictionary<string, UIContactData> _contacts = new Dictionary<string, UIContactData>();
    /// <summary>
    /// Last known state per open id; an id never answered counts as offline.
    /// </summary>
    private readonly Dictionary<string, OnlineStateType> _online = new Dictionary<string, OnlineStateType>();
    /// <summary>
    /// The latest message flagged as speaker, whether it was new or loaded.
    /// </summary>
    private UIChatData _speaker;

    private static string MyId
    {
        // The login open id; when it is empty, SaveChatMsg and LoadChatMsg skip the file.
        get { return MonoSingleton<SSNetwork>.Instance().LoginOpenID; }
    }

    /// <summary>
    /// Creates the list on first use, so every caller gets the same live list for a channel.
    /// </summary>
    private List<UIChatData> Channel(CHAT_TYPE type)
    {
        List<UIChatData> list;
        if (!_chats.TryGetValue(type, out list))
        {
            list = new List<UIChatData>();
            _chats[type] = list;
        }
        return list;
    }

    /// <summary>
    /// The other side of a whisper: the sender, or the addressee when the sender is this account.
    /// </summary>
    private static string PeerId(ChatData data)
    {
        string sender = StringUtility.UTF8BytesToString(data.szSenderId);
        // Example: sender is this account, addressee is B, so the result is B; sender is A, so the
        // result is A.
        return sender == MyId ? StringUtility.UTF8BytesToString(data.szAddresseeId) : sender;
    }

    private UIContactData Contact(string openId)
    {
        UIContactData contact;
        if (!_contacts.TryGetValue(openId, out contact))
        {
            contact = new UIContactData { OpenId = openId };
            _contacts[openId] = contact;
        }
        return contact;
    }

    private void AddChatData(ChatData data, bool isNew)
    {
        CHAT_TYPE type = (CHAT_TYPE)data.bChatType;
        List<UIChatData> list = Channel(type);
        // Index 0 is never checked for repeats, so messages with index 0 are always added; the
        // check is a linear scan of the channel.
        if (data.dwChatIndex != 0 && list.Exists(c => c.chatData.dwChatIndex == data.dwChatIndex))
            return;
        bool mine = StringUtility.UTF8BytesToString(data.szSenderId) == MyId;
        // A message counts as read when it is this account's own or when it was fetched or loaded.
        UIChatData ui = new UIChatData(data, mine || !isNew);
        list.Add(ui);
        if (isNew && !mine)
            _notRead[type] = true;

        if (type == CHAT_TYPE.CHAT_TYPE_WHISPER)
        {
            UIContactData contact = Contact(PeerId(data));
            // The sender fields of an own message describe this account, so only a message from
            // the peer updates the contact's name, level and portrait.
            if (!mine)
            {
                contact.NickName = StringUtility.UTF8BytesToString(data.szSenderNickname);
                contact.Level = data.dwSenderLevel;
                contact.HeadUrl = StringUtility.UTF8BytesToString(data.szPotraitURL);
            }
            // Goes through GetChatContent, so a shared fight log shows as "attacker VS defender"
            // instead of its JSON.
            contact.LastChatContant = GetChatContent(data);
            contact.LastChatTime = data.ullTime;
        }

        if (data.bIsSpeaker != 0)
        {
            _speaker = ui;
            if (isNew && SpeakerDataRefresh != null)
                SpeakerDataRefresh();
        }
        // Raised for every message added, loaded ones too, but not for a skipped repeat.
        if (ChatAddDelg != null)
            ChatAddDelg(data, isNew);
    }

    public void RecvChatMsg(CSMsgResult result, CSPKG msg)
    {
        // Success has the same value as NoError.
        if (result != CSMsgResult.Success || msg == null)
            return;
        AddChatData(msg.stBody.stCSChatMsgNtf.stChatData, true);
    }

    public void WorldChatCntMsg(CSMsgResult result, CSPKG msg)
    {
        if (result != CSMsgResult.Success || msg == null)
            return;
        RemainWorldChatCnt = msg.stBody.stCSWorldChatCntChangeNtf.wRemainWorldChatCnt;
    }

    /// <summary>
    /// Messages fetched by RequestChatDatas: added as already read, then the views refresh once.
    /// </summary>
    public void AddChannelChatDatas(CSMsgResult result, CSPKG msg)
    {
        if (result != CSMsgResult.Success || msg == null)
            return;
        CSGetChatMsgNtf ntf = msg.stBody.stCSGetChatMsgNtf;
        for (int i = 0; i < ntf.bCnt; i++)
            AddChatData(ntf.astChatData[i], false);
        if (RecvMoreChatDatas != null)
            RecvMoreChatDatas();
    }

    /// <summary>
    /// Asks for the messages of a channel after the last one held; they come back in CS_GET_CHAT_NTF.
    /// </summary>
    public void RequestChatDatas(CHAT_TYPE type, Action callBack = null)
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_GET_CHAT_REQ);
        CSGetChatMsgReq req = msg.stBody.stCSGetChatMsgReq;
        req.bChatType = (byte)type;
        List<UIChatData> list = Channel(type);
        // Asks from the last held index, or from 0 when the channel is empty; the messages arrive
        // through AddChannelChatDatas, and callBack only reports that the request succeeded.
        req.dwIndex = list.Count > 0 ? list[list.Count - 1].chatData.dwChatIndex : 0;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, (CSMsgResult result, CSPKG rsMsg) =>
        {
            if (result == CSMsgResult.Success && callBack != null)
                callBack();
        });
    }

    public void RequestSendChatInfo(string content, CHAT_TYPE type, string fileName = null, string openId = "", bool isSpeaker = false, int audioTime = 0)
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_SEND_CHAT_REQ);
        ChatData data = msg.stBody.stCSSendChatMsgReq.stChatData;
        data.bChatType = (byte)type;
        data.szSenderId = StringUtility.StringToUTF8Bytes(MyId);
        // A null openId or content is sent as an empty string.
        data.szAddresseeId = StringUtility.StringToUTF8Bytes(openId ?? "");
        data.bIsSpeaker = (byte)(isSpeaker ? 1 : 0);
        // audioTime is cast to a byte, so only 0 to 255 keep their value.
        data.bAudioTime = (byte)audioTime;
        data.szContentMsg = StringUtility.StringToUTF8Bytes(content ?? "");
        data.szAudioFileName = StringUtility.StringToUTF8Bytes(fileName ?? "");
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, (CSMsgResult result, CSPKG rsMsg) =>
        {
            // A transport failure reports the result alone; a nonzero server result code is passed
            // along with it.
            if (result != CSMsgResult.Success || rsMsg == null)
                MonoSingleton<SSNetwork>.Instance().HandleNetworkError(result);
            else if (rsMsg.stBody.stCSSendChatMsgRes.chIResult != 0)
                MonoSingleton<SSNetwork>.Instance().HandleNetworkError(result, rsMsg.stBody.stCSSendChatMsgRes.chIResult);
        });
    }

    /// <summary>
    /// Asks the online state of every whisper contact (and of openId, when given), at most 30.
    /// </summary>
    public void RequestContactIsOnline(string openId, Action callBack)
    {
        // The keys are copied into a list before openId is added, so the contacts map is not
        // changed by the request.
        List<string> ids = new List<string>(_contacts.Keys);
        if (!string.IsNullOrEmpty(openId) && !ids.Contains(openId))
            ids.Add(openId);
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_GET_MEMBER_STATE_REQ);
        CSMemberStateReq req = msg.stBody.stCSMemberStateReq;
        // The count is capped at the request array's length; openId is added last, so with more
        // ids than slots it is the first to be left out.
        req.bCnt = (byte)Math.Min(ids.Count, req.astMember.Length);
        for (int i = 0; i < req.bCnt; i++)
            req.astMember[i].szOpenId = StringUtility.StringToUTF8Bytes(ids[i]);
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, (CSMsgResult result, CSPKG rsMsg) =>
        {
            if (result != CSMsgResult.Success || rsMsg == null)
                return;
            CSMemberStateRes res = rsMsg.stBody.stCSMemberStateRes;
            for (int i = 0; i < res.bCnt; i++)
            {
                string id = StringUtility.UTF8BytesToString(res.astMember[i].stMemberInfo.szOpenId);
                // Any nonzero status counts as online.
                _online[id] = res.astMember[i].bStatus != 0 ? OnlineStateType.state_Online : OnlineStateType.state_Offline;
            }
            LastUpdataContactTime = HeartBeat.Instance.CurrentServerSec;
            if (callBack != null)
                callBack();
        });
    }

    /// <summary>
    /// Blacklists a player; once the server agrees, the whispers with that player are dropped.
    /// </summary>
    public void RequestAddBlackInfo(string openId)
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_ADDBLACK_REQ);
        msg.stBody.stCSAddBlackReq.szOpenId = StringUtility.StringToUTF8Bytes(openId);
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, (CSMsgResult result, CSPKG rsMsg) =>
        {
            if (result != CSMsgResult.Success || rsMsg == null)
                return;
            // The contact and every whisper with that peer are removed; the whisper channel's
            // unread flag is left as it was.
            _contacts.Remove(openId);
            Channel(CHAT_TYPE.CHAT_TYPE_WHISPER).RemoveAll(c => PeerId(c.chatData) == openId);
            if (RecvMoreChatDatas != null)
                RecvMoreChatDatas();
        });
    }

    /// <summary>
    /// Opens the whisper channel of the chat form on the given player.
    /// </summary>
    public void ChatToSomeOne(string openId, string nickName, uint level, string headUrl)
    {
        UIContactData contact = Contact(openId);
        contact.NickName = nickName;
        contact.Level = level;
        contact.HeadUrl = headUrl;
        ShowType = CHAT_TYPE.CHAT_TYPE_WHISPER;
        // Instance is checked again after the push, so the whisper opens only if the form exists
        // by then.
        if (ChatForm.Instance == null)
            MonoSingleton<FormManager>.Instance().PushForm("ChatForm", true);
        if (ChatForm.Instance != null)
            ChatForm.Instance.ChatToSomeOne(openId, nickName, level, headUrl);
    }

    public List<UIChatData> GetChatDatasByType(CHAT_TYPE type)
    {
        return Channel(type);
    }

    public List<UIChatData> GetChatDataByOpenId(string openId)
    {
        // FindAll returns a new list, so changing it does not change the channel.
        return Channel(CHAT_TYPE.CHAT_TYPE_WHISPER).FindAll(c => PeerId(c.chatData) == openId);
    }

    public UIChatData GetLastChatData(CHAT_TYPE type)
    {
        List<UIChatData> list = Channel(type);
        // Null when the channel has no message.
        return list.Count > 0 ? list[list.Count - 1] : null;
    }

    public UIChatData GetSpeakerData()
    {
        return _speaker;
    }

    /// <summary>
    /// The whisper contacts; those not talked with yet (added by ChatToSomeOne) only with
    /// withTarget. Sorted by sort, latest chat first.
    /// </summary>
    public List<UIContactData> GetContactData(bool withTarget, bool sort)
    {
        List<UIContactData> list = new List<UIContactData>();
        foreach (UIContactData contact in _contacts.Values)
        {
            // LastChatTime 0 marks a contact that has no message yet, such as one added by
            // ChatToSomeOne.
            if (withTarget || contact.LastChatTime != 0)
                list.Add(contact);
        }
        if (sort)
            list.Sort((a, b) => b.LastChatTime.CompareTo(a.LastChatTime));
        return list;
    }

    public OnlineStateType GetOnlineStateById(string openId)
    {
        OnlineStateType state;
        return _online.TryGetValue(openId, out state) ? state : OnlineStateType.state_Offline;
    }

    public bool IsWisperMsgNotReaded(string openId)
    {
        return Channel(CHAT_TYPE.CHAT_TYPE_WHISPER).Exists(c => !c.isRead && PeerId(c.chatData) == openId);
    }

    public bool GetChannelDataHaveNotRead(CHAT_TYPE type)
    {
        bool notRead;
        return _notRead.TryGetValue(type, out notRead) && notRead;
    }

    public void ChannelMsgReaded(CHAT_TYPE type)
    {
        _notRead[type] = false;
    }

    /// <summary>
    /// A shared fight log travels as the JSON of a FightLogShareData; any other text gives null.
    /// </summary>
    public FightLogShareData GetShareData(ChatData data)
    {
        string content = StringUtility.UTF8BytesToString(data.szContentMsg);
        // The cheap checks come before the JSON parse: the text must start with "{" and contain
        // "FindUID".
        if (string.IsNullOrEmpty(content) || !content.StartsWith("{") || !content.Contains("FindUID"))
            return null;
        try
        {
            return JsonMapper.ToObject<FightLogShareData>(content);
        }
        catch (Exception)
        {
            return null;
        }
    }

    public string GetChatContent(ChatData data)
    {
        FightLogShareData share = GetShareData(data);
        if (share != null)
            return share.NameOfAtk + " VS " + share.NameOfDef;
        return StringUtility.UTF8BytesToString(data.szContentMsg);
    }

    private static string SavePath
    {
        get { return SingleObj<FileHelper>.Inst.GetChatFilePath(); }
    }

    /// <summary>
    /// Writes every message held, each as its length and its TDR encoding.
    /// </summary>
    public void SaveChatMsg()
    {
        if (string.IsNullOrEmpty(MyId))
            return;
        using (BinaryWriter writer = new BinaryWriter(File.Create(SavePath)))
        {
            // Each message is packed into one 8192-byte buffer; a message that fails to pack is
            // skipped and not written.
            byte[] buffer = new byte[8192];
            // Channels are written in dictionary order; on load each message goes back to its
            // channel by its own bChatType.
            foreach (List<UIChatData> list in _chats.Values)
            {
                foreach (UIChatData chat in list)
                {
                    int used = 0;
                    if (chat.chatData.pack(ref buffer, buffer.Length, ref used, 0) != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                        continue;
                    // Record layout is a 4-byte length followed by that many TDR bytes;
                    // LoadChatMsg reads it in the same order.
                    writer.Write(used);
                    writer.Write(buffer, 0, used);
                }
            }
        }
    }

    /// <summary>
    /// Reads back what SaveChatMsg wrote for this account; the messages count as read.
    /// </summary>
    public void LoadChatMsg()
    {
        // Online states and RemainWorldChatCnt are not cleared here.
        _chats.Clear();
        _contacts.Clear();
        _notRead.Clear();
        _speaker = null;
        if (string.IsNullOrEmpty(MyId) || !File.Exists(SavePath))
            return;
        using (BinaryReader reader = new BinaryReader(File.OpenRead(SavePath)))
        {
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                // Reads the length, then that many bytes; a record that fails to unpack is skipped
                // and reading goes on.
                byte[] bytes = reader.ReadBytes(reader.ReadInt32());
                ChatData data = new ChatData();
                int used = 0;
                if (data.unpack(ref bytes, bytes.Length, ref used, 0) == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                    AddChatData(data, false);
            }
        }
    }
}
