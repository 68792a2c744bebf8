/*
 * Grid slot that renders one VipSlotData row of the VIP form: either a level badge, or a localized
 * description with the number coloured in and a new or increased marker beside it.
 */
using UnityEngine;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;

public class VipSlot : UIItemSlot
{
    public UILabel Lv;
    public UISprite spr_vip;
    public UILabel Decs;
    public UILabel lbl_tail;
    public UISprite Spr_Add;
    public UILabel lbl_new;
    protected override void OnReset()
    {
        base.OnReset();
        VipSlotData item = GetItemData<VipSlotData>();
        if (item == null)
            return;
        if (item.IsVip)
        {
            Decs.text = item.szname;
            Lv.text = item.num;
            Lv.gameObject.SetActive(true);
            spr_vip.gameObject.SetActive(true);
            lbl_tail.gameObject.SetActive(true);
        }
        else
        {
            // Markers are hidden first so a slot rendered again does not keep a previous row's
            // marker.
            Spr_Add.gameObject.SetActive(false);
            lbl_new.gameObject.SetActive(false);
            string numStr = " [F9B03F]" + item.num + "[-] ";
            if (item.szname == null)
            {
                this.gameObject.SetActive(false);
                return;
            }
            // Every x in the localized string is replaced with the number in NGUI colour markup;
            // e.g. num 3 becomes " [F9B03F]3[-] ". Keys without an x leave Decs unchanged.
            if (item.szname.Contains("x"))
                Decs.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(item.szname).Replace("x", numStr);

            if (item.IsNew)
            {
                lbl_new.gameObject.SetActive(true);
                // Markers are placed 10 units past the label's current width, so they follow the
                // end of the text.
                lbl_new.transform.localPosition = new Vector3(Decs.width + 10f,0,0);
            }
            else if (item.IsAdd)
            {
                // Increased values are redrawn in green instead of orange.
                numStr = " [71FE00]" + item.num + "[-] ";
                Decs.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(item.szname).Replace("x", numStr);

                Spr_Add.gameObject.SetActive(true);
                Spr_Add.transform.localPosition = new Vector3(Decs.width + 10f, 0, 0);
            }
            Lv.gameObject.SetActive(false);
            spr_vip.gameObject.SetActive(false);
            lbl_tail.gameObject.SetActive(false);
        }
        if (item.ShowFinger)
        {
            VipForm.Instance.SetFingerTransform(transform);
        }
    }

}

public class VipSlotData : UIItemData
{
    public string szname;
    public string num;
    public bool ShowFinger = false;
    public bool IsVip = false;
    public bool IsAdd = false;
    public bool IsNew = false;
}
