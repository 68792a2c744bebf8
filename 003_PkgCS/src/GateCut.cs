/*
 * Builds a bar of navigation buttons whose visible set depends on where the player is. On Awake,
 * DoRegisterItem looks up each sprite by its child path under this object and binds its click
 * handler, and the read-only properties expose those references. Init then takes an EGateType and
 * switches each button on or off, so it must run after Awake or the references are still null. The
 * click handlers push forms, load the main city scene or send world-map requests through
 * SLGMapLevel, and several first call EndTutorial.
 */
using UnityEngine;
using DG.Tweening;
using Assets.Scripts.GameSystem;
using Assets.Scripts.Common;
using Assets.Scripts.Framework;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Info;
using LuaFramework;
using PkgCS;

public class GateCut : Form
{
	/// <summary>
	/// Selects which button layout Init applies; eMax, or any value without a case, leaves every
	/// button as it was.
	/// </summary>
	public enum EGateType
	{
		eMain,
		eRisk,
		eChallenge,
		eGangmap,
		eViewBattleMap,
		eInBattleMap,
		eMax,
	}

	/// <summary>
	/// Each reference stays null until DoRegisterItem runs from Awake.
	/// </summary>
	private UISprite   _maincity		= null;
	private UISprite   _gangmapgate		= null;
	private UIItemGrid _grid			= null;
	private UISprite   _grid_return		= null;
	private UISprite   _grid_activitygate = null;
	private UISprite   _grid_riskgate	= null;
	private UISprite   _grid_moveingangmap = null;
	private UILabel    _grid_moveingangmap_label = null;
	private UISprite   _grid_moveoutgangmap = null;
	private UISprite   _grid_challenge	= null;
	private UISprite   _grid_search		= null;

	/// <summary>
	/// Read-only accessors over the fields above; Init reads most buttons through these properties
	/// and some through the fields, which give the same reference.
	/// </summary>
	public UISprite maincity
	{
		get
		{ 
			return _maincity; 
		}
	}

	public UISprite gangmapgate
	{
		get
		{ 
			return _gangmapgate; 
		}
	}

	public UIItemGrid grid
	{
		get
		{ 
			return _grid; 
		}
	}

	public UISprite grid_return
	{
		get
		{ 
			return _grid_return; 
		}
	}

	public UISprite grid_activitygate
	{
		get
		{
			return _grid_activitygate;
		}
	}

	public UISprite grid_riskgate
	{
		get
		{ 
			return _grid_riskgate; 
		}
	}

	public UISprite grid_moveingangmap
	{
		get
		{ 
			return _grid_moveingangmap; 
		}
	}

	public UILabel grid_moveingangmap_label
	{
		get
		{ 
			return _grid_moveingangmap_label; 
		}
	}

	public UISprite grid_moveoutgangmap
	{
		get
		{ 
			return _grid_moveoutgangmap; 
		}
	}

	public UISprite grid_challenge
	{
		get
		{ 
			return _grid_challenge; 
		}
	}

	public UISprite grid_search
	{
		get
		{ 
			return _grid_search; 
		}
	}

