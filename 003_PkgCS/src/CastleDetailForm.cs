/*
 * Shows the main city's castle level, its unlock description and a scrolling table of every castle
 * level with its wood bonus, with a mark on the current level. Each open reads the main city's
 * build info from CityMgr. It shows Cancel only while that building is upgrading, hides Move, and
 * scrolls the list back to the top. Rows are cloned from the hidden template cell on the first
 * open only; later opens find the current row by name and move the mark to it. Close, Cancel and
 * Move pop this form if it is topmost, and the last two then pass the action to CityForm.
 */
using Assets.Scripts.Common;
using PkgCS;
using UnityEngine;


public class CastleDetailForm : Form
{
    private GameObject infoObj;
    private UILabel clgName;
    private GameObject btnMove;
    private GameObject btnCancel;
    private GameObject citylevel;

    void Awake()
    {
        infoObj = transform.FindChild("left/List/cell").gameObject;
        clgName = transform.FindChild("left/Name").GetComponent<UILabel>();
        GameObject close = transform.FindChild("Close").gameObject;
        UIEventListener.Get(close).onClick = OnClickBack;

        btnMove = transform.FindChild("info/Move").gameObject;
        btnCancel = transform.FindChild("info/Cancel").gameObject;

        UIEventListener.Get(btnMove).onClick = OnClickMove;
        UIEventListener.Get(btnCancel).onClick = OnClickCancel;

        citylevel = transform.FindChild("info/Level").gameObject;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_CASTLEDETAIL;
    }

    protected override void OnOpen()
    {
        BuildInfo buildInfo = CityMgr.Inst.GetBuildInfo(BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY);
        // Cancel only makes sense while the main city is upgrading, so it is hidden in every other
        // state.
        btnCancel.SetActive(buildInfo.State == BUILDING_STATE_DEF.BUILDING_STATE_LVUP);

        btnMove.SetActive(false);


        infoObj.SetActive(false);

        // Clears the clip offset and restores the panel's start position so every open starts at
        // the first row. Retargeting any SpringPanel stops a spring still running from the last
        // drag from pulling the list away.
        infoObj.transform.parent.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        infoObj.transform.parent.localPosition = new Vector3(-341f, -109f, 0f);
        if (infoObj.transform.parent.GetComponent<SpringPanel>())
            infoObj.transform.parent.GetComponent<SpringPanel>().target = infoObj.transform.parent.localPosition;
        GameObject rowObj = null;
        ushort castleLv = buildInfo.Level;
        clgName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("城堡 Lv") + castleLv;

        citylevel.GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("当前等级") + castleLv;

        string desName = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(CityMgr.Inst.GetBuildConfig(buildInfo.ID).szUnLockDesc));
        transform.FindChild("left/Desc").GetComponent<UILabel>().text = desName;

        // The list parent holds the template cell and the Drag sprite, so more than two children
        // means rows were cloned on an earlier open.
        if (infoObj.transform.parent.childCount > 2)
        {
            for (int i = 0; i < infoObj.transform.parent.childCount; ++i)
            {
                // Rows are named by their level when cloned, so a name match finds the current
                // level's row.
                if (infoObj.transform.parent.GetChild(i).name == castleLv.ToString())
                {
                    infoObj.transform.parent.GetChild(i).FindChild("Mark").gameObject.SetActive(true);
                }
                else if (infoObj.transform.parent.GetChild(i).FindChild("Mark") != null)
                {
                    infoObj.transform.parent.GetChild(i).FindChild("Mark").gameObject.SetActive(false);
                }
            }
        }
        int rowCount = 0;
        // Rows are cloned only on the first open; later opens reuse them and only move the marks.
        if (infoObj.transform.parent.childCount <= 2)
        foreach (RESINFO.CastleConfig config in CityMgr.Inst.CastleConfigs.Values)
        {
            // The template stays hidden and serves only as the source for clones, each placed
            // under the same list parent.
            rowObj = Instantiate(infoObj) as GameObject;
            rowObj.transform.parent = infoObj.transform.parent;
            rowObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
            rowObj.transform.localScale = Vector3.one;
            // Rows are 26 units apart starting at y=177, so the fourth row (rowCount=3) sits at
            // 177-78=99.
            rowObj.transform.localPosition = new Vector3(0f, 177 - 26 * rowCount, 0f);
            rowObj.name = config.wLevel.ToString();
            rowObj.SetActive(true);
            ++rowCount;

            rowObj.transform.FindChild("Mark").gameObject.SetActive(config.wLevel == castleLv);
            rowObj.transform.FindChild("1").GetComponent<UILabel>().text = config.wLevel.ToString();
            rowObj.transform.FindChild("2").GetComponent<UILabel>().text = config.dwWoodAdd.ToString();

            // The Drag sprite grows with the rows so dragging works over the whole list; for
            // example, 5 rows give a height of 130.
            infoObj.transform.parent.FindChild("Drag").GetComponent<UISprite>().height = rowCount * 26;
        }
    }

    protected override void OnClose()
    {
    }

    protected override void Update()
    {
        base.Update();
        // Escape is handled as a press of Close.
        if (FormManager.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickBack(null);
        }
    }
    private void OnClickBack(GameObject button)
    {
        if (FormManager.Instance().IsTopmostFormByType(GetFormType()))
            FormManager.Instance().PopForm();
    }

    /// <summary>
    /// The form is popped first, and then CityForm cancels the upgrade.
    /// </summary>
    private void OnClickCancel(GameObject button)
    {
        if (FormManager.Instance().IsTopmostFormByType(GetFormType()))
            FormManager.Instance().PopForm();
        if (CityForm.Instance != null)
            CityForm.Instance.OnClickCancel(null);
    }

    private void OnClickMove(GameObject button)
    {
        SoundManager.Instance().PlayAudioEffect("common_button");
        if (FormManager.Instance().IsTopmostFormByType(GetFormType()))
            FormManager.Instance().PopForm();
        if (CityForm.Instance != null)
            CityForm.Instance.BuildMove(1);
    }
}
