/*
 * One tower placement slot in a level. Static input handlers raycast clicks onto the TowerBase
 * layer and pass the hit grid to ProcessClick. ProcessClick either shows the range and dispatches
 * an upgrade HUD event for an existing tower, or dispatches a build HUD event listing buildable
 * tower ids. Coin and build-state events registered in DoAwake keep the upgrade state and the
 * empty-slot effect current. DoUpdate creates an upgrade marker once, after a click has recorded
 * m_Pos while a tower is present.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Info;
using LuaFramework;

public class TowerGrid : UBehaviorEx
{
	public Actor3D _tower;
	private int m_CoinNum;
	public int TowerGridIndex;
	GameObject m_gGrade = null;
	Vector3 m_Pos = Vector3.zero;
	bool m_bUsed = false;
	uint m_Update = 0;
	uint m_Upgrade = 0;
	public bool m_HaveTower = false;
	public ResEffect towerEmptyEffect = null;
	public Transform towerEffect = null;
	public bool isHide = false;
	/// <summary>
	/// Assigning the tower toggles the slot effect: towerEffect shows only when the slot is empty
	/// and building is allowed; otherwise towerEmptyEffect shows only when the slot is empty.
	/// </summary>
	public Actor3D m_Tower
	{
		get
		{
			return _tower;
		}
		set
		{
			_tower = value;
			if (null != towerEffect)
			{
				if (_tower == null)
					towerEffect.gameObject.SetActive(CanBuildTower());
				else
					towerEffect.gameObject.SetActive(false);
			} else if (towerEmptyEffect != null && null != towerEmptyEffect._obj) {
				if (_tower == null)
					towerEmptyEffect._obj.SetActive(true);
				else
					towerEmptyEffect._obj.SetActive(false);
			}
		}
	}

	void OnBuildStateChange(GameEventBase evt)
	{
		UpdateTowerEffect();
	}

	void OnCoinChange(GameEventBase evt)
	{
		CoinChangeEvent e = evt as CoinChangeEvent;
		if (null == e)
			return;
		m_CoinNum = e.CurrentCoin;
		UpdateCoin();
	}

	void UpdateTowerEffect()
	{
		// Occupied slots are skipped because the setter already hid the effect.
		if (_tower != null)
			return;

		if (null != towerEffect)
		{
			towerEffect.gameObject.SetActive(CanBuildTower());
		}
	}
	private bool CanBuildTower()
	{
		BaseLevel baseLevel = LevelInfoCenter.Instance().levelHandle;
		if (baseLevel != null)
			return baseLevel._CanBuildTower;
		else
			return true;
	}

	void UpdateCoin()
	{
		// Upgrade state is 3 when the tower has no InvalidSkills, 2 when the coins cover at least
		// one of their iUpgradeCost values, and 1 otherwise; DoLateUpdate compares it with
		// m_Update.
		if (m_bUsed &&　null != m_Tower)
		{
			m_Upgrade = 1;
			if (m_Tower.InvalidSkills.Length == 0)
				m_Upgrade = 3;
			else
				for (int i = 0; i < m_Tower.InvalidSkills.Length; i++)
				{
					if (m_CoinNum >= m_Tower.InvalidSkills[i].skillData.iUpgradeCost)
					{
						m_Upgrade = 2;
						break;
					}
				}
		}
	}

	/// <summary>
	/// 响应点击事件
	/// </summary>
	/// <param name="clickpos">点击位置</param>
	public static bool ProcessInputEvent(Vector2 clickpos)
	{
		if (null != Camera.main)
		{
			// Any range already shown is hidden on every click, before deciding what was hit.
			LevelMgr.Get().HideRange();
			Ray ray = Camera.main.ScreenPointToRay(new Vector3(clickpos.x, clickpos.y));
			RaycastHit hit;

			Ray r1 = UICamera.currentCamera.ScreenPointToRay(clickpos);
			int uiLayerMask = 1 << LayerMask.NameToLayer("UILayer");
			// A UI collider smaller than the screen in either dimension swallows the click: with a
			// 1920x1080 screen, a box sized 1920x1080 lets it through, but one sized 400x300
			// blocks it.
			RaycastHit[] hits = Physics.RaycastAll(r1, 100, uiLayerMask);
			foreach (RaycastHit h in hits)
			{
				BoxCollider c = h.collider as BoxCollider;
				if (null != c && ((c.size.x < Screen.width) || (c.size.y < Screen.height)))
					return false;
			}

			int playerLayerMask = 1 << LayerMask.NameToLayer("TowerBase");
			if (Physics.Raycast(ray, out hit, 200, playerLayerMask))
			{
				TowerGrid tGrid = hit.collider.transform.GetComponent<TowerGrid>();

				// Clicks are ignored while a skill is being cast or when TowerGridMask rejects the
				// grid.
				if (tGrid != null && LevelMgr.Get().SpellingSkill == null && tGrid.TowerGridMask())
				{
					tGrid.ProcessClick(hit.collider.transform, clickpos);
					return true;
				}
			}
		}
		return false;
	}

	private  bool TowerGridMask()
	{
		bool IsMask = true;
		// The number after the first underscore in the object name decides: "Tower_2001" gives
		// 2001 and is masked out, while a missing or unparsable number leaves 0 and the grid stays
		// clickable.
		string[] t = this.name.Split('_');
		if (t.Length > 1)
		{
			int TowerIndex = 0;
			int.TryParse(t[1], out TowerIndex);
			if (TowerIndex > 2000)
			{
				IsMask = false;
			}
		}
		return IsMask;
	}

	public static bool ProcessInputEventDown(Vector2 clickpos)
	{
		if (null != Camera.main)
		{
			Ray ray = Camera.main.ScreenPointToRay(new Vector3(clickpos.x, clickpos.y));
			RaycastHit hit;

			int playerLayerMask = 1 << LayerMask.NameToLayer("TowerBase");
			if (Physics.Raycast(ray, out hit, 200, playerLayerMask))
			{
				TowerGrid tGrid = hit.collider.transform.GetComponent<TowerGrid>();
				// Returns false in every case, so a press never consumes the input, even when it
				// lands on a grid.
				if (tGrid != null && LevelMgr.Get().SpellingSkill == null)
				{		
					return false; // 按下武将的时候，武将要在前面 不能被武将位置挡住
				}
			}
		}
		return false;
	}

	static bool ms_isUseOfflineModeList = false;

	public override void DoAwake()
	{
        // Both listeners are removed again in DoDestroy.
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.CoinChange, OnCoinChange);
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.BuildTowerState, OnBuildStateChange);
	}

	public override void DoDestroy()
	{
        if (null != MonoSingleton<VD>.Instance())
		{
            MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.CoinChange, OnCoinChange);
            MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.BuildTowerState, OnBuildStateChange);
		}
	}

	public override void DoStart()
	{
		Vector3 relative = this.transform.localPosition;
	}
	public override void DoUpdate()
	{
		// m_Pos stays zero until ProcessClick records the grid position, so the marker is built on
		// the first update after a click on an occupied grid, and only once, because m_bUsed is
		// then set.
		if (!m_bUsed && m_Pos != Vector3.zero)
		{
			if (null != m_Tower)
			{
				m_bUsed = true;
				m_gGrade = GameObject.Instantiate(Resources.Load("mesh/Upgrade")) as GameObject;
				if (m_gGrade != null)
				{
					m_gGrade.transform.parent = this.gameObject.transform.parent;
					m_gGrade.layer = 0;
					// The marker is placed as a sibling of the grid at a fixed local offset; this
					// rotation is replaced by the main camera's rotation when a main camera
					// exists.
					m_gGrade.transform.localPosition = new Vector3(1f, 0.3f, -0.5f);
					m_gGrade.transform.localRotation = Quaternion.Euler(new Vector3(60, 0, 0));
					m_gGrade.transform.localScale = Vector3.one * 1.4f;
					if (Camera.main != null)
					{
						m_gGrade.transform.localRotation = Camera.main.transform.localRotation;
					}
					TweenScale ts = m_gGrade.GetComponent<TweenScale>();
					if (ts == null)
						ts = m_gGrade.AddComponent<TweenScale>();
					ts.duration = 1.0f;
					ts.from = Vector3.one * 1.25f;
					ts.to = Vector3.one * 1.55f;
					ts.style = UITweener.Style.PingPong;
					ts.PlayForward();
					m_gGrade.SetActive(false);
				}
				UpdateCoin();
			}
		}
		if (m_bUsed)
		{
			// When the tower is gone, the marker is hidden and the setter is rerun with null to
			// refresh the slot effect.
			if (null == m_Tower && m_gGrade != null)
			{
				m_gGrade.SetActive(false);
				m_Tower = null;
			}
		}
	}
	public override void DoLateUpdate()
	{
		if (m_bUsed && null != m_Tower)
		{
			// Acts only when UpdateCoin has produced a new state; the marker is hidden and that
			// state is remembered.
			if (m_Update == m_Upgrade)
				return;
			m_gGrade.SetActive(false);
			m_Update = m_Upgrade;
		}
	}

	public void ProcessClick(Transform grid, Vector2 screenpos)
	{
		// Clicks are ignored once the fight has ended; any other level handle is cast to
		// GangLevel, and only a null result stops here.
		NormalLevel normalLevel = LevelInfoCenter.Instance().levelHandle as NormalLevel;
		if (null != normalLevel)
		{
			if (normalLevel.fightForm != null)
			{
				if (normalLevel.fightForm.mFightEnd == true)
				{
					return;
				}
			}
		}
		else
		{
			GangLevel gangLevel = (GangLevel)LevelInfoCenter.Instance().levelHandle;
			if (gangLevel == null)
			{
				return;
			}
		}

		// Position and sound come before the tutorial checks, so even a blocked click updates
		// m_Pos.
		m_Pos = grid.position;
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");

        // While a tutorial names an operate target, only the grid with that object name reacts,
        // and a drag2 command blocks clicks entirely.
        if (TutorialUtil.GetTutorialOperateTarget(Singleton<PlayerGameInfo>.Instance().CurrentTutorialId) != "" &&
            TutorialUtil.GetTutorialOperateTarget(Singleton<PlayerGameInfo>.Instance().CurrentTutorialId) != this.gameObject.name /*测试 非教学可以点击*/)
        {
            return;
        }
        if (TutorialUtil.GetTutorialOperateTarget(Singleton<PlayerGameInfo>.Instance().CurrentRepeatableTutorialId) != "" &&
        TutorialUtil.GetTutorialOperateTarget(Singleton<PlayerGameInfo>.Instance().CurrentRepeatableTutorialId) != this.gameObject.name /*测试 非教学可以点击*/)
        {
            return;
        }

        if (TutorialUtil.GetTutorialCommandPrefix(Singleton<PlayerGameInfo>.Instance().CurrentTutorialId) == "drag2")
        {
            return;
        }

        if (TutorialUtil.GetTutorialCommandPrefix(Singleton<PlayerGameInfo>.Instance().CurrentRepeatableTutorialId) == "drag2")
        {
            return;
        }

        MonoSingleton<LuaManager>.Instance().EndTutorial();
		if (m_Tower)
		{
			if (m_Tower.bDying)
			{
				return;
			}

            // The range is shown even when GameEventMgr has started, but the upgrade HUD is not.
            SingletonObj<LevelMgr>.Get().ShowRange(m_Tower.cashTransform.position, (float)m_Tower.actorInfo.GetAttackDistance(), 1);

            if (GameEventMgr.Get().Start)
            {
                return;
            }

			ShowUpgradeHudEvent e = new ShowUpgradeHudEvent();
			// The cast applies before the doubling, so a distance of 2.7 becomes 2 and then 4.
			e.Range = (int)m_Tower.actorInfo.GetAttackDistance() * 2;
			e.UpgradeCost = 0;
			e.CurrentLevel = 1;
			e.MaxLevel = 4;
			e.UpgradeTilePosition = m_Pos;
			e.UnatkableRange = m_Tower.actorInfo.GetAttackBlindDistance() * 2;
			e.towerIndex = TowerGridIndex;
			e.actor3d = m_Tower;
			MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(e);
		}
		else if(!m_HaveTower)
		{
            if (GameEventMgr.Get().Start)
            {
                return;
            }

			// 节点上无武将
			m_bUsed = false;
			List<uint> allowBuild = new List<uint>();

			// Level 3 allows only tower id 103, and only on grid index 3; other levels use the
			// level's buildable list, and an empty result dispatches nothing.
			if(CurrentLevelInfo.CurrentLevel == 3)
			{
				if(TowerGridIndex == 3)
					allowBuild.Add(103);
			}
			else
			{
				allowBuild = CurrentLevelInfo.TowersCanBuildByPlayer;
			}
			

			if (allowBuild != null && allowBuild.Count > 0)
			{
				ShowBuildHudEvent e = new ShowBuildHudEvent();
				e.BuildTilePosition = m_Pos;
				e.ClickPosition = screenpos;
				e.BuildTypeList = allowBuild;
				e.TowerGridIndex = TowerGridIndex;
				e.BuildRoation = cashTransform.rotation;
                MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(e);
			}

		}
	}
}
