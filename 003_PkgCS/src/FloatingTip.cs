/*
 * Shows a single fading tip. ShowTip fills the label, sizes the background, resets the panel to
 * full opacity and starts a 2.5 s fade to zero. It shows an item icon and quality frame only when
 * an item cell is given. Update watches the panel alpha; once it is near zero, it calls
 * FloatingTipManager.DeQueue, which closes the oldest tip in that manager's queue.
 */
using UnityEngine;
using Assets.Scripts.UI;
using Assets.Scripts.Common;

public class FloatingTip : Form
{
    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_FLOATINGTIP;
    }

    public UISprite LoadingSpr;
    public UILabel TipsLabel;
    public UISprite Icon;
    public UISprite Frame;

    protected override void Update()
    {
        UIPanel panel = gameObject.GetComponent<UIPanel>();
        if (panel != null && panel.alpha < 0.00001f)
        {
            // Runs on every frame the panel stays transparent; DeQueue returns early once its tip
            // queue is empty.
            FloatingTipManager.Instance.DeQueue();
        }
    }
    public void ShowTip(string tips,int pos,ItemCell itcl = null)
    {
        if (!string.IsNullOrEmpty(tips))
        {
            TipsLabel.text = tips;
        }
        else
        {
            return;
        }

        // The background is 15 pixels taller than the label, but never below 58. A 30-high label
        // gives 58, a 60-high label gives 75.
        LoadingSpr.height = TipsLabel.height + 15;
        if (LoadingSpr.height < 58)
        {
            LoadingSpr.height = 58;
        }
        

        if (gameObject.GetComponent<UIPanel>() == null)
        {
            gameObject.AddComponent<UIPanel>();
        }
        UIPanel panel = gameObject.GetComponent<UIPanel>();
        panel.alpha = 1;
        panel.depth = 1000;
        // Depth 1000 set here is raised to 10000 by FloatingTipManager right after ShowTip
        // returns.
        TweenAlpha.Begin(gameObject, 2.5f, 0);


        if (itcl != null)
        {
            
            Icon.atlas = SingleObj<ItemMgr>.Inst.GetItemAtlas(PkgCS.ITEM_TYPE.ITEM_TYPE_EQUIPMENT);
            Icon.spriteName = itcl.ItemObj.Icon;
            Frame.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eFight);
            Frame.spriteName = SingleObj<ItemMgr>.Inst.GetFrame(itcl.ItemQuality, itcl.ItemType);
            NGUITools.SetActive(Icon.gameObject, true);
            NGUITools.SetActive(Frame.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(Icon.gameObject, false);
            NGUITools.SetActive(Frame.gameObject, false);
        }


    }
}
