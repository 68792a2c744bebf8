/*
 * Lays out one war entry slot. Awake resolves the child widgets and binds the detail button, then
 * makes sure both team-info children carry a WarTeamInfo, keeping them as atkInfo and defInfo.
 */
using UnityEngine;
using Assets.Scripts.GameSystem;

public class WarInfoSlot : UIItemSlot {


    private Transform _ignore_WarTeamInfoDef;
    public Transform ignore_WarTeamInfoDef
    {
        get
        {
            return _ignore_WarTeamInfoDef;
        }
    }

    private UIButton _btnDetail;
    public UIButton btnDetail
    {
        get
        {
            return _btnDetail;
        }
    }

    private UILabel _lblRemainTime;
    public UILabel lblRemainTime
    {
        get
        {
            return _lblRemainTime;
        }
    }

    private Transform _new_WarTeamInfo;
    public Transform new_WarTeamInfo
    {
        get
        {
            return _new_WarTeamInfo;
        }
    }


    #region uitemslot事件

	private void DoRegisterItem()
	{
		this._ignore_WarTeamInfoDef = Util.Get<Transform>(gameObject, ("out_ignore_WarTeamInfoDef"));

		this._btnDetail = Util.Get<UIButton>(gameObject, ("out_btnDetail"));
		UIEventListener.Get(this._btnDetail.gameObject).onClick = btnDetailClick;
		this._lblRemainTime = Util.Get<UILabel>(gameObject, ("out_lblRemainTime"));

		this._new_WarTeamInfo = Util.Get<Transform>(gameObject, ("out_new_WarTeamInfo"));
	}

    // -- Awake(...) 激发来自系统.
	void Awake()
	{
		this.DoRegisterItem();
        // This has to run after DoRegisterItem because it needs the resolved children.
        // GetComponent is tried first, so an existing WarTeamInfo is reused and only a missing one
        // is added.
        atkInfo = new_WarTeamInfo.gameObject.GetComponent<WarTeamInfo>();
        if (atkInfo == null)
            atkInfo = new_WarTeamInfo.gameObject.AddComponent<WarTeamInfo>();

        defInfo = ignore_WarTeamInfoDef.gameObject.GetComponent<WarTeamInfo>();
        if (defInfo == null)
            defInfo = ignore_WarTeamInfoDef.gameObject.AddComponent<WarTeamInfo>(); 
	}

    /// <summary>
    /// Team-info components for the new_WarTeamInfo and ignore_WarTeamInfoDef children, filled in
    /// Awake.
    /// </summary>
    WarTeamInfo atkInfo = null;
    WarTeamInfo defInfo = null;
    void btnDetailClick(GameObject button)
    {

    }

	#endregion
}
