/*
 * Singleton that turns a message into stacked FloatingTip forms. PopMsgBox localizes the text,
 * wraps it in one NGUI colour tag, splits it on newlines and opens one tip per non-empty line,
 * last line first. msgQue holds at most QueueSize line strings, and lstRefBox holds opened tips in
 * opening order. Each DeQueue drops one line and closes the oldest tip; it runs when msgQue is
 * full and when a tip's fade ends. Clear empties all three collections without closing any form.
 */
using UnityEngine;
using Assets.Scripts.Common;
using Assets.Scripts.UI;
using System.Collections.Generic;
using System.Collections;

public class FloatingTipManager
{
    public static FloatingTipManager Instance
    {
        get
        {
            return MInstance;
        }
    }

    private static readonly FloatingTipManager MInstance = new FloatingTipManager();

    const int QueueSize = 1;

    private Queue msgQue = new Queue();


    private List<Form> m_CachesForm = new List<Form>();
    private Queue<FloatingTip> lstRefBox = new Queue<FloatingTip>();


    public void DeQueue() 
    {
        if (msgQue.Count > 0)
        {
            msgQue.Dequeue();
        }
        if (lstRefBox.Count == 0)
        {
            return;
        }

        var floatingtip = lstRefBox.Dequeue();
        floatingtip.Close();
    }

    public void Clear()
    {
        lstRefBox.Clear();
        m_CachesForm.Clear();
        msgQue.Clear();
    }

    /// <summary>
    /// The cache list is passed by ref so GetFreeInCache can update it.
    /// </summary>
    public FloatingTip GeitFloatingTip()
    {
        return (FloatingTip)FormManager.GetFreeInCache(ref m_CachesForm, "FloatingTip");
    }

    public void PopMsgBox(string text,ItemCell itcl = null)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        // The colour tag wraps the whole text, so after the split only the first line carries the
        // opening tag and only the last line carries the closing [-].
        text = "[ffcf29]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(text) + "[-]";
        const char cut = '\n';
        string[] lines = text.Split(cut);
        string[] texts = new string[lines.Length];
        int validLineCount = 0;
        for (int j = 0; j < lines.Length; ++j)
        {

            if (lines[j].Length > 0)
            {

                // With QueueSize 1, every non-empty line after the first triggers DeQueue, which
                // also closes the oldest open tip, if any.
                if (msgQue.Count >= QueueSize)
                {
                    DeQueue();
                }
                msgQue.Enqueue(lines[j]);
                // texts holds only the non-empty lines, packed in order, and validLineCount
                // counts them, so the loop below reads only filled slots.
                texts[validLineCount] = lines[j];
                ++validLineCount;
            }
        }
        for (int i = 0; i < validLineCount; ++i)
        {
            var floatingtip = GeitFloatingTip();
            lstRefBox.Enqueue(floatingtip);
            floatingtip.gameObject.transform.localPosition = new Vector3(0, 0, -1000);
            // Reads texts from the end: for lines A and B, the first tip opened shows B and the
            // second shows A.
            floatingtip.ShowTip(texts[validLineCount - i - 1],0, itcl);
            floatingtip.gameObject.GetComponent<UIPanel>().depth = 10000;
            floatingtip.Open();
        }
    }
}
