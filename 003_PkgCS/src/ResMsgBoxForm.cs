/*
 * Shows a message box with a text and up to five resource amounts, with OK and Cancel buttons.
 * Awake records the live instance and binds both buttons; callers use Instance to reach it,
 * SetCallBack to store the cancel and confirm actions, and ShowMsg to fill the labels. OnOpen
 * clears both callbacks, so callbacks set before it runs are lost.
 */
using Assets.Scripts.Common;
using UnityEngine;

public class ResMsgBoxForm : Form
{
    private DoneCallBack cancelCall;
    private DoneCallBack sureCall;
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null while no such form object exists.
    /// </summary>
    private static ResMsgBoxForm mInstance;


    public static ResMsgBoxForm Instance
    {
        get { return mInstance; }
    }

	void Awake ()
	{
	    mInstance = this;
        GameObject button = (transform.FindChild("Info/OK")).gameObject;
        UIEventListener.Get(button).onClick = MsgOK;

        button = transform.FindChild("Info/Cancel").gameObject;
        UIEventListener.Get(button).onClick = MsgPop;
	}

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_RESMSGBOX;
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    protected override void OnOpen()
    {
        cancelCall = sureCall = null;
    }

    void MsgOK(GameObject obj)
    {
        // Popping only when this form is topmost keeps a click from closing some other form
        // stacked above it; the callback runs afterwards either way.
        if (FormManager.Instance().IsTopmostFormByType(GetFormType()))
            FormManager.Instance().PopForm();
        if (sureCall != null)
            sureCall();
    }

    void MsgPop(GameObject obj)
    {
        if (FormManager.Instance().IsTopmostFormByType(GetFormType()))
            FormManager.Instance().PopForm();
        if (cancelCall != null)
            cancelCall();
    }

    public void SetCallBack(DoneCallBack cCall,DoneCallBack sCall)
    {
        cancelCall = cCall;
        sureCall = sCall;
    }

    /// <summary>
    /// Each amount's label is hidden unless its value is above zero, so wood 0 and iron 50 leaves
    /// only the iron label active.
    /// </summary>
    public void ShowMsg(string msg, int wood, int iron, int crystal, int gold,int food)
    {
        transform.FindChild("Info/Text").GetComponent<UILabel>().text = msg;

	    UILabel res = transform.FindChild("Info/list/Res/Wood").GetComponent<UILabel>();
	    res.text = wood.ToString();
	    res.gameObject.SetActive(wood > 0);

	    res = transform.FindChild("Info/list/Res/Iron").GetComponent<UILabel>();
	    res.text = iron.ToString();
	    res.gameObject.SetActive(iron > 0);

	    res = transform.FindChild("Info/list/Res/Crystal").GetComponent<UILabel>();
	    res.text = crystal.ToString();
	    res.gameObject.SetActive(crystal > 0);

	    res = transform.FindChild("Info/list/Res/Gold").GetComponent<UILabel>();
	    res.text = gold.ToString();
	    res.gameObject.SetActive(gold > 0);

	    res = transform.FindChild("Info/list/Res/Food").GetComponent<UILabel>();
	    res.text = food.ToString();
	    res.gameObject.SetActive(food > 0);

        // Enabling the grid lets it lay out only the labels left active above.
        transform.FindChild("Info/list/Res").GetComponent<UIGrid>().enabled = true;
    }
}
