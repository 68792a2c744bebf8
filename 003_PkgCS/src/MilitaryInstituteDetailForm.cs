/*
 * Fills the playground building's detail form. SetBuildInfo takes the name and level line from the
 * building config and the upgrade text from the level's upgrade config, then lists every camp that
 * MilitaryMgr returns. The static Instance reaches the form only between OnOpen and OnClose, and
 * the back button pops the form off FormManager.
 */
using UnityEngine;
using Assets.Scripts.Common;

/// <summary>
/// Detail form of the playground building: its name, level and upgrade text, and the level of
/// each of its camps.
/// </summary>
public class MilitaryInstituteDetailForm : Form
{
    /// <summary>
    /// Set only while the form is open.
    /// </summary>
    static MilitaryInstituteDetailForm mInstance;

    public UILabel lbl_NameLevel = null;
    public UILabel lbl_Detail = null;
    public UILabel lbl_Camps = null;
    public GameObject btn_back = null;

    public static MilitaryInstituteDetailForm Instance
    {
        get { return mInstance; }
    }

    void Awake()
    {
        UIEventListener.Get(btn_back).onClick = OnClickBack;
    }

    void OnClickBack(GameObject btn)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        mInstance = this;
    }

    protected override void OnClose()
    {
        mInstance = null;
        base.OnClose();
    }

    public void SetBuildInfo(BuildInfo info)
    {
        RESINFO.BuildConfig config = SingleObj<CityMgr>.Inst.GetBuildConfig((ushort)info.Type);
        // When a config is missing, the label keeps whatever text it had before. The same holds
        // for the detail label below.
        if (config != null)
            lbl_NameLevel.text = string.Format("[b]{0} Lv{1}[/b]", StringUtility.UTF8BytesToString(config.szName), info.Level);
        RESINFO.BuildUpConfig buildUpConfig = SingleObj<CityMgr>.Inst.GetBuildUpConfig(info.Type, info.Level);
        if (buildUpConfig != null)
            lbl_Detail.text = StringUtility.UTF8BytesToString(buildUpConfig.szUpgradDesc);

        string camps = "";
        foreach (MilitaryCampData camp in SingleObj<MilitaryMgr>.Inst.GetAllCampsData())
        {
            // Each camp with a config adds one line, for example "Name Lv.3" and a newline for a
            // camp at level 3. Camps without a config are left out, and with none the label
            // becomes empty.
            if (camp.config != null)
                camps += string.Format("{0} Lv.{1}\n", ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(camp.config.szName)), camp.CampLevel);
        }
        lbl_Camps.text = camps;
    }
}
