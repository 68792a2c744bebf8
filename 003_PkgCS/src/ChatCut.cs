/*
 * Shows a compact chat strip with the latest message of the selected channel (world, guild or
 * whisper), switches channels and marks unread ones. Awake wires the buttons and the
 * channel-to-button map, and OnEnable/OnDisable subscribe to ChatManager's new-chat and unread
 * events. Holding the voice button records speech with a 15-second countdown. Recognised text
 * starts a coroutine that converts the recording to MP3, uploads it, and sends the chat request
 * with the recorded length.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Common;
using GameRes;
using GameRes.Common;
using PkgCS;
using UnityEngine;

public class ChatCut:Form
{
    public UnityEngine.GameObject obj_bg = null;
    public UnityEngine.GameObject btn_world = null;
    public UnityEngine.GameObject btn_gang = null;
    public UnityEngine.GameObject btn_whisper = null;
    public UILabel lbl_name = null;
    public UILabel lbl_content = null;
    public UnityEngine.GameObject btn_voice = null;
    public UnityEngine.GameObject btn_GuildEnable = null;
    CHAT_TYPE m_currenttype = CHAT_TYPE.CHAT_TYPE_WORLD;
    public GameObject Obj_voiceTip = null;
    public UILabel lbl_voiceTime = null; 
    public UnityEngine.GameObject btn_gm = null;

    /// <summary>
    /// Maps each channel to its button. A child named "do" under each button is the unread marker
    /// toggled by SetBtnDo.
    /// </summary>
    Dictionary<CHAT_TYPE, GameObject> btns = new Dictionary<CHAT_TYPE, GameObject>();
    string voiceTxt = null;
    private void Awake()
    {
        UIEventListener.Get(obj_bg).onClick = BgClick;
        UIEventListener.Get(btn_world).onClick = WorldChatClick;
        UIEventListener.Get(btn_gang).onClick = GuildChatClick;
        UIEventListener.Get(btn_whisper).onClick = WhisperChatClick;
        UIEventListener.Get(btn_GuildEnable).onClick = GuildUnEnableClick;
        UIEventListener.Get(btn_gm).onClick = OnClickOpenGM;
        UIEventListener.Get(btn_voice).onPress = OnVoicePress;
        btns[CHAT_TYPE.CHAT_TYPE_WORLD] = btn_world;
        btns[CHAT_TYPE.CHAT_TYPE_GUILD] = btn_gang;
        btns[CHAT_TYPE.CHAT_TYPE_WHISPER] = btn_whisper;
        Obj_voiceTip.SetActive(false);
        RefreshChatContent();
        RefreshGuildBtn();
    }

    void OnEnable()
    {
       // Subscribing in OnEnable and removing in OnDisable keeps ChatManager from calling into a
       // hidden strip.
       SingleObj<ChatManager>.Inst.ChatAddDelg += RefreshChat;
       SingleObj<ChatManager>.Inst.NotReadStateRefresh += RefreshChatState;
    }

    void OnDisable()
    {
        SingleObj<ChatManager>.Inst.ChatAddDelg -= RefreshChat;
        SingleObj<ChatManager>.Inst.NotReadStateRefresh -= RefreshChatState;
    }

   void RefreshChatState()
    {
        foreach ( var data in btns.Keys )
        {
             SetBtnDo(btns[data], SingleObj<ChatManager>.Inst.GetChannelDataHaveNotRead(data));
        }
    }

    void BgClick(GameObject btn)
    {
        SingleObj<ChatManager>.Inst.ShowType = m_currenttype;
        MonoSingleton<FormManager>.Instance().PushForm("ChatForm", true);
    }

    void RefreshChat(ChatData data, bool isNew)
    {
        // A new message on another channel only lights that channel's marker. Anything else
        // redraws the shown content. That channel must be one of the three keys in btns.
        if ((data.bChatType != (int)m_currenttype) && isNew)
        {
            SetBtnDo(btns[(CHAT_TYPE)data.bChatType],true);
        }
        else
            RefreshChatContent();
    }
    void SetBtnDo(GameObject btn, bool enable)
    {
        GameObject doObj = btn.transform.FindChild("do").gameObject;
        if (doObj != null)
        {
            doObj.SetActive(enable);
        }
    }

    void RefreshChatContent()
    {
        UIChatData data = SingleObj<ChatManager>.Inst.GetLastChatData(m_currenttype);
        if (data == null)
        {
            lbl_content.text = "";
            lbl_name.text = "";
        }
        else
        {
            // The content is laid out right after the sender name: x = -460 + name width, width =
            // 620 - name width. E.g. a 100-wide name gives x = -360 and width 520. With
            // ClampContent, processedText keeps only what fits. If it is shorter than the full
            // text, "..." is appended and overflow is set to ResizeFreely so the ellipsis is not
            // clipped again.
            lbl_content.overflowMethod = UILabel.Overflow.ClampContent;
            lbl_content.text = (data.chatData.bAudioTime> 0? ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[00FFFF][语音][-] "):"") + SingleObj<ChatManager>.Inst.GetChatContent(data.chatData);
            lbl_name.text = data.chatData.szSenderNickname.UTF8BytesToString();
            lbl_content.gameObject.transform.localPosition = new Vector3(-460+lbl_name.printedSize.x, lbl_content.gameObject.transform.localPosition.y, lbl_content.gameObject.transform.localPosition.z);
            lbl_content.width =(int)(620 - lbl_name.printedSize.x);
            string s = lbl_content.processedText;
            if (!s.Equals(lbl_content.text))
            {
                lbl_content.text = s + "...";
                lbl_content.overflowMethod = UILabel.Overflow.ResizeFreely;
            }
        }
    }

    void WorldChatClick(GameObject btn)
    {
        m_currenttype = CHAT_TYPE.CHAT_TYPE_WORLD;
        RefreshChatContent();
        SetBtnDo(btn,false);
    }

    void GuildChatClick(GameObject btn)
    {
        m_currenttype = CHAT_TYPE.CHAT_TYPE_GUILD;
        RefreshChatContent();
        SetBtnDo(btn, false);
    }

    void RefreshGuildBtn()
    {
        bool enable = false;
        if (GangInfo.GangId != 0) enable = true;
        btn_gang.GetComponent<BoxCollider>().enabled = enable;
        btn_GuildEnable.GetComponent<BoxCollider>().enabled = !enable;
    }

    void GuildUnEnableClick(GameObject btn)
    {
        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你还未加入过联盟"));
    }

    void OnClickOpenGM(GameObject btn)
    {
        // The GM form opens only in non-release builds.
        if ( !Const.ReleaseVersion )MonoSingleton<FormManager>.Instance().PushForm("GMForm",true);
    }

    void WhisperChatClick(GameObject btn)
    {
        m_currenttype = CHAT_TYPE.CHAT_TYPE_WHISPER;
        RefreshChatContent();
        SetBtnDo(btns[CHAT_TYPE.CHAT_TYPE_WHISPER],false);
    }

    bool voiceStop = true;
    ulong startTime = 0;
    void OnVoicePress(GameObject btn,bool press)
    {
        // Releasing calls StopRecord only while recording, so it is skipped after the countdown
        // already stopped it or when StartRecord returned early.
        if (press)
            StartRecord();
        else
        {
            if(!voiceStop)
                StopRecord();
        }
    }

    void StartRecord()
    {
        // Voice recording is not started in the whisper channel.
        if (m_currenttype == CHAT_TYPE.CHAT_TYPE_WHISPER)
            return;
        voiceStop = false;
        voiceTxt = "";
        startTime = HeartBeat.Instance.CurrentServerSec;
        Obj_voiceTip.SetActive(true);
        // The coroutine is started by name so StopRecord can stop it by the same name.
        StartCoroutine("VoiceCountDown");
        MonoSingleton<ChatVoiceHelper>.Instance().StartRecord(VoiceRusult);
    }

    void StopRecord()
    {
        StopCoroutine("VoiceCountDown");
        voiceStop = true;
        Obj_voiceTip.SetActive(false);
        // Length in whole server seconds, e.g. started at 1000 and stopped at 1007 gives 7.
        AudioTime = (int)(HeartBeat.Instance.CurrentServerSec - startTime);
        MonoSingleton<ChatVoiceHelper>.Instance().StopRecord();       
    }

    IEnumerator ChangePcmToMp3()
    {
        // Waits before converting the recording, then briefly again before uploading. The upload
        // callback sends the message.
        yield return new WaitForSeconds(1);
        MonoSingleton<ChatVoiceHelper>.Instance().ChangePcmToMp3();
        yield return new WaitForSeconds(0.1f);
        MonoSingleton<ChatVoiceHelper>.Instance().UpLoadMp3ToHttp(UpLoadRsult);
    }

    void UpLoadRsult(string fileName)
    {
        string account = "";
        // For a whisper, the target is whichever party of the last whisper is not the logged-in
        // player. Otherwise account stays empty.
        if (m_currenttype == CHAT_TYPE.CHAT_TYPE_WHISPER)
        {
            UIChatData data = SingleObj<ChatManager>.Inst.GetLastChatData(m_currenttype);
            if (data != null)
            {
                string sendOpenId = data.chatData.szSenderId.UTF8BytesToString();
                if ( sendOpenId != MonoSingleton<SSNetwork>.Instance().LoginOpenID )
                {
                    account = sendOpenId;
                }
                else
                {
                    string rcvOpenId = data.chatData.szAddresseeId.UTF8BytesToString();
                    if (rcvOpenId != MonoSingleton<SSNetwork>.Instance().LoginOpenID)
                        account = rcvOpenId;
                }
            }
        }
        // The recognised text is cleared after sending so the next recording starts empty.
        SingleObj<ChatManager>.Inst.RequestSendChatInfo(voiceTxt, m_currenttype, fileName, account, false, AudioTime);
        voiceTxt = "";
    }

    IEnumerator VoiceCountDown()
    {
        // Shows 15 down to 0, one value per second (16 ticks), so an unreleased recording stops
        // after about 16 seconds.
        for( int mounter = 15; mounter >= 0 && !voiceStop; )
        {
            lbl_voiceTime.text = string.Format( ResDataSingleton<MultiLangDataManager>.Instance().GetLangString( "正在录音 剩余{0}秒" ) , mounter-- );
            yield return new WaitForSeconds(1);
        }
        if (!voiceStop)
            StopRecord();
    }

    int AudioTime = 0;
    /// <summary>
    /// Every recognition result appends to voiceTxt and starts its own convert-and-upload
    /// coroutine.
    /// </summary>
    public void VoiceRusult(string result)
    {
        voiceTxt += result;
        StartCoroutine(ChangePcmToMp3());       
    }
}