	/// <summary>
	/// Paths are relative to this object, every grid button lives under out_grid, and the label is
	/// a child of the move-in button. Each lookup result is dereferenced on the next line, so a
	/// lookup that yields null fails there and the handlers after it are never bound.
	/// </summary>
	private void DoRegisterItem()
	{
		this._maincity = Util.Get<UISprite>(this.gameObject, "out_maincity");
        UIEventListener.Get(this._maincity.gameObject).onClick = this.maincityClick;

        this._gangmapgate = Util.Get<UISprite>(this.gameObject, "out_gangmapgate");
        UIEventListener.Get(this._gangmapgate.gameObject).onClick = this.gangmapgateClick;

        // The grid itself gets no click handler; Init only sets its enabled flag.
        this._grid = Util.Get<UIItemGrid>(this.gameObject, "out_grid");

		this._grid_return = Util.Get<UISprite>(this.gameObject, "out_grid/out_return");
		UIEventListener.Get(this._grid_return.gameObject).onClick = this.grid_returnClick;

		this._grid_activitygate = Util.Get<UISprite>(this.gameObject, "out_grid/out_activitygate");
		UIEventListener.Get(this._grid_activitygate.gameObject).onClick = grid_activitygateClick;

		this._grid_riskgate = Util.Get<UISprite>(this.gameObject, "out_grid/out_riskgate");
        UIEventListener.Get(this._grid_riskgate.gameObject).onClick = this.grid_riskgateClick;

        this._grid_moveingangmap = Util.Get<UISprite>(this.gameObject, "out_grid/out_moveingangmap");
        UIEventListener.Get(this._grid_moveingangmap.gameObject).onClick = this.grid_moveingangmapClick;

        this._grid_moveingangmap_label = Util.Get<UILabel>(this.gameObject, "out_grid/out_moveingangmap/out_label");

        this._grid_moveoutgangmap = Util.Get<UISprite>(this.gameObject, "out_grid/out_moveoutgangmap");
        UIEventListener.Get(this._grid_moveoutgangmap.gameObject).onClick = this.grid_moveoutgangmapClick;

        this._grid_challenge = Util.Get<UISprite>(this.gameObject, "out_grid/out_challenge");
        UIEventListener.Get(this._grid_challenge.gameObject).onClick = this.grid_challengeClick;

        this._grid_search = Util.Get<UISprite>(this.gameObject, "out_grid/out_search");
        UIEventListener.Get(this._grid_search.gameObject).onClick = this.grid_searchClick;
	}

	private void Awake()
	{
		DoRegisterItem();
	}

