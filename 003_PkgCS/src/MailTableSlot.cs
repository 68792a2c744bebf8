/*
 * Shows one mail table tab. Awake finds the name label and the red marker, and OnReset fills them
 * from the UIMailTableData bound to the slot. While the slot is enabled it listens to MailMgr's
 * mail state event, so the marker tracks unread mail in its own table only.
 */
using Assets.Scripts.Common;
using UnityEngine;

/// <summary>
/// Tab for one mail table: its name and a marker for unread mail.
/// </summary>
public class MailTableSlot : UIItemSlot
{
    private UISprite _sprRed;
    private UILabel _lblName;

    private void DoRegisterItem()
    {
        _sprRed = Util.Get<UISprite>(gameObject, "out_sprRed");
        _lblName = Util.Get<UILabel>(gameObject, "out_lblName");
    }

    private void Awake()
    {
        DoRegisterItem();
    }

    private void OnEnable()
    {
        SingleObj<MailMgr>.Inst.MailStateUpdataDeg += RefreshMailState;
    }

    private void OnDisable()
    {
        // Removing the handler on disable stops MailMgr from calling an inactive slot. Each enable
        // adds the handler once more, so enable and disable must stay paired.
        SingleObj<MailMgr>.Inst.MailStateUpdataDeg -= RefreshMailState;
    }

    protected override void OnReset()
    {
        base.OnReset();
        UIMailTableData data = GetItemData<UIMailTableData>();
        if (data == null)
            return;
        _lblName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(data.TableName);
        _sprRed.gameObject.SetActive(data.MailState);
    }

    private void RefreshMailState(PkgCS.CSMailTable table)
    {
        UIMailTableData data = GetItemData<UIMailTableData>();
        // Events for other tables are ignored, as are events that arrive before any data is bound.
        if (data == null || data.TableType != table)
            return;
        data.MailState = SingleObj<MailMgr>.Inst.IsMailTableHasMailNotRead(table);
        _sprRed.gameObject.SetActive(data.MailState);
    }
}
