/*
 * Shows a building's wear-repair table and lets the player cancel its upgrade or remove it.
 * SetBuildInfo stores the building and runs OnOpen. OnOpen refreshes WearFixData, shows Cancel or
 * Delete by building state, and fills the description and level labels. It then builds or reuses
 * one list row per WearFixCfg entry and marks the row of the current level. Awake must run first
 * because it caches every child node and wires the buttons. Delete sends a building operation
 * request; on success it closes this form and the city form.
 */
using UnityEngine;
using Assets.Scripts.Common;
using PkgCS;

public class CLGWearDetailForm : Form
{
    /// <summary>
    /// 列表单元模板。
    /// </summary>
    GameObject infoObj = null;

    /// <summary>
    /// 当前等级信息节点
    /// </summary>
    GameObject curInfo = null;

    /// <summary>
    /// 左侧名字。
    /// </summary>
    UILabel clgName = null;

    GameObject Cancel = null;

    /// <summary>
    /// 左侧描述。
    /// </summary>
    UILabel DecsName = null;

    UILabel UIlblevel = null;

    /// <summary>
    /// 拆除按钮
    /// </summary>
    GameObject Delete = null;

    /// <summary>
    /// 当前建筑信息
    /// </summary>
    BuildInfo _buildInfo=null;
    #region 实例
    /// <summary>
    /// Set in Awake to the last form that woke; read by other code through Instance.
    /// </summary>
    static CLGWearDetailForm mInstance;

    public static CLGWearDetailForm Instance
    {
        get
        {
            return mInstance;
        }
    }
    #endregion
    /// <summary>
    /// 窗口初始化
    /// </summary>
    void Awake()
    {
        mInstance = this;
        // Each lookup uses a fixed path in the prefab, so a missing child makes the .gameObject or
        // GetComponent access throw.
        curInfo = this.transform.FindChild("info").gameObject;
        infoObj = this.transform.FindChild("left/List/cell").gameObject;
        clgName = this.transform.FindChild("left/Name/lable").GetComponent<UILabel>();
        Cancel = this.transform.Find("info/Cancel").gameObject;
        Delete = this.transform.Find("info/Delete").gameObject;
        DecsName = this.transform.Find("left/Desc").GetComponent<UILabel>();
        UIlblevel = this.transform.Find("info/Level/lable").GetComponent<UILabel>();
        UIEventListener.Get(Delete).onClick = OnClickDelete;
        UIEventListener.Get(Cancel).onClick = OnClickCancel;
        GameObject but = this.transform.FindChild("Close").gameObject;
        UIEventListener.Get(but).onClick = OnClickBack;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_CLGWEARDETAIL;
    }