	/// <summary>
	/// Every case sets all nine buttons explicitly, so a layout from an earlier call never carries
	/// over into the next, and every case ends with the grid component enabled. No case shows the
	/// return or move-out buttons.
	/// </summary>
	public void Init(EGateType type)
	{
		switch (type)
		{
		// In the main city the main-city button is hidden and the risk, gang map and challenge
		// buttons are offered.
		case EGateType.eMain:
			{
				NGUITools.SetActive(_maincity.gameObject, false);
				NGUITools.SetActive(grid_riskgate.gameObject, true);
				NGUITools.SetActive(_gangmapgate.gameObject, true);
				NGUITools.SetActive(grid_challenge.gameObject, true);
				NGUITools.SetActive(grid_search.gameObject, false);
				NGUITools.SetActive(grid_moveingangmap.gameObject, false);
				NGUITools.SetActive(grid_moveoutgangmap.gameObject, false);
				NGUITools.SetActive(grid_activitygate.gameObject, false);	
				NGUITools.SetActive(grid_return.gameObject, false);
				this.grid.enabled = true;
			}
			break;
		case EGateType.eGangmap:
			{
                // Without map data, or without a city of the player's own on it, the move-in
                // button is offered and its label is fetched by language key; once a city exists,
                // the activity gate is shown instead.
                if (null == SLGMapLevel.slgMapData || null == SLGMapLevel.slgMapData.MyCity)
                {
                    NGUITools.SetActive(_maincity.gameObject, true);
					NGUITools.SetActive(grid_riskgate.gameObject, false);
					NGUITools.SetActive(_gangmapgate.gameObject, false);
					NGUITools.SetActive(grid_challenge.gameObject, false);
					NGUITools.SetActive(grid_search.gameObject, true);
					NGUITools.SetActive(grid_moveingangmap.gameObject, true);
					NGUITools.SetActive(grid_moveoutgangmap.gameObject, false);
					NGUITools.SetActive(grid_activitygate.gameObject, false);	
					NGUITools.SetActive(grid_return.gameObject, false);
					this.grid_moveingangmap_label.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("随机迁入");
					this.grid.enabled = true;
				}
				else
				{
					NGUITools.SetActive(_maincity.gameObject, true);
					NGUITools.SetActive(grid_riskgate.gameObject, false);
					NGUITools.SetActive(grid_activitygate.gameObject, true);	
					NGUITools.SetActive(_gangmapgate.gameObject, false);
					NGUITools.SetActive(grid_challenge.gameObject, false);
					NGUITools.SetActive(grid_search.gameObject, true);
					NGUITools.SetActive(grid_moveingangmap.gameObject, false);
					NGUITools.SetActive(grid_moveoutgangmap.gameObject, false);
					NGUITools.SetActive(grid_return.gameObject, false);
					this.grid.enabled = true;
				}
			}
			break;
		// Offers the other three destinations and hides challenge, the button for the current
		// place.
		case EGateType.eChallenge:
			{
				NGUITools.SetActive(_maincity.gameObject, true);
				NGUITools.SetActive(grid_riskgate.gameObject, true);
				NGUITools.SetActive(_gangmapgate.gameObject, true);
				NGUITools.SetActive(grid_challenge.gameObject, false);
				NGUITools.SetActive(grid_search.gameObject, false);
				NGUITools.SetActive(grid_activitygate.gameObject, false);
				NGUITools.SetActive(grid_moveingangmap.gameObject, false);
				NGUITools.SetActive(grid_moveoutgangmap.gameObject, false);
				NGUITools.SetActive(grid_return.gameObject, false);
				this.grid.enabled = true;
			}
			break;
		// Same as eChallenge except the risk gate is hidden and the challenge button shown.
		case EGateType.eRisk:
			{
				NGUITools.SetActive(_maincity.gameObject, true);
				NGUITools.SetActive(grid_riskgate.gameObject, false);
				NGUITools.SetActive(_gangmapgate.gameObject, true);
				NGUITools.SetActive(grid_challenge.gameObject, true);
				NGUITools.SetActive(grid_search.gameObject, false);
				NGUITools.SetActive(grid_activitygate.gameObject, false);
				NGUITools.SetActive(grid_moveingangmap.gameObject, false);
				NGUITools.SetActive(grid_moveoutgangmap.gameObject, false);
				NGUITools.SetActive(grid_return.gameObject, false);
				this.grid.enabled = true;
			}
			break;
		// Viewing a battle map reuses the move-in button next to search, but with a different
		// language key than eGangmap.
		case EGateType.eViewBattleMap:
			{
				NGUITools.SetActive(_maincity.gameObject, true);
				NGUITools.SetActive(grid_riskgate.gameObject, false);
				NGUITools.SetActive(_gangmapgate.gameObject, false);
				NGUITools.SetActive(grid_challenge.gameObject, false);
				NGUITools.SetActive(grid_activitygate.gameObject, false);
				NGUITools.SetActive(grid_search.gameObject, true);
				NGUITools.SetActive(grid_moveingangmap.gameObject, true);
				NGUITools.SetActive(grid_moveoutgangmap.gameObject, false);
				NGUITools.SetActive(grid_return.gameObject, false);
				this.grid_moveingangmap_label.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("进入领地");
				this.grid.enabled = true;
			}
			break;
		// Inside a battle map the activity gate is shown instead of move-in.
		case EGateType.eInBattleMap:
			{
				NGUITools.SetActive(_maincity.gameObject, true);
				NGUITools.SetActive(grid_riskgate.gameObject, false);
				NGUITools.SetActive(_gangmapgate.gameObject, false);
				NGUITools.SetActive(grid_challenge.gameObject, false);
				NGUITools.SetActive(grid_search.gameObject, true);
				NGUITools.SetActive(grid_activitygate.gameObject, true);
				NGUITools.SetActive(grid_moveingangmap.gameObject, false);
				NGUITools.SetActive(grid_moveoutgangmap.gameObject, false);
				NGUITools.SetActive(grid_return.gameObject, false);
				this.grid.enabled = true;
			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// From the lianmeng_bigmap scene a leave request goes to SLGMapLevel first, when an instance
	/// exists, before the mode becomes MainCity and the main city scene loads; from any other scene
	/// only the mode change and load happen.
	/// </summary>
	void maincityClick(GameObject button)
	{
		MonoSingleton<LuaManager>.Instance().EndTutorial();
		if (Application.loadedLevelName == "lianmeng_bigmap")
		{
			if (null != SLGMapLevel.Instance)
			{
				SLGMapLevel.Instance.LeaveMapReq();
			}
		}
		CurrentLevelInfo.GameMode = (int)MapGameMode.MainCity;
        SingletonObj<LevelMgr>.Get().LoadLevel("scene/cjtest", "cjtest", null);
	}

	/// <summary>
	/// The level 107 check blocks entry with a message only when Const.ReleaseVersion is true; in
	/// other builds the world-map request is sent even if that level is not passed.
	/// </summary>
	void gangmapgateClick(GameObject button)
	{
		MonoSingleton<LuaManager>.Instance().EndTutorial();
		if (!ResDataSingleton<LevelDataManager>.Instance().GetIsLevelPassed(107u))
		{
			if(Const.ReleaseVersion)
			{
				FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("尚未通关第1章-荒漠谷地，暂无法巡视领地！"));
				return;
			}
		}
		SLGMapLevel.GetWorldMapData(eMapType.eMapTypePerson, 0);
	}

	void grid_challengeClick(GameObject button)
	{
		MonoSingleton<LuaManager>.Instance().EndTutorial();
		MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");	
		MonoSingleton<FormManager>.Instance().PushForm("ActivelyForm", true);
	}

	/// <summary>
	/// ShowLevelMap(0) is called on the static instance right after the push, so that call needs
	/// LevelMapForm.Instance to be set by then.
	/// </summary>
	void grid_riskgateClick(GameObject button)
	{
		MonoSingleton<LuaManager>.Instance().EndTutorial();
		MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");	
		MonoSingleton<FormManager>.Instance().PushForm("LevelMapForm", true);
		LevelMapForm.Instance.ShowLevelMap(0);
	}

    /// <summary>
    /// The cast yields null when the push returns null or a form of another type, and then no
    /// search starts.
    /// </summary>
    void grid_searchClick(GameObject button)
	{
		MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");	
		TerritorySearchForm forms = MonoSingleton<FormManager>.Instance().PushForm("TerritorySearchForm", true) as TerritorySearchForm;
		if (null != forms)
			forms.SearchWorldMap();
	}

	/// <summary>
	/// Sends the same personal world-map request as the gang map gate, but without ending the
	/// tutorial, playing a sound or checking the level.
	/// </summary>
	void grid_returnClick(UnityEngine.GameObject button)
	{
		SLGMapLevel.GetWorldMapData(eMapType.eMapTypePerson, 0);
	}
	
	/// <summary>
	/// Does nothing when no SLGMapLevel instance exists; otherwise the request is sent with a null
	/// argument.
	/// </summary>
	void grid_moveingangmapClick(UnityEngine.GameObject button)
	{
		if (null != SLGMapLevel.Instance)
		{
			SLGMapLevel.Instance.MoveCityReqNew(null);
		}
	}

    /// <summary>
    /// Calls DoExistMap only when an SLGMapLevel instance exists.
    /// </summary>
    void grid_moveoutgangmapClick(UnityEngine.GameObject button)
	{
		if (null != SLGMapLevel.Instance)
		{
			SLGMapLevel.Instance.DoExistMap();
		}
	}
	
	/// <summary>
	/// Pushes the gang activity form without the button sound or the EndTutorial call that some
	/// other handlers make.
	/// </summary>
	void grid_activitygateClick(GameObject button)
	{
		MonoSingleton<FormManager>.Instance().PushForm("GangActivityForm", true);
	}

}
