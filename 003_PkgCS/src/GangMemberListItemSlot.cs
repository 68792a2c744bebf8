/*
 * Renders one row of the member grid from its GangMember item data and wires the row's two
 * buttons. One button requests that player's lord info; the other opens the list form's operation
 * panel for this member. Offline time is shown in the largest unit that fits.
 */
using System;
using Assets.Scripts.Common;
using UnityEngine;

public class GangMemberListItemSlot : UIItemSlot
{
    public UILabel lbl_name;

    public UILabel lbl_prosperous;

    public UILabel lbl_level;

    public UISprite spr_icon;

    public UILabel lbl_position;

    public UILabel lbl_status;

    public UILabel lbl_statusDetail;

    public GameObject btn_manage;

    public GameObject btn_showDetail;

    /// <summary>
    /// Reloaded on every OnReset. It is null when the slot holds no GangMember, in which case the
    /// labels are left untouched and both buttons do nothing.
    /// </summary>
    private GangMember _member;

    private void Awake()
    {
        UIEventListener.Get(btn_showDetail).onClick = OnClickShowDetail;
        UIEventListener.Get(btn_manage).onClick = OnClickManage;
    }

    protected override void OnReset()
    {
        base.OnReset();
        _member = GetItemData<GangMember>();
        if (_member == null)
            return;
        // Manage is enabled only when the member's gang id equals the viewer's GangInfo.GangId.
        Util.SetButtonEnable(btn_manage, GangInfo.GangId == _member.PlayerGangId);
        lbl_name.text = _member.PlayerName;
        lbl_prosperous.text= _member.PlayerProsperous.ToString();
        lbl_level.text = "LV " + _member.PlayerLevel;
        lbl_position.text = ResDataSingleton<GangDataManager>.Instance().GetPositionDesc(_member.PlayerGangTitle);
        // A LastLogoutTime of 0 is treated as online and clears the detail label.
        if (_member.LastLogoutTime == 0)
        {
            lbl_status.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[91FF52]在线[-]");
            lbl_statusDetail.text = "";
        }
        else
        {
            lbl_status.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("离线");

            // Elapsed seconds are the server's current time minus the logout time, turned into a
            // TimeSpan at 10,000,000 ticks per second. For example, 7,500 seconds gives 0.087 days
            // and 2.08 hours, so the hours branch shows 2.
            uint leftSecond = Convert.ToUInt32((int)HeartBeat.Instance.CurrentServerSec - _member.LastLogoutTime);
            TimeSpan timeSpan = new TimeSpan(leftSecond * 10000000L);
            // Years are floor(days / 365) and months are floor(days / 30); for example, 45 days
            // exceeds 30 and shows floor(1.5) = 1 month. One minute or less falls through to a
            // fixed "1 minute" text.
            if (timeSpan.TotalDays > 365)
            {
                lbl_statusDetail.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[FF4E4E]{0}年[-]"), Mathf.FloorToInt((float) timeSpan.TotalDays/365));
            }
            else if (timeSpan.TotalDays > 30)
            {
                lbl_statusDetail.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[FF4E4E]{0}月[-]"), Mathf.FloorToInt((float)timeSpan.TotalDays / 30));
            }
            else if(timeSpan.TotalDays > 1)
            {
                lbl_statusDetail.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[FF4E4E]{0}天[-]"), Mathf.FloorToInt((float)timeSpan.TotalDays));
            }
            else if (timeSpan.TotalHours > 1)
            {
                lbl_statusDetail.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[FF4E4E]{0}小时[-]"), Mathf.FloorToInt((float)timeSpan.TotalHours));
            }
            else if (timeSpan.TotalMinutes > 1)
            {
                lbl_statusDetail.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[FF4E4E]{0}分钟[-]"), Mathf.FloorToInt((float)timeSpan.TotalMinutes));
            }
            else
            {
                lbl_statusDetail.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[FF4E4E]1分钟[-]");
            }
           
        }
    }

    private void OnClickShowDetail(GameObject button)
    {
        if (_member == null)
            return;
        // The member's open id is converted to UTF-8 bytes before the lord-info request is sent.
        Singleton<PlayerGameInfo>.Instance().RequestLordInfo(StringUtility.StringToUTF8Bytes(_member.PlayerOpenId));
    }

    private void OnClickManage(GameObject button)
    {
        if (_member == null)
            return;
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // Passes this row's transform so the panel is positioned next to it. This needs the list
        // form's Instance to exist.
        GangMemberListForm.Instance.ShowOperationPanel(_member,transform);
    }
}
