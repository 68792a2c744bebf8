/*
 * Renders one chat message inside a recycled table row and handles taps on it. OnReset runs when
 * the row is bound to a UIChatData item. It fills the labels, then places avatar, bubble, name,
 * VIP badge, time and voice button at hard-coded coordinates. The layout is mirrored for the
 * logged-in player's own messages and shifted for whispers. Tap handlers re-read the bound item
 * through GetItemData at click time, so they act on whatever message the row shows then. Head taps
 * request the sender's info, bubble taps replay a shared fight log or open a copy popup, and voice
 * taps fetch and play the clip.
 */
using System;
using UnityEngine;
using Assets.Scripts.Common;

public class ChatSlot : UITableSlot
{
	/// <summary>
	/// Inspector-assigned widgets; Awake dereferences spr_icon, btn_Voice and spr_contentbg, so
	/// those must be set before the object wakes.
	/// </summary>
	public UILabel lbl_Name = null;
	public UISprite spr_icon = null;
	public UILabel lbl_Content = null;
	public UILabel lbl_Time = null;
	public UISprite spr_contentbg = null;
	public GameObject obj_Vip = null;
	public GameObject btn_Voice = null;
	public GameObject obj_Copy = null;

	private bool isLeftModel = true;
	/// <summary>
	/// At the end of each OnReset this equals whether the last bound message was a whisper; see the
	/// toggle at the end of OnReset.
	/// </summary>
	private bool isWisperModel = false;

	void Awake()
	{
		// Listeners are wired once per row object; because rows are rebound, each handler looks up
		// the current item instead of caching it.
		UIEventListener.Get(spr_icon.gameObject).onClick = OnHeadClick;
		UIEventListener.Get(btn_Voice).onClick = OnVoiceClick;
		UIEventListener.Get(spr_contentbg.gameObject).onClick = OnBgClick;
	}
	
	private void OnHeadClick(GameObject btn)
	{
		UIChatData data = GetItemData<UIChatData>();
		if (data == null) 
			return;

		// Avatar taps on whisper messages do nothing; other chat types request the sender's info
		// by the raw id bytes.
		if (data.chatData.bChatType == (int)PkgCS.CHAT_TYPE.CHAT_TYPE_WHISPER)
			return;

		Singleton<PlayerGameInfo>.Instance().RequestLordInfo(data.chatData.szSenderId);
	}

	private void OnBgClick(GameObject btn)
	{
		UIChatData data = GetItemData<UIChatData>();
		if (data == null)
			return;

		// A non-null result means the message carries a shared fight log, and replaying it takes
		// priority over the copy popup.
		FightLogShareData replayData  = SingleObj<ChatManager> .Inst.GetShareData(data.chatData);
		if(replayData != null){
			ResDataSingleton<PvpDotaDataMgr>.Instance().RequestPlayDotaPvpGame(StringUtility.StringToUTF8Bytes(replayData.FindUID));
		}else{
			// obj_Copy only serves to compute a position: it starts at the bubble's local position
			// and is raised by half the bubble height plus 30 (a bubble 80 high lifts it by 70).
			// Its world position goes to ShowCopy, and then it is hidden again.
			obj_Copy.transform.localPosition = spr_contentbg.gameObject.transform.localPosition;
			obj_Copy.SetActive(true);
			
			Vector3 localPos = obj_Copy.transform.localPosition;
			localPos.y += (spr_contentbg.height/2);
			localPos.y = localPos.y + 30;
			obj_Copy.transform.localPosition = localPos;
			ChatForm.Instance.ShowCopy(obj_Copy.transform.position, StringUtility.UTF8BytesToString(data.chatData.szContentMsg)); 


			obj_Copy.SetActive(false);
		}
	}

