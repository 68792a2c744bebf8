/*
 * Shows a dialogue box with a speaker name, a model texture and text that is revealed a few
 * characters at a time. OnOpen stores the open form as the static Instance and clears the labels,
 * and OnClose sets Instance back to null, so outside callers must check it for null. ShowContent
 * translates both strings and starts the countDown coroutine, which types the text out and treats
 * NGUI colour tags as single steps. ShowContentOver jumps straight to the full text. The model is
 * drawn and animated through the conversation slot of the shared UIModelMgr.
 */
using UnityEngine;
using System.Collections;
using System.Text.RegularExpressions;

public class ConversationForm : Form
{
    public UILabel lbl_content = null;
    public UILabel lbl_name = null;
    public UITexture txr_model = null;
    public UnityEngine.GameObject bg = null;

    private static ConversationForm mInstance;
    public static ConversationForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    /// <summary>
    /// Translated text being typed. ShowContent sets it, and countDown and ShowContentOver read it.
    /// </summary>
    private string _content = null;
    private int showCount = 0;
    /// <summary>
    /// True while the typed prefix holds an open colour tag, so that countDown appends a closing
    /// [-] and the markup stays balanced.
    /// </summary>
    private bool haveColor = false;
    private Coroutine typingRoutine = null;

    public UILabel lbl_continue;

    void Awake()
    {
        // Background clicks are passed on to the GetUiButtonDown action instance. They are ignored
        // when that instance is null.
        UIEventListener.Get(bg).onClick = OnClickBg;
    }

    void Start()
    {

    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_CONVERSATION;
    }

    void OnClickBg(GameObject obj)
    {
        if (null != HutongGames.PlayMaker.Actions.GetUiButtonDown.Inst) HutongGames.PlayMaker.Actions.GetUiButtonDown.Inst.OnClick();
    }

    void OnDestroy()
    {

    }

    protected override void OnOpen()
    {
        base.OnOpen();
        mInstance = this;

        txr_model.gameObject.SetActive(false);

        lbl_content.text = "";
        lbl_name.text = "";

        lbl_continue.gameObject.SetActive(false);
    }

    public void LoadModel(bool isLeft, string prefabPath, string animationName = "idle")
    {
        // PlayAnimation is passed to the draw call as its callback, together with animationName.
        SingleObj<UIModelMgr>.Inst.DrawModel_Conversation(txr_model, prefabPath, PlayAnimation, animationName);
    }

    public void ShowContinue(bool enable)
    {
        lbl_continue.gameObject.SetActive(enable);
    }

    public void PlayAnimation(string name)
    {
        if (SingleObj<UIModelMgr>.Inst.meshInfo_conversation != null)
        {
            // The names "idle" and "" do nothing. Any other name that has a clip is played once,
            // and "idle" is queued to resume after it. Unknown names only stop the current
            // animation.
            if (!name.Equals("idle") && !name.Equals("") && SingleObj<UIModelMgr>.Inst.meshInfo_conversation.mesh != null)
            {
                Animation anim = SingleObj<UIModelMgr>.Inst.meshInfo_conversation.mesh._obj.GetComponentInChildren<Animation>();
                if (anim != null)
                {
                    anim.Stop();
                    if (anim.GetClip(name) != null)
                    {
                        anim.Play(name, PlayMode.StopAll);
                        anim.PlayQueued("idle", QueueMode.CompleteOthers);
                    }
                }
            }
        }
    }

    public void DestroyModel()
    {
        if (SingleObj<UIModelMgr>.Inst.meshInfo_conversation != null)
        {
            // The shared slot is reset and nulled, so a later PlayAnimation call finds no model
            // and does nothing.
            SingleObj<UIModelMgr>.Inst.meshInfo_conversation.Reset();
            SingleObj<UIModelMgr>.Inst.meshInfo_conversation = null;
            txr_model.gameObject.SetActive(false);
        }

    }

    public void ShowContent(string name, string content)
    {
        _content = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(content);
        lbl_content.text = "";
        lbl_name.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(name);

        lbl_continue.gameObject.SetActive(false);

        // The previous coroutine is stopped so that two typing loops never write to lbl_content at
        // the same time.
        if (typingRoutine != null)
            StopCoroutine(typingRoutine);
        // The colour state is reset because a stopped coroutine may have left it true partway
        // through a tag.
        haveColor = false;
        typingRoutine = StartCoroutine(countDown());
    }

    public void ShowContentOver()
    {
        showCount = _content.Length;
        // The content was already passed through the language table in ShowContent.
        lbl_content.text = _content;
    }

    /// <summary>
    /// Reveals one more character every 0.08 s. A colour tag is skipped over in a single step.
    /// Trace for "ab[ff0000]cd[-]e" (16 chars): the counter goes 1 and 2, then '[' at 3 matches the
    /// 8-char tag, so it jumps to 11. That shows "ab[ff0000]c[-]", with the tag and the next letter
    /// appearing together. At 12 it shows "ab[ff0000]cd[-]". At 13, "[-]" moves it to 15 and clears
    /// haveColor. At 16 it shows the whole text.
    /// </summary>
    IEnumerator countDown()
    {
        yield return new WaitForSeconds(0.1f);
        showCount = 0;
        while (showCount < _content.Length)
        {
            showCount++;
            string oneChar = _content.Substring(showCount - 1, 1);
            if (oneChar.Equals("["))
            {

                string testContain = _content.Substring(showCount - 1, 3);
                if (testContain.Equals("[-]"))
                {
                    showCount += 2;
                    haveColor = false;
                }
                else if (showCount + 7 <= _content.Length)
                {
                    string test1 = _content.Substring(showCount - 1, 8);
                    string colorPattern = @"\[[0-9a-fA-F]{6}\]";
                    bool colorBool = Regex.IsMatch(test1, colorPattern);
                    if (colorBool == true)
                    {
                        haveColor = true;
                        showCount = showCount + 8;
                    }
                }


            }

            string show = _content.Substring(0, showCount);
            // The closing tag is added only to the displayed copy and never to _content.
            if (haveColor)
                show = show + "[-]";
            lbl_content.text = show;
            yield return new WaitForSeconds(0.08f);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        mInstance = null;

        // The conversation render model is cleared along with the form, so the next open starts
        // with no model.
        SingleObj<UIModelMgr>.Inst.ClearRenderModel_conversation();
    }

    public void InvalidateContent()
    {
        lbl_content.text = "";
        lbl_name.text = "";
    }
}
