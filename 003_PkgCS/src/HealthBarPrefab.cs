/*
 * Pools health bar objects cloned from a hidden template so bars can be reused instead of created
 * each time. ShowHealthBar takes the first inactive bar in the cache, or clones a new one, resets
 * its position and scale, activates it and initialises it with the target transform, colour and
 * scale. Opening the form hides every cached bar, which returns them all to the pool. Closing sets
 * the static Instance to null, and destruction empties the cache.
 */
using UnityEngine;
using System.Collections.Generic;
using GameRes;

public class HealthBarPrefab : Form
{
    public GameObject xuetiao_template;

    static HealthBarPrefab mInstance = null;

    List<XueTiaoPrefab> mCacheHealthBars = new List<XueTiaoPrefab>();

    public static HealthBarPrefab Instance
    {
        get
        {
            return mInstance;
        }
    }

    void Awake()
    {
        mInstance = this;

        // Adding the component to the template means every clone made from it already carries
        // XueTiaoPrefab; the template is then hidden so it never shows as a bar itself.
        if (xuetiao_template.GetComponent<XueTiaoPrefab>() == null)
        {
            xuetiao_template.AddComponent<XueTiaoPrefab>();
        }

        NGUITools.SetActive(xuetiao_template, false);
    }

    protected override void OnOpen()
    {
        mInstance = this;

        // A bar counts as free only while it is inactive in the hierarchy, so hiding them here
        // frees the whole pool.
        foreach (XueTiaoPrefab mChd in mCacheHealthBars)
        {
            NGUITools.SetActive(mChd.gameObject, false);
        }

        NGUITools.SetActive(xuetiao_template, false);
    }
    void OnDestroy()
    {
        mCacheHealthBars.Clear();
    }

    protected override void OnClose()
    {
        base.OnClose();

        mInstance = null;
    }

    public XueTiaoPrefab ShowHealthBar(Transform trans, Color color, float scale, bool AutoBack = false)
    {
        XueTiaoPrefab bar = GetFreeHealthBarInCache(ref mCacheHealthBars);

        if (!NGUITools.GetActive(bar.gameObject))
        {
            NGUITools.SetActive(bar.gameObject, true);
        }

        bar.InitXuetiao(color, trans,1,AutoBack);
        bar.SetXueTiaoScale(scale);

        return bar;
    }

    public XueTiaoPrefab GetFreeHealthBarInCache(ref List<XueTiaoPrefab> mCacheHealthBars)
    {
        XueTiaoPrefab bar = null;
        // Takes the first inactive entry in list order and skips null entries; a new clone is made
        // and appended only when none is free.
        foreach (var hpBar in mCacheHealthBars)
        {
            if (hpBar != null && !hpBar.gameObject.activeInHierarchy)
            {
                bar = hpBar; break;
            }
        }
        if (bar == null)
        {
            bar = CreateHealthBar();
            if (bar != null)
            {
                mCacheHealthBars.Add(bar);
            }
        }

        if (bar != null)
        {
            // Moves the bar far away and resets it to unit scale, so a reused bar starts from a
            // known state rather than the one it last had.
            bar.gameObject.transform.localPosition = new Vector3(5000, 5000, 0);
            bar.gameObject.transform.localScale = Vector3.one;
        }

        return bar;
    }


    /// <summary>
    /// Removes the bar from the pool only; its GameObject is neither destroyed nor hidden here.
    /// </summary>
    public void DeleteXuetiao(XueTiaoPrefab xuetiao)
    {
        mCacheHealthBars.Remove(xuetiao);
    }


    public XueTiaoPrefab CreateHealthBar()
    {
        GameObject ClonedObject = NGUITools.AddChild(gameObject, xuetiao_template);

        if (null == ClonedObject.GetComponent<XueTiaoPrefab>())
        {
            ClonedObject.AddComponent<XueTiaoPrefab>();
        }

        // New clones start inactive, so the pool scan treats them as free until ShowHealthBar
        // activates them.
        NGUITools.SetActive(ClonedObject, false);

        return ClonedObject.GetComponent<XueTiaoPrefab>();
    }
}