	private void OnVoiceClick(GameObject btn)
	{
		// The unread marker is hidden before the data check, so it disappears even when no item is
		// bound.
		btn_Voice.transform.FindChild("do").gameObject.SetActive(false);
		UIChatData data = GetItemData<UIChatData>();
		if (data == null)
			return;
		// Marking the item read keeps the marker hidden when OnReset later rebinds this item.
		data.isRead = true;
		// 播放音乐
		string fileId = StringUtility.UTF8BytesToString(data.chatData.szAudioFileName);
		// A cached clip plays at once. Otherwise the clip is downloaded into the cache folder and
		// PlayAudio runs as the download callback, which never fires if the path fails the
		// cache-folder check.
		bool isAudioExist = MonoSingleton<ChatVoiceHelper>.Instance().isChatAudioExist(fileId);
		if(isAudioExist)
		{
			PlayAudio();	
		}
		else
		{
			MonoSingleton<ChatVoiceHelper>.Instance().DownLoadMp3ToLocal(fileId,PlayAudio);
		}
	}

	void PlayAudio()
	{
		// Looks up the bound item again when invoked, so after an asynchronous download it plays
		// whichever item the row holds at that moment.
		UIChatData data = GetItemData<UIChatData>();
		if (data == null)
			return;
		string fileId = StringUtility.UTF8BytesToString(data.chatData.szAudioFileName);
		StartCoroutine(ChatForm.Instance.LoadMp3AndPlay(MonoSingleton<ChatVoiceHelper>.Instance().GetPathByAudioName(fileId)));
	}

	private void OnChatTo(MessageBox mb)
	{
		// Starts a private chat with this message's sender, decoding id, nickname and portrait URL
		// from UTF-8 bytes; the MessageBox argument is not read.
		UIChatData data = GetItemData<UIChatData>();
		if (data == null) 
			return;
		SingleObj<ChatManager>.Inst.ChatToSomeOne (
						StringUtility.UTF8BytesToString (data.chatData.szSenderId),
						StringUtility.UTF8BytesToString (data.chatData.szSenderNickname),
						data.chatData.dwSenderLevel,
						StringUtility.UTF8BytesToString (data.chatData.szPotraitURL));
	}

	private void OnAddToBlack(MessageBox mb)
	{
		// Asks ChatManager to blacklist this message's sender by id; the MessageBox argument is
		// not read.
		UIChatData data = GetItemData<UIChatData> ();
		if (data == null)
		
			return;

		SingleObj<ChatManager>.Inst.RequestAddBlackInfo (
						StringUtility.UTF8BytesToString (data.chatData.szSenderId));
	}

