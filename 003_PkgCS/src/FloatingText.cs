/*
 * Plays batches of strings as floating labels that rise and vanish. PushText puts each batch at
 * the front of a list of batches, with a parallel list of timestamps. Each Update walks every
 * batch and releases at most one string per batch, once 0.3 s have passed since that batch's
 * previous string. ShowText clones TipsLabel and tweens the clone upward. When no batch remains
 * and 0.6 s have passed since the last label appeared, Update asks FloatingTextManager to hide the
 * form.
 */
using Assets.Scripts.Common;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;

public class FloatingText : Form
{
    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_FLOATINGTEXT;
    }

    public UILabel TipsLabel;

    protected override void Update()
    {
        if (_allTextForShow.Count != 0)
        {
            // Each batch pops from its end, so strings appear in reverse of the order given.
            // Stamps start at 0, so the first string passes at once. After a string shows, the
            // next string's stamp is set to now, spacing them 0.3 s apart. Example: ["a","b","c"]
            // shows c at once, b 0.3 s later, then a.
            for (int i = _allTextForShow.Count - 1; i >= 0; --i)
            {
                if (_allTextForShow[i].Count != 0)
                {
                    var index = _allTextForShow[i].Count - 1;
                    if (Time.realtimeSinceStartup - _nextTextShowTime[i][index] > ShowTextInterval)
                    {
                        ShowText(_allTextForShow[i][index]);
                        _allTextForShow[i].RemoveAt(index);
                        if (_allTextForShow[i].Count == 0)
                        {
                            // The two lists are parallel, so a finished batch is dropped from both
                            // at the same index i. Walking i downward keeps the remaining indices
                            // valid.
                            _allTextForShow.RemoveAt(i);
                        }
                        _nextTextShowTime[i].RemoveAt(index);
                        if (_nextTextShowTime[i].Count == 0)
                        {
                            _nextTextShowTime.RemoveAt(i);
                        }
                        else
                        {
                            _nextTextShowTime[i][index - 1] = Time.realtimeSinceStartup;
                        }
                    }
                }
            }
        }
        else
        {
            // Only when every batch has drained and the last label has had its full 0.6 s rise is
            // the form hidden.
            if (Time.realtimeSinceStartup - _lastShowTime > Duration)
            {
                FloatingTextManager.Instance.HideText();
            }
        }
    }

    public void PushText(List<string> tips)
    {
        // The caller's list is copied, so later changes to tips do not alter the queued batch.
        var newTips = new List<string>(tips.Count);
        foreach (var tip in tips)
        {
            newTips.Add(tip);
        }
        _allTextForShow.Insert(0, newTips);
        List<float> list = new List<float>(newTips.Count);
        for (int i = 0; i < newTips.Count; i++)
        {
            list.Add(0);
        }
        _nextTextShowTime.Insert(0, list);
    }

    private const float Duration = 0.6f;
    private const float ShowTextInterval = 0.3f;
    private const float StartYAxisPosition = 50f;
    /// <summary>
    /// Set by ShowText only when a label is actually created.
    /// </summary>
    private float _lastShowTime;
    private List<List<string>> _allTextForShow = new List<List<string>>();
    private List<List<float>> _nextTextShowTime = new List<List<float>>();


    private void ShowText(string tips)
    {
        if (TipsLabel == null)
        {
            return;
        }
        // An empty string is still removed by Update but creates no label and leaves _lastShowTime
        // unchanged.
        if (!string.IsNullOrEmpty(tips))
        {
            TipsLabel.text = tips;
        }
        else
        {
            return;
        }
        // TipsLabel acts as the template: it receives the same text and is cloned as a child of
        // this form.
        GameObject go = NGUITools.AddChild(gameObject, TipsLabel.gameObject);
        go.transform.localPosition = Vector3.zero;
        go.GetComponent<UILabel>().text = tips;
        go.GetComponent<UILabel>().alpha = 1f;
        // The clone moves linearly from the form origin to 50 units above it over 0.6 s, then is
        // made transparent and destroyed.
        DOTween.To(() => go.transform.localPosition, value => go.transform.localPosition = value, new Vector3(0,StartYAxisPosition,0),Duration).SetEase(Ease.Linear).OnComplete(()=> 
        {
            go.GetComponent<UILabel>().alpha = 0;
            Destroy(go);
        });
        _lastShowTime = Time.realtimeSinceStartup;
    }
}
