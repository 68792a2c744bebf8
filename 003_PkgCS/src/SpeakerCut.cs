/*
 * Scrolling speaker banner fed by ChatManager, listening to SpeakerDataRefresh only while enabled.
 * ShowContent fades the banner in, fills in the sender and message and scrolls them across.
 * RefreshSpeakerContent fades it out and checks for data again after 10 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PkgCS;

public class SpeakerCut : UBehaviorEx
{
    public UILabel lbl_name = null;
    public UILabel lbl_content = null;

    public TweenAlpha twAlp = null;
    public TweenPosition twPosition = null;

    private Dictionary<CHAT_TYPE, GameObject> btns = new Dictionary<CHAT_TYPE, GameObject>();

    private string voiceTxt = null;

    private bool isfirst = true;
    /// <summary>
    /// True while the banner is shown, so that each new message does not restart the fade-in.
    /// </summary>
    private bool isRunning = false;

    void Awake()
    {
        twAlp.gameObject.SetActive(false);
        RefreshSpeakerContent();
    }

    void OnEnable()
    {
        SingleObj<ChatManager>.Inst.SpeakerDataRefresh += OnReciveSpeakerData;
    }

    void OnDisable()
    {
        SingleObj<ChatManager>.Inst.SpeakerDataRefresh -= OnReciveSpeakerData;
    }

    public void OnReciveSpeakerData()
    {
        ShowContent();
    }

    IEnumerator ShowContentLater()
    {
        yield return new WaitForSeconds(10);
        ShowContent();
    }

    void ShowContent()
    {
        // When there is no data, the banner is left as it is.
        UIChatData data = SingleObj<ChatManager>.Inst.GetSpeakerData();


        if (data != null)
        {
            if (!isRunning)
            {
                twAlp.gameObject.SetActive(true);
                isRunning = true;

                twAlp.from = 0;
                twAlp.to = 1;

                twAlp.ResetToBeginning();
                twAlp.enabled = true;

                isfirst = false;

            }

            lbl_name.text = StringUtility.UTF8BytesToString(data.chatData.szSenderId);
            lbl_content.text = StringUtility.UTF8BytesToString(data.chatData.szContentMsg);

            // Target x is 200 minus (printed width + 400), and duration is 0.03846154 × (width +
            // 400), so speed is the same for any length. For a width of 200, x becomes -400 and
            // duration about 23.1 s.
            twPosition.to = new Vector3(200 - (lbl_content.printedSize.x + 400), 0, 0);
            twPosition.duration = 0.03846154f*(lbl_content.printedSize.x + 400);

            twPosition.ResetToBeginning();
            twPosition.enabled = true;

        }
    }

    public void RefreshSpeakerContent()
    {
        twAlp.from = 1;
        twAlp.to = 0;

        twAlp.ResetToBeginning();
        twAlp.enabled = true;
        // Clearing isRunning lets the next ShowContent fade the banner in again.
        isRunning = false;

        StartCoroutine(ShowContentLater());
    }

}
