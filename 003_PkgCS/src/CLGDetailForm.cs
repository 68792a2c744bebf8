/*
 * Detail form for the research-institute building, filled each time it opens. OnOpen resets the
 * scroll list, shows Cancel while research runs or Delete when the building's op flags allow it,
 * and lays out one row per CLG level from CollegeMgr, reusing rows left from earlier opens. The
 * row for the current level is marked and its speed and cost bonuses are copied to the info panel.
 * Cancel and Delete pop this form when it is on top and hand off to CollegeForm and CityForm;
 * Close and Escape only pop it.
 */
using UnityEngine;
using System;
using Assets.Scripts.Common;
using PkgCS;

public class CLGDetailForm : Form
{

    /// <summary>
    /// Hidden template row; its parent is the clipped scroll panel that holds all rows.
    /// </summary>
    UnityEngine.GameObject infoObj;
	UnityEngine.GameObject curInfo;
    UILabel clgName;
    UnityEngine.GameObject Cancel;
    UnityEngine.GameObject Delete;
    void Awake()
    {
        curInfo = transform.FindChild("info").gameObject;
        infoObj = transform.FindChild("left/List/cell").gameObject;
        clgName = transform.FindChild("left/Name").GetComponent<UILabel>();


        Cancel = transform.FindChild("info/Cancel").gameObject;
        Delete = transform.FindChild("info/Delete").gameObject;
        UIEventListener.Get(Cancel).onClick = OnClickCancel;
        UIEventListener.Get(Delete).onClick = OnClickDetail;

        UnityEngine.GameObject closeBtn = transform.FindChild("Close").gameObject;
        UIEventListener.Get(closeBtn).onClick = OnClickBack;
    }
    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_CLGDETAIL;
    }
    protected override void OnOpen()
    {
        Delete.SetActive(false);
        Cancel.SetActive(false);
        infoObj.SetActive(false);
        // Clip offset, panel position and spring target are reset together so the list opens at
        // the top and does not spring back.
        infoObj.transform.parent.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        infoObj.transform.parent.localPosition = new Vector3(-341, -109, 0);
        if (infoObj.transform.parent.GetComponent<SpringPanel>()) infoObj.transform.parent.GetComponent<SpringPanel>().target = infoObj.transform.parent.localPosition;
        UnityEngine.GameObject levelRow = null;
        ushort level = SingleObj<CityMgr>.Inst.GetBuildingLevel(BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY);
        BuildInfo info = SingleObj<CityMgr>.Inst.GetBuildInfo(BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY);

        // Delete needs bit 8 in OpType, e.g. 12 passes and 4 fails; Cancel wins while research is
        // running.
        ushort dwOpType = 8;
        if (info.State == BUILDING_STATE_DEF.BUILDING_STATE_STUDY) Cancel.SetActive(true);
        else if ((info.OpType & dwOpType) == dwOpType) Delete.SetActive(true);

        clgName.text = "能力研究院 Lv" + level;
        string des = StringUtility.UTF8BytesToString(SingleObj<CityMgr>.Inst.GetBuildConfig(info.ID).szUnLockDesc);
        transform.FindChild("left/Desc").GetComponent<UILabel>().text = des;

		// Clears Mark on rows left from an earlier open, except the one named after the current
		// level.
		if(infoObj.transform.parent.childCount>2)
		{
			for(int i=0;i<infoObj.transform.parent.childCount;i++ )
			{
				if( infoObj.transform.parent.GetChild(i).name == level.ToString())
					infoObj.transform.parent.GetChild(i).FindChild("Mark").gameObject.SetActive(true);
				else if(infoObj.transform.parent.GetChild(i).FindChild("Mark") != null)
					infoObj.transform.parent.GetChild(i).FindChild("Mark").gameObject.SetActive(false);
			}
		}
		
        int index = 0;
        foreach (RESINFO.CLGConfig config in SingleObj<CollegeMgr>.Inst.CLGConfigs.Values)
        {
            // A row kept from before is reused by its level name; otherwise a new row is cloned
            // from the hidden template.
            Transform existing = infoObj.transform.parent.FindChild(config.wLevel.ToString());
            // Rows are found by level name, so reopening reuses them instead of cloning
            // duplicates.
            levelRow = existing != null ? existing.gameObject : UnityEngine.Object.Instantiate(infoObj) as UnityEngine.GameObject;
            levelRow.transform.parent = infoObj.transform.parent;

            levelRow.transform.localRotation = Quaternion.Euler(Vector3.zero);
            levelRow.transform.localScale = Vector3.one;
            // Rows step down 26 units from y 177: row 0 at 177, row 3 at 99.
            levelRow.transform.localPosition = new Vector3(0, 177 - 26 * index, 0);
            levelRow.name = config.wLevel.ToString();
            levelRow.SetActive(true);
            index++;
            if (config.wLevel == level)
            {
                curInfo.transform.FindChild("Level").GetComponent<UILabel>().text = "当前等级" + level.ToString();
                // Config values are hundredths of a percent; wSpeed 250 shows as 2.5%.
                curInfo.transform.FindChild("Speed").GetComponent<UILabel>().text = "研究速度提升    " + (((float)config.wSpeed) / 100) + "%";
                curInfo.transform.FindChild("Cost").GetComponent<UILabel>().text = "研究消耗降低    " + (((float)config.wResource) / 100) + "%";
            }
            levelRow.transform.FindChild("Mark").gameObject.SetActive(config.wLevel == level);
            levelRow.transform.FindChild("1").GetComponent<UILabel>().text = config.wLevel.ToString();
            levelRow.transform.FindChild("2").GetComponent<UILabel>().text = (((float)config.wSpeed) / 100) + "%";
            levelRow.transform.FindChild("3").GetComponent<UILabel>().text = (((float)config.wResource) / 100) + "%";
        }
        // The drag area grows to fit the rows laid out this open, at 26 units per row.
        infoObj.transform.parent.FindChild("Drag").GetComponent<UISprite>().height = index * 26;
    }

	protected override void Update ()
	{
		base.Update ();
		// Escape closes the form as Back does, when FormManager says this form should respond.
		if (Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType())) {
			OnClickBack (null);
		}
	}

    public void OnClickCancel(UnityEngine.GameObject button)
    {
       
        // The cancel is forwarded to CollegeForm even when this form was not on top.
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(GetFormType()))
            MonoSingleton<FormManager>.Instance().PopForm();
        if (CollegeForm.Instance != null)
            CollegeForm.Instance.LearnCancel(button);

    }
    void OnClickDetail(UnityEngine.GameObject btn)
    {

        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(GetFormType()))
            MonoSingleton<FormManager>.Instance().PopForm();
        // The delete goes through CityForm's own handler, with no button passed.
        if (CityForm.Instance != null)
            CityForm.Instance.OnClickDelete(null);
    }
    protected override void OnClose()
    {

    }
    void OnClickBack(UnityEngine.GameObject button)
    {
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(GetFormType()))
            MonoSingleton<FormManager>.Instance().PopForm();
    }

}
