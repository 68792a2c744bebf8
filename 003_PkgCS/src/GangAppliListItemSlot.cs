/*
 * One row of the gang application list. OnReset reads a GangApplicant and fills in name, fighting
 * power and level, and the accept and refuse buttons send the matching GangInfo request keyed by
 * the applicant's PlayerName.
 */
using UnityEngine;
using PkgCS;
using Assets.Scripts.Common;

public class GangAppliListItemSlot : UIItemSlot {

    public GameObject btn_accept;
    public GameObject btn_refuse;
    public UILabel lbl_name;
    public UILabel lbl_fighting;
    public UILabel lbl_level;
    public UISprite spr_icon;

    public GangApplicant applicant;

    private void Awake()
    {
        UIEventListener.Get(btn_accept).onClick = OnClickAccept;
        UIEventListener.Get(btn_refuse).onClick = OnClickRefuse;
    }

    protected override void OnReset()
    {
        base.OnReset();
        applicant = GetItemData<GangApplicant>();
        if (applicant == null)
            return;

        lbl_name.text = applicant.PlayerName;
        lbl_fighting.text = applicant.PlayerFighting.ToString();
        lbl_level.text = "LV " + applicant.PlayerLevel;
    }

    private void OnClickAccept(GameObject button)
    {
        // Nothing is sent until a reset has bound an applicant. The request carries only the name.
        if (applicant != null)
        {
            GangInfo.RequestAccpetApply(applicant.PlayerName);
        }
    }

    private void OnClickRefuse(GameObject button)
    {
        if (applicant != null)
        {
            GangInfo.RequestRefuseApply(applicant.PlayerName);
        }
    }
}
