/*
 * Runs the chat window, which shows the world, guild and whisper channels, sends typed or recorded
 * voice messages and offers a popup button for copy or paste. Awake wires every button to a
 * handler and fills the channel-to-button map. OnOpen registers the instance, applies
 * ChatManager's ShowType channel and starts polling the contacts' online state, while OnEnable and
 * OnDisable attach RefreshChat and RefreshChatContent to ChatManager events. Switching channel
 * runs ChannelChanged for the layout before m_CurrentChatType changes, then RefreshChatContent
 * reloads the message table and scrolls it to the end. A voice message goes through StartRecord, a
 * per-frame countdown in Update, StopRecord, and finally VoiceRusult, which converts, uploads and
 * sends the audio.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.UI;
using PkgCS;
using UnityEngine;
using Assets.Scripts.Common;
using Object = UnityEngine.Object;

public class ChatForm : Form
{
    /// <summary>
    /// Set in OnOpen and cleared in OnClose, so Instance is null whenever the form is closed.
    /// </summary>
    private static ChatForm mInstance;

    public static ChatForm Instance
    {
        get { return mInstance; }
    }

    private void OnEnable()
    {
        // These subscriptions are undone one for one in OnDisable, so ChatManager calls these
        // handlers only while the component is enabled.
        SingleObj<ChatManager>.Inst.ChatAddDelg += RefreshChat;
        SingleObj<ChatManager>.Inst.RecvMoreChatDatas += RefreshChatContent;
    }

    private void OnDisable()
    {
        SingleObj<ChatManager>.Inst.ChatAddDelg -= RefreshChat;
        SingleObj<ChatManager>.Inst.RecvMoreChatDatas -= RefreshChatContent;
    }

    public UIItemTable ChatTable
    {
        get { return mItemTable; }
    }
    
    /// <summary>
    /// Exactly one of the two guild buttons has an active collider. With GangId 0 only
    /// btn_GuildEnable takes clicks, which shows a message instead of switching channel.
    /// </summary>
    private void RefreshGuildBtn()
    {
        bool bGuild = GangInfo.GangId != 0;
        btn_GuildChat.GetComponent<BoxCollider>().enabled = bGuild;
        btn_GuildEnable.GetComponent<BoxCollider>().enabled = !bGuild;
    }

    /// <summary>
    /// One popup button serves both modes, and its GameObject name is the mode flag that
    /// OnCopyOrPasteClick compares. The text is kept here until the click copies it.
    /// </summary>
    public void ShowCopy(Vector3 position, string content)
    {             
        btn_copy.SetActive(true);
        btn_copy.transform.position = position;
        btn_copy.name = StringCopy;
        CopyContent = content;

        btn_copy.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("复制");
    }

    private void OnInputClick(GameObject btn)
    {

    }

    /// <summary>
    /// The mode is read back from the button's name: copy puts CopyContent on the clipboard and
    /// shows a tip, and paste replaces the whole input value. Either way the popup hides
    /// afterwards.
    /// </summary>
    private void OnCopyOrPasteClick(GameObject btn)
    {
        if (btn_copy.name.Equals(StringCopy)) {
            MonoSingleton<ChatVoiceHelper>.Instance().CopyText(CopyContent);
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("已复制到剪切板"), null);
        } else if (btn_copy.name.Equals(StringPaste)) {            
            string pasteStr = MonoSingleton<ChatVoiceHelper>.Instance().GetPasteText();
            m_input.value = pasteStr;
        }
        btn_copy.SetActive(false);
    }

    private void OnCopyOrPastePress(GameObject btn, bool pressed)
    {
        // CopyPressed lets Update tell a mouse-down on the popup itself from one elsewhere, so
        // pressing the popup does not close it before its click fires.
        if (pressed) CopyPressed = true;
        else CopyPressed = false;
    }

    private void Awake()
    {        
        UIEventListener.Get(m_SendBtn).onClick = SentClick;
        UIEventListener.Get(btn_back).onClick = GoBackClick;

        UIEventListener.Get(btn_WorldChat).onClick = WorldChatClick;
        UIEventListener.Get(btn_GuildChat).onClick = GuildChatClick;
        UIEventListener.Get(btn_WhisperChat).onClick = WhisperChatClick;
        UIEventListener.Get(btn_GuildEnable).onClick = GuildUnEnableClick;
        UIEventListener.Get(btn_Voice).onClick = OnVoiceClick;
        UIEventListener.Get(btn_lbl).onClick = OnLabClick;
        UIEventListener.Get(btn_speaker).onClick = OnSpeakerClick;

        UIEventListener.Get(btn_Record).onPress = OnVoicePress;
        UIEventListener.Get(btn_Record).onDragOut = OnDragOut;
        UIEventListener.Get(btn_Record).onDragOver = OnDragOver;
        UIEventListener.Get(btn_refresh).onClick = OnRefreshClick;

        UIEventListener.Get(btn_copy).onClick = OnCopyOrPasteClick;
        UIEventListener.Get(btn_copy).onPress = OnCopyOrPastePress;
        UIEventListener.Get(m_input.gameObject).onClick = OnInputClick;
        
        // SetBtnDo, RefreshChannelType and RefreshChat look up channel buttons through btns, so it
        // must be filled before any of them runs.
        btns[CHAT_TYPE.CHAT_TYPE_WORLD] = btn_WorldChat;
        btns[CHAT_TYPE.CHAT_TYPE_GUILD] = btn_GuildChat;
        btns[CHAT_TYPE.CHAT_TYPE_WHISPER] = btn_WhisperChat;
        
        mItemTable.m_template = obj_temp;
        mContactsGrid.m_template = mContactsTemp;
        // The contact grid selects a slot by itself and reports every selection to OnSelected.
        mContactsGrid.AutoSelect = true;
        mContactsGrid._OnSelect = OnSelected;
    }

    private void OnRefreshClick(GameObject btn)
    {
        // Only world and guild data is requested here. The null callback means new data comes back
        // through the RecvMoreChatDatas event, which calls RefreshChatContent.
        if (m_CurrentChatType != CHAT_TYPE.CHAT_TYPE_WHISPER)
        {
            SingleObj<ChatManager>.Inst.RequestChatDatas(m_CurrentChatType, null);            
        }
    }

    private void OnVoiceClick(GameObject btn)
    {
        // Leaving voice mode goes to speaker mode in the world channel and to plain text mode in
        // any other channel.
        if (m_CurrentChatType == CHAT_TYPE.CHAT_TYPE_WORLD)
            mCurrentInputType = InputType.inputType_specker;
        else
            mCurrentInputType = InputType.InputType_lable;
        refreshInputUI();
    }

    private void OnLabClick(GameObject btn)
    {
        // btn_lbl is visible in text mode, and clicking it switches to voice mode.
        mCurrentInputType = InputType.InputType_voice;
        refreshInputUI();
    }

    private void OnSpeakerClick(GameObject btn)
    {
        // btn_speaker is visible in speaker mode, and clicking it returns to text mode.
        mCurrentInputType = InputType.InputType_lable;
        refreshInputUI();
    }

    private void refreshInputUI()
    {      
            // Voice mode hides the text input and both mode buttons, leaving only btn_Voice shown.
            if (mCurrentInputType == InputType.InputType_voice)
            {
                btn_Voice.SetActive(true);
                btn_speaker.SetActive(false);
                btn_lbl.SetActive(false);
                m_input.gameObject.SetActive(false);
            }
            else
            {
                btn_Voice.SetActive(false);
                m_input.gameObject.SetActive(true);
                var sp = m_input.gameObject.transform.FindChild("Background").gameObject.GetComponent<UISprite>();
                if (mCurrentInputType == InputType.InputType_lable)
                {
                    btn_speaker.SetActive(false);
                    btn_lbl.SetActive(true);
                    sp.spriteName = "interface_015_03";

                    // The whisper layout is narrower because the contact list takes part of the
                    // row: 533 against 923 in text mode.
                    if (m_CurrentChatType == CHAT_TYPE.CHAT_TYPE_WHISPER)
                    { 
                        sp.width = 533;
                    }
                    else
                    {                       
                        sp.width = 923;
                    }
                    sp.height = 56;
                    m_input.characterLimit = 100;
                }
                else
                {
                    btn_speaker.SetActive(true);
                    btn_lbl.SetActive(false);
                    sp.spriteName = "interface_022";
                    // In speaker mode the background is 15 wider than in text mode (548/938
                    // against 533/923), and input is capped at 50 characters instead of 100.
                    if (m_CurrentChatType == CHAT_TYPE.CHAT_TYPE_WHISPER)
                    { 
                        sp.width = 548;                      
                    }
                    else
                    {                        
                        sp.width = 938;
                    }
                    sp.height = 64;
                    m_input.characterLimit = 50;
                }           
        }
    }

    private void OnSelected(UIItemSlot currentSlot)
    {
        // With no selection the message table is cleared; otherwise it shows the stored messages
        // for the selected contact's OpenId.
        if (currentSlot == null)
        {
            mItemTable.DataProvider = new List<UIItemData>();
        }
        else
        {
            UIContactData data = currentSlot.GetItemData<UIContactData>();
            if (data != null)
            {
                List<UIChatData> chatDatas = SingleObj<ChatManager>.Inst.GetChatDataByOpenId(data.OpenId);
                if (chatDatas != null)
                    mItemTable.DataProvider = GetItemDatas(chatDatas);
                else
                    mItemTable.DataProvider = new List<UIItemData>();
            }

            // The coroutine is started by name, so the named StopCoroutine can cancel a scroll
            // still waiting and only one runs at a time. If the slot holds no contact data, the
            // table keeps its old contents but still scrolls.
            StopCoroutine("DragToEnd");
            StartCoroutine("DragToEnd");
        }    
    }

    private void OnVoicePress(GameObject btn, bool press)
    {
        // Pressing starts a recording, and releasing stops it unless the countdown already did,
        // which voiceStop shows. outOfRange, set by the drag handlers, later decides in
        // VoiceRusult whether the result is thrown away.
        if (press)
            StartRecord();
        else
        {
            ssLogger.Log(outOfRange ? "无效" : "有效");
            if (!voiceStop)
                StopRecord();
        }
    }

    private void OnDragOut(GameObject o)
    {
        StartCoroutine(DragOut());
    }

    IEnumerator DragOut()
    {
        // Waits one frame, then shows the cancel state only if the recording is still running.
        yield return 0;
        if (!voiceStop)
        {
            SetTip(true);
            ssLogger.Log("DragOut");
        }
    }

    private void OnDragOver(GameObject o)
    {
        // Restores the send state only while recording; the log line runs either way.
        if (!voiceStop)
            SetTip(false);
        ssLogger.Log("DragOver");
    }

    private void SetTip(bool isOut)
    {
        // outOfRange is the flag that VoiceRusult checks. The rest of this method only switches
        // the label text and the icon's sprite, size and offset between the two states.
        outOfRange = isOut;
        ssLogger.Log("outOfRange = " + outOfRange);
        if (!isOut)
        {
            lbl_voiceCancel.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("手指上移 取消发送");
            spr_voice.spriteName = "interface_220";
            spr_voice.width = 35;
            spr_voice.height = 64;
            spr_voice.gameObject.transform.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            lbl_voiceCancel.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("松开手指 取消发送");
            spr_voice.spriteName = "interface_303";
            spr_voice.width = 57;
            spr_voice.height = 63;
            spr_voice.gameObject.transform.localPosition = new Vector3(4, 0, 0);
        }
    }

    private void StartRecord()
    {
        // The order matters: the old file is deleted, voiceStop=false turns on the countdown in
        // Update, and startTime in server seconds is later used for the duration.
        MonoSingleton<ChatVoiceHelper>.Instance().DeleteRecordFile();
        ssLogger.Log("log1");
        voiceStop = false;
        ssLogger.Log("log2");
        startTime = HeartBeat.Instance.CurrentServerSec;
        ssLogger.Log("log3");
        Obj_voiceTip.SetActive(true);
        SetTip(false);
        // Resetting startDelay makes the countdown start at count (15). The direct RecordCountDown
        // call shows that value before the first Update.
        startDelay = 0;
        ssLogger.Log("log4");
        RecordCountDown();
        ssLogger.Log("log5");
        // VoiceRusult receives the recognition result once the helper finishes.
        MonoSingleton<ChatVoiceHelper>.Instance().StartRecord(VoiceRusult);
        ssLogger.Log("log6");
    }
    private void StopRecord()
    {
        // voiceStop=true ends the countdown and stops the release handler from stopping a second
        // time.
        voiceStop = true;
        Obj_voiceTip.SetActive(false);
        // The duration is in whole server seconds; for example, a start at 1000 and a stop at 1007
        // give 7.
        AudioTime = (int)(HeartBeat.Instance.CurrentServerSec - startTime);
        MonoSingleton<ChatVoiceHelper>.Instance().StopRecord();
    }

    //文件转码
    IEnumerator ChangePcmToMp3()
    {
        // Starts the conversion, waits 0.1 s of scaled time, then uploads. The upload callback
        // passes the returned name on to UpLoadRsult.
        MonoSingleton<ChatVoiceHelper>.Instance().ChangePcmToMp3();
        yield return new WaitForSeconds(0.1f);
        MonoSingleton<ChatVoiceHelper>.Instance().UpLoadMp3ToHttp((result) =>
        {
            UpLoadRsult(result);
        });
    }

    private void UpLoadRsult(string fileName)
    {
        // Sends the recognized text now in the input together with the uploaded file name and the
        // recorded duration, then empties the input.
        SendChatMsg(m_input.value, fileName, AudioTime);
        m_input.value = "";
    }

    private void RecordCountDown()
    {
        // Shows the remaining seconds as count minus the floor of the elapsed time; for example,
        // startDelay 3.7 gives 15 - 3 = 12. The label changes only when that whole number changes,
        // and reaching 0 stops the recording.
        int showTime = count - Mathf.FloorToInt(startDelay);
        if (showTime != currentCnt)
        {
            lbl_voiceTime.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("正在录音 剩余{0}秒"), showTime);
            currentCnt = showTime;
            if (currentCnt == 0)
                StopRecord();
        }
        // Each call adds the frame's deltaTime, including the call made from StartRecord.
        startDelay += Time.deltaTime;

    }

    protected override void Update()
    {
        // The countdown advances once per frame while a recording is running.
        if (!voiceStop)
        {
            RecordCountDown();
        }

        // A left mouse-down anywhere closes an open copy popup, except when the press is on the
        // popup itself.
        if(btn_copy.activeSelf)
        {
            if (!CopyPressed)
            {
                bool pass = Input.GetMouseButtonDown(0);
                if (pass)
                    btn_copy.SetActive(false);
            }
        }
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_CHAT;
    }

	public void VoiceRusult(string result)
    {
        // A result that arrives after the finger was released outside the button is dropped.
        if (outOfRange)
            return;
        m_input.value += result;

        // Appended text is cut to 50 characters; for example, 48 existing characters plus a
        // 5-character result keep the first 50.
        if (m_input.value.Length > 50)
            m_input.value = m_input.value.Substring(0, 50);

        // If both the input and the result are empty, nothing is converted or sent.
        if (m_input.value.Length == 0)
            return;

        StartCoroutine(ChangePcmToMp3());
    }

    private void WorldChatClick(GameObject btn)
    {
        // ChannelChanged compares the old m_CurrentChatType with the new type to choose a layout,
        // so it must run before the field is assigned. Afterwards the content reloads and the
        // channel's unread marker is cleared.
        ChannelChanged(CHAT_TYPE.CHAT_TYPE_WORLD);
        m_CurrentChatType = CHAT_TYPE.CHAT_TYPE_WORLD;
        RefreshChatContent();

        SetBtnDo(btns[m_CurrentChatType], false);
    }

    private void GuildChatClick(GameObject btn)
    {
        ChannelChanged(CHAT_TYPE.CHAT_TYPE_GUILD);
        m_CurrentChatType = CHAT_TYPE.CHAT_TYPE_GUILD;
        RefreshChatContent();

        SetBtnDo(btns[m_CurrentChatType], false);
    }

    private void GuildUnEnableClick(GameObject btn)
    {
        // Reached only through btn_GuildEnable, whose collider is active when GangId is 0.
        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你还未加入过联盟"), null);
    }

    private void WhisperChatClick(GameObject btn)
    {
        // A non-null btn means the user clicked, so any forced contact is cleared. Programmatic
        // calls pass null and keep the mAddressId that ChatToSomeOne set.
        if (btn != null)
            mAddressId = "";
        ChannelChanged(CHAT_TYPE.CHAT_TYPE_WHISPER);
        m_CurrentChatType = CHAT_TYPE.CHAT_TYPE_WHISPER;
        RefreshChatContent();

        SetBtnDo(btns[m_CurrentChatType], false);
    }

    public void RefreshChannelType(CHAT_TYPE type)
    {
        // Each case sets the toggle so the tab looks selected, then runs the click handler with
        // null.
        switch (type)
        {
            case CHAT_TYPE.CHAT_TYPE_WORLD:
                btns[type].GetComponent<UIToggle>().value = true;
                WorldChatClick(null);
                break;
            case CHAT_TYPE.CHAT_TYPE_GUILD:
                btns[type].GetComponent<UIToggle>().value = true;
                GuildChatClick(null);
                break;
            case CHAT_TYPE.CHAT_TYPE_WHISPER:
                btns[type].GetComponent<UIToggle>().value = true;
                // The handler keeps mAddressId on a null btn, so it is cleared here.
                mAddressId = "";
                WhisperChatClick(null);
                break;
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        MonoSingleton<SoundManager>.Instance().PauseBGM();
        // ChannelChanged runs with the type from the previous opening, or WORLD by default, before
        // the field is updated, so the layout flips only if the channel changed.
        mInstance = this;
        Obj_voiceTip.SetActive(false);
        ChannelChanged(SingleObj<ChatManager>.Inst.ShowType);
        m_CurrentChatType = SingleObj<ChatManager>.Inst.ShowType;
        RefreshGuildBtn();
        // This runs ChannelChanged again with the same type, so the layout stays as it is, but the
        // whisper channel reloads its contacts.
        RefreshChannelType(m_CurrentChatType);
        RefreshChatContent();
        // Starts the online-state polling loop; OnClose stops it by name.
        refreshOnlineState();
        btn_copy.SetActive(false);
    }

    IEnumerator RefreshState(int time)
    {
        // Started by name so OnClose can stop it with StopCoroutine("RefreshState").
        yield return new WaitForSeconds(time);
        refreshOnlineState();
    }

    void refreshOnlineState()
    {
        // If the contacts were updated less than UpdataOnlineStateTime (30) server seconds ago, no
        // request is sent and only the next check is scheduled.
        if(((int)(HeartBeat.Instance.CurrentServerSec - SingleObj<ChatManager>.Inst.LastUpdataContactTime) < UpdataOnlineStateTime))
        {
            refreshOnlineUiAndNextTime();
            return;
        }
        SingleObj<ChatManager>.Inst.RequestContactIsOnline(mAddressId, refreshOnlineUiAndNextTime);
    }

    void refreshOnlineUiAndNextTime ()
    {
        int nextTime = UpdataOnlineStateTime;
        // Waits out the rest of the 30-second window; for example, a last update at 1000 with the
        // current time 1012 gives 18. Once the window has passed, it waits the full 30.
        if ((ulong)((long)SingleObj<ChatManager>.Inst.LastUpdataContactTime + UpdataOnlineStateTime) > HeartBeat.Instance.CurrentServerSec)
        {
            nextTime = (int)((long)SingleObj<ChatManager>.Inst.LastUpdataContactTime + UpdataOnlineStateTime - (long)HeartBeat.Instance.CurrentServerSec);
        }
        StartCoroutine("RefreshState", nextTime);
        // Contact slots are redrawn only while the whisper channel is shown.
        if (m_CurrentChatType != CHAT_TYPE.CHAT_TYPE_WHISPER)
            return;

        mContactsGrid.RefreshSlots(mContactsGrid.DataProvider != null ? mContactsGrid.DataProvider.Count : 0);
    }



    private void RefreshChatContent()
    {
        List<UIChatData> chatDatas = null;
        // World and guild load by channel type. Whisper loads by the selected contact's OpenId and
        // stays empty when nothing is selected.
        if (m_CurrentChatType != CHAT_TYPE.CHAT_TYPE_WHISPER)
            chatDatas = SingleObj<ChatManager>.Inst.GetChatDatasByType(m_CurrentChatType);
        else
        {
            if (mContactsGrid.SelectItem != null)
            {
                UIContactData data = mContactsGrid.SelectItem.GetItemData<UIContactData>();
                if (data != null)
                    chatDatas = SingleObj<ChatManager>.Inst.GetChatDataByOpenId(data.OpenId);
            }
        }

        // The current channel is marked read each time its content reloads.
        SingleObj<ChatManager>.Inst.ChannelMsgReaded(m_CurrentChatType);
        if (chatDatas != null)
            mItemTable.DataProvider = GetItemDatas(chatDatas);
        else
            mItemTable.DataProvider = new List<UIItemData>();

            StopCoroutine("DragToEnd");
            StartCoroutine("DragToEnd");
        
    }

    /// <summary>
    /// A List&lt;T&gt; cannot be assigned as a List&lt;UIItemData&gt;, so the items are copied into
    /// a new list of the base type.
    /// </summary>
    private List<UIItemData> GetItemDatas<T>(List<T> datas) where T : UIItemData
    {
        List<UIItemData> datas2 = new List<UIItemData>();
        foreach (var data in datas)
        {
            datas2.Add(data);
        }

        return datas2;
    }

    private void OnDestroy()
    {

    }

    private void Start()
    {

    }

    private void SentClick(GameObject btn)
    {
        // A text send carries no file and uses the default duration of 0.
        SendChatMsg(m_input.value, null);
        m_input.value = "";
    }

    private void SendChatMsg(string content, string fileName, int audioTime = 0)
    {
        // openId stays empty in world and guild. Whisper needs a selected contact with data, or a
        // tip is shown and nothing is sent.
        string openId = "";
        if (m_CurrentChatType == CHAT_TYPE.CHAT_TYPE_WHISPER)
        {
            if (mContactsGrid.SelectItem != null)
            {
                var c = mContactsGrid.SelectItem.GetItemData<UIContactData>();
                if (c != null)
                {
                    openId = c.OpenId;
                }
                else
                {
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对象未知"), null);
                    return;
                }
            }
            else
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对象未知"), null);
                return;
            }
        }

        
        // Speaker mode needs a nonzero count of item 3009 in ItemMgr before the request goes out.
        var isSpecker = mCurrentInputType == InputType.inputType_specker;
        if(isSpecker)
        {
            if (SingleObj<ItemMgr>.Inst.GetItemCount(3009) == 0)
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("小喇叭不足"), null);
                return;
            }
        }
        SingleObj<ChatManager>.Inst.RequestSendChatInfo(content, m_CurrentChatType, fileName, openId, isSpecker,audioTime );
    }

	public void ChatToSomeOne(string id, string nickName, uint level, string headUrl)
	{ 
		// mAddressId makes RefreshContactData select this contact. Calling WhisperChatClick with
		// null keeps the id instead of clearing it.
		mAddressId = id;
        _level = level;
        _headUrl = headUrl;
		btn_WhisperChat.GetComponent<UIToggle>().value = true;
		WhisperChatClick(null);
	}

	private void GoBackClick(GameObject btn)
	{        
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    private void RefreshChat(ChatData data, bool isNew)
    {
        // A new message for another channel only lights that channel button's "do" marker. An
        // older message for another channel falls through and reloads the current view.
        if (data.bChatType != (int)m_CurrentChatType && isNew)
        {
            SetBtnDo(btns[(CHAT_TYPE)data.bChatType], true);
            return;
        }

        if (m_CurrentChatType == CHAT_TYPE.CHAT_TYPE_WHISPER)
        {
            // Whisper contacts reload without sorting or auto-selection. The view reloads only
            // when the message was sent by or to the selected contact.
            RefreshContactData(false, false);
            if (mContactsGrid.SelectItem == null)
                return;
            UIContactData contact = mContactsGrid.SelectItem.GetItemData<UIContactData>();
            if (contact == null)
                return;
            string senderId = StringUtility.UTF8BytesToString(data.szSenderId);
            string addresseeId = StringUtility.UTF8BytesToString(data.szAddresseeId);
            if (contact.OpenId != senderId && contact.OpenId != addresseeId)
            {
                RefreshContactData(false, false);
                return;
            }
        }

        RefreshChatContent();
    }

    IEnumerator DragToEnd()
    {
        // Waits 0.05 s, pins the content top-left, then scrolls to the end (1,1) if the content
        // exceeds the panel, or to the start otherwise.
        yield return new WaitForSeconds(0.05f);
        UIScrollView scrollView = parent_Scro.GetComponentInChildren<UIScrollView>();
        scrollView.contentPivot = UIWidget.Pivot.TopLeft;
        if (CanMove(scrollView))
        {
            scrollView.SetDragAmount(1f, 1f, false, false);

        }
        else scrollView.SetDragAmount(0f, 0f, false, false);
    }

    private void SetBtnDo(GameObject btn,bool enable)
    {
        // Toggles the channel button's child "do": it is turned on by RefreshChat for unread
        // messages and off when the channel is opened.
        GameObject go = btn.transform.FindChild("do").gameObject;
        if (go != null)
        {

            go.SetActive(enable);
        }
    }

    protected override void OnClose()
    {
        // Clears the instance, lets ChatManager refresh its unread state if a handler is set,
        // resumes the music paused in OnOpen and ends the polling loop.
        mInstance = null;
        if(SingleObj<ChatManager>.Inst.NotReadStateRefresh != null)
            SingleObj<ChatManager>.Inst.NotReadStateRefresh();
        MonoSingleton<SoundManager>.Instance().ResumeBGM();
        StopCoroutine("RefreshState");
        base.OnClose();

    }

    private void ChannelChanged(CHAT_TYPE type)
    {
        // Speaker mode is reset to text mode first, since only the world channel enters speaker
        // mode through OnVoiceClick.
        if (mCurrentInputType == InputType.inputType_specker)
            OnSpeakerClick(null);

        CHAT_TYPE oldType = m_CurrentChatType;

        int speckerWidth = 0;
        if (mCurrentInputType == InputType.inputType_specker)
        {
            speckerWidth = 15;
        }

        // The layout changes only when crossing the whisper boundary. Leaving whisper widens
        // everything to the full row (input 923, bottom 1136) and hides the contact list.
        if (oldType == CHAT_TYPE.CHAT_TYPE_WHISPER && type != CHAT_TYPE.CHAT_TYPE_WHISPER)
        {
            
            obj_voice.transform.localPosition = new Vector3(-430, 27, 0);
            m_input.gameObject.transform.localPosition = new Vector3(500, -4, 0);

            UILabel lbl = m_input.gameObject.transform.FindChild("Label").gameObject.GetComponent<UILabel>();
            // The width is set while the pivot is Center, so the resize is centred, and the pivot
            // is then put back to Left.
            lbl.pivot = UIWidget.Pivot.Center;
            lbl.width = 891;
            lbl.pivot = UIWidget.Pivot.Left;

            m_input.gameObject.transform.FindChild("Background").gameObject.GetComponent<UISprite>().width = 923 + speckerWidth;
            m_input.gameObject.GetComponent<BoxCollider>().size = new Vector3(923, 50, 0);

           
            parent_Scro.gameObject.transform.localPosition = new Vector3(0, 13, 0);
            spr_btm.width = 1136;

            ContactObj.SetActive(false);
            
            btn_Record.gameObject.GetComponent<BoxCollider>().size = new Vector3(923, 50, 0);
            btn_Record.gameObject.transform.FindChild("Sprite").gameObject.GetComponent<UISprite>().width = 929;
            btn_Record.gameObject.transform.localPosition = new Vector3(493, -3, 0);
        }
            

        else if (type == CHAT_TYPE.CHAT_TYPE_WHISPER && oldType != CHAT_TYPE.CHAT_TYPE_WHISPER)
        {
            obj_voice.transform.localPosition = new Vector3(-39, 27, 0);
            m_input.gameObject.transform.localPosition = new Vector3(305, -4, 0);

            UILabel lbl = m_input.gameObject.transform.FindChild("Label").gameObject.GetComponent<UILabel>();
            lbl.pivot = UIWidget.Pivot.Center;
            lbl.width = 501;
            lbl.pivot = UIWidget.Pivot.Left;

            m_input.gameObject.transform.FindChild("Background").gameObject.GetComponent<UISprite>().width = 533 + speckerWidth;
            m_input.gameObject.GetComponent<BoxCollider>().size = new Vector3(533, 50, 0);

           
            parent_Scro.gameObject.transform.localPosition = new Vector3(388, 13, 0);
            spr_btm.width = 745;

            ContactObj.SetActive(true);

            btn_Record.gameObject.GetComponent<BoxCollider>().size = new Vector3(533, 50, 0);
            btn_Record.gameObject.transform.FindChild("Sprite").gameObject.GetComponent<UISprite>().width = 539;
            btn_Record.gameObject.transform.localPosition = new Vector3(298, -3, 0);
        }
            
        // Entering or staying in whisper reloads the contacts with sorting.
        if (type == CHAT_TYPE.CHAT_TYPE_WHISPER)
            RefreshContactData(true);
    }

    private void RefreshContactData(bool sort, bool autoSelect = true)
    {
        List<UIContactData> datas = new List<UIContactData>();
        UIContactData selectData = null;
        // The first argument is true only when a target contact is set.
        var contactDatas = SingleObj<ChatManager>.Inst.GetContactData(!string.IsNullOrEmpty(mAddressId), sort);

        foreach (var data in contactDatas)
        {
            datas.Add(data);
            // The contact matching mAddressId is chosen first. With no target and autoSelect on,
            // the first contact with unread whisper messages is chosen instead.
            if (!string.IsNullOrEmpty(mAddressId) && data.OpenId.Equals(mAddressId))
                selectData = data;
			if (string.IsNullOrEmpty(mAddressId) && autoSelect == true && selectData == null && SingleObj<ChatManager>.Inst.IsWisperMsgNotReaded(data.OpenId))
                selectData = data;
        }
        mContactsGrid.DataProvider = GetItemDatas(datas);
        // Marks every slot dirty so the reused slots redraw with the new data.
        foreach (UIItemSlot slot in mContactsGrid.getComponentsInChildren())
            slot.Dirty(true);
        if (selectData != null)
        {
            mContactsGrid.SelectItemSlotWithData(selectData);
        }
		// When nothing was chosen and exactly one contact exists, that contact is selected.
		if (selectData == null && mContactsGrid.DataProvider != null && mContactsGrid.DataProvider.Count == 1) {
			mContactsGrid.SelectAutoItemSlot();
		}
    }

    public bool CanMove(UIScrollView view)
    {
        UIPanel pan = view.gameObject.GetComponent<UIPanel>();
        // The clip region's z and w are its width and height, and zero falls back to the screen
        // size. Returns true when the content is larger along an axis the view may scroll; for
        // example, content 720 high in a 500-high vertical view returns true.
        Vector4 r = pan.finalClipRegion;
        view.InvalidateBounds();
        Bounds b = view.bounds;
        float w = r.z == 0 ? Screen.width : r.z;
        float h = r.w == 0 ? Screen.height : r.w;
        if (view.canMoveHorizontally)
        {
            if (b.size.x > w) return true;
        }

        if (view.canMoveVertically)
        {
            if (b.size.y > h) return true;
        }
        return false;
    }

    public IEnumerator LoadMp3AndPlay(string path)
    {
        WWW w = new WWW("file://" + path);
        yield return w;
        if (w.isDone && string.IsNullOrEmpty(w.error))
        {
            AudioClip audioClip = w.GetAudioClip(false, true, AudioType.MPEG);

            recordSource.clip = audioClip;
            recordSource.Play();
        }
        else
        {
            ssLogger.LogError(w.error);
        }
    }
    #region ShowView

    public UIInput m_input = null;
    public GameObject m_SendBtn = null;
    public GameObject btn_back = null;
    public GameObject btn_WorldChat = null;
    public GameObject btn_GuildChat = null;
    public GameObject btn_WhisperChat = null;
    public GameObject btn_GuildEnable = null;
    public GameObject btn_Voice = null;
    public UIItemTable mItemTable = null;
    public GameObject obj_temp = null;
    /// <summary>
    /// OnOpen overwrites this with ChatManager's ShowType.
    /// </summary>
    private CHAT_TYPE m_CurrentChatType = CHAT_TYPE.CHAT_TYPE_WORLD;
    /// <summary>
    /// OpenId of the whisper contact to force-select; empty means none.
    /// </summary>
    private string mAddressId = "";
    private uint _level = 0;
    private string _headUrl = "";
    private string _nickName = "";
    /// <summary>
    /// Length of the online-state window, in server seconds.
    /// </summary>
    private readonly int UpdataOnlineStateTime = 30;

    public GameObject parent_Scro = null;
    public UISprite spr_btm = null;
    public UIItemGrid mContactsGrid = null;
    public GameObject mContactsTemp = null;
    public GameObject ContactObj = null;
    public GameObject Obj_voiceTip = null;
    public UILabel lbl_voiceTime = null;
    public UILabel lbl_voiceCancel = null;
    public UISprite spr_voice = null;
    public GameObject obj_voice = null;
    public GameObject btn_Record = null;
    public GameObject btn_lbl = null;
    public GameObject btn_speaker = null;
    public AudioSource recordSource = null;
    public GameObject btn_refresh = null;

    private Dictionary<CHAT_TYPE, GameObject> btns = new Dictionary<CHAT_TYPE, GameObject>();
    private enum InputType { InputType_lable = 1, InputType_voice = 2, inputType_specker = 3 };
    /// <summary>
    /// Input mode that refreshInputUI applies and ChannelChanged and SendChatMsg read.
    /// </summary>
    private InputType mCurrentInputType = InputType.InputType_lable;
    public GameObject btn_copy = null;
    /// <summary>
    /// These values are written to btn_copy.name to mark the popup's mode.
    /// </summary>
    private string StringCopy = "copy";
    private string StringPaste = "paste";   
    private string CopyContent = "";
    private bool CopyPressed = false;
    #endregion
    /// <summary>
    /// True when no recording is running.
    /// </summary>
    private bool voiceStop = true;
    /// <summary>
    /// True while the finger is dragged outside the record button.
    /// </summary>
    private bool outOfRange = false;
    private ulong startTime = 0;
    private int AudioTime = 0;
    /// <summary>
    /// Maximum recording length in seconds, which is also the countdown start.
    /// </summary>
    private readonly int count = 15;//录音时间
    /// <summary>
    /// Seconds elapsed in the current recording, summed from deltaTime.
    /// </summary>
    private float startDelay = 0;
    /// <summary>
    /// Last countdown value shown, used to update the label only on whole-second changes.
    /// </summary>
    private int currentCnt = 0;

}
