/*
 * The King activity's top-level form, holding three child panels: main, tier choice and time.
 * OnOpen always shows the main panel. ShowChild switches panels and calls the chosen panel's
 * OnOpen. Update handles the back key by closing the top-most open child before the main panel.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Common;
using Assets.Scripts.UI;

using System.Collections;
public class KingForm : Form
{

    private static KingForm agg;
    public static KingForm Instance
    {
        get { return agg; }
        private set { agg = value; }
    }
    public GameObject KingMainFormObj;
    public GameObject KingChooseLvFormObj;
    public GameObject KingTimeFormObj;
    void Awake()
    {
        Instance = this;
        KingMainFormObj = gameObject.transform.FindChild("KingMainForm").gameObject;
        // The hierarchy names used here, "KingChooseLvFrom" and "KingTimeFrom", differ from the
        // names ShowChild accepts.
        KingChooseLvFormObj = gameObject.transform.FindChild("KingChooseLvFrom").gameObject;
        KingTimeFormObj = gameObject.transform.FindChild("KingTimeFrom").gameObject;

    }
    protected override void OnOpen()
    {
            ShowChild("KingMainForm");
    }
    /// <summary>
    /// Waits one frame, then shows the main panel.
    /// </summary>
    IEnumerator ShowChildAyns()
    {
        yield return 1;
        ShowChild("KingMainForm");
    }
    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_KING;
    }

    public void ShowChild(string childName)
    {
        // Only the main panel hides both other panels. The choose-level and time panels hide each
        // other but leave the main panel active beneath them.
        if (childName == "KingMainForm")
        {
            NGUITools.SetActive(KingChooseLvFormObj, false);
            NGUITools.SetActive(KingTimeFormObj, false);
            NGUITools.SetActive(KingMainFormObj, true);
            KingMainForm.Instance.OnOpen();
        }
        if (childName == "KingChooseLvForm")
        {
            NGUITools.SetActive(KingTimeFormObj, false);
            NGUITools.SetActive(KingChooseLvFormObj, true);
            KingChooseLvForm.Instance.OnOpen();
        }
        if (childName == "KingTimeForm")
        {
            NGUITools.SetActive(KingChooseLvFormObj, false);
            NGUITools.SetActive(KingTimeFormObj, true);
            KingTimeForm.Instance.OnOpen();
        }
    }
    protected override void Update()
    {
        base.Update();
        //底部Back优先只关当前加载的界面 活动副本内返回才关主界面
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            // Back closes the choose-level panel first, then the time panel. Only when neither is
            // open does it go through KingMainForm's go-back action.
            if (NGUITools.GetActive(KingChooseLvFormObj))
            {
                NGUITools.SetActive(KingChooseLvFormObj, false);
            }
            else if (NGUITools.GetActive(KingTimeFormObj))
            {
                NGUITools.SetActive(KingTimeFormObj, false);
            }
            else
            {
                if (KingMainForm.Instance)
                {
                    KingMainForm.Instance.OnClickGoBack(null);
                }
            }
        }
    }

}
