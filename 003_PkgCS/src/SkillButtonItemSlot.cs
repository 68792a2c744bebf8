/*
 * Drives one skill button in a row of sibling buttons, each bound to the tower at position index
 * in the level's list of towers the player can build. OnReset loads that tower and its fever-slot
 * skill and fills the icon, cost and border sprites, or hides the slot when index is past the
 * list. RefreshBtn enables the button only when four flags all hold: coins suffice, the tower is
 * usable, no cooldown is drawing, and effects are allowed. A forced state from EnableSkillBtn
 * events overrides that logic. A press or click hands this slot to LevelMgr as the skill being
 * cast, and a health bar tracks the bound tower's Hp with a trailing background strip.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Info;
using Assets.Scripts.UI;
using LuaFramework;
using RESINFO;
using UnityEngine;

public class SkillButtonItemSlot : DirtyNode
{
	/// <summary>
	/// Child widgets are found by fixed paths, so a prefab missing sld_bg/bar, sld_bg/barbg,
	/// spr_diban0 or shuxing makes GetComponent fail here. The onChange hook means every later
	/// write to sld_Hp.value, including the reset to 1, starts a background tween.
	/// </summary>
	private void Awake()
	{
		this.sld_Hp = base.transform.Find("sld_bg/bar").GetComponent<UISlider>();
		this.sld_HpBg = base.transform.Find("sld_bg/barbg").GetComponent<UISprite>();
		EventDelegate.Add(this.sld_Hp.onChange, new EventDelegate.Callback(this.OnHpValueChange));
		this.SkillUse = base.transform.Find("spr_diban0").gameObject;
		this.m_TowerTypeIcon = base.transform.Find("shuxing").GetComponent<UISprite>();
		// Runs last because it writes sld_Hp.value, which needs the slider and its listener set
		// above.
		this.ResetToBeginning();
	}

	/// <summary>
	/// Registers both game event listeners and returns the button to a locked, dark, full-health
	/// state; OnDestroy unregisters them with matching delegates.
	/// </summary>
	public void ResetToBeginning()
	{
		MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.TowerBuildOrSell, new EventCallback(this.OnSkillRefresh));
		MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.EnableSkillBtn, new EventCallback(this.OnBtnStateSet));
		this._isCanUse = false;
		this.bNeedDrawCd = false;
		this.starttime = 0f;
		this.Cover.fillAmount = 0f;
		// A black icon marks a slot whose tower is not usable; RefreshUI(true) turns it white
		// again.
		this.Icon.color = new Color(0f, 0f, 0f);
		this.sld_Hp.value = 1f;
		this.SetCanShowSfx(true);
	}

	/// <summary>
	/// The background sprite tweens from its current width to the width the bar now covers, so lost
	/// health shows as a trailing strip. For example, sprite width 200 and value 0.4 give a target
	/// of 80 over 0.5 seconds.
	/// </summary>
	private void OnHpValueChange()
	{
		UISprite hpSprite = this.sld_Hp.gameObject.GetComponent<UISprite>();
		int targetWidth = (int)(hpSprite.width * this.sld_Hp.value);
		this.sld_HpBg.gameObject.SetActive(true);
		TweenWidth tweenWidth = TweenWidth.Begin(this.sld_HpBg, 0.5f, targetWidth);
		// Clearing first keeps a single completion callback, because NGUI's TweenWidth.Begin
		// reuses the tween component already on the sprite.
		tweenWidth.onFinished.Clear();
		EventDelegate.Add(tweenWidth.onFinished, new EventDelegate.Callback(this.OnHpBgTweenComplete));
		tweenWidth.ResetToBeginning();
		tweenWidth.enabled = true;
	}

	private void OnHpBgTweenComplete()
	{
		// At zero health both backdrops hide; otherwise the red one shows only at a quarter or
		// less, so 0.25 shows it and 0.26 hides it.
		if (this.sld_Hp.value <= 0f)
		{
			this.sld_HpBg.gameObject.SetActive(false);
			this.spr_redBg.gameObject.SetActive(false);
		}
		else
		{
			this.spr_redBg.gameObject.SetActive(this.sld_Hp.value <= 0.25f);
		}
	}

	private void OnDestroy()
	{
		if (MonoSingleton<VD>.Instance() != null)
		{
			MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.TowerBuildOrSell, new EventCallback(this.OnSkillRefresh));
			MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.EnableSkillBtn, new EventCallback(this.OnBtnStateSet));
		}
	}

	/// <summary>
	/// 0 means no tower is bound; RefreshXieTiao returns early on it.
	/// </summary>
	public int GetTowerId()
	{
		if (null != this.towerinfo)
		{
			return (int)this.towerinfo.BaseInfo.wId;
		}
		return 0;
	}

	public void AllowShowFinger()
	{
		this.shouldShowFinger = true;
		base.Dirty(true);
	}

	/// <summary>
	/// Only does work while a cooldown is drawing. It hides the ready effects every frame so
	/// nothing else can show them mid-cooldown.
	/// </summary>
	protected override void Update()
	{
		base.Update();
		if (!this.bNeedDrawCd)
		{
			return;
		}
		if (this.sfx_cd_over != null)
		{
			NGUITools.SetActive(this.sfx_cd_over, false);
		}
		if (this.sfx_skill_available != null)
		{
			NGUITools.SetActive(this.sfx_skill_available, false);
		}
		// Fill drains linearly from 1 to 0; with starttime 10, totaldrawingtime 5 and Time.time 12
		// it is 1 - 2/5 = 0.6.
		this.Cover.fillAmount = 1f - (Time.time - this.starttime) / this.totaldrawingtime;
		if (this.Cover.fillAmount <= 0f)
		{
			this.Cover.fillAmount = 0f;
			// Once the cover empties, the coin display, button state and finger hint are refreshed
			// so the button can become usable again.
			this.bNeedDrawCd = false;
			if (LevelInfoCenter.Instance().levelHandle != null && LevelInfoCenter.Instance().levelHandle.fightForm != null)
			{
				LevelInfoCenter.Instance().levelHandle.fightForm.SetCoins(LevelInfoCenter.Instance().levelHandle.NowCoinNum);
			}
			this.RefreshBtn();
			this.RefreshSkillHint();
		}
	}

	/// <summary>
	/// Reacts to any tower build or sale, not just this slot's tower. Each time, it asks listeners
	/// to refresh this slot and plays the unlock sound.
	/// </summary>
	public void OnSkillRefresh(GameEventBase evt)
	{
		TowerBuildOrSellEvent towerBuildOrSellEvent = evt as TowerBuildOrSellEvent;
		if (this.towerinfo != null && null != towerBuildOrSellEvent)
		{
			NormalRefreshBigSkillUIEvent normalRefreshBigSkillUIEvent = new NormalRefreshBigSkillUIEvent();
			normalRefreshBigSkillUIEvent.towerId = (int)this.towerinfo.BaseInfo.wId;
			normalRefreshBigSkillUIEvent.slot = this;
			MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(normalRefreshBigSkillUIEvent);
			MonoSingleton<SoundManager>.Instance().PlaySoundEffect("common_unlock", false, 1f);
		}
	}

	/// <summary>
	/// Unlike OnSkillRefresh, this only reacts when the sold tower's id matches this slot's tower.
	/// </summary>
	public void OnTowerSell(GameEventBase evt)
	{
		TowerSellEvent towerSellEvent = evt as TowerSellEvent;
		if (towerSellEvent != null && this.towerinfo != null && this.towerinfo.BaseInfo.wId == towerSellEvent.TowerId)
		{
			NormalRefreshBigSkillUIEvent normalRefreshBigSkillUIEvent = new NormalRefreshBigSkillUIEvent();
			normalRefreshBigSkillUIEvent.towerId = (int)this.towerinfo.BaseInfo.wId;
			normalRefreshBigSkillUIEvent.slot = this;
			MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(normalRefreshBigSkillUIEvent);
		}
	}

	/// <summary>
	/// Acts only on events for this slot's tower. Forcibly sets forceEnable, which makes EnableBtn
	/// and RefreshBtn return early, so the state applied here holds until a later event arrives
	/// with Forcibly false.
	/// </summary>
	public void OnBtnStateSet(GameEventBase evt)
	{
		if (this.towerinfo == null)
		{
			return;
		}
		EnableSkillBtnEvent enableSkillBtnEvent = evt as EnableSkillBtnEvent;
		if (enableSkillBtnEvent != null && (int)this.towerinfo.BaseInfo.wId == enableSkillBtnEvent.TowerID)
		{
			this.forceEnable = enableSkillBtnEvent.Forcibly;
			this.forceState = enableSkillBtnEvent.enable;
			Util.ButtonEnable(base.GetComponent<UIButton>(), enableSkillBtnEvent.enable);
			this.Cover.gameObject.SetActive(!enableSkillBtnEvent.enable);
			if (enableSkillBtnEvent.enable)
			{
				this.Icon.GetComponent<SetRenderQueue>().ResetRenderQueue();
				if (this.sfx_cd_over != null)
				{
					NGUITools.SetActive(this.sfx_cd_over, true);
				}
				if (this.sfx_skill_available != null)
				{
					NGUITools.SetActive(this.sfx_skill_available, true);
				}
			}
			else
			{
				if (this.sfx_cd_over != null)
				{
					NGUITools.SetActive(this.sfx_cd_over, false);
				}
				if (this.sfx_skill_available != null)
				{
					NGUITools.SetActive(this.sfx_skill_available, false);
				}
				if (this.sfx_skill_click != null)
				{
					NGUITools.SetActive(this.sfx_skill_click, false);
				}
			}
		}
	}

	/// <summary>
	/// begin is a Time.time value. cooldown is scaled by Const.timePerFrame, and Update drains the
	/// cover over the result.
	/// </summary>
	public void DrawSkillCd(float begin, float cooldown)
	{
		this.Cover.gameObject.SetActive(true);
		this.Cover.fillAmount = 1f;
		this.bNeedDrawCd = true;
		this.starttime = begin;
		this.cooldowntime = cooldown * Const.timePerFrame;
		this.totaldrawingtime = this.cooldowntime;
	}

	/// <summary>
	/// Only updates the flag and icon colour; RefreshBtn has to run before the button reflects it.
	/// </summary>
	public void RefreshUI(bool exist)
	{
		if (exist)
		{
			this.Icon.color = new Color(1f, 1f, 1f);
			this._isCanUse = true;
		}
		else
		{
			this._isCanUse = false;
			this.Icon.color = new Color(0f, 0f, 0f);
		}
	}

	/// <summary>
	/// The slot's tower comes from TowersCanBuildByPlayer[index]. The early returns on missing
	/// tower or skill data leave the slot's active state as it was and skip RefreshXieTiao.
	/// </summary>
	protected override void OnReset()
	{
		base.OnReset();
		List<uint> towersCanBuildByPlayer = CurrentLevelInfo.TowersCanBuildByPlayer;
		if (this.index < towersCanBuildByPlayer.Count)
		{
			this.towerinfo = ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo((ushort)towersCanBuildByPlayer[this.index]);
			if (this.towerinfo == null || this.towerinfo.BaseInfo == null || this.towerinfo.BaseInfo.astSkill[Const.TowerFeverSkillIndex] == null)
			{
				return;
			}
			uint wSkillType = this.towerinfo.BaseInfo.astSkill[Const.TowerFeverSkillIndex].wSkillType;
			ResSkillGroupConfig resSkillGroupConfigById = ResDataSingleton<SkillDataManager>.Instance().GetResSkillGroupConfigById(wSkillType);
			// wSkillType is first tried as a skill group id whose main skill is used; otherwise it
			// is taken as a skill id directly.
			if (resSkillGroupConfigById != null)
			{
				this.skilldata = ResDataSingleton<SkillDataManager>.Instance().GetSkillDataById(resSkillGroupConfigById.dwMainSkillId);
			}
			else
			{
				this.skilldata = ResDataSingleton<SkillDataManager>.Instance().GetSkillDataById(wSkillType);
			}
			if (this.skilldata == null)
			{
				return;
			}
			BaseLevel levelHandle = LevelInfoCenter.Instance().levelHandle;
			if (levelHandle != null)
			{
				// The border reflects the enhance level of the player's own card. Without a card,
				// it uses the first matching assist tower in the level config, and stays unchanged
				// if none matches.
				TowerCard towerCardById = levelHandle.GetTowerCardById((ushort)towersCanBuildByPlayer[this.index]);
				if (towerCardById != null)
				{
					this.spr_TowerBg.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(towerCardById.EnhanceLevel);
				}
				else
				{
					foreach (AssistInTower assistInTower in CurrentLevelInfo.Config.assTowers)
					{
						if (assistInTower.dwID == (ushort)towersCanBuildByPlayer[this.index])
						{
							this.spr_TowerBg.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(assistInTower.dwEnhancelLevel);
							break;
						}
					}
				}
			}
			this.Icon.spriteName = StringUtility.UTF8BytesToString(this.towerinfo.BaseInfo.szIconBig);
			this.m_TowerTypeIcon.spriteName = this.towerinfo.BaseInfo.TowerTypeIcon;
			if (this.Cost != null)
			{
				this.Cost.text = this.skilldata.iUpgradeCost.ToString();
			}
			if (this.sfx_cd_over != null)
			{
				NGUITools.SetActive(this.sfx_cd_over, false);
			}
			if (this.sfx_skill_available != null)
			{
				NGUITools.SetActive(this.sfx_skill_available, false);
			}
			if (this.sfx_skill_click != null)
			{
				NGUITools.SetActive(this.sfx_skill_click, false);
			}
			// Lets listeners refresh this slot's skill UI once its data is loaded.
			NormalRefreshBigSkillUIEvent normalRefreshBigSkillUIEvent = new NormalRefreshBigSkillUIEvent();
			normalRefreshBigSkillUIEvent.towerId = (int)this.towerinfo.BaseInfo.wId;
			normalRefreshBigSkillUIEvent.slot = this;
			MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(normalRefreshBigSkillUIEvent);
			NGUITools.SetActive(base.gameObject, true);
		}
		else
		{
			NGUITools.SetActive(base.gameObject, false);
		}
		// Also runs for hidden slots, where an unset tower makes it return at once.
		this.RefreshXieTiao();
	}

	public void OnTowerBuild(int towerId)
	{
		if (this.towerinfo == null)
		{
			return;
		}
		// The casts widen both ids so the comparison is numeric and not a narrowing conversion.
		if ((long)((ulong)this.towerinfo.BaseInfo.wId) == towerId)
		{
			this._isCanUse = true;
		}
	}

	/// <summary>
	/// All effects are hidden immediately; only RefreshBtn or a forced enable shows them again.
	/// </summary>
	public void SetCanShowSfx(bool bshow)
	{
		this.bShowSfx = bshow;
		if (this.sfx_cd_over != null)
		{
			NGUITools.SetActive(this.sfx_cd_over, false);
		}
		if (this.sfx_skill_available != null)
		{
			NGUITools.SetActive(this.sfx_skill_available, false);
		}
		if (this.sfx_skill_click != null)
		{
			NGUITools.SetActive(this.sfx_skill_click, false);
		}
	}

	/// <summary>
	/// Ignored while a forced state is active. Disabling shows the cover and turns off the
	/// collider, so the button stops receiving clicks.
	/// </summary>
	public void EnableBtn(bool enable)
	{
		if (this.forceEnable)
		{
			return;
		}
		this.Cover.gameObject.SetActive(!enable);
		BoxCollider boxCollider = base.gameObject.GetComponent<BoxCollider>();
		if (boxCollider != null)
		{
			boxCollider.enabled = enable;
		}
	}

	/// <summary>
	/// With cost 150, 149 coins give a red label and _moneyOk false; 150 coins give white and true.
	/// </summary>
	public void OnCoinChange(int coinnum)
	{
		if (null == this.skilldata)
		{
			return;
		}
		if (this.Cost != null)
		{
			this.Cost.color = ((coinnum >= this.skilldata.iUpgradeCost) ? new Color(1f, 1f, 1f) : new Color(1f, 0f, 0f));
		}
		this._moneyOk = (coinnum >= this.skilldata.iUpgradeCost);
		this.RefreshBtn();
		this.RefreshSkillHint();
	}

	public void RefreshBtn()
	{
		if (this.forceEnable)
		{
			return;
		}
		// All four conditions must hold; failing any one hides every effect, including the click
		// effect.
		if (this._moneyOk && !this.bNeedDrawCd && this._isCanUse && this.bShowSfx)
		{
			this.EnableBtn(true);
			this.Icon.GetComponent<SetRenderQueue>().ResetRenderQueue();
			if (this.sfx_cd_over != null)
			{
				NGUITools.SetActive(this.sfx_cd_over, true);
			}
			if (this.sfx_skill_available != null)
			{
				NGUITools.SetActive(this.sfx_skill_available, true);
			}
			this.RefreshSkillHint();
		}
		else
		{
			this.EnableBtn(false);
			if (this.sfx_cd_over != null)
			{
				NGUITools.SetActive(this.sfx_cd_over, false);
			}
			if (this.sfx_skill_available != null)
			{
				NGUITools.SetActive(this.sfx_skill_available, false);
			}
			if (this.sfx_skill_click != null)
			{
				NGUITools.SetActive(this.sfx_skill_click, false);
			}
		}
	}

	/// <summary>
	/// Scans siblings from last to first. If any sibling already shows a finger, nothing changes.
	/// Otherwise, the last ready sibling gets it, gated by this slot's shouldShowFinger rather than
	/// the candidate's.
	/// </summary>
	public void RefreshSkillHint()
	{
		if (FightForm.Instance == null)
		{
			return;
		}
		Transform parent = base.gameObject.transform.parent;
		bool fingerShown = false;
		for (int i = parent.childCount - 1; i >= 0; i--)
		{
			SkillButtonItemSlot sibling = parent.GetChild(i).gameObject.GetComponent<SkillButtonItemSlot>();
			if (sibling != null)
			{
				if (sibling.GetIsShowFinger())
				{
					fingerShown = true;
					break;
				}
			}
		}
		if (!fingerShown)
		{
			for (int j = parent.childCount - 1; j >= 0; j--)
			{
				SkillButtonItemSlot candidate = parent.GetChild(j).gameObject.GetComponent<SkillButtonItemSlot>();
				if (candidate != null)
				{
					if (candidate._moneyOk && !candidate.bNeedDrawCd && candidate._isCanUse && this.shouldShowFinger)
					{
						candidate.ShowFinger(true);
						return;
					}
				}
			}
		}
	}

	/// <summary>
	/// Ignores clicks before the game starts, while timeScale is below 0.1, or while forced off.
	/// The tutorial ends before the skill and cooldown checks. A 1 second debounce uses
	/// m_castTimeF, separate from OnPress's m_castTimeT. Only a NormalLevel actually casts, at
	/// Vector2.zero.
	/// </summary>
	private void OnClick()
	{
		if (!SingletonObj<GameEventMgr>.Get().Start)
		{
			return;
		}
		if (Time.timeScale < 0.1f)
		{
			return;
		}
		if (this.forceEnable && !this.forceState)
		{
			return;
		}
		MonoSingleton<LuaManager>.Instance().EndTutorial();
		if (this.skilldata == null || this.bNeedDrawCd)
		{
			return;
		}
		float sinceLastCast = Time.time - this.m_castTimeF;
		if (sinceLastCast < 1f)
		{
			return;
		}
		if (!this._isCanUse)
		{
			return;
		}
		NormalLevel normalLevel = LevelInfoCenter.Instance().levelHandle as NormalLevel;
		if (normalLevel != null)
		{
			this.m_castTimeF = Time.time;
			SingletonObj<LevelMgr>.Get().SpellingSkill = this;
			normalLevel.ProcSpellSkill(Vector2.zero);
		}
	}

	/// <summary>
	/// A press only marks this slot as the skill being cast and plays the click effect; it does not
	/// cast.
	/// </summary>
	private void OnPress(bool bPress)
	{
		if (!SingletonObj<GameEventMgr>.Get().Start)
		{
			return;
		}
		if (Time.timeScale < 0.1f)
		{
			return;
		}
		if (this.forceEnable && !this.forceState)
		{
			return;
		}
		if (bPress)
		{
			float sinceLastCast = Time.time - this.m_castTimeT;
			if (sinceLastCast < 1f)
			{
				return;
			}
			MonoSingleton<LuaManager>.Instance().EndTutorial();
			if (this.skilldata == null || this.bNeedDrawCd)
			{
				return;
			}
			this.m_castTimeT = Time.time;
			// Switching the effect off before on restarts it when the slot is pressed again.
			if (this.sfx_skill_click != null)
			{
				NGUITools.SetActive(this.sfx_skill_click, false);
			}
			if (this.bShowSfx && this.sfx_skill_click != null)
			{
				NGUITools.SetActive(this.sfx_skill_click, true);
			}
			SingletonObj<LevelMgr>.Get().SpellingSkill = this;
		}
	}

	public bool GetIsShowFinger()
	{
		return this.bShowFinger;
	}

	public void ShowFinger(bool bShow)
	{
		this.bShowFinger = bShow;
		NGUITools.SetActive(this.btn_finger, bShow);
	}

	/// <summary>
	/// The range circle uses the skill's AoE distance; nothing is drawn until skill data is loaded.
	/// </summary>
	public void ShowSkillRange(Vector3 pos)
	{
		if (null == this.skilldata)
		{
			return;
		}
		SingletonObj<LevelMgr>.Get().ShowRange(pos, this.skilldata.fAoeDistance, RangeType.general);
	}

	/// <summary>
	/// Sets the health bar from the tower's live Hp over maxHp when its grid exists; otherwise the
	/// bar keeps its last value.
	/// </summary>
	public void RefreshXieTiao()
	{
		if (this.GetTowerId() == 0)
		{
			return;
		}
		// In expedition mode, this runs once per slot and seeds the bar from the stored Hp in
		// ten-thousandths, so 7500 gives 0.75. If several owned cards match the tower, the last
		// one wins.
		if (CurrentLevelInfo.GameMode == (int)PkgCS.GAME_MODE.GAME_MODE_EXPEDITION && !this.EspeditionFlag)
		{
			this.EspeditionFlag = true;
			List<CardBase> allOwnedCards = CardPack.GetAllOwnedCards();
			ulong instanceID = 0UL;
			foreach (CardBase cardBase in allOwnedCards)
			{
				if (cardBase.ResID == (long)((ulong)((long)this.GetTowerId())))
				{
					instanceID = cardBase.InstanceID;
				}
			}
			if (instanceID != 0UL && SingleObj<AnabasisMgr>.Inst.TowerHpList.ContainsKey(instanceID))
			{
				this.sld_Hp.value = SingleObj<AnabasisMgr>.Inst.TowerHpList[instanceID] / 10000f;
			}
		}
		TowerGrid towerGridInID = SingletonObj<LevelMgr>.Get().GetTowerGridInID(this.GetTowerId());
		if (towerGridInID == null)
		{
			return;
		}
		// The (float) cast keeps the division in floating point so the result is a 0 to 1
		// fraction and not an integer quotient.
		this.sld_Hp.value = (float)towerGridInID._tower.actorInfo.Hp / towerGridInID._tower.actorInfo.maxHp;
	}

	/// <summary>
	/// iCooldown is divided by 33.3333 here, then DrawSkillCd scales it by Const.timePerFrame. The
	/// finger is cleared so RefreshSkillHint can pass it to a sibling.
	/// </summary>
	public void ReSetSkillCD()
	{
		if (this.skilldata != null)
		{
			this.DrawSkillCd(Time.time, this.skilldata.iCooldown / 33.3333f);
			this.ShowFinger(false);
			this.RefreshBtn();
			this.RefreshSkillHint();
		}
	}

	/// <summary>
	/// Writes the slot's tower, skill and availability flags to the Unity log; ids and levels show
	/// as 0 when unset.
	/// </summary>
	public void DebugSkillInfo()
	{
		Debug.Log(string.Format("skill button {0}: tower={1} skill={2} level={3} canUse={4} moneyOk={5} cd={6}", index,
			towerinfo != null ? (int)towerinfo.BaseInfo.wId : 0, skilldata != null ? skilldata.dwSkillId : 0,
			skilldata != null ? skilldata.iSkillLevel : 0, _isCanUse, _moneyOk, bNeedDrawCd));
	}

	/// <summary>
	/// Hides the spr_diban0 child if Awake found it.
	/// </summary>
	public void BossUI()
	{
		if (this.SkillUse != null)
		{
			NGUITools.SetActive(this.SkillUse.gameObject, false);
		}
	}

	/// <summary>
	/// Position of this slot's tower in CurrentLevelInfo.TowersCanBuildByPlayer; a value past the
	/// end hides the slot.
	/// </summary>
	public int index;

	public ResSkillCryptoInfo skilldata;

	public TowerDataManager.TowerInfo towerinfo;

	public UISprite Icon = null;

	public UISprite Cover = null;

	public UILabel Cost = null;

	/// <summary>
	/// True once the tower is available, via RefreshUI(true) or OnTowerBuild; OnClick refuses to
	/// cast without it.
	/// </summary>
	public bool _isCanUse;

	/// <summary>
	/// True from DrawSkillCd until Update drains the cover to zero; blocks casting and enabling.
	/// </summary>
	private bool bNeedDrawCd;

	private float cooldowntime;

	private float starttime;

	private float totaldrawingtime;

	private int _cdTime = 0;

	private bool _moneyOk;

	/// <summary>
	/// When false, RefreshBtn keeps the button disabled and OnPress skips the click effect.
	/// </summary>
	private bool bShowSfx = true;

	public GameObject sfx_cd_over;

	public GameObject sfx_skill_available;

	public GameObject sfx_skill_click;

	public GameObject btn_finger;

	/// <summary>
	/// Read by siblings in RefreshSkillHint, so only one finger is shown across the row.
	/// </summary>
	private bool bShowFinger;

	/// <summary>
	/// Time of the last accepted press, for OnPress's 1 second debounce.
	/// </summary>
	private float m_castTimeT;

	/// <summary>
	/// Time of the last cast from OnClick, for its own 1 second debounce.
	/// </summary>
	private float m_castTimeF;

	public UISprite spr_TowerBg = null;

	public UISprite spr_redBg = null;

	private GameObject SkillUse;

	private UISlider sld_Hp;

	private UISprite sld_HpBg;

	private UISprite m_TowerTypeIcon;

	/// <summary>
	/// Set once by AllowShowFinger; without it, RefreshSkillHint called on this slot never places a
	/// finger.
	/// </summary>
	private bool shouldShowFinger;

	/// <summary>
	/// Ensures the expedition Hp seed in RefreshXieTiao happens only once per slot.
	/// </summary>
	private bool EspeditionFlag = false;

	/// <summary>
	/// While true, the forceState from the last EnableSkillBtn event decides the button and the
	/// normal refresh logic is skipped.
	/// </summary>
	private bool forceEnable;

	private bool forceState;
}
