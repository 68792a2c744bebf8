/*
 * Client store of mails for each mail table. RequestGetMailList pages mails in by index, and
 * SendOperation, reached through the one-mail and whole-table entries, changes local state only
 * after the server reports success. The two Handle methods take pushed new mails and unread
 * counts. Operations and notifications call MailStateUpdataDeg with the affected table, but
 * fetching a page does not. Unread counts are kept apart from the lists, so a table that was never
 * fetched can still report unread mail.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using PkgCS;

/// <summary>
/// Holds the mails of each mail table page by page, their unread counts and the mail draft;
/// sends the list and operation requests and takes the mail notifications.
/// Mail status (MAIL_STATUS): new, read, picked (rewards taken, invite answered).
/// </summary>
public class MailMgr
{
    public delegate void MailStateUpdata(CSMailTable table);
    public delegate void GangInvite(string inviterName, string inviterShortGang, string inviterGangName);

    public MailStateUpdata MailStateUpdataDeg;
    public GangInvite GangInviteDelegate;

    public string LastEditPlayer = "";
    public string LastEditTitle = "";
    public string LastEditContent = "";

    /// <summary>
    /// A table gets a list on its first RequestGetMailList. Until then, new-mail notifications for
    /// it raise the unread count, but the mail itself is not kept.
    /// </summary>
    private readonly Dictionary<CSMailTable, List<COMDT_MAIL_CONTENT>> _mails = new Dictionary<CSMailTable, List<COMDT_MAIL_CONTENT>>();
    private readonly Dictionary<CSMailTable, int> _unRead = new Dictionary<CSMailTable, int>();
    /// <summary>
    /// A key appears once a page of that table has come back; its value says whether that last page
    /// was full.
    /// </summary>
    private readonly Dictionary<CSMailTable, bool> _haveMore = new Dictionary<CSMailTable, bool>();

    public bool HasNotReadMail
    {
        get
        {
            foreach (int cnt in _unRead.Values)
                if (cnt > 0) return true;
            return false;
        }
    }

    private static CSMailTable TableOf(COMDT_MAIL_CONTENT mail)
    {
        return ResDataSingleton<MailDataMgr>.Instance().GetMailTableByType(mail.bType);
    }

    private void StateChanged(CSMailTable table)
    {
        if (MailStateUpdataDeg != null)
            MailStateUpdataDeg(table);
    }

    private void AddUnRead(CSMailTable table, int delta)
    {
        int cnt;
        _unRead.TryGetValue(table, out cnt);
        // The count is clamped at zero, so a count of 0 with a delta of -1 stays 0.
        _unRead[table] = Math.Max(0, cnt + delta);
    }

    public List<COMDT_MAIL_CONTENT> GetMailListByTable(CSMailTable table)
    {
        List<COMDT_MAIL_CONTENT> list;
        return _mails.TryGetValue(table, out list) ? list : null;
    }

    public bool HasThisTableRequested(CSMailTable table)
    {
        return _haveMore.ContainsKey(table);
    }

    public bool IsMailTableHaveMoreInfo(CSMailTable table)
    {
        bool more;
        // Returns false both when the table was never requested and when its last page was short.
        return _haveMore.TryGetValue(table, out more) && more;
    }

    public bool IsMailTableHasContent(CSMailTable table)
    {
        List<COMDT_MAIL_CONTENT> list = GetMailListByTable(table);
        return list != null && list.Count > 0;
    }

    public bool IsMailTableHasMailNotRead(CSMailTable table)
    {
        int cnt;
        return _unRead.TryGetValue(table, out cnt) && cnt > 0;
    }

    public bool IsMailNotRead(COMDT_MAIL_CONTENT mail)
    {
        return mail.bStatus == (byte)MAIL_STATUS.MAIL_STATUS_NEW;
    }

    public bool IsMailHaveRewardNotGet(COMDT_MAIL_CONTENT mail)
    {
        // A reward is pending when the attachment holds items and the status is still below PICK.
        return mail.stDetail != null && mail.stDetail.stAttachment != null && mail.stDetail.stAttachment.bCnt > 0 && mail.bStatus < (byte)MAIL_STATUS.MAIL_STATUS_PICK;
    }

    public void EditMail()
    {
        MonoSingleton<FormManager>.Instance().PushForm("MailEditForm", true);
    }

    /// <summary>
    /// Fetches the next page of a table, starting after the mails already held; a full page means
    /// there may be more. The callback gets the new page.
    /// </summary>
    public void RequestGetMailList(CSMailTable table, Action<List<COMDT_MAIL_CONTENT>> callBack)
    {
        List<COMDT_MAIL_CONTENT> list = GetMailListByTable(table);
        if (list == null)
        {
            list = new List<COMDT_MAIL_CONTENT>();
            _mails[table] = list;
        }
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_MAIL_LIST_REQ);
        CSMailListReq req = msg.stBody.stCSMailListReq;
        req.chTable = (sbyte)table;
        // The load index is the number of mails already held, so pages append; with 20 mails held,
        // the server is asked to start from index 20.
        req.iLoadIndex = list.Count;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, (CSMsgResult result, CSPKG rsMsg) =>
        {
            // On failure the callback is never called, and the empty list created above stays in
            // place.
            if (result != CSMsgResult.Success || rsMsg == null)
                return;
            CSMailListRes res = rsMsg.stBody.stCSMailListRes;
            List<COMDT_MAIL_CONTENT> page = new List<COMDT_MAIL_CONTENT>();
            for (int i = 0; i < res.bCnt; i++)
            {
                // Mails already held (matched by dwSeq), such as one inserted by a notification,
                // are skipped so each mail appears only once.
                if (list.Exists(m => m.dwSeq == res.astMails[i].dwSeq))
                    continue;
                page.Add(res.astMails[i]);
                list.Add(res.astMails[i]);
            }
            // A page that fills the reply array means more mails may follow; a shorter page ends
            // paging for that table.
            _haveMore[table] = res.bCnt >= res.astMails.Length;
            if (callBack != null)
                callBack(page);
        });
    }

    public void RequestOneMailOperation(COMDT_MAIL_CONTENT mail, MAIL_OPERATION op, Action callBack = null)
    {
        // The mail's table is found from its type, and the callback ignores the seqs.
        SendOperation(TableOf(mail), op, new List<COMDT_MAIL_CONTENT> { mail }, seqs =>
        {
            if (callBack != null)
                callBack();
        });
    }

    /// <summary>
    /// Applies an operation to every mail of the table held here; the callback gets their seqs.
    /// </summary>
    public void RequestMailOperation(CSMailTable table, MAIL_OPERATION op, Action<List<uint>> callBack)
    {
        List<COMDT_MAIL_CONTENT> list = GetMailListByTable(table);
        // A copy is sent so that the reply handler can remove deleted mails from the live list
        // while it loops over the copy.
        SendOperation(table, op, list == null ? new List<COMDT_MAIL_CONTENT>() : new List<COMDT_MAIL_CONTENT>(list), callBack);
    }

    private void SendOperation(CSMailTable table, MAIL_OPERATION op, List<COMDT_MAIL_CONTENT> mails, Action<List<uint>> callBack)
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_MAIL_OPERATION_REQ);
        CSMailOperationReq req = msg.stBody.stCSMailOperationReq;
        req.bTable = (byte)table;
        req.bOperation = (byte)op;
        // The count is capped at the size of the request's seq array. Mails beyond that are
        // neither sent nor touched by the reply; for example, 60 mails with room for 50 leaves 10
        // as they were.
        req.bCnt = (byte)Math.Min(mails.Count, req.adwSeq.Length);
        List<uint> seqs = new List<uint>();
        for (int i = 0; i < req.bCnt; i++)
        {
            req.adwSeq[i] = mails[i].dwSeq;
            seqs.Add(mails[i].dwSeq);
        }
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, (CSMsgResult result, CSPKG rsMsg) =>
        {
            // A nonzero chResult leaves both the local state and the callback untouched.
            if (result != CSMsgResult.Success || rsMsg == null || rsMsg.stBody.stCSMailOperationRes.chResult != 0)
                return;
            List<COMDT_MAIL_CONTENT> list = GetMailListByTable(table);
            foreach (COMDT_MAIL_CONTENT mail in mails)
            {
                // Only mails whose seq went into the request are updated.
                if (!seqs.Contains(mail.dwSeq))
                    continue;
                // Any operation on a NEW mail takes one off the unread count before its status
                // changes below.
                if (IsMailNotRead(mail))
                    AddUnRead(table, -1);
                if (op == MAIL_OPERATION.MAIL_OPERATION_DEL)
                {
                    if (list != null) list.Remove(mail);
                }
                else if (op == MAIL_OPERATION.MAIL_OPERATION_CONFIRM)
                    mail.bStatus = Math.Max(mail.bStatus, (byte)MAIL_STATUS.MAIL_STATUS_READ);
                else
                    mail.bStatus = (byte)MAIL_STATUS.MAIL_STATUS_PICK;
            }
            StateChanged(table);
            if (callBack != null)
                callBack(seqs);
        });
    }

    /// <summary>
    /// A new mail goes first in its table and counts as unread; a guild invite is also announced.
    /// </summary>
    public void HandleRecvMail(CSMsgResult result, CSPKG msg)
    {
        if (result != CSMsgResult.Success || msg == null)
            return;
        COMDT_MAIL_CONTENT mail = msg.stBody.stCSMailAddNtf.stMail;
        CSMailTable table = TableOf(mail);
        List<COMDT_MAIL_CONTENT> list = GetMailListByTable(table);
        if (list != null)
            list.Insert(0, mail);
        if (IsMailNotRead(mail))
            AddUnRead(table, 1);
        StateChanged(table);
        // An invite is announced only when it has invite details and a listener is set. In every
        // case it has already been counted above and, if the table has a list, stored.
        if (mail.bType == (byte)CSMailType.CS_MAIL_TYPE_GANG_INVITE && mail.stDetail.stGangInvite != null && GangInviteDelegate != null)
        {
            MAIL_GANG_INVITE invite = mail.stDetail.stGangInvite;
            GangInviteDelegate(StringUtility.UTF8BytesToString(invite.szInviter), StringUtility.UTF8BytesToString(invite.szGangShortName), StringUtility.UTF8BytesToString(invite.szGangName));
        }
    }

    /// <summary>
    /// The server's unread count of every table, by table index.
    /// </summary>
    public void HandleRecvMailUnReadCntNtf(CSMsgResult result, CSPKG msg)
    {
        if (result != CSMsgResult.Success || msg == null)
            return;
        short[] counts = msg.stBody.stCSMailUnReadCntNtf.MailTableCnt;
        // Counts map to tables by array position, only up to SMT_Num, and each table raises its
        // own notification.
        for (int i = 0; i < counts.Length && i < (int)CSMailTable.SMT_Num; i++)
        {
            // The server count replaces the local count rather than adding to it.
            _unRead[(CSMailTable)i] = counts[i];
            StateChanged((CSMailTable)i);
        }
    }
}