    /// <summary>
    /// 打开窗口
    /// </summary>
    protected override void OnOpen()
    {
        // With no building there is nothing to show; SetBuildInfo calls OnOpen again once it has
        // stored one.
        if (this._buildInfo == null)
            return;
        // Refreshed before WearFixCfgData and WearFixMaxCount are read below.
        MonoSingleton<WearFixData>.Instance().UpdateData();
        Cancel.SetActive(false);
        // The template itself stays hidden; only its clones are shown as rows.
        infoObj.SetActive(false);
        // Resets the scroll view to the top on every open: zero clip offset plus the panel's fixed
        // start position.
        infoObj.transform.parent.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        infoObj.transform.parent.localPosition = new Vector3(-341f, -109f, 0f);
        // An active SpringPanel is retargeted to the same position so it does not pull the list
        // back to where it was.
        if (infoObj.transform.parent.GetComponent<SpringPanel>()) infoObj.transform.parent.GetComponent<SpringPanel>().target = infoObj.transform.parent.localPosition;
        GameObject go = null;
        ushort Level = _buildInfo.Level;
        BUILDING_TYPE_DEF Type = _buildInfo.Type;
        // In states other than level-up and normal, Delete keeps whatever visibility the previous
        // open left it with.
        if (_buildInfo.State == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_LVUP)
        {
            Cancel.SetActive(true);
            Delete.SetActive(false);
        }
        else if (_buildInfo.State == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_NORMAL)
            Delete.SetActive(true);
        // With no config for this type and level, the description keeps its earlier text.
        RESINFO.BuildUpConfig cfg = SingleObj<CityMgr>.Inst.GetBuildUpConfig(Type, Level);
        if(cfg!=null)
            DecsName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(cfg.szUpgradDesc));
        // For example, level 3 shows "Lv3" on the left and "3" in the info panel.
        clgName.text = "Lv" + Level.ToString();
        UIlblevel.text = Level.ToString();
        // Rows made on earlier opens are named by their level and are never destroyed; here their
        // markers follow the current level. The row-making loop below reuses them and adds only
        // missing rows.
        if (infoObj.transform.parent.childCount > 2)
        {
            for (int i = 0; i < infoObj.transform.parent.childCount; i++)
            {
                // A child named after the current level is assumed to have a Mark; children
                // without one are skipped by the null check below.
                if (infoObj.transform.parent.GetChild(i).name == Level.ToString())
                    infoObj.transform.parent.GetChild(i).FindChild("Mark").gameObject.SetActive(true);
                else
                    if (infoObj.transform.parent.GetChild(i).FindChild("Mark") != null)
                        infoObj.transform.parent.GetChild(i).FindChild("Mark").gameObject.SetActive(false);
            }
        }
        int loop = 0;
        // Rows follow the order of Values, placed 26 units apart from y 177; the third entry (loop
        // 2) sits at y 125.
        foreach (RESINFO.WearFixCfg tableData in MonoSingleton<WearFixData>.Instance().WearFixCfgData.Values)
        {
            // Rows are found by their level name, so a level already in the list reuses its row
            // instead of being cloned again.
            Transform old = infoObj.transform.parent.FindChild(tableData.dwLV.ToString());
            go = old != null ? old.gameObject : GameObject.Instantiate(infoObj) as GameObject;
            go.transform.parent = infoObj.transform.parent;
            // Rotation, scale and position are reset after reparenting because setting the parent
            // keeps the world transform.
            go.transform.localRotation = Quaternion.Euler(Vector3.zero);
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = new Vector3(0, 177 - 26 * loop, 0);
            go.name = tableData.dwLV.ToString();
            go.SetActive(true);
            loop++;
            // The info panel is filled only from the entry matching the building level; if none
            // matches it keeps its earlier values.
            if (tableData.dwLV == Level)
            {
                curInfo.transform.FindChild("Speed/Label").GetComponent<UILabel>().text = tableData.wFix.ToString();
                curInfo.transform.FindChild("Cost/Label").GetComponent<UILabel>().text = MonoSingleton<WearFixData>.Instance().WearFixMaxCount.ToString();
            }
            go.transform.FindChild("Mark").gameObject.SetActive(tableData.dwLV == Level);
            go.transform.FindChild("1").GetComponent<UILabel>().text = tableData.dwLV.ToString();
            go.transform.FindChild("2").GetComponent<UILabel>().text = tableData.wFix.ToString();
            // wFixSpeed is stored in hundredths of a percent; 250 shows as "2.5%".
            go.transform.FindChild("3").GetComponent<UILabel>().text = tableData.wFixSpeed / 100f + "%";
        }
        // The drag area grows with the row count, so 10 entries give a height of 260.
        infoObj.transform.parent.FindChild("Drag").GetComponent<UISprite>().height = loop * 26;
    }


    /// <summary>
    /// Entry point for showing a building; the stored building is also used later by OnClickDelete.
    /// </summary>
    public void SetBuildInfo(BuildInfo buildinfo)
    {
        this._buildInfo = buildinfo;
        this.OnOpen();
    }

    /// <summary>
    /// 响应返回键
    /// </summary>
    protected override void Update()
    {
        base.Update();
        // Escape is handled the same way as the Close button.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(this.GetFormType()))
        {
            OnClickBack(null);
        }
    }

    /// <summary>
    /// 取消按钮。
    /// </summary>
    public void OnClickCancel(GameObject button)
    {
        // Pops this form only when it is on top, then hands the click to the city form if one
        // exists.
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(this.GetFormType()))
            MonoSingleton<FormManager>.Instance().PopForm();
        if (CityForm.Instance!=null)
        CityForm.Instance.OnClickCancel(null);
        
    }

    public void OnClickDelete(GameObject button)
    {
        // Removal is sent as OPERATION_SILENT, with the building's type and position as the land
        // block; the reply goes to OnRemoveRes.
        PkgCS.CSPKG package = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BUILDING_OPERATION_REQ);
        PkgCS.CSBuildingOperationReq req = package.stBody.stCSBuildingOperationReq;
        req.bOp = (byte)OPERATION1_DEF.OPERATION_SILENT;
        PkgCS.CSLandBlock block = new CSLandBlock();
        block.bLandType = (byte)_buildInfo.Type;
        block.iLandPostion = _buildInfo.Pos;
        req.stLandInfo.stLandBlock = block;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref package, this.OnRemoveRes);
    }

    void OnRemoveRes(CSMsgResult result, PkgCS.CSPKG msg)
    {
        // The form closes only on a successful send with a reply message; on failure it stays open
        // and shows nothing.
        if (result == CSMsgResult.Success && msg != null)
        {
            MonoSingleton<FormManager>.Instance().PopForm();
            if (null != CityForm.Instance)
                CityForm.Instance.OnClickClose(null);
        }
    }

    protected override void OnClose()
    {
    }
    #region BUT_EVENT
    /// <summary>
    /// 返回按钮
    /// </summary>
    void OnClickBack(GameObject button)
    {
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(this.GetFormType()))
            MonoSingleton<FormManager>.Instance().PopForm();
    }

    #endregion

}
