/*
 * Yes/no popup. Show pushes the form, fills in its text and button labels and stores a callback.
 * Any button or background click pops the form and then reports the choice through the callback.
 */
using UnityEngine;
using Common = Assets.Scripts.Common;

public class MenuPopUpConfirm : Form
{
    public GameObject ui_confirmButton;
    public GameObject ui_cancelButton;

    public UILabel ui_content;

    public UILabel lbl_ok;
    public UILabel lbl_cancel;

    public GameObject ui_bgNode;

    public ConfirmCallBack callback;

    void Awake()
    {
        UIEventListener.Get(ui_confirmButton).onClick = HandleConfirmButtonClick;
        UIEventListener.Get(ui_cancelButton).onClick = HandleCancelButtonClick;
        // A click on the background counts as cancel and reports false.
        UIEventListener.Get(ui_bgNode).onClick = HandleCancelButtonClick;
    }

    public static void Show(ConfirmCallBack call = null,string uiContent="",string ok="确定",string cancel="取消")
    {
        MenuPopUpConfirm menu = (MenuPopUpConfirm)Common.MonoSingleton<FormManager>.Instance().PushForm("MenuPopUpConfirm", true);
        menu.ui_content.text = uiContent;
        menu.callback = call;
        menu.lbl_ok.text = ok;
        menu.lbl_cancel.text = cancel;
    }

    void HandleConfirmButtonClick(GameObject obj)
    {
        // The form is popped before the callback runs, so the callback sees it already closed. A
        // null callback means no report.
        PopMenu();
        if (null != callback) callback(true);
    }

    void HandleCancelButtonClick(GameObject obj)
    {
        PopMenu();
        if (null != callback) callback(false);
    }

    private void PopMenu()
    {
        Common.MonoSingleton<FormManager>.Instance().PopForm();
    }
}
