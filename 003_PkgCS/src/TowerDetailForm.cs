/*
 * Shows one tower card chosen from a caller-supplied list and lets the player page through the
 * list, equip, enhance, strengthen, level up or summon the tower. ShowTowerDetail stores the list
 * and the ownership flag. It then fills the labels through RefreshTowerInfo, the equipment grid
 * through UpdateTowerEquip, and the 3D model through DrawPlayerModel. UpdateTowerEquip also
 * rebuilds eInfoList, the per-slot state that slot clicks, the enhance button and the refund math
 * read. Enhance and strengthen results arrive through CardPack events that are subscribed in
 * OnOpen and removed in OnClose. Their handlers start coroutines that refresh the view and then
 * push a result form. Equip and compose replies redraw the grid directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Common;
using DG.Tweening;
using LuaFramework;
using PkgCS;
using RESINFO;
using AwardItem = RESINFO.AwardItem;
using UnityEngine;
using Object = UnityEngine.Object;

public class TowerDetailForm : TableForm
{
	//前一个塔
	public GameObject btn_previous = null;

    //后一个塔
	public GameObject btn_next = null;

	//返回 可以设定ESC作用，返还TowerBagForm
	public GameObject btn_goback = null;

    //塔类型
	public UISprite spr_towertype = null;

    //塔名称
	public UILabel lbl_towername = null;

    //塔等级
	public UILabel lbl_towerlevel = null;

    //塔战力
	public UILabel lbl_towerfighting = null;

    //塔显示的模型
	public UITexture m_tex_model;

    //进阶按钮 进阶成功展示获得的信息，会有界面展示
	public GameObject btn_enhance = null;

    //强化按钮 强化成功直接返还结果，没有界面展示
	public GameObject btn_strength = null;

    //强化碎片
	public UILabel lbl_chipcount;

    //属性信息
	public GameObject btn_propertydetail = null;

    //强化碎片添加物品界面
	public GameObject btn_plus = null;

    //碎片slider
	public UISlider sl_strengh = null;
	#region 此塔部分信息,引用GameObject.打开TowerAttributeForm对应GameObject才正确,提示！！！
	//装备格子的父对象
	private GameObject equipList = null;

    //塔id,关于此塔的属性信息等等
	public CardBase m_card;

    //塔上X个装备的信任度
	public UISlider sl_stars = null;

	/// <summary>
	/// Experience bar for the current level. RefreshStrenghInfo fills it with CurExp divided by the
	/// experience needed for the next level.
	/// </summary>
	public UISlider sl_exp = null;

	/// <summary>
	/// RefreshStrenghInfo sets this label to an empty string.
	/// </summary>
	public UILabel lbl_expLab = null;

    //获取属性的时候，需要临时保存一下其他数据,所以保存一下
	private CardBase m_tempTargetCard;

    //记录升阶或者进化前的战斗力,用于升阶结果和进化结果界面
	private int _beforeOperateFighting = 0;

    //碎片slider碎片数量比率
	private float m_strengthChipRate = 0.0f;

    //编号0～5,对应装备的具体位置.鼠标点击的属于哪个部位的装备，需要随时记录，给ItemInfoForm使用
	private ushort mPos = 0;

    //当前塔在TowerBagForm中所处的下标，用于Previous,Next按钮展示剩余信息,某个塔上装备发生变化，也是需要更新该属性
	private int currentTowerIndex = 0;
	#endregion

	#region 下三个按钮,属性，技能，部队,用来弹出并展示各自的信息 由TowerSkillForm中Table中的TowerSkillTableForm.cs管理
	//技能列表
	public GameObject btn_skill = null;

	//属性列表
	public GameObject btn_attribute = null;

	//部队列表
	public GameObject btn_army;
	#endregion

    //装备是飞的一场动画节点
	public GameObject flypanel = null;

    //进阶的猛烈动画
	private GameObject go_particle = null;

    //插值动画用MeshRender渲染UI 暂时没用
	public MeshToUIInfo meshInfo; 

    //暂时没用
	public bool isSmoothDisplayNumber = false;

    //所有装备是否全穿戴
	private bool CanEquip = false;

    //用于播放点击时候某个随机语音
	private int _lastAudioIndex = 0;

	/// <summary>
	/// Handle of the last voice clip started by OnClickModel. A new clip starts only when this is
	/// null or has stopped playing, so repeated clicks do not stack voices.
	/// </summary>
	private AudioEffect _lastAudioEffect;
	/// <summary>
	/// Set in Awake and cleared in OnDestroy. Other forms reach this form through it.
	/// </summary>
	public static TowerDetailForm Instance { get; private set; }

	//装备特效 进阶及强化特效
	public GameObject sfx_enhancebutton_front = null;

	/// <summary>
	/// UpdateTowerEquip turns this on when the owned strengthen chips cover a non-zero requirement.
	/// </summary>
	public GameObject sfx_strengthbutton_front = null;

    //保存eInfoList引用
	private Dictionary<ushort, EquipData> eInfoList = new Dictionary<ushort, EquipData>();

    //保存oldeInfoList引用
	private Dictionary<ushort, EquipData> oldeInfoList = new Dictionary<ushort, EquipData>();

    //保存所有塔的列表
	private List<CardBase> _mAllTowers;

    //标示是否拥有此塔
	private bool _isOwned;

	//显示战力
	public GameObject go_fightScore;

	//装备数据
	public GameObject go_equipments;

	//召唤按钮
	public GameObject btn_call;

	//等级界面
	public GameObject go_level;

	//文字说明
	public UILabel lbl_notGet;

	//显示英雄进阶材料文字提示
	public UILabel EnhancelLabel = null;

	/// <summary>
	/// Opens TowerLevelUpForm for the shown card through OnClickLevelUp.
	/// </summary>
	public GameObject btn_LevelUpOneKey = null;
	/// <summary>
	/// Read-only view of mPos, the slot last clicked in OnClickEquip or last filled by a successful
	/// equip reply.
	/// </summary>
	public ushort Pos
	{
		get
		{
			return mPos;
		}
	}
	/// <summary>
	/// Wires every click handler once. All slot children under Center/grid_equip share OnClickEquip
	/// and are told apart later by their names, which UpdateTowerEquip sets to the slot index.
	/// </summary>
	void Awake()
	{
		Instance = this;
		meshInfo = new MeshToUIInfo();

		UIEventListener.Get(btn_previous).onClick = OnClickPrevious;
		UIEventListener.Get(btn_next).onClick = OnClickNext;
		UIEventListener.Get(btn_plus).onClick = OnClickPlus;
		UIEventListener.Get(btn_goback).onClick = OnClickGoBack;
		UIEventListener.Get(btn_enhance).onClick = OnClickEnhance;
		UIEventListener.Get(btn_strength).onClick = OnClickStrength;
		UIEventListener.Get(btn_attribute).onClick = OnClickShowAttribute;
		UIEventListener.Get(btn_army).onClick = OnClickShowArmy;
		UIEventListener.Get(btn_skill).onClick = OnClickShowSkill;
		UIEventListener.Get(btn_LevelUpOneKey).onClick = OnClickLevelUp;

		equipList = gameObject.transform.FindChild("Center/grid_equip").gameObject;
		if (equipList != null)
		{
			for (int i = 0 ; i < equipList.transform.childCount ; i++)
			{
				UIEventListener.Get(equipList.transform.GetChild(i).gameObject).onClick = OnClickEquip;
			}
		}

		UIEventListener.Get(m_tex_model.gameObject).onClick = OnClickModel;
		UIEventListener.Get(btn_call).onClick = OnClickCallTower;
	}

	/// <summary>
	/// Each time the form opens, it hides both button effects, unlocks the enhance collider and
	/// hides the highlight frame of the first six slots. The slot grid must therefore have at least
	/// six children, or GetChild throws.
	/// </summary>
	protected override void OnOpen()
	{
		base.OnOpen();
		NGUITools.SetActive(sfx_enhancebutton_front, false);
		NGUITools.SetActive(sfx_strengthbutton_front, false);
		btn_enhance.GetComponent<BoxCollider>().enabled = true;

		for (int iEquipCount = 0; iEquipCount < 6; iEquipCount++)
		{
			var equipItem = equipList.transform.GetChild(iEquipCount);
			GameObject frameHighlight = equipItem.FindChild("Frame/UI_kuang").gameObject;
			NGUITools.SetActive(frameHighlight, false);
		}

		// These CardPack events are reached through the type, and OnClose removes each handler
		// again. Without that removal, a closed form would still react to enhance, strengthen and
		// card updates.
		CardPack.CardStrengthenResultDelg += OnCardStrengthenResult;
		CardPack.CardEnhanceResultDelg += OnEnhanceResult;
		CardPack.MultiCardsUpdateDelg += OnCardInfoChange;
		CardPack.SkillUpgradeResultDelg += OnSkillUpgrade;
	}

	/// <summary>
	/// Any multi-card update redraws the current index from the stored list, but leaves the model
	/// as it is.
	/// </summary>
	private void OnCardInfoChange()
	{
		RefreshTowerDetail(currentTowerIndex);
	}
	/// <summary>
	/// Stopping all coroutines here keeps a pending result coroutine from pushing
	/// TowerStarLevelUpForm or TowerEnhanceLevelUpForm after the form has closed. The clone
	/// snapshot and the saved fighting value are reset with it.
	/// </summary>
	protected override void OnClose()
	{
		base.OnClose();
		CardPack.CardStrengthenResultDelg -= OnCardStrengthenResult;
		CardPack.CardEnhanceResultDelg -= OnEnhanceResult;
		CardPack.MultiCardsUpdateDelg -= OnCardInfoChange;
		CardPack.SkillUpgradeResultDelg -= OnSkillUpgrade;
		StopAllCoroutines();

		m_tempTargetCard = null;

		_beforeOperateFighting = 0;

		if (go_particle != null)
		{
			// Unity's overloaded null check makes the destroyed particle compare equal to null, so
			// PlayParticle instantiates a fresh one on the next result.
			Destroy(go_particle);
		}

		SingleObj<UIModelMgr>.Inst.ClearSingleModel();
	}

	private void OnDestroy()
	{
		Instance = null;
	}
	
	public override FormType GetFormType()
	{
		return FormType.FORM_TYPE_TOWERDETAIL;
	}

	/// <summary>
	/// Only a TowerCard carries a prefab path. Other card types return and leave the model texture
	/// untouched.
	/// </summary>
	public void DrawPlayerModel()
	{
		TowerCard towerCard = m_card as TowerCard;
		if (towerCard == null)
		{
			return;
		}
		SingleObj<UIModelMgr>.Inst.DrawSingleModel(m_tex_model, towerCard.PrefabPath, 3.9f);
	}

	/// <summary>
	/// The match is on ResID, not InstanceID. Only the fighting label is rewritten, because a skill
	/// upgrade changes nothing else shown in the header.
	/// </summary>
	private void OnSkillUpgrade(uint towerResId)
	{
		if (m_card == null)
		{
			return;
		}
		if (m_card.ResID == towerResId)
		{
			TowerCard towerCard = m_card as TowerCard;
			if (towerCard != null)
			{
				lbl_towerfighting.text = towerCard.GetTowerFighting().ToString();
			}
		}
	}

	#region 对外接口
	/// <summary>
	/// The list is kept by reference, and paging wraps over it. The ownership layout is applied
	/// before ShowTowerDetail(index) because RefreshTowerInfo and UpdateTowerEquip both read
	/// _isOwned.
	/// </summary>
	public void ShowTowerDetail(List<CardBase> allCards, int index, bool owned)
	{
		_isOwned = owned;
		_mAllTowers = allCards;
		RefreshOwnedUIDifference();
		ShowTowerDetail(index);
	}

	/// <summary>
	/// An unowned tower hides the equipment, experience, fighting, level, enhance and strengthen
	/// widgets, and shows the summon button and the not-obtained label. The name label and the type
	/// icon move to a layout position for each case.
	/// </summary>
	private void RefreshOwnedUIDifference()
	{
		go_equipments.SetActive(_isOwned);
		sl_exp.gameObject.SetActive(_isOwned);
		go_fightScore.SetActive(_isOwned);

		btn_call.SetActive(!_isOwned);
		go_level.SetActive(_isOwned);
		btn_enhance.SetActive(_isOwned);
		btn_strength.SetActive(_isOwned);

		lbl_notGet.gameObject.SetActive(!_isOwned);

		if (_isOwned)
		{
			lbl_towername.transform.localPosition = new Vector3(-80f, 10f, 0f);
			spr_towertype.transform.localPosition = new Vector3(-230f, 0f, 0f);
		}
		else
		{
			lbl_towername.transform.localPosition = new Vector3(-110f, 10f, 0f);
			spr_towertype.transform.localPosition = new Vector3(-150f, 0f, 0f);
		}
	}

	/// <summary>
	/// 展示某个塔的详细信息 
	/// 为什么提供这个接口:因为塔详细界面可以切换到此塔的前一个塔和后一个塔,而列表是所有塔的一个集合，切换操作就是切换的此塔的下标
	/// </summary>
	/// <param name="index"></param>
	public void ShowTowerDetail(int index)
	{ 
		// The index must be inside the list, or the indexer throws. A null entry returns early and
		// leaves the previous tower, currentTowerIndex and the model unchanged.
		CardBase card = _mAllTowers[index];
		if (card == null)
		{
			return;
		}
		currentTowerIndex = index;

		m_card = card;
		lbl_towerlevel.text = m_card.Level.ToString();

		RefreshTowerInfo();

		UpdateTowerEquip();

		//设置显示的模型
		DrawPlayerModel();
	}

	/// <summary>
	/// 更新某个塔的详细信息,主要是升阶后，保存刚才展示的塔的在数组中的下标，重新展示详细信息接口
	/// </summary>
	/// <param name="index"></param>
	public void RefreshTowerDetail(int index)
	{
		// Does the same work as ShowTowerDetail(index) but does not redraw the model. The result
		// coroutines and OnCardInfoChange call it so the current model and its animation stay in
		// place.
		CardBase card = _mAllTowers[index];
		if (card == null)
		{
			return;
		}
		currentTowerIndex = index;

		m_card = card;
		lbl_towerlevel.text = m_card.Level.ToString();

		RefreshTowerInfo();

		UpdateTowerEquip();
	}

	/// <summary>
	/// 刷新塔的详细信息
	/// </summary>
	public void RefreshTowerInfo()
	{
		// A null card stops here. The child-table refresh below runs for any card type, but the
		// header labels are set only for a TowerCard.
		if (m_card == null)
		{
			return;
		}
		TowerCard towerCard = m_card as TowerCard;
		if (towerCard != null)
		{
			lbl_towerfighting.text = towerCard.GetTowerFighting().ToString();
			lbl_towername.text = ResDataSingleton<MultiLangDataManager>.Instance()
				.GetLangString(towerCard.GetTowerEnhanceLevelName());
			spr_towertype.spriteName = ResDataSingleton<TowerDataManager>.Instance()
				.GetTowerTypeSprite((uint) towerCard.PropertyType);

			//战械信任度显示进化进度
			sl_stars.value = towerCard.StarLevel/5f;

			//最后一次进化后，进化按钮消失
			NGUITools.SetActive(btn_strength, !towerCard.IsMaxStarLevel && _isOwned);
		}

		//当前页面属性展示代码
		if (CurrentTable == "TowerAttributeTableForm")
		{
			//刷新属性表
			TowerAttributeTableForm.Instance.RefreshAttribute(m_card);
		}
		else if (CurrentTable == "TowerSkillTableForm")
		{
			//刷新技能表
			TowerSkillTableForm.Instance.RefreshTowerSkillList(m_card);
		}
		else if (CurrentTable == "TowerArmyTableForm")
		{
			//刷新部队表
			TowerArmyTableForm.Instance.ShowArmyInfo(m_card);
		}

		//还没有打开的表时，默认打开属性表
		if (string.IsNullOrEmpty(CurrentTable))
		{
			// On the first refresh no table is selected yet, so the attribute table is added as a
			// child view and selected. Later refreshes go through the branches above instead.
			AddView("TowerAttributeTableForm");
			AddChild("TowerAttributeTableForm", FormManager.Instance().Find("TowerAttributeTableForm").GetComponent<TableForm>(), Vector3.zero);
			SetNextTable("TowerAttributeTableForm");
		}
	}

	/// <summary>
	/// Flashes the highlight frame of slot mPos, so mPos must be a valid child index of the grid.
	/// </summary>
	public void PlayEquipItemSfx()
	{
		Transform item = equipList.transform.GetChild(mPos);

		GameObject frameHighlight = item.Find("Frame/UI_kuang").gameObject;

		// Switching the frame off and then on restarts its effect. Activating an object that is
		// already active would not restart it.
		NGUITools.SetActive(frameHighlight, false);
		NGUITools.SetActive(frameHighlight, true);

		frameHighlight.gameObject.transform.parent.gameObject.GetComponent<SetRenderQueue>().ResetRenderQueue();
	}

	/// <summary>
	/// 刷新装备信息及碎片,进化按钮
	/// </summary>
	public void UpdateTowerEquip(bool bEct = false)
	{
		// Chip progress is refreshed before the ownership check, so an unowned tower still shows
		// its summon chip count and sets the rate used by the summon button.
		RefreshStrenghInfo();

		if (!_isOwned) return;
		if (m_card == null)
		{
			return;
		}

		//没有下一阶的装备配置时，进阶按钮消失
		btn_enhance.SetActive(SingleObj<ItemMgr>.Inst.GetTowerEquipList(m_card.ResID, m_card.EnhanceLevel + 2) != null);

		if (equipList == null)
			return;

		// The slot state is rebuilt from scratch on each call. A slot with an unconfigured id, or
		// any slot while the tower has no equipped-info dictionary, gets no entry, and
		// OnClickEquip then ignores clicks on it.
		this.eInfoList.Clear();

		//更新label
		ushort iUPos = 0;

		//先取出1阶的数据,如果1阶的的数据为null,则每个装备都不该显示
		if (SingleObj<ItemMgr>.Inst.GetTowerEquipList(m_card.ResID, m_card.EnhanceLevel + 1) == null)
		{
			// The list at EnhanceLevel + 1 holds the current stage's slot items, and the enhance
			// button above checks EnhanceLevel + 2 for a next stage. At EnhanceLevel 2, for
			// example, the grid reads list 3 and the button checks list 4.
			equipList.gameObject.SetActive(false);
		}
		else
		{
			equipList.gameObject.SetActive(true);

			// Each entry is the item id for one slot in order. iUPos advances for every entry,
			// including unconfigured ones, so the slot index always equals the list position.
			foreach (ushort equipId in SingleObj<ItemMgr>.Inst.GetTowerEquipList(m_card.ResID, m_card.EnhanceLevel + 1))
			{
				EquipData eInfo = new EquipData();
				if (iUPos >= equipList.transform.childCount)
				{
					// An entry beyond the grid's children leaves the whole method. The button
					// label, the button name and the effect toggles below are then not updated.
					return;
				}

				GameObject equip = equipList.transform.GetChild(iUPos).FindChild("Equip").gameObject;
				GameObject compse = equipList.transform.GetChild(iUPos).FindChild("Compose").gameObject;
				GameObject unequip = equipList.transform.GetChild(iUPos).FindChild("UnEquip").gameObject;
				GameObject levelGrid = equipList.transform.GetChild(iUPos).FindChild("grid_star").gameObject;
				GameObject red = equipList.transform.GetChild(iUPos).FindChild("Red").gameObject;
				GameObject yellow = equipList.transform.GetChild(iUPos).FindChild("Yellow").gameObject;

				// Every overlay is cleared first, so only the one chosen for the slot's state
				// remains visible.
				equip.SetActive(false);
				compse.SetActive(false);
				unequip.SetActive(false);
				levelGrid.SetActive(false);
				red.SetActive(false);
				yellow.SetActive(false);

				Transform equipItem = equipList.transform.GetChild(iUPos);

				// OnClickEquip parses this name back into the slot index.
				equipItem.name = iUPos.ToString();

				UISprite equipSprite = equipItem.FindChild("Icon").GetComponent<UISprite>();
				UISprite frameSprite = equipItem.FindChild("Frame").GetComponent<UISprite>();

				frameSprite.spriteName = "interface_098";
				// A slot starts in the unknown state with the plain frame. The branches below
				// replace this only for configured slots.
				eInfo.eInfoFrom = ItemInfoFrom.IIF_Unkonw;
				ItemCell item = null;
				// An unconfigured slot keeps the placeholder icon and never gets an eInfoList
				// entry.
				if (equipId < 1) //未配置
					equipSprite.spriteName = "equipment_icon_02";
				else
				{
					// The ItemCell is used only for the icon, quality, type, index and compose
					// price of the slot's item.
					item = new ItemCell(equipId, 1, 0, 0);
					equipSprite.spriteName = item.ItemObj.Icon;

					// The tower's equipped data is keyed by slot index, and a missing key leaves
					// equipedData null.
					if (SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(m_card.InstanceID) != null)
					{
						EQUIP_ENCHANT_ATTR equipedData;
						SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(m_card.InstanceID).TryGetValue(iUPos, out equipedData);
						if (equipedData != null)
						{
							equipSprite.color = Color.white;

							frameSprite.spriteName = SingleObj<ItemMgr>.Inst.GetFrame(item.ItemQuality , item.ItemType);

							eInfo.eInfoFrom = ItemInfoFrom.IIF_Equiped;

							eInfo.eLevel = equipedData.bLevel;

							eInfo.eExp = (uint)equipedData.iExp;

							eInfo.eWear = equipedData.iWear;

							// Wear below 20% of the maximum shows red, wear below the maximum
							// shows yellow, and full wear shows neither. With a maximum of 100,
							// for example, wear 15 is red, wear 60 is yellow and wear 100 shows
							// nothing.
							if (eInfo.eWear < SingleObj<ItemMgr>.Inst.GetItemMaxWear(equipId) * 0.2)
							{
								NGUITools.SetActive(yellow, false);
								NGUITools.SetActive(red, true);
							}
							else if (eInfo.eWear < SingleObj<ItemMgr>.Inst.GetItemMaxWear(equipId))
							{
								NGUITools.SetActive(yellow, true);
								NGUITools.SetActive(red, false);
							}
							else
							{
								NGUITools.SetActive(yellow, false);
								NGUITools.SetActive(red, false);
							}

							// One star child is shown for each enchant level. Level 3 on a
							// five-child grid enables children 0 to 2.
							if (equipedData.bLevel > 0)
							{
								for (int i = 0; i < levelGrid.transform.childCount; i++)
								{
									levelGrid.transform.GetChild(i).gameObject.SetActive(equipedData.bLevel > i);
								}
								levelGrid.SetActive(true);
								levelGrid.GetComponent<UIGrid>().enabled = true;
							}
						}
						else
						{
							// A black icon marks a configured slot that is still empty.
							equipSprite.color = Color.black;
							//可装备
							if (SingleObj<ItemMgr>.Inst.GetItemFromBag(equipId) != null)
							{
								//装备不满足等级
								if (SingleObj<ItemMgr>.Inst.GetItemConfig(equipId).dwUseLevel > m_card.Level)
								{
									unequip.SetActive(true);
									// The item is in the bag, but the card's level is below the
									// item's use level.
									eInfo.eInfoFrom = ItemInfoFrom.IIF_UnEquip;
								}
								else
								{
									equip.SetActive(true);
									eInfo.eInfoFrom = ItemInfoFrom.IIF_CanEquip;
									// CanEquip becomes true when at least one slot can be filled,
									// and it stays true until OnClickEnhance runs EquipAll.
									CanEquip = true;
								}
							}
							else
							{
								//锁定
								compse.GetComponent<UISprite>().spriteName = (SingleObj<ItemMgr>.Inst.GetItemConfig(equipId).dwUseLevel > m_card.Level) ? "interface_090" : "interface_089";

								eInfo.eInfoFrom = ItemInfoFrom.IIF_Compose;

								// A slot can be composed only when the materials allow it and the
								// player's money covers the item's compose price.
								bool bCanCompose = SingleObj<ItemMgr>.Inst.ItemCanCompose(equipId, new Dictionary<uint, int>(), 1);

								uint composePrice = item.ItemObj.ConfigInfo.dwComposePrice;

								if (composePrice > Singleton<PlayerGameInfo>.Instance().Money.Value)
									bCanCompose = false;

								// The compose overlay is shown only when both checks pass. The
								// sprite set above still shows whether the level is too low.
								compse.SetActive(bCanCompose);

								if (bCanCompose && (SingleObj<ItemMgr>.Inst.GetItemConfig(equipId).dwUseLevel <= m_card.Level))
									CanEquip = true;
							}
						}

						// item is never null here, because this block runs only for ids of 1 or
						// more.
						eInfo.ePos = iUPos;

						eInfo.eTowerId = m_card.InstanceID;

						eInfo.eEquipId = item.Index;

						if (eInfoList.ContainsKey(iUPos))
							eInfoList[iUPos] = eInfo;
						else
							eInfoList.Add(iUPos, eInfo);
					}

				}
				iUPos++;
			}

			EquipData eData;

			// After an enchant, the rebuilt data for slot mPos is passed on to an open
			// ItemInfoForm. eData is null if that slot has no entry.
			if (bEct)
			{
				eInfoList.TryGetValue(mPos, out eData);
				if (ItemInfoForm.Instance != null)
					ItemInfoForm.Instance.OnEnchanted(eData);
			}

			//默认显示一键穿装
			EnhancelLabel.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("一键穿装");

			// OnClickEnhance reads this name to choose its branch: equip runs EquipAll, and
			// enhancel requests an enhance.
			btn_enhance.name = "equip";

			//装备已全部穿上时,显示进阶
			if (CardPack.IsAllEquipped(m_card))
			{
				EnhancelLabel.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("进阶");
				btn_enhance.name = "enhancel";
			}
				

			//拥有碎片大于等于进化所需碎片的时候，显示可进化状态按钮
			uint ownStrengthenChipCount = SingleObj<ItemMgr>.Inst.GetItemCount(m_card.StrengthenMatResId);

			// A requirement of 0 never lights the strengthen effect, even with zero chips owned.
			uint needChipCount = m_card.GetStrenghNeedChipsCount();

			if (ownStrengthenChipCount >= needChipCount && needChipCount != 0)
			{
				NGUITools.SetActive(sfx_strengthbutton_front, true);
				sfx_enhancebutton_front.gameObject.transform.parent.gameObject.GetComponent<SetRenderQueue>().
					ResetRenderQueue();
			}
			else
			{
				NGUITools.SetActive(sfx_strengthbutton_front, false);
			}

			//满足系列条件,可进阶
			if (m_card.TowerCanEnhance() && m_card.TowerAllEquipWear())
			{
				// The enhance effect needs the tower's own enhance check to pass and every
				// equipped item to be at full wear.
				NGUITools.SetActive(sfx_enhancebutton_front, true);
				sfx_enhancebutton_front.gameObject.transform.parent.gameObject.GetComponent<SetRenderQueue>().
					ResetRenderQueue();
			}
			else
			{
				NGUITools.SetActive(sfx_enhancebutton_front, false);
			}
		}
	}
	#endregion
	#region UI点击事件
	/// <summary>
	/// A name that fails to parse leaves pos at 0, which selects slot 0.
	/// </summary>
	void OnClickEquip(GameObject button)
	{
		SoundManager.Instance().PlayAudioEffect("common_flip02");
		int pos;
		int.TryParse(button.name, out  pos);
		if (pos < 0)
		{
			return;
		}

		// The slot is recorded before the lookup, so Pos reflects the click even when the slot has
		// no entry.
		mPos = (ushort)pos;

		EquipData eInfo;
		if (!eInfoList.TryGetValue(mPos, out eInfo))
		{
			return;
		}
		if (eInfo.eInfoFrom != ItemInfoFrom.IIF_Unkonw)
		{
			// The form is pushed first and then filled through its Instance.
			FormManager.Instance().PushForm("ItemInfoForm");
			ItemInfoForm.Instance.oldLevel = eInfo.eLevel;
			ItemInfoForm.Instance.ShowEquipInfo(eInfo);
			LuaManager.Instance().EndTutorial();
			LuaManager.Instance().TriggerTutorial(TutorRequireType.NeedCheckEquipInfo, (int) GetFormType());
		}
	}

	/// <summary>
	/// Queued skill upgrades for the tower being left are sent first. Paging then wraps: at index 0
	/// with five towers, Previous shows index 4.
	/// </summary>
	void OnClickPrevious(GameObject button)
	{
		SoundManager.Instance().PlayAudioEffect("common_button");

		//取得塔队列下标
		SendRequestUpgradeSkill();

		if (currentTowerIndex > 0)
		{
			ShowTowerDetail(currentTowerIndex - 1);
			RefreshChildForm();
		}
		else
		{
			ShowTowerDetail(_mAllTowers.Count - 1);
			RefreshChildForm();
		}
	}

	/// <summary>
	/// Sends all skill upgrades queued in the skill table as one request. Nothing is sent when the
	/// skill table is not open or its queue is empty.
	/// </summary>
	private void SendRequestUpgradeSkill()
	{
		var towerSkillForm = TowerSkillTableForm.Instance;
		if (towerSkillForm == null)
		{
			return;
		}
		if (towerSkillForm.GetSkillsToUpgradeList().Count <= 0)
		{
			return;
		}

		var tWantUpgradeSkillTowerId = towerSkillForm.GetTowerIdWhichWantToUpgradeSkill();
		var towerInfosToUpgradeArray = towerSkillForm.GetSkillsToUpgradeList().ToArray();

		CardPack.RequestUpgradeSkill(tWantUpgradeSkillTowerId,towerInfosToUpgradeArray);
	}

	/// <summary>
	/// Pending skill upgrades are flushed in the same way. From the last index, Next wraps to 0.
	/// </summary>
	void OnClickNext(GameObject button)
	{
		SoundManager.Instance().PlayAudioEffect("common_button");

		SendRequestUpgradeSkill();
		if (currentTowerIndex >= _mAllTowers.Count - 1)
		{
			ShowTowerDetail(0);
			RefreshChildForm();
		}
		else
		{
			ShowTowerDetail(currentTowerIndex + 1);
			RefreshChildForm();
		}
	}

	/// <summary>
	/// Refreshes whichever child table is selected, using the card at currentTowerIndex. It adds no
	/// table when none is selected.
	/// </summary>
	void RefreshChildForm()
	{
		CardBase card = _mAllTowers[currentTowerIndex];

		switch (CurrentTable)
		{
			case "TowerAttributeTableForm":
				TowerAttributeTableForm.Instance.RefreshAttribute(card);
				break;
			case "TowerSkillTableForm":
				TowerSkillTableForm.Instance.RefreshTowerSkillList(card);
				break;
			case "TowerArmyTableForm":
				TowerArmyTableForm.Instance.ShowArmyInfo(card);
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// button is null when the Escape key triggers this through Update. The tutorial is ended
	/// before the form switch and triggered again after it.
	/// </summary>
	void OnClickGoBack(GameObject button)
	{
	    LuaManager.Instance().EndTutorial();
		SoundManager.Instance().PlayAudioEffect("common_button");
		FormManager.Instance().SwitchForm("TowerBagForm");
		LuaManager.Instance().TriggerTutorial(TutorRequireType.NeedCheckEquipInfo, (int) GetFormType());
	}

	/// <summary>
	/// Every click copies eInfoList into oldeInfoList first, even if m_card is null or the equip
	/// branch runs. The refund in CalculateEquipmentEchanceAllExp later reads this copy of the
	/// enchant levels and experience from before the enhance.
	/// </summary>
	void OnClickEnhance(GameObject button)
	{
		this.oldeInfoList.Clear();

		foreach (KeyValuePair<ushort , EquipData> equipData in eInfoList)
		{
			oldeInfoList.Add(equipData.Key , equipData.Value);
		}

		if (m_card == null)
		{
			return;
		}

		if (button.name.Equals("enhancel"))
		{
			//装备已穿满
			if (CardPack.IsAllEquipped(m_card))
			{
				// If any equipped item has less than full wear, a box offers a repair option, and
				// that option calls OpenWearFixForm.
				if (!m_card.TowerAllEquipWear())
				{
					MessageBoxManager.Instance.PopMsgBox(
						ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"),
						ResDataSingleton<MultiLangDataManager>.Instance()
							.GetLangString("有装备的耐久度不满, 无法进阶"),
						ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null,
						ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("修理"), OpenWearFixForm);
				}
				else
				{
				    LuaManager.Instance().EndTutorial();
					// An enchanted tower needs a confirmation first, because enhancing removes its
					// enchants.
					if (m_card.TowerEnchanted())
					{
						//如果有附魔，需要消除所有附魔，有确认提示
						MessageBoxManager.Instance.PopMsgBox("",
							ResDataSingleton<MultiLangDataManager>.Instance()
								.GetLangString("是否确定要进阶？\n进阶后此英雄的装备附魔效果将消失，并返还一大部分附魔材料。"),
							ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null,
							ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), OnClickConfirmEnhance);
					}
					else
					{
						//没有附魔，点击直接进化
						m_tempTargetCard = m_card.ShalllowClone();

						TowerCard towerCard = m_card as TowerCard;
						if (towerCard != null)
						{       //记录当前塔升阶前的战斗力 ,在升阶成功后的打开的TowerEnhanceLevelUpForm界面需要设置
							_beforeOperateFighting = towerCard.GetTowerFighting();
						}

						CardPack.RequestEnhance(m_card.InstanceID);
						// The button is disabled until ShowEnhanceResult enables it again, which
						// blocks duplicate requests while the first is in flight. A failed result
						// also enables it again.
						btn_enhance.GetComponentInChildren<BoxCollider>().enabled = false;
					}

					// This sound plays both when the confirmation box opens and when the request
					// is sent directly.
					SoundManager.Instance().PlayAudioEffect("common_button");
				}
			}
			else
			{
				// The stage's slots are not all filled yet, so only a failure tip is shown.
				SoundManager.Instance().PlayAudioEffect("common_upgrade_fail");
				FloatingTipManager.Instance.PopMsgBox(
					ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("材料不足"), null);
			}
		}
		else if (button.name.Equals("equip"))
		{
			//没有可穿戴装备
			if (!CanEquip)
			{
				// EquipAll still runs after this tip.
				FloatingTipManager.Instance.PopMsgBox(
					ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("当前没有可穿戴的装备"), null);
			}
		    LuaManager.Instance().EndTutorial();
			//穿上所有可穿戴的装备
			EquipAll();
			// The next successful equip reply runs UpdateTowerEquip, which sets the flag again
			// while any slot can still be filled.
			CanEquip = false;
		}
	}

	/// <summary>
	/// Opens the repair form only when the workshop exists and is not already repairing. Otherwise
	/// a tip explains why it did not open.
	/// </summary>
	void OpenWearFixForm(MessageBox mb)
	{
	    BuildInfo buildInfo = SingleObj<CityMgr>.Inst.GetBuildInfo(BUILDING_TYPE_DEF.BUILDING_TYPE_WORKSHOP);
	    if (buildInfo != null)
	    {
	        if (buildInfo.State == BUILDING_STATE_DEF.BUILDING_STATE_REPAIR)
	        {
	            FloatingTipManager.Instance.PopMsgBox(
	                ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("当前已有装备正在修理中"), null);
	        }
	        else
	        {
	            MonoSingleton<WearFixNet>.Instance().SetBuildinfo();
	            FormManager.Instance().PushForm("WearFixForm");
	        }
	    }
	    else
	    {
            FloatingTipManager.Instance.PopMsgBox("还未建造修理所", null);
	    }
	}

	/// <summary>
	/// Lets the equip animation play once per EquipAll batch, even though each slot's reply arrives
	/// separately.
	/// </summary>
	private bool PlayedAction = false;

	/// <summary>
	/// 穿戴装备
	/// </summary>
	void EquipAll()
	{
		// Walks the same slot list as UpdateTowerEquip. Each empty slot whose use level the card
		// meets is either equipped from the bag or composed and then equipped. One request goes
		// out per slot without waiting for replies, and nothing is sent while the tower has no
		// equipped-info dictionary.
		ushort iUPos = 0;

		PlayedAction = false;
		foreach (ushort equipId in SingleObj<ItemMgr>.Inst.GetTowerEquipList(m_card.ResID, m_card.EnhanceLevel + 1))
		{

			if (iUPos >= equipList.transform.childCount)
			{
				return;
			}

			EQUIP_ENCHANT_ATTR tempeEquipData;

			// An unconfigured slot still advances the index, so later slots keep their positions.
			if (equipId < 1)
			{
				iUPos++;
				continue;
			}

			if (SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(m_card.InstanceID) != null)
			{
				SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(m_card.InstanceID).TryGetValue(iUPos, out tempeEquipData);

				if (tempeEquipData == null)
				{
					if (SingleObj<ItemMgr>.Inst.GetItemConfig(equipId).dwUseLevel <= m_card.Level)
					{
						if (SingleObj<ItemMgr>.Inst.GetItemFromBag(equipId) != null)
						{
							EquipItem(equipId, iUPos);
						}
						else
						{
							if (SingleObj<ItemMgr>.Inst.ItemCanCompose(equipId, new Dictionary<uint, int>(), 1))
							{
								ComposeItem(equipId, iUPos);
							}
						}
					}
				}
			}

			iUPos++;
		}
	}

	/// <summary>
	/// Requests one compose of the item. The type is 0 when the item has no config. When the reply
	/// has iRet 0, the new item is equipped into the same slot, so composing and equipping chain
	/// together.
	/// </summary>
	void ComposeItem(uint id, int pos)
	{
		CSPKG compsePkg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BAGITEM_COMPOSE_REQ);
		CSBagItemComposeReq req = compsePkg.stBody.stCSBagItemComposeReq;

		req.stItem.wResID = (ushort)id;

		ResItemConfig itemConfig = SingleObj<ItemMgr>.Inst.GetItemConfig(id);

		req.stItem.bType = (byte)(itemConfig == null ? 0 : itemConfig.dwItemtpye);
		req.stItem.nCount = 1;

		MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref compsePkg, delegate(CSMsgResult result, CSPKG rspMsg)
		{
			if (result == CSMsgResult.NoError && rspMsg != null)
			{
				CSBagItemComposeRes res = rspMsg.stBody.stCSBagItemComposeRes;

				if (res.iRet == 0)
				{
					//合成成功后直接穿上
					EquipItem(id, pos);
				}
			}
		});
	}

	/// <summary>
	/// Sends one equip request for slot pos, which is cast to a byte. A success reply plays the
	/// batch animation once, rebuilds the grid, sets mPos to the slot, refreshes the header and
	/// flashes the slot. The tutorial step then depends on whether every slot is now filled.
	/// </summary>
	void EquipItem(uint id , int pos)
	{
		CSPKG equipPkg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_EQUIPMENT_EQUIP_REQ);
		CSEquipmentEquipReq req = equipPkg.stBody.stCSEquipmentEquipReq;

		req.ullCardUniqID = m_card.InstanceID;
		req.dwEquipmentID = id;
		//位置是0~5
		req.bEquipmentIndex = (byte)pos;

		MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref equipPkg, delegate(CSMsgResult result, CSPKG rspMsg)
		{
			if (result == CSMsgResult.NoError && rspMsg != null)
			{
				CSEquipmentEquipRes res = rspMsg.stBody.stCSEquipmentEquipRes;
				if (res.iRes == 0)
				{
					if (!PlayedAction)
					{
						PlayedAction = true;
						OnEquipAction();
					}

					// The grid is rebuilt before mPos is set, and PlayEquipItemSfx below uses the
					// new mPos.
					UpdateTowerEquip();

					isSmoothDisplayNumber = false;

					mPos = (ushort) pos;

					RefreshTowerInfo();

					PlayEquipItemSfx();

					isSmoothDisplayNumber = false;

					if (!CardPack.IsAllEquipped(m_card))
					{
						Debug.LogError("Not All Equipped");

						LuaManager.Instance().TriggerTutorial(TutorRequireType.NeedShowEquipAdvance);
					}
					else
					{
						LuaManager.Instance().TriggerTutorial(
							TutorRequireType.NeedFinishTowerEquipUpdateForShowingTowerEnhanceTip);
					}
				}
			}
		});
	}

	/// <summary>
	/// Confirmed enhance for an enchanted tower. Like the direct path, it keeps a clone and the
	/// fighting value from before the request so the result form can compare them.
	/// </summary>
	void OnClickConfirmEnhance(MessageBox mb)
	{
		m_tempTargetCard = m_card.ShalllowClone();

		TowerCard towerCard = m_card as TowerCard;
		if (towerCard != null)
		{
			_beforeOperateFighting = towerCard.GetTowerFighting();
		}

		CardPack.RequestEnhance(m_card.InstanceID);

		btn_enhance.GetComponentInChildren<BoxCollider>().enabled = false;
	}

	/// <summary>
	/// 等所有装备都飞到塔上的动画时间过后在清除飞的装备
	/// </summary>
	/// <returns></returns>
	IEnumerator WaitForNextFly()
	{
		// One slot icon flies at a time, 0.13 seconds apart. Each clone on flypanel shrinks to
		// zero while moving to a fixed world point, over 0.35 seconds for even slots and 0.45
		// seconds for odd ones, and is destroyed when its tween finishes. With six slots the last
		// flight starts at 0.78 seconds and ends at 1.23 seconds.
		for (int i = 0, size = equipList.transform.childCount; i < size; i++)
		{
			yield return new WaitForSeconds(0.13f);
			SoundManager.Instance().PlayAudioEffect("common_exp");
		    var icon = equipList.transform.GetChild(i).FindChild("Icon").GetComponent<UISprite>();

			var go = new GameObject();
			go.transform.parent = flypanel.transform;
			go.transform.position = icon.gameObject.transform.position;
			go.transform.localScale = Vector3.one;

			var sp = go.AddComponent<UISprite>();
			sp.atlas = icon.atlas;
			sp.spriteName = icon.spriteName;
			sp.width = icon.width;
			sp.height = icon.height;
			sp.depth = icon.depth;

			Sequence s = DOTween.Sequence();
			if (i % 2 == 0)
			{
				s.Append(sp.transform.DOScale(new Vector3(0f, 0f, 0f), 0.35f));
				s.Insert(0f, sp.transform.DOMove(new Vector3(0.24f, 0.36f, 0f), 0.35f, false)).SetEase(Ease.InSine);
			}
			else
			{
				s.Append(sp.transform.DOScale(new Vector3(0f, 0f, 0f), 0.45f));
				s.Insert(0f, sp.transform.DOMove(new Vector3(0.24f, 0.36f, 0f), 0.45f, false)).SetEase(Ease.InSine);
			}

			s.Play().OnComplete(() => Destroy(go));
		}
		// The wait covers all flights before the icons' child objects are removed below.
		yield return new WaitForSeconds(2f);

		// Destroys every child object under each slot's Icon.
		for (int i = 0, size = equipList.transform.childCount; i < size; i++)
		{
			var icon = equipList.transform.GetChild(i).FindChild("Icon").GetComponent<UISprite>();
			for (int j = 0, size1 = icon.transform.childCount; j < size1; j++)
			{
				Destroy(icon.transform.GetChild(j).gameObject);
			}
		}
	}

	
	/// <summary>
	/// Strengthening needs the chip rate from RefreshStrenghInfo to reach 1; for example, 30 owned
	/// of 30 needed gives 1. The clone and fighting value are saved before the level and type
	/// checks, and both checks return without a message. The final choice is made in the gold
	/// confirmation box.
	/// </summary>
	void OnClickStrength(GameObject button)
	{
		if (m_card == null)
		{
			return;
		}

		if (m_strengthChipRate >= 1f)
		{
			m_tempTargetCard = m_card.ShalllowClone();

			TowerCard towerCard = m_card as TowerCard;
			if (towerCard != null)
			{
				_beforeOperateFighting = towerCard.GetTowerFighting();
			}

			if (m_card.StrengthenMinLevel > m_card.Level)
			{
				return;
			}

			TowerCard card = m_card as TowerCard;
			if (card == null)
			{
				return;
			}

			SoundManager.Instance().PlayAudioEffect("common_button");
			MessageBoxManager.Instance.PopMsgBox("",
				string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否花费{0}金币进化?"),
					card.StrengthenCostCount),
				ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null,
				ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), OnClickConfirmStrength);
		}
		else
		{
			SoundManager.Instance().PlayAudioEffect("common_upgrade_fail");
			FloatingTipManager.Instance.PopMsgBox(
				ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("碎片不足"), null);
			ShakeBtn(btn_plus);
		}
	}

	/// <summary>
	/// Stopping the running tween and resetting the transform first keeps an interrupted shake from
	/// leaving the button scaled or rotated.
	/// </summary>
	void ShakeBtn(GameObject btn)
	{
		iTween.Stop(btn);
		btn_plus.transform.localRotation = Quaternion.identity;
		btn_plus.transform.localScale = Vector3.one;

		iTween.ShakeScale(btn, new Vector3(0.3f, 0.3f, 1f), 0.8f);
		iTween.ShakeRotation(btn, new Vector3(0f, 0f, 10f), 0.8f);
	}

	/// <summary>
	/// Opens the item-origin form for the shown card, where the player can see how to get more
	/// chips.
	/// </summary>
	void OnClickPlus(GameObject button)
	{
		FormManager.Instance().PushForm("ItemOriginForm");

		if (ItemOriginForm.Instance != null)
		{
			ItemOriginForm.Instance.ShowItemOrigin(m_card);
		}
	}

	void OnClickConfirmStrength(MessageBox mb)
	{
		TowerCard card = m_card as TowerCard;
		if (card == null)
		{
			return;
		}
		// Gold is checked here on the client before the request is sent. Then the button is locked
		// until RefreshStrenghInfo or a failed result enables it again.
		if (Singleton<PlayerGameInfo>.Instance().Money.Value < card.StrengthenCostCount)
		{
			FloatingTipManager.Instance.PopMsgBox(
				ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("金币不足"), null);
		}
		else
		{
			// RequestStrengthenCard goes through CardPack, and the outcome arrives through
			// CardStrengthenResultDelg in OnCardStrengthenResult.
			CardPack.RequestStrengthenCard(m_card.InstanceID);
			btn_strength.GetComponentInChildren<BoxCollider>().enabled = false;
		}
	}
	#endregion
	#region 塔的升阶,进化 播特效
	/// <summary>
	/// 英雄升阶成功回调
	/// </summary>
	/// <param name="instanceId"></param>
	/// <param name="success"></param>
	void OnEnhanceResult(ulong instanceId, bool success)
	{
		if (success)
		{
			StopCoroutine(WaitForNextFly());
			StartCoroutine(WaitForNextFly());

			StopCoroutine(ShowEnhanceResult());
			StartCoroutine(ShowEnhanceResult());

			StopCoroutine(PlayEnhanceSuccessAudioEffect());
			StartCoroutine(PlayEnhanceSuccessAudioEffect());

			LuaManager.Instance().EndTutorial();
			LuaManager.Instance().TriggerTutorial(TutorRequireType.NeedPushTowerEnhanceTip, (int) GetFormType());
		}
		else
		{
			MessageBoxManager.Instance.PopMsgBox(
				ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"),
				ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("升阶失败!"),
				ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), null, true);

			if (NGUITools.GetActive(btn_enhance))
			{
				btn_enhance.GetComponentInChildren<BoxCollider>().enabled = true;
			}
		}
	}

	/// <summary>
	/// 战械进化成功回调
	/// </summary>
	/// <param name="instId"></param>
	/// <param name="success"></param>
	private void OnCardStrengthenResult(ulong instId, bool success)
	{
		if (success)
		{
			SoundManager.Instance().PlayAudioEffect("battle_pvp_garde_up");
			// Starting and stopping by name lets a new success restart a strengthen result
			// coroutine that is still running.
			StopCoroutine("ShowStrengthResult");
			StartCoroutine("ShowStrengthResult");

			StopCoroutine("PlayStrengthSuccessAudioEffect");
			StartCoroutine("PlayStrengthSuccessAudioEffect");
		}
		else
		{
			MessageBoxManager.Instance.PopMsgBox(
				ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"),
				ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("进化失败!"),
				ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), null, true);

			if (NGUITools.GetActive(btn_strength))
			{
				btn_strength.GetComponentInChildren<BoxCollider>().enabled = true;
			}
		}
	}

	/// <summary>
	/// The card and the pre-request clone are captured before RefreshTowerDetail replaces m_card
	/// from the list. TowerStarLevelUpForm therefore gets this pair after the 1.5-second effect
	/// delay.
	/// </summary>
	IEnumerator ShowStrengthResult() //进化界面
	{
		PlayParticle();
		SingleObj<UIModelMgr>.Inst.PlaySingleModelAnimation("show");

		CardBase card = m_card;
		CardBase tempcard = m_tempTargetCard;

		RefreshStrenghInfo();
		RefreshTowerDetail(currentTowerIndex);

		yield return new WaitForSeconds(1.5f);
		FormManager.Instance().PushForm("TowerStarLevelUpForm");
		TowerStarLevelUpForm.Instance.ShowStrengthResult(card, tempcard);
	}

	/// <summary>
	/// Plays the tower's voice entry at index 2 after a 0.2-second delay. It is skipped if the card
	/// was cleared in the meantime.
	/// </summary>
	IEnumerator PlayEnhanceSuccessAudioEffect()
	{
		yield return new WaitForSeconds(0.2f);
		if (m_card != null)
		{
			SoundManager.Instance()
				.PlayAudioEffect(ResDataSingleton<TowerDataManager>.Instance()
					.GetTowerInfo((ushort) m_card.ResID).BaseInfo.GetVoiceValue(2));
		}
	}

	/// <summary>
	/// Runs like ShowStrengthResult, and also passes the fighting value saved before the request.
	/// The enhance collider is unlocked only after the result form has been pushed.
	/// </summary>
	IEnumerator ShowEnhanceResult() //升阶界面
	{
		PlayParticle();
		SingleObj<UIModelMgr>.Inst.PlaySingleModelAnimation("show");

		CardBase card = m_card;
		CardBase tempcard = m_tempTargetCard;

		RefreshTowerDetail(currentTowerIndex);

		yield return new WaitForSeconds(1.5f);

		FormManager.Instance().PushForm("TowerEnhanceLevelUpForm");

		TowerEnhanceLevelUpForm.Instance.ShowEnhanceResult(card, tempcard, _beforeOperateFighting);

		if (NGUITools.GetActive(btn_enhance))
		{
			btn_enhance.GetComponentInChildren<BoxCollider>().enabled = true;
		}
	}
	#endregion
	/// <summary>
	/// At maximum stars the bar is full and the strengthen button is hidden. Otherwise the
	/// requirement is the card's strengthen cost when the tower is owned, or the summon chip count
	/// when it is not. For example, 12 owned of 40 needed sets the rate to 0.3, tweens the bar over
	/// 0.3 seconds and shows 12/40. When the requirement is 0, the rate, bar and label keep their
	/// previous values.
	/// </summary>
	void RefreshStrenghInfo()
	{
		if (m_card == null)
		{
			return;
		}

		//已经到了最大进化等级
		if (m_card.IsMaxStarLevel)
		{
			sl_strengh.value = 1f;
			lbl_chipcount.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("已经进化到顶级");

			NGUITools.SetActive(btn_strength, false);
		}
		else
		{
			uint ownStrengthenChipCount = SingleObj<ItemMgr>.Inst.GetItemCount(m_card.StrengthenMatResId);

			uint needStrengthenChipCount = 0;

			if (SingleObj<ItemMgr>.Inst.IsMyObtainTower(m_card))
			{
				needStrengthenChipCount = m_card.GetStrenghNeedChipsCount();
			}
			else
			{
				needStrengthenChipCount = SingleObj<ItemMgr>.Inst.GetTowerCallChipCountByChipId(m_card.StrengthenMatResId);
			}

			if (needStrengthenChipCount != 0)
			{
				m_strengthChipRate = (float)ownStrengthenChipCount / needStrengthenChipCount;

				DOTween.To(() => sl_strengh.value, v => sl_strengh.value = v, m_strengthChipRate, 0.3f);

				lbl_chipcount.text = string.Format("{0}/{1}", ownStrengthenChipCount, needStrengthenChipCount);
			}

			// The collider is unlocked here, and this is what releases the strengthen button after
			// OnClickConfirmStrength.
			NGUITools.SetActive(btn_strength, _isOwned);

			btn_strength.GetComponent<BoxCollider>().enabled = true;
		}

		RESINFO.ResTowerInfo towerinfo;
		// Fills the experience bar as CurExp divided by the experience needed at the card's level
		// and rank. For example, 150 of 600 gives 0.25. The bar is left unchanged when the tower
		// has no config entry.
		ResDataSingleton<TowerDataManager>.Instance().TowerConfigInfo.TryGetValue((ushort)m_card.ResID, out towerinfo);
		if (null != towerinfo)
		{
			uint needExp = ResDataSingleton<TowerDataManager>.Instance().GetTowerLevelUpInfo(m_card.Level, towerinfo.dwRank);
			sl_exp.value = m_card.CurExp * 1.0f / needExp;
		}
		lbl_expLab.text = "";
	}

	/// <summary>
	/// Same delayed voice clip as the enhance path, used after a successful strengthen.
	/// </summary>
	IEnumerator PlayStrengthSuccessAudioEffect()
	{
		yield return new WaitForSeconds(0.2f);

		if (m_card != null)
		{
			SoundManager.Instance()
				.PlayAudioEffect(ResDataSingleton<TowerDataManager>.Instance()
					.GetTowerInfo((ushort) m_card.ResID).BaseInfo.GetVoiceValue(2));
		}
	}

	/// <summary>
	/// Escape is routed through the back button handler with a null button whenever FormManager
	/// says this form should respond.
	/// </summary>
	protected override void Update()
	{
		base.Update();

		if (FormManager.Instance().ShouldResponseEscapeKey(GetFormType()))
		{
			OnClickGoBack(null);
		}
	}

	//装备时播放动画
	public void OnEquipAction()
	{
		// Stopping the sound before playing it restarts the clip when items are equipped in quick
		// succession.
		SingleObj<UIModelMgr>.Inst.PlaySingleModelAnimation("victory");
		SoundManager.Instance().StopAudioEffect("common_equip");
		SoundManager.Instance().PlayAudioEffect("common_equip");
	}

	//点击模型时播放动画和声音
	void OnClickModel(GameObject button)
	{
		// The show animation plays even when no card is set. Random.Range with int bounds returns
		// 0 to 3, so one of four voice entries is picked.
		SingleObj<UIModelMgr>.Inst.PlaySingleModelAnimation("show");
		if (m_card == null)
		{
			return;
		}
		_lastAudioIndex = UnityEngine.Random.Range(0, 4);
		if (_lastAudioEffect == null)
		{
			_lastAudioEffect =
				SoundManager.Instance()
					.PlayAudioEffectHandle(
						ResDataSingleton<TowerDataManager>.Instance()
							.GetTowerInfo((ushort) m_card.ResID)
							.BaseInfo.GetVoiceValue(_lastAudioIndex));
		}
		else
		{
			if (!_lastAudioEffect.isPlaying)
			{
				_lastAudioEffect =
					SoundManager.Instance()
						.PlayAudioEffectHandle(
							ResDataSingleton<TowerDataManager>.Instance()
								.GetTowerInfo((ushort) m_card.ResID)
								.BaseInfo.GetVoiceValue(_lastAudioIndex));
			}
		}
	}

	/// <summary>
	/// Loads and instantiates the upgrade effect once and reuses it. The prefab is deactivated
	/// before cloning, so the clone starts inactive. Each call then switches it off and on to
	/// restart it, places it and moves it to the RenderTexture layer.
	/// </summary>
	void PlayParticle()
	{
		if (go_particle == null)
		{
			var prefab = Resources.Load("effect/upgrade", typeof(GameObject));
			if (prefab != null)
			{
				NGUITools.SetActive(prefab as GameObject, false);
				go_particle = Instantiate(prefab) as GameObject;
			}
		}

		if (go_particle == null)
		{
			return;
		}
		NGUITools.SetActive(go_particle, false);
		go_particle.transform.position = new Vector3(0f, 10.09f, 0f);
		NGUITools.SetLayer(go_particle, LayerMask.NameToLayer("RenderTexture"));
		NGUITools.SetActive(go_particle, true);
	}

	//显示属性信息的表格
	void OnClickShowAttribute(GameObject button)
	{
		// The attribute table is only selected here, because RefreshTowerInfo already added it on
		// the first show. The army and skill tables are added on each click before they are
		// selected.
		SoundManager.Instance().PlayAudioEffect("common_button");
		SetNextTable("TowerAttributeTableForm");
	}

	void OnClickShowArmy(GameObject button)
	{
		SoundManager.Instance().PlayAudioEffect("common_button");
		AddView("TowerArmyTableForm");
		AddChild("TowerArmyTableForm", FormManager.Instance().Find("TowerArmyTableForm").GetComponent<TableForm>(), Vector3.zero);
		SetNextTable("TowerArmyTableForm");
	}

	//显示技能信息的表格
	void OnClickShowSkill(GameObject button)
	{
		SoundManager.Instance().PlayAudioEffect("common_button");
		AddView("TowerSkillTableForm");
		AddChild("TowerSkillTableForm", FormManager.Instance().Find("TowerSkillTableForm").GetComponent<TableForm>(), Vector3.zero);
		SetNextTable("TowerSkillTableForm");
	}

	/// <summary>
	/// 战械升级
	/// </summary>
	/// <param name="btn"></param>
	public void OnClickLevelUp(GameObject btn)
	{
		// The shown card is passed as a TowerCard, so it is null for any other card type.
		SoundManager.Instance().PlayAudioEffect("common_button");
		FormManager.Instance().PushForm("TowerLevelUpForm");
		TowerLevelUpForm.Instance.ShowTowerInfo(m_card as TowerCard);
	}

	/// <summary>
	/// 召唤
	/// </summary>
	/// <param name="btn"></param>
	public void OnClickCallTower(GameObject btn)
	{
		// For an unowned tower, m_strengthChipRate is measured against the summon chip count in
		// RefreshStrenghInfo. A full rate sends the summon request, and a short rate shakes the
		// plus button.
		if (m_card == null)
		{
			return;
		}

		if (m_strengthChipRate >= 1f)
		{

			CSPKG tpkg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_TOWER_SUMMON_REQ);

			CSTowerSummonReq tReq = tpkg.stBody.stCSTowerSummonReq;

			tReq.dwResID = m_card.ResID;

			MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref tpkg, OnSummonTower);
		}
		else
		{
			SoundManager.Instance().PlayAudioEffect("common_upgrade_fail");
			FloatingTipManager.Instance.PopMsgBox(
				ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("碎片不足"), null);
			ShakeBtn(btn_plus);
		}
	}

	/// <summary>
	/// 召唤结果
	/// </summary>
	/// <param name="result"></param>
	private void OnSummonTower(CSMsgResult result, CSPKG msg)
	{
		// Network errors and missing bodies return without a message. Success switches to
		// SummonTowerForm and reloads the bag's towers.
		if (msg == null || msg.stBody == null
		    || msg.stBody.stCSTowerSummonRes == null
		    || result != CSMsgResult.NoError)
		{
			return;
		}
		var tRes = msg.stBody.stCSTowerSummonRes;
		if (tRes.iRet == 0)
		{
			FormManager.Instance().SwitchForm("SummonTowerForm");
			SummonTowerForm.Instance.ShowSummonResult(ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo((ushort) m_card.ResID));

			//刷新数据
			TowerBagForm.Instance.RefreshTowers();
		}
	}

	/// <summary>
	/// Turns the refund dictionary into award items. Nothing is pushed when the dictionary is
	/// empty.
	/// </summary>
	public void DisPlayEnhanceReward(ulong instanceId)
	{
		var reward = new List<AwardItem>();
		var mRewardDic = GetEnhanceRewardMaterial(instanceId);

		if(0 == mRewardDic.Count)
			return;

		foreach (KeyValuePair<uint, uint> keyValue in mRewardDic)
		{
			var material = new AwardItem();
			material.dwId = keyValue.Key;
			material.dwNum = keyValue.Value;
			reward.Add(material);
		}

		FormManager.Instance().PushForm("ShowRewardsForm");
		ShowRewardsForm.Instance.ShowRewards(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("进阶材料返还"), reward.ToArray());
	}

	/// <summary>
	/// Splits the total enchant experience across the reward item types in list order, taking as
	/// many of each as fit. For example, 250 experience with types worth 100 and 30 gives two of
	/// the first and one of the second, and the remaining 20 is not refunded.
	/// </summary>
	Dictionary<uint, uint> GetEnhanceRewardMaterial(ulong towrerinstanceId)
	{
		var mRewardDic = new Dictionary<uint , uint>();
		int mExp = CalculateEquipmentEchanceAllExp();

		if (mExp > 0)
		{
			var itemList = SingleObj<ItemMgr>.Inst.GetEnhanceRewardAllType();
			if (null != itemList)
			{
				foreach (var item in itemList)
				{
					var mEachExp = (int) item.dwExp;
					var mComsumeCount = Mathf.FloorToInt(mExp/mEachExp);
					if (mComsumeCount > 0)
						mRewardDic.Add(item.dwItemid, (uint) mComsumeCount);
					mExp = mExp - mComsumeCount*mEachExp;
				}
			}
		}
		return mRewardDic;
	}

	/// <summary>
	/// For each slot in the pre-enhance copy whose item colour has an enchant config, sums the
	/// experience of every completed level plus the current experience. For example, level 2 with
	/// level costs 10 and 20 and current experience 5 gives 35.
	/// </summary>
	private int CalculateEquipmentEchanceAllExp()
	{
		int mExp = 0;

		foreach (KeyValuePair<ushort, EquipData> data in oldeInfoList)
		{
			var mEquipEhtUpgradeConfig = SingleObj<ItemMgr>.Inst.GetEquipEnchantInfo(SingleObj<ItemMgr>.Inst.GetItemConfig(data.Value.eEquipId).dwColor);
			if (null != mEquipEhtUpgradeConfig)
			{
				if (data.Value.eExp > 0 || data.Value.eLevel != 0)
				{
					for (int j = 0, size = (int)data.Value.eLevel; j < size; j++)
					{
						mExp = mExp + mEquipEhtUpgradeConfig.astDetail[j].iExp;
					}
					mExp = (int)(mExp + data.Value.eExp);
				}
			}
		}
		return mExp;
	}
}