	protected override void OnReset ()
	{
		base.OnReset ();
		UIChatData data = GetItemData<UIChatData> ();
		if (data == null)
			return;
		//是否是语音
		bool bIsVoice = data.chatData.bAudioTime > 0;
		if (!bIsVoice)
			data.isRead = true;
			
		// Pivot and overflow are reset on every bind so the label first grows to the text's
		// natural width, which the width clamp below measures.
		spr_contentbg.pivot = UIWidget.Pivot.TopLeft;
		lbl_Content.overflowMethod = UILabel.Overflow.ResizeFreely;

		//玩家信息
		string loginId = StringUtility.UTF8BytesToString (data.chatData.szSenderId);
		//是否是自己
		bool isMe = loginId.Equals (MonoSingleton<SSNetwork>.Instance ().LoginOpenID);
		lbl_Name.text = StringUtility.UTF8BytesToString (data.chatData.szSenderNickname);
		lbl_Content.text = SingleObj<ChatManager>.Inst.GetChatContent (data.chatData);
		DateTime time = HeartBeat.Instance.TurnToDateTime ((long)data.chatData.ullTime);
		lbl_Time.text = time.ToString ("HH:mm");

		int xOffset = 0;
		// Whispers move every own-message x coordinate left by 390 and lower the content width cap
		// from 883 to 493.
		if(data.chatData.bChatType == (int)PkgCS.CHAT_TYPE.CHAT_TYPE_WHISPER)
			xOffset = -390;

		bool needReplaceTargetWisperField = false;
		// Whenever the current mode disagrees with this message's type, the mode is flipped at the
		// end of OnReset, so it ends true exactly for whisper messages.
		if(isWisperModel && data.chatData.bChatType != (int)PkgCS.CHAT_TYPE.CHAT_TYPE_WHISPER)
			needReplaceTargetWisperField = true;
		if(!isWisperModel && data.chatData.bChatType == (int)PkgCS.CHAT_TYPE.CHAT_TYPE_WHISPER)
			needReplaceTargetWisperField = true;

		//vip
		if (data.vip == -1) {
			data.vip = VDMath.Random (0, 5);
		}
		// The badge is drawn from the sender's VIP level carried in the message.
		int vip = data.chatData.bSenderVipLevel;
		refreshVipUI (vip);

		// tempOffset is how far the name label sits from its badge-less position. Own messages
		// give 86 for levels 1-9 and 98 for 10 and up. Other senders give 89 and 103, and any
		// sender without a badge gives 0.
		int tempOffset = 0;
		if (isMe) {
			spr_icon.gameObject.transform.localPosition = new Vector3 (1030 + xOffset, -9, 0);
			lbl_Time.pivot = UIWidget.Pivot.Left;
			lbl_Name.pivot = UIWidget.Pivot.Right;
			// A negative x scale mirrors the bubble toward the avatar on the right, so its width
			// extends leftward from its position.
			spr_contentbg.gameObject.transform.localScale = new Vector3 (-1, 1, 1);
			spr_contentbg.gameObject.transform.localPosition = new Vector3 (985 + xOffset, -7, 0);
			lbl_Content.pivot = UIWidget.Pivot.TopRight;
			lbl_Content.gameObject.transform.localPosition = new Vector3 (953 + xOffset, -12, 0);
			btn_Voice.transform.localPosition = new Vector3 (857 + xOffset, -38, 0);
			isLeftModel = false;

			if (vip > 0 && vip < 10) {
				obj_Vip.transform.localPosition = new Vector3 (931 + xOffset, 14, 0);
				lbl_Name.gameObject.transform.localPosition = new Vector3 (887 + xOffset, 14, 0);
			} else if (vip >= 10) {
				obj_Vip.transform.localPosition = new Vector3 (919 + xOffset, 14, 0);
				lbl_Name.gameObject.transform.localPosition = new Vector3 (875 + xOffset, 14, 0);
			} else {
				lbl_Name.gameObject.transform.localPosition = new Vector3 (973 + xOffset, 14, 0);
			}

			tempOffset = (int)(973 + xOffset - lbl_Name.gameObject.transform.localPosition.x);

		} else if (!isMe){
			spr_icon.gameObject.transform.localPosition = new Vector3 (-13, -9, 0);
			lbl_Time.pivot = UIWidget.Pivot.Right;
			lbl_Name.pivot = UIWidget.Pivot.Left;
			spr_contentbg.gameObject.transform.localScale = new Vector3 (1, 1, 1);
			spr_contentbg.gameObject.transform.localPosition = new Vector3 (33, -7, 0);
			lbl_Content.pivot = UIWidget.Pivot.TopLeft;
			lbl_Content.gameObject.transform.localPosition = new Vector3 (64, -23, 0);
			btn_Voice.transform.localPosition = new Vector3 (170, -45, 0);

			if (vip > 0 && vip < 10) {
				lbl_Name.gameObject.transform.localPosition = new Vector3 (44 + 89, 14, 0);
			} else if (vip >= 10) {
				lbl_Name.gameObject.transform.localPosition = new Vector3 (44 + 103, 14, 0);
			} else {
				lbl_Name.gameObject.transform.localPosition = new Vector3 (44, 14, 0);
			}
		
			// Other senders' badge always sits at x 72; only the name label moves with the badge's
			// digit count.
			obj_Vip.transform.localPosition = new Vector3 (72, 14, 0);
			tempOffset = (int)(lbl_Name.gameObject.transform.localPosition.x - 44);;

		}

		// Text at or beyond the cap is wrapped: the label switches to fixed width with growing
		// height. For example, a 1000-wide line becomes 883 wide with a 933-wide bubble. Shorter
		// text sizes the bubble to its printed width plus 50.
		if (lbl_Content.width >= xOffset + 883) {
			lbl_Content.overflowMethod = UILabel.Overflow.ResizeHeight;
			lbl_Content.width = xOffset + 883;
			
			lbl_Content.pivot = UIWidget.Pivot.TopLeft;
			spr_contentbg.width = lbl_Content.width + 50;
		} else
			spr_contentbg.width = (int)lbl_Content.printedSize.x + 50;
		// Bubble height is the printed text height plus 30 of padding.
		spr_contentbg.height = (int)lbl_Content.printedSize.y + 30;
	
		Vector3 contentpos = lbl_Content.transform.localPosition;
		// Voice messages show the clip length followed by a quote mark and the unread marker. They
		// add 52 to the bubble height, drop the text to y -74 below the button, and get a minimum
		// bubble width of 260.
		if (bIsVoice) {
			btn_Voice.SetActive(true);
			btn_Voice.transform.FindChild ("Label").gameObject.GetComponent<UILabel> ().text = 
				data.chatData.bAudioTime + "\"";
			btn_Voice.transform.FindChild ("do").gameObject.SetActive (!data.isRead);
			spr_contentbg.height += 52;
			lbl_Content.gameObject.transform.localPosition = new Vector3 (contentpos.x, -74, contentpos.z);
			if (spr_contentbg.width < 154 + 106)
				spr_contentbg.width = 154 + 106;
		}
		else {
			btn_Voice.SetActive(false);
			lbl_Content.gameObject.transform.localPosition = new Vector3 (contentpos.x, -23, contentpos.z);
		}

		// When the bubble is narrower than badge room, name, time and 30 of spacing combined, the
		// time is merged into the name label with three spaces. It goes before the name for own
		// messages and after it otherwise, and the bubble is resized to fit the name. Otherwise
		// the time label is placed from the bubble's far edge, its own width and a 58 offset,
		// mirrored for own messages.
		if (spr_contentbg.width < tempOffset + lbl_Time.width + lbl_Name.width +30) {
			if (isMe) {
				lbl_Name.text = lbl_Time.text +"   "+lbl_Name.text;
			}
			else {
				lbl_Name.text = lbl_Name.text +"   "+ lbl_Time.text;
			}
			lbl_Time.text ="";
			spr_contentbg.width = tempOffset + lbl_Name.width + 9;
		} else {
			Vector3  bgpos = spr_contentbg.transform.localPosition;
			if(isMe)
			{
				lbl_Time.gameObject.transform.localPosition = 
					new Vector3(bgpos.x - spr_contentbg.width + lbl_Time.width - 58 ,15,0);
			}
			else
			{
				lbl_Time.gameObject.transform.localPosition = 
					new Vector3(bgpos.x +spr_contentbg.width - lbl_Time.width +58 ,15,0);
			}
		}

		// Flips the mode only after layout, so this bind's positions never depend on it.
		if(needReplaceTargetWisperField)
			isWisperModel = !isWisperModel;
	}
	
	#region vip显示设置
	/// <summary>
	/// Builds the badge from digit sprites named by appending the digit: level 7 uses one sprite
	/// ending in 7, while level 12 uses one ending in 1 and a second ending in 2. Levels of 0 or
	/// below hide the badge.
	/// </summary>
	private void refreshVipUI(int vip)
	{
		if(vip <= 0)
			obj_Vip.SetActive(false);
		else
		{
			obj_Vip.SetActive(true);
			UISprite spr_left =  obj_Vip.transform.FindChild("Sprite1").gameObject.GetComponent<UISprite>();
			UISprite spr_right =  obj_Vip.transform.FindChild("Sprite2").gameObject.GetComponent<UISprite>();
			if(vip > 9)
			{
				spr_left.spriteName = "interface_134_" + vip/10;
				spr_right.gameObject.SetActive(true);
				spr_right.spriteName = "interface_134_" + vip%10;
			}
			else
			{
				spr_right.gameObject.SetActive(false);
				spr_left.spriteName = "interface_134_" + vip;
			}

		}
	}
	#endregion

}
