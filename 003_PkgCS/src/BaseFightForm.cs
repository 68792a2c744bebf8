/*
 * Runs the battle HUD: it shows the wave, the countdown, coins and the skill-button row, and it
 * drives what happens when a fight ends. Handlers that take a GameEventBase cast it to the
 * concrete event type and ignore anything else. A coin change is passed on to the build and
 * upgrade forms when they are open and to every skill slot. When a normal level ends, a coroutine
 * plays effects and sounds in timed stages and works out stars on a win. FightEnd then either
 * reports to ranked PvP, sends a finish-challenge request, or opens the result panel directly.
 * Gang-dungeon clears and timeouts send their own finish request carrying monster HP.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Framework;

using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Info;
using PkgCS;
using LuaFramework;

public class BaseFightForm : Form
{
	/// <summary>
	///  波数与时间的相关信息
	/// </summary>
	public UILabel lbl_waveinfo = null;
	public UILabel lbl_time = null;
	/// <summary>
	/// 金币相关信息
	/// </summary>
	public UILabel lbl_coins = null;
    //金币背景图片
    public UISprite spr_coin = null;
	/// <summary>
	/// 战斗结果相关信息
	/// </summary>
	private int _currentluobohp = 10;
	/// <summary>
	/// The setter clamps negatives to 0 before calling RefreshUI, so setting -3 stores 0 and
	/// refreshes with 0. The stored value is later compared with the level's evaluation thresholds
	/// to pick the star count.
	/// </summary>
	public int currentluobohp
	{
		get { return _currentluobohp; }
		set
		{ _currentluobohp = (value < 0 ? 0 : value); RefreshUI(_currentluobohp); }
	}

	/// <summary>
	/// Subclass hook that receives the already clamped HP; the base does nothing.
	/// </summary>
	protected virtual void RefreshUI(int hp)
	{
	}

	public UIGrid grid_skills = null;
	public GameObject obj_effect = null;
	public GameObject obj_collect_effect = null;
	//蛋的数量
	public UILabel lbl_heroNum=null;
	/// <summary>
	/// Overwritten in OnOpen from CurrentLevelInfo.StartLuoHp.
	/// </summary>
	public int totallobohp = 10;
	public GameObject btn_StartGame = null;
	protected bool bInitStart = false;
	//每进入一小局都要做判断   第一局为true  其他局为false
	public bool updateStartBtn = true;
	/// <summary>
	/// Filled by RefreshSkillSlot from the child SkillButtonItemSlot components and null before
	/// that, which is why most slot loops check for null first.
	/// </summary>
	public SkillButtonItemSlot[] skillbuttons;
	/// <summary>
	/// Requires RefreshSkillSlot to have filled skillbuttons; this loop has no null check.
	/// </summary>
	public void DebugLogAllSkillInfo()
	{
		for (int i = 0; i < skillbuttons.Length; ++i)
		{
			skillbuttons[i].DebugSkillInfo();
		}
	}

    /// <summary>
    /// SetCoins writes this field directly, bypassing the property.
    /// </summary>
    private int _currentCoin;
	public int currentCoin
	{
		get
		{
			return _currentCoin;
		}
		set
		{ _currentCoin = value; }
	}
	/// <summary>
	/// 建造同时可建造多少个
	/// </summary>
	private int m_TowerNum;
	private int m_TowerCanBuildNum;
	public int TowerCanBuildNum
	{
		get
		{
			return m_TowerCanBuildNum;
		}
		set
		{
			m_TowerCanBuildNum = value;
		}
	}
	public int TowerNum
	{
		get
		{
			return m_TowerNum;
		}
		set
		{
			m_TowerNum = value;
		}
	}

	/// <summary>
	/// Ids of built towers. SetBuildTower keeps the ids unique, and RefreshSkillSlot replays them
	/// into freshly reset slots.
	/// </summary>
	protected List<uint> mBuildTower = new List<uint>();

	public List<uint> BuildTower
	{
		get
		{
			return mBuildTower;
		}
	}

	/// <summary>
	/// Coroutine started from OnOpen. It collects the slots, resets each one and marks it dirty,
	/// waits for the end of the frame, then repositions the grid and calls OnTowerBuild for every
	/// recorded tower so the reset slots reflect towers built earlier.
	/// </summary>
	public IEnumerator RefreshSkillSlot()
	{
		skillbuttons = GetComponentsInChildren<SkillButtonItemSlot>();
		foreach (SkillButtonItemSlot ssb in skillbuttons)
		{
			ssb.ResetToBeginning();
			ssb.Dirty(true);
		}

		yield return new WaitForEndOfFrame();

		//用function数组来根据个数显示技能图标
		grid_skills.repositionNow = true;

		foreach (uint towerId in mBuildTower)
		{
			OnTowerBuild((int)towerId);
		}
	}

	public bool mFightEnd = false;
	/// <summary>
	/// Start and ReOpen both clear mFightEnd and dispatch InitFightFormEvent through the VD
	/// processor's event manager, so listeners set the form up on first start and again on every
	/// reopen.
	/// </summary>
	public void Start()
	{
		mFightEnd = false;
		InitFightFormEvent evt = new InitFightFormEvent();
		MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(evt);
	}

	public override void ReOpen()
	{
		base.ReOpen();
		mFightEnd = false;
		InitFightFormEvent evt = new InitFightFormEvent();
		MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(evt);
	}

    /// <summary>
    /// Resets per-fight state from CurrentLevelInfo. delayTime must return to 0 because Update
    /// derives the countdown as MaxTime minus delayTime; a leftover value would start the clock
    /// short.
    /// </summary>
    protected override void OnOpen()
    {
        base.OnOpen();
        MonoSingleton<FormManager>.Instance().PushCutByName("BeAttackCut", gameObject, null);
        StartCoroutine(RefreshSkillSlot());
        totallobohp = CurrentLevelInfo.StartLuoHp;
        currentluobohp = CurrentLevelInfo.StartLuoHp;
        remainTime = (int)CurrentLevelInfo.MaxTime;
        setLabelTime(remainTime);
        delayTime = 0f;
        if (null != lbl_waveinfo) lbl_waveinfo.text = "";
    }

    /// <summary>
    /// 设置倒计时
    /// </summary>
    /// <param name="time"></param>
	public void setLabelTime(int time)
	{
		if (null != lbl_time)
		{
			// Formats remainTime, not the time parameter; the shown callers always pass
			// remainTime, so the result is the same.
			lbl_time.text = PvpPrepareForm.GetTime(remainTime);
		}
	}
    /// <summary>
    /// The base form has no timeout object and returns null.
    /// </summary>
    public virtual GameObject TimeOut { get { return null; } }
	/// <summary>
	/// 建造一个兵营时
	/// </summary>
	public virtual void OnTowerBuild(int towerId)
	{
		// Does nothing until skillbuttons is filled; RefreshSkillSlot replays built towers once it
		// is.
		if (skillbuttons != null)
		{
			foreach (SkillButtonItemSlot ssb in skillbuttons)
			{
				ssb.OnTowerBuild(towerId);
			}
			grid_skills.repositionNow = true;
		}
	}

	private void LateUpdate()
	{
	}

	/// <summary>
	/// 修改某局的金币
	/// </summary>
	/// <param name="coinsCount"></param>
	public virtual void SetCoins(int coinsCount)
	{
        // The label reads "coins/max". The glow effect is on when coins reach or pass MaxCoin, so
        // 500 of 500 turns it on and 499 turns it off.
        _currentCoin = coinsCount;
		lbl_coins.text = coinsCount + "/" + CurrentLevelInfo.Config.MaxCoin;
        if (coinsCount * 1.0f >= CurrentLevelInfo.Config.MaxCoin)
        {
            obj_effect.gameObject.SetActive(true);
            spr_coin.gameObject.GetComponent<SetRenderQueue>().ResetRenderQueue();
        }
        else
        {
            obj_effect.gameObject.SetActive(false);
        }
		#region 3D

		// Each build or upgrade form is notified only while its Instance exists.
		if (null != UpgradeTowerForm.Instance) UpgradeTowerForm.Instance.OnCoinChange(coinsCount);
		if (null != BuildTowerForm.Instance) BuildTowerForm.Instance.OnCoinChange(coinsCount);
		if (null != UpgradeHeartForm.Instance) UpgradeHeartForm.Instance.OnCoinChange(coinsCount);

        if (null != skillbuttons)
        {
            foreach (SkillButtonItemSlot ssb in skillbuttons)
            {
                ssb.OnCoinChange(coinsCount);
            }
        }
		#endregion
	}

	/// <summary>
	/// 波数和时间进度条
	/// </summary>
	public virtual void OnChangeBatch(GameEventBase evt)
	{
		ChangeBatchEvent cbevt = evt as ChangeBatchEvent;

		if (null != cbevt && null != lbl_waveinfo)
		{
			// nowIndex counts from zero and the display counts from one, so index 2 of 5 batches
			// shows "3 / 5". currentWave is only updated while the wave label exists.
			currentWave = cbevt.nowIndex + 1;
			int current = cbevt.nowIndex + 1;
			int total = cbevt.maxBatchCount;
			lbl_waveinfo.text = current + " / " + total;
		}
	}
	public int remainTime;
	public int currentWave;

	public float delayTime;

	protected override void Update()
	{
		base.Update();
		// The countdown only advances while time remains, the label exists and the GameEventMgr
		// reports the game as started.
		if (remainTime > 0 && null != lbl_time
			&& SingletonObj<GameEventMgr>.Get().Start)
		{
			delayTime += Time.deltaTime;
			// Whole seconds left are recomputed from accumulated time rather than decremented. For
			// example, MaxTime 180 and delayTime 12.4 give floor(167.6) = 167. The label is
			// written only when that second changes and is not negative, so the countdown stops at
			// 0.
			int oldTime = (int)Math.Floor(CurrentLevelInfo.MaxTime - delayTime);

			if (oldTime != remainTime && oldTime >= 0)
			{
				remainTime = oldTime;
				setLabelTime(remainTime);
			}
		}
	}

	/// <summary>
	/// Set by WaitSecondsEnd and read later by FightEnd and ShowFigheEnd.
	/// </summary>
	private GameEventBase endEvt;
	private byte starNum = 0;

	/// <summary>
	/// 战斗结束
	/// </summary>
	/// <param name="evt"></param>
	public void OnFightEnd(GameEventBase evt)
	{
        // WaitForSeconds runs on scaled time, so resetting timeScale to 1 keeps the end sequence's
        // delays at their real length if the fight was sped up.
        Time.timeScale = 1f;
        StartCoroutine(WaitSecondsEnd(evt));
  
	}
	/// <summary>
	/// End sequence: wait 2 s, play win or loss effects and set stars, store the event, wait 2 s,
	/// play sound and trigger the tutorial, wait 2.5 s, then possibly call FightEnd. It stops
	/// silently if the event is not a NormalLevelEndEvent or the level is not a NormalLevel.
	/// </summary>
	private IEnumerator WaitSecondsEnd(GameEventBase evt)
	{   
		NormalLevelEndEvent levelEndEvt = evt as NormalLevelEndEvent;
		if (null == levelEndEvt) yield break;
		yield return new WaitForSeconds(2f);

		NormalLevel nl = LevelInfoCenter.Instance().levelHandle as NormalLevel;
		if (nl == null) yield break;
		starNum = 0;

		if (levelEndEvt.Result == FightResult.Result_Success)
		{
			//播放胜利的背景音乐
			MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_win01");
			//播放背景人物的欢呼动画
			List<Actor3D> camp = nl.GetActorMgr().m_Camps[0];
			if (camp != null)
			{
                // Each non-null actor in camp 0 that has an animation plays "victory" and then
                // queues "idle".
                foreach (Actor3D actor in camp.Where(tower => tower != null && tower.animation != null))
				{
					 actor.animation.Play("victory", PlayMode.StopAll);
                     actor.animation.PlayQueued("idle", QueueMode.CompleteOthers);
				}
			}


			// Stars are only worked out on a win; starNum is reset before the result check, so on
			// a loss a later OnFinishRes or FightInfo sees 0.
			ResLevelCryptoConfig data;
			ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(CurrentLevelInfo.CurrentLevel, out data);
			if (data != null)
			{   
				// Thresholds are checked from highest to lowest. With iEvaluateParam3 = 8 and
				// iEvaluateParam2 = 5, HP 9 gives 3 stars, HP 6 gives 2 and HP 3 gives 1. Without
				// a config entry for the level, starNum stays 0.
				if ( currentluobohp >= data.iEvaluateParam3 )
				{
					starNum = 3;
				}
				else if ( currentluobohp >= data.iEvaluateParam2)
				{
					starNum = 2;
				}
				else
				{
					starNum = 1;
				}
			}
		}
		else
		{
			//蛋破掉的动画
            if (nl.luobo != null)
            {   
                if (nl.luobo.animation != null)
                {
                    nl.luobo.animation.Play("die", PlayMode.StopAll);
                }
		          // The death effect is skipped for Espedlevel levels; the "die" animation still
		          // plays.
		          if(nl.lvTp!=LevelType.Espedlevel){
			     SingletonObj<LevelMgr>.Get().DoEffect("shuijingsiwang", "shuijingsiwang", nl.luobo.transform.position, -1f, 1f);
		          } 
            }
		}
		// endEvt is only assigned here, after the first wait, so FightEnd sees a
		// NormalLevelEndEvent.
		endEvt = evt;
		yield return new WaitForSeconds(2f);

		if (levelEndEvt.Result == FightResult.Result_Success)
		{
			//播放人物的欢呼
			MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_win02");

			// The running tutorial is ended before tutorial 8 is triggered; the second argument is
			// 0 on a win and 2 on a loss.
			MonoSingleton<LuaManager>.Instance().EndTutorial();
			MonoSingleton<LuaManager>.Instance().TriggerTutorial(8, 0, 0);
		}
		else
		{
			//播放人物难过的相应
			MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_lose");
			MonoSingleton<LuaManager>.Instance().EndTutorial();
			MonoSingleton<LuaManager>.Instance().TriggerTutorial(8, 2, 0);
		}
		yield return new WaitForSeconds(2.5f); //结束动画击落蛋的等待时间
        // FightEnd is reached only when the tutorial id is 0 or 1000 and the level is above 4. If
        // the level config names an ending conversation, that conversation runs first with
        // FightEnd as its callback.
        if (Singleton<PlayerGameInfo>.Instance().CurrentTutorialId == 0 || Singleton<PlayerGameInfo>.Instance().CurrentTutorialId == 1000)
        {
            if (CurrentLevelInfo.CurrentLevel <= 4) yield break;
            if (!String.IsNullOrEmpty(CurrentLevelInfo.Config.szConversationOver))
            {
                SingleObj<ConversationManager>.Inst.CreatePlaymakerObj(CurrentLevelInfo.Config.szConversationOver, FightEnd);
            }
            else
            {
                FightEnd();
            }
        }
	}

	public virtual void FightEnd()
	{
		// Three cases. A logged-in ranked PvP fight that is not a replay reports through
		// CombatEnd. A logged-in non-PvP level above 4 sends a finish-challenge request. Anything
		// else, including a missing login id, a replay or an early level, shows the result panel
		// directly.
		if (!String.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID) &&  CurrentLevelInfo.GameMode == (int)GAME_MODE.GAME_MODE_PVPDOTA && !ResDataSingleton<PvpDotaDataMgr>.Instance().isReplay)
		{
			//dota天梯   是自己打的	
			NormalLevelEndEvent levelEndEvt = endEvt as NormalLevelEndEvent;
            if (levelEndEvt != null)
            {
                ResDataSingleton<PvpDotaDataMgr>.Instance().CombatEnd(levelEndEvt.Result, OnPvpDotaEnd);
            }
		}
		else if (!String.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID) && CurrentLevelInfo.CurrentLevel > 4 && CurrentLevelInfo.GameMode != (int)GAME_MODE.GAME_MODE_PVPDOTA)
		{
			CSPKG sendHeroReq = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_FINISH_CHALLENGE_REQ);

			CSFinishChallengeReq levelRequestMsg = sendHeroReq.stBody.stCSFinishChallengeReq;
            levelRequestMsg.dwLevelResID = CurrentLevelInfo.CurrentLevel;

            IsExpedition(CurrentLevelInfo.GameMode, ref levelRequestMsg);

			int TowerDieNum = IsTowerDieNum();
			// Stars are capped by tower losses using IsTowerDieNum. For example, 3 stars with one
			// tower lost are sent as 2, and 0 stays 0.
			starNum = starNum > TowerDieNum * 1 ? (byte)TowerDieNum : starNum;
			levelRequestMsg.bStar = starNum;
			MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref sendHeroReq, OnFinishRes);

			//记录已经通过的关卡ID
			int lastId = PlayerPrefs.GetInt("_LastLevelId");
            if (CurrentLevelInfo.CurrentLevel > lastId)
                PlayerPrefs.SetInt("_LastLevelId", CurrentLevelInfo.CurrentLevel);
		}
		else
		{
			ShowFigheEnd();
		}
	}

    /// <summary>
    /// When dwHighestRanking is greater than dwNowRanking, the ranking form opens with the count of
    /// the first reward of type 2 (0 if there is none) and ShowFigheEnd as its callback. Otherwise
    /// the result panel opens directly.
    /// </summary>
    private void OnPvpDotaEnd()
    {
        EndCombatRes endRes = ResDataSingleton<PvpDotaDataMgr>.Instance().EndRes;
        if (endRes != null && endRes.dwHighestRanking > endRes.dwNowRanking)
        {
            uint score = 0;
            MonoSingleton<FormManager>.Instance().PushForm("PvpDotaHighestScoreForm", true);
            for (int i = 0; i < endRes.bRewardNum; i++)
            {
                RewardItem reward = endRes.astReward[i];
                if (reward.bType == 2)
                {
                    score = reward.dwCount;
                    break;
                }
            }
            if (PvpDotaHighestScoreForm.Instance != null)
                PvpDotaHighestScoreForm.Instance.SetInfo(endRes.dwHighestRanking, endRes.dwNowRanking, score, ShowFigheEnd);
        }
        else
        {
            ShowFigheEnd();
        }
    }

	/// <summary>
	/// A null message shows nothing. When bReserve is 0, the cached level record is updated first.
	/// A new record takes starNum and a finish count of 1 only if stars &gt; 0. An existing record
	/// keeps its best star count and adds 1 to the count on a starred finish. The panel opens for
	/// any non-null reply.
	/// </summary>
	private void OnFinishRes(CSMsgResult msgResult, CSPKG msg)
	{
		if (msg != null)
		{
			CSFinishChallengeRes resMsg = msg.stBody.stCSFinishChallengeRes;

			if (resMsg.bReserve == 0)
			{
                //更新玩家自己的关卡信息
                COMDT_LEVEL_INFO levelInfo;
                ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.TryGetValue(CurrentLevelInfo.CurrentLevel, out levelInfo);
                if (levelInfo == null)
                {
                    levelInfo = new COMDT_LEVEL_INFO();
                    levelInfo.bStar = starNum;
                    if (starNum > 0) levelInfo.dwFinishCnt = 1;
                    else levelInfo.dwFinishCnt = 0;
                    levelInfo.dwResID = CurrentLevelInfo.CurrentLevel;
                    ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.Add(CurrentLevelInfo.CurrentLevel, levelInfo);
                }
                else
                {
                    if (starNum > levelInfo.bStar) levelInfo.bStar = starNum;
                    if (starNum > 0) levelInfo.dwFinishCnt += 1;
                    levelInfo.dwResID = CurrentLevelInfo.CurrentLevel;
                    ResDataSingleton<LevelDataManager>.Instance().LevelInfoList[CurrentLevelInfo.CurrentLevel] = levelInfo;
                }
			}
			//弹出战斗结算面板
			ShowFigheEnd();
		}
	}

	private void ShowFigheEnd()
	{
		// Replays open the PvP replay end form with the stored result; every other case opens
		// FightInfo with the stored event and the star count.
		if (CurrentLevelInfo.GameMode == (int)GAME_MODE.GAME_MODE_PVPDOTA && ResDataSingleton<PvpDotaDataMgr>.Instance().isReplay)
		{
            MonoSingleton<FormManager>.Instance().PushForm("PvpDotaPlayEnd", true);
            NormalLevelEndEvent levelEndEvt = endEvt as NormalLevelEndEvent;
            if (levelEndEvt != null) PvpDotaPlayEndForm.Instance.SetGameResult(levelEndEvt.Result);
		}
		else
		{
            MonoSingleton<FormManager>.Instance().PushForm("FightInfo", true);
            FightInfo.Instance.OnFightEnd(endEvt, starNum);
		}
	}

    public void OnShowBuildForm(GameEventBase evt)
    {
        // Tapping again while TowerSkillForm is on top closes it. If the build form is already on
        // top, its current grid index is kept as the previous one. Otherwise the build form is
        // pushed with no previous index. In every case it is then shown for this event.
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByName(typeof(TowerSkillForm).Name))
		{
			TowerSkillForm.Instance.Close();
		}
		else if (MonoSingleton<FormManager>.Instance().IsTopmostFormByName(typeof(BuildTowerForm).Name))
		{
			BuildTowerForm.Instance.PreTowerGridIndex = BuildTowerForm.Instance.m_towerGridIndex;
		}
		else
		{
            MonoSingleton<FormManager>.Instance().PushForm("BuildTowerForm", true);
			BuildTowerForm.Instance.PreTowerGridIndex = -1;
		}
        BuildTowerForm.Instance.ShowBuildTowerForm(evt);
    }
	public void OnTowerDie(GameEventBase evt)
	{
		NormalTowerDieEvent info = evt as NormalTowerDieEvent;

		if (info == null)
		{
			return;
		}

		// Matches slots whose tower base id equals the ResID of the dead tower's card; a UID
		// without a card matches no slot.
		var btns = from btn in skillbuttons
				   where btn.towerinfo != null && CardPack.GetCard(info.TowerUID) != null && btn.towerinfo.BaseInfo.wId == CardPack.GetCard(info.TowerUID).ResID
				   select btn;
		foreach (SkillButtonItemSlot btn in btns)
		{
			btn.SetCanShowSfx(false);
			btn.EnableBtn(false);
			btn.RefreshUI(false);
		}
	}
    public virtual void OnShowUpgradeForm(GameEventBase evt)
    {
        // The upgrade form replaces the build form when the build form is on top.
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByName(typeof(BuildTowerForm).Name))
		{
			BuildTowerForm.Instance.Close();
		}
        MonoSingleton<FormManager>.Instance().PushForm("TowerSkillForm", true);
        TowerSkillForm.Instance.OnShowUpgradeForm(evt);
    }
    /// <summary>
    /// 按下罗泊头像 显示出罗泊的详细属性
    /// </summary>
    public void OnShowLuoboUpgradeForm(GameEventBase evt)
    {
    }



	public virtual void SetBuildTower(uint id, bool bAdd)
	{
		// Adding an id already present and removing one that is absent are both no-ops.
		if (bAdd == true)
		{
			if(!mBuildTower.Contains(id))
				mBuildTower.Add(id);
		}
		else
		{
			if (mBuildTower.Contains(id))
				mBuildTower.Remove(id);
		}
	}

	public int IsTowerDieNum()
	{
		// Maps tower deaths to a star cap: 0 deaths give 3, 1 gives 2, and 2 or more give 1.
		int TowerDieNum = LevelInfoCenter.Instance().levelHandle.TowerDieNum;
		if (TowerDieNum == 1)
		{
			return 2;
		}
		else if (TowerDieNum >= 2)
		{
			return 1;
		}
		else
		{
			return 3;
		}
	}

	///判断是否是出征关卡
	public void IsExpedition(int GameMode, ref CSFinishChallengeReq req)
	{
		// Only expedition mode fills tower info. Every owned card whose ResID matches a battle
		// tower takes the next slot, so two owned cards with the same ResID fill two slots.
		// bTowerCnt is the number of matches.
		if (GameMode == (int)GAME_MODE.GAME_MODE_EXPEDITION)
		{
			List<CardBase> cardInfoList = CardPack.GetAllOwnedCards();
			int cardCnt = 0;
            foreach (uint levelCardId in CurrentLevelInfo.TowersForBattle)
			{
				foreach (CardBase cardInfo in cardInfoList)
				{
					if (cardInfo.ResID == levelCardId)
					{
						req.astTowerInfo[cardCnt].ullUniqID = cardInfo.InstanceID;
                        IsTowerDie(ref req, cardCnt, (int)levelCardId);
						++cardCnt;
					}
				}
			}
			req.bTowerCnt = (byte)cardCnt;
		}
	}

    public void IsTowerDie(ref CSFinishChallengeReq req, int index, int ID)
    {
        List<Actor3D> friends = null;
        // Camp 0 is read only when it exists; otherwise only the stored HP list is used.
        if (CurrentLevelInfo.actorMgr.m_Camps.Length > 0)
            friends = CurrentLevelInfo.actorMgr.m_Camps[0];
        // A tower absent from AnabasisMgr's HP list is reported alive at 10000, which means full
        // HP.
        if (SingleObj<AnabasisMgr>.Inst.TowerHpList.ContainsKey(req.astTowerInfo[index].ullUniqID))
        {
            req.astTowerInfo[index].bIsDead = 0;
            bool isHave = false;
            if (friends != null)
            {
                for (int k = 0; k < friends.Count; k++)
                {
                    if (friends[k] != null && ID == friends[k].actorInfo.GetID())
                    {
                        // A living camp-0 actor with the matching id reports HP as a fraction of
                        // 10000, so 300 of 1200 gives 2500. If several actors match, the last one
                        // wins.
                        req.astTowerInfo[index].iHpPct = (int)((friends[k].actorInfo.Hp * 1.0f / friends[k].actorInfo.GetMaxHp()) * 10000);
                        isHave = true;
                    }
                       
                }
            }
            if (!isHave)
            {
                // Without a living actor, a stored value of 0 marks the tower dead; any other
                // stored value is sent as the HP figure.
                if (SingleObj<AnabasisMgr>.Inst.TowerHpList[req.astTowerInfo[index].ullUniqID] == 0)
                    req.astTowerInfo[index].bIsDead = 1;
                else
                {
                    req.astTowerInfo[index].iHpPct = SingleObj<AnabasisMgr>.Inst.TowerHpList[req.astTowerInfo[index].ullUniqID];
                }
            }
        }
        else
        {
            req.astTowerInfo[index].iHpPct = 10000;
            req.astTowerInfo[index].bIsDead = 0;
        }
    }

	public void OnGangLevelClean(GameEventBase evt)
	{
		StartCoroutine(BeGangLevelCleanDaze(evt));
	}

	public void OnGangLevelTimeOut(GameEventBase evt)
	{
		StartCoroutine(BeGangLevelTimeOutDaze(evt));
	}

	/// <summary>
	/// After 2 s, and only with a login id and a GangLevel, every monster index is sent with its
	/// HP, using 0 for null monsters. Damage is initial HP minus the remaining total, so 10000
	/// initial with 3500 left gives 6500.
	/// </summary>
	IEnumerator BeGangLevelTimeOutDaze(GameEventBase evt)
	{
		yield return new WaitForSeconds(2f);
		if (String.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
		{
			yield break;
		}

		GangLevel gangLevelHandle = LevelInfoCenter.Instance().levelHandle as GangLevel;
		if(gangLevelHandle == null) yield break;
		
		CSPKG req = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_FINISH_CHALLENGE_REQ);

		CSFinishChallengeReq levelRequestMsg = req.stBody.stCSFinishChallengeReq;
		levelRequestMsg.bMonCnt = gangLevelHandle.TotalMonstersCount;
		levelRequestMsg.dwLevelResID = CurrentLevelInfo.CurrentLevel;
		levelRequestMsg.dwDungeonId = CurrentLevelInfo.GangChapter;
		int remainHp = 0;
		for (int i = 0; i < gangLevelHandle.AllMonsters.Count; i++)
		{
			levelRequestMsg.astMonInfo[i] = new GangDungeonMonsterInfo();
			levelRequestMsg.astMonInfo[i].wTag = (ushort)i;
			if(gangLevelHandle.AllMonsters[i] != null)
			{
				levelRequestMsg.astMonInfo[i].iHp = (int)gangLevelHandle.AllMonsters[i].Hp;
			}
			else
			{
				levelRequestMsg.astMonInfo[i].iHp = 0;
			}
			remainHp += levelRequestMsg.astMonInfo[i].iHp;
		}
		CurrentLevelInfo.GangDungeonMonsterRemainHp = remainHp;
		CurrentLevelInfo.GangDungeonDamage = CurrentLevelInfo.GangDungeonMonsterInitialHp - remainHp;
		MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref req, OnTimeoutGangDungeonRes);
	}

	/// <summary>
	/// Clear and timeout replies both open GangDungeonResultForm with the drop info, passing true
	/// on a clear and false on a timeout. Nothing opens unless bReserve is 0.
	/// </summary>
	private void OnCleanGangDungeonRes(CSMsgResult msgResult, CSPKG msg)
	{
		if (msg != null)
		{
			CSFinishChallengeRes resMsg = msg.stBody.stCSFinishChallengeRes;
			if (resMsg.bReserve == 0)
			{
                MonoSingleton<FormManager>.Instance().PushForm("GangDungeonResultForm", true);
				GangDungeonResultForm.Instance.SetContent(true, resMsg.stDropInfo);
			}
		}
	}

	private void OnTimeoutGangDungeonRes(CSMsgResult msgResult, CSPKG msg)
	{
		if (msg != null)
		{
			CSFinishChallengeRes resMsg = msg.stBody.stCSFinishChallengeRes;
			if (resMsg.bReserve == 0)
			{
                MonoSingleton<FormManager>.Instance().PushForm("GangDungeonResultForm", true);
				GangDungeonResultForm.Instance.SetContent(false, resMsg.stDropInfo);
			}
		}
	}

	/// <summary>
	/// A clear reports no monsters and credits the full initial monster HP as damage.
	/// </summary>
	IEnumerator BeGangLevelCleanDaze(GameEventBase evt)
	{
		yield return new WaitForSeconds(2f);
		if (String.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
		{
			yield break;
		}

		CSPKG req = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_FINISH_CHALLENGE_REQ);

		CSFinishChallengeReq levelRequestMsg = req.stBody.stCSFinishChallengeReq;
		levelRequestMsg.bMonCnt = 0;
		levelRequestMsg.dwLevelResID = CurrentLevelInfo.CurrentLevel;
		levelRequestMsg.dwDungeonId = CurrentLevelInfo.GangChapter;
		CurrentLevelInfo.GangDungeonDamage = CurrentLevelInfo.GangDungeonMonsterInitialHp;
		MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref req, OnCleanGangDungeonRes);
	}

	#region 主界面逻辑
	public void ResetSkillCD()
	{
		if (skillbuttons == null) return;

		foreach (SkillButtonItemSlot slot in skillbuttons)
		{
           slot.ReSetSkillCD();
		}
	}

	public void ResetSkillXieTiao()
	{
		if (skillbuttons == null) return;

		foreach (SkillButtonItemSlot slot in skillbuttons)
		{
			slot.RefreshXieTiao();
		}
	}

	public void RefreshSkillBtn()
	{
		if (skillbuttons == null) return;
		// Coins are re-applied through the level's fightForm before each slot refreshes; the grid
		// then slides in.
		if (LevelInfoCenter.Instance().levelHandle != null && LevelInfoCenter.Instance().levelHandle.fightForm != null)
		{
			LevelInfoCenter.Instance().levelHandle.fightForm.SetCoins(LevelInfoCenter.Instance().levelHandle.NowCoinNum);
		}

		foreach (SkillButtonItemSlot slot in skillbuttons)
		{
			slot.RefreshBtn();
		}
		SetSkillGridShow(true);
	}

	protected Vector3 GridLocalPosition = new Vector3(0, 16, 0);

	/// <summary>
	/// Tweens the grid between y = -200 and GridLocalPosition: showing moves it up from -200 and
	/// hiding moves it down. ResetToBeginning before enabling restarts a tween that is already
	/// running.
	/// </summary>
	public void SetSkillGridShow(bool show)
	{
		TweenPosition tp = grid_skills.gameObject.GetComponent<TweenPosition>();
		tp.from = show ? new Vector3(0, -200, 0) : GridLocalPosition;
		tp.to = show ? GridLocalPosition : new Vector3(0, -200, 0);
		tp.ResetToBeginning();
		tp.enabled = true;
	}

	#endregion
    /// <summary>
    /// 收集全部金币动画
    /// </summary>
    public void PlayCollectAnimation()
    {
        if (obj_collect_effect != null)
        {
            // Deactivating and then reactivating restarts the effect even if it is already active.
            // The render queue of its parent is then reset.
            obj_collect_effect.SetActive(false);
            obj_collect_effect.SetActive(true);
            obj_collect_effect.transform.parent.GetComponent<SetRenderQueue>().ResetRenderQueue();
        }
    }

    /// <summary>
    /// Subclass hook; the base does nothing.
    /// </summary>
    public virtual void ReflashTowerNum()
    {
    }
}
