/*
 * Displays one row in a selectable contact list. OnReset fills nickname, level, online tint, last
 * message and time from UIContactData and ChatManager. It also shows the child named "do" while
 * that contact has unread whispers. Selecting the row hides that marker, and background taps go to
 * the base class OnClick.
 */
using System;
using UnityEngine;
using Assets.Scripts.Common;

public class ContactSlot : UIItemSlot
{
	public UILabel lbl_Name = null;
	public UISprite spr_icon = null;
	public UILabel lbl_Content = null;
	public UILabel lbl_Time = null;
	public UILabel lbl_level= null;
	public UISprite spr_bg = null;

	private bool isLeftModel = true;

	void Awake()
	{
		UIEventListener.Get(spr_bg.gameObject).onClick = OnBgClick;
	}

	private void OnBgClick(GameObject btn)
	{
		UIContactData data = GetItemData<UIContactData>();
		if (data == null) 
			return;
		OnClick();;
	}

	protected override void OnSelected()
	{
		base.OnSelected ();
		gameObject.transform.FindChild ("do").gameObject.SetActive (false);
	}

	protected override void OnReset ()
	{
		base.OnReset ();
		UIContactData data = GetItemData<UIContactData> ();
		if (data == null)
			return;
		lbl_Name.text = data.NickName;
		lbl_level.text = data.Level.ToString ();
		OnlineStateType state= SingleObj<ChatManager> .Inst.GetOnlineStateById (data.OpenId);
		// Offline contacts get a black avatar tint; any other state uses white.
		if(state == OnlineStateType.state_Offline)
			spr_icon.color = Color.black;
		else
			spr_icon.color = Color.white;
		if(data.LastChatContant == null)
			lbl_Content.text = "";
		else
			lbl_Content.text = data.LastChatContant;
		// LastChatTime is seconds since the Unix epoch, formatted as UTC hours and minutes with no
		// local conversion, so 3600 gives "01:00". A value of 0 leaves the label empty.
		if (data.LastChatTime != 0) {
			DateTime dt = new DateTime(1970,1,1,0,0,0,DateTimeKind.Utc);
			dt = dt.AddSeconds((double)data.LastChatTime);
			lbl_Time.text = dt.ToString ("HH:mm");
		} else
			lbl_Time.text = "";

		gameObject.transform.FindChild ("do").gameObject.SetActive (SingleObj<ChatManager>.Inst.IsWisperMsgNotReaded(data.OpenId));
		// Restyling at the end of OnReset makes a rebound row match its selection state.
		RefreshSelectState ();
	}

	public void RefreshSelectState()
	{
		if(IsSelected){
			spr_bg.spriteName = "interface_187";
		}else
			spr_bg.spriteName = "interface_016_006";
	}
}
