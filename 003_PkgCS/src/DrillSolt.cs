/*
 * A slot for one clinic entry. OnReset copies the Drilldata fields into the slot and takes the
 * cure list from ClinicMgr. It takes the end time and the alpha clip from HospitalForm. It then
 * sets the Mark, Msg and Frame children under cure, and shows cInfo only when resId is positive.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using System;
using DG.Tweening;
using PkgCS;
using UnityEngine;

public class DrillSolt : UIItemSlot
{
    public GameObject tips;
    /// <summary>
    /// 治疗
    /// </summary>
    public Transform cure;
    /// <summary>
    /// 正在治疗
    /// </summary>
    public GameObject cInfo;
    /// <summary>
    /// 正在移除的伙伴
    /// </summary>
    private int removeID = 0;
    /// <summary>
    ///透明的
    /// </summary>
    private AnimationClip alphaClip;
    /// <summary>
    /// 在医疗列表的伙伴
    /// </summary>
    private List<uint> cureList;
    private int resId;
    private bool IsOpen;
    private int level;
    private int Index;
    private float EndTime;

    protected override void OnReset() 
    {
        base.OnReset();
        Drilldata data = GetItemData<Drilldata>();
        if (data == null) return;
        cureList = SingleObj<ClinicMgr>.Inst.GetCureList();
        resId = data.resId;
        IsOpen = data.IsOpen;
        level = data.level;
        Index = data.Index;
        EndTime = HospitalForm.Instance.endTime;
        if (HospitalForm.Instance != null)
            alphaClip = HospitalForm.Instance.alphaClip;
        // Makes cInfo fully opaque again and keeps a disabled Animation on it, so a reused slot
        // starts without a running fade.
        cInfo.GetComponent<UISprite>().alpha = 1;
        Animation ani = cInfo.GetComponent<Animation>();
        if (ani == null)
            ani = cInfo.AddComponent<Animation>();
        ani.enabled = false;
        // The Mark appears only when resId is below 1, and its sprite depends on IsOpen.
        // MakePixelPerfect then resizes it to fit the new sprite.
        cure.transform.FindChild("Mark").gameObject.SetActive(resId<1);
        cure.transform.FindChild("Mark").GetComponent<UISprite>().spriteName = IsOpen ? "interface_330" : "interface_095";
        cure.transform.FindChild("Mark").GetComponent<UISprite>().MakePixelPerfect();
        cure.transform.FindChild("Msg").gameObject.SetActive(IsOpen);
        // Example: level 3 gives the text "医疗所3级".
        cure.transform.FindChild("Msg").GetComponent<UILabel>().text = "医疗所" + level + "级";
        cure.transform.FindChild("Frame").GetComponent<UISprite>().spriteName = "interface_098";
        // This is the reverse of the Mark: resId 0 shows the Mark and hides cInfo, while resId 5
        // hides the Mark and shows cInfo.
        cInfo.SetActive(resId > 0);

    }
    private TowerCard card = null;
}

/// <summary>
/// Per-slot values that DrillSolt.OnReset copies into its fields.
/// </summary>
public class Drilldata : UIItemData
{

    public bool IsOpen = false;
    public int resId = 0;
    public int level = 0;
    public int Index = 0;


}
