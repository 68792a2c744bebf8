/*
 * Shows the gang notice in a text input and lets players with a nonzero title edit it. For those
 * players it shows the edit sprite and sizes the input's collider; otherwise it shrinks the
 * collider to zero so taps never reach the input. On closing, if a viewer with title 1 or above
 * has changed the text, it sends the new notice.
 */
using Assets.Scripts.Common;
using UnityEngine;

public class GangNoticeForm : Form
{
    public UIInput input_gangNotice;

    public GameObject btn_close;

    public UISprite spr_editNotice;

    public GameObject btn_closePanel;

    private void Awake()
    {
        UIEventListener.Get(btn_close).onClick = OnClickClose;
        UIEventListener.Get(btn_closePanel).onClick = OnClickClose;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_GANGNOTICE;
    }

    protected override void OnOpen()
    {
        input_gangNotice.value = GangInfo.MyGang.GangNotice;

        NGUITools.SetActive(spr_editNotice.gameObject, GangInfo.GangTitle != 0);
        // A zero collider size stops the input from receiving clicks; editors get a 78 by 35 by 1
        // box.
        input_gangNotice.GetComponent<BoxCollider>().size = GangInfo.GangTitle != 0 ? new Vector3(78, 35, 1) : Vector3.zero;
    }

    private void OnClickClose(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        Form.SafeClose(FormType.FORM_TYPE_GANGNOTICE);
        // Both close buttons reach this check after the form is closed. Unchanged text is compared
        // against MyGang.GangNotice, so in that case no request is sent.
        if (GangInfo.GangTitle >= 1 && input_gangNotice.value != GangInfo.MyGang.GangNotice)
        {
            GangInfo.RequestSetGangNotice(input_gangNotice.value);
        }
    }
}
