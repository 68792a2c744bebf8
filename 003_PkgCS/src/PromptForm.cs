/*
 * Floating message. ShowPrompt sets the text, sizes the background to the text length and fades
 * the panel out. Wait pops the form two seconds later if it is still the topmost prompt.
 */
using UnityEngine;
using System.Collections;
using LuaInterface;
using Common = Assets.Scripts.Common;

public class PromptForm : Form
{
    /// <summary>
    /// 文本信息
    /// </summary>
    public UILabel textInfo = null;
    public UISprite textBg = null;

    private static PromptForm mInstance;
    public static PromptForm Instance
    {
        get
        {
            return mInstance;
        }
    }
    void Awake()
    {
        mInstance = this;
    }
    void OnDestroy()
    {
        mInstance = null;
    }
    //form窗体(层)类型(此处是飘字类型)
    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_PROMPT;
    }
    //打开窗口,生命周期方法
    protected override void OnOpen()
    {

    }

    public void ShowPrompt(string str)
    {
        // Alpha is restored to 1 because an earlier fade may have left the panel invisible.
        GetComponent<UIPanel>().alpha = 1.0f;
        textInfo.text = str;
        // Width is 33 per character plus 80, so a 10-character message gives 410.
        textBg.width = str.Length * 33 + 80;
        // Any existing TweenAlpha is destroyed and replaced so each call starts with one fresh
        // tween.
        TweenAlpha ta = gameObject.GetComponent<TweenAlpha>();
        if (ta != null) Object.Destroy(ta);
        ta = gameObject.AddComponent<TweenAlpha>();
        ta.from = 1.0f;
        ta.to = 0;
        ta.duration = 1.0f;
        // The message stays fully visible for 1 s, then fades over 1 s. It ends at 2 s, when Wait
        // fires.
        ta.delay = 1.0f;
        ta.enabled = true;
        ta.PlayForward();
        StartCoroutine(Wait());
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(2);
        // The check is by form type so that a different form on top is never popped.
        if (Common.MonoSingleton<FormManager>.Instance().IsTopmostFormByType(GetFormType()))
        {
            Common.MonoSingleton<FormManager>.Instance().PopForm();
        }
    }
}
