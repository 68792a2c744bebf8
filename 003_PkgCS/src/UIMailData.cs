/*
 * Wraps one mail record as list-item data and orders mails unread first, each group newest first.
 */
using System;
using System.Collections.Generic;
using PkgCS;

class MailTimeCompare : IComparer<COMDT_MAIL_CONTENT>
{
    public int Compare(COMDT_MAIL_CONTENT mail1, COMDT_MAIL_CONTENT mail2)
    {
        // Equal statuses, or two differing statuses that are both not unread, fall back to send
        // time reversed, so later mails sort earlier.
        if (mail1.bStatus == mail2.bStatus)
            return mail2.dwSendTime.CompareTo(mail1.dwSendTime);
        else if (mail1.bStatus == (byte)CSMail_STATE.CS_MAIL_NOT_READ)
            return -1;
        else if (mail2.bStatus == (byte)CSMail_STATE.CS_MAIL_NOT_READ)
            return 1;
        else
            return mail2.dwSendTime.CompareTo(mail1.dwSendTime);
    }
}

public class UIMailData : UIItemData
{
    public COMDT_MAIL_CONTENT MailInfo;
    public UIMailData(COMDT_MAIL_CONTENT info)
    {
        MailInfo = info;
    }
}
