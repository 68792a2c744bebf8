/*
 * Shows floating number labels and flying resource icons under one shared UI root, reusing objects
 * through two idle pools. GetFlyLabel takes the oldest idle label or builds a new one from a
 * loaded prefab, or from a bare object if loading fails. When a label's tween ends, RecycleLable
 * returns it to the pool. The icon overload of SetFlyRes works the same way, with FlyEnd returning
 * each icon. Each kind also has an all-created list, which the Clear methods use to destroy every
 * object and empty both lists. The building overload of SetFlyRes shows a "+gain" label over a
 * building and spreads the gain across up to ten icons through FlyItemResIcon.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using PkgCS;
using UnityEngine;

public class FlyResMgr : SingleObj<FlyResMgr>
{
	/// <summary>
	/// Found or created on demand by FlyRoot; every label and icon is parented under it.
	/// </summary>
	private Transform mFlyRoot;
	/// <summary>
	/// Loaded on first need by InitLabPrefab; it stays null if loading failed, and each new label
	/// then falls back to an empty GameObject.
	/// </summary>
	private GameObject LabPrefab;
	public FontStyleData DefaultStyle = new FontStyleData()
	{
		bold = true,
		size = 24,
		color = Color.blue,
		gradient = true,
		topColor = Color.white,
		bottomColor = Color.red,
		effectStyle = UILabel.Effect.Outline,
		effectColor = Color.black
	};
	/// <summary>
	/// Idle icons waiting for reuse. FlyEnd appends to this list and SetFlyRes takes from its
	/// front.
	/// </summary>
	private List<ResourceFly> mResourceIcons = new List<ResourceFly>();

	/// <summary>
	/// Every icon ever created, whether idle or flying; ClearAllIconSources reads it to destroy
	/// them.
	/// </summary>
	private List<ResourceFly> AllIconSources = new List<ResourceFly>();

	/// <summary>
	/// Idle labels waiting for reuse. RecycleLable appends to this list and GetFlyLabel takes from
	/// its front.
	/// </summary>
	private List<ResourceLabelFly> mResourceLabels = new List<ResourceLabelFly>();

	/// <summary>
	/// Every label ever created, whether idle or showing; ClearAllFlyLabels reads it to destroy
	/// them.
	/// </summary>
	private List<ResourceLabelFly> AllLabelSources = new List<ResourceLabelFly>();

	public bool EnabelGameFlyLabelEffect = true;

	public ShowStyleData DefaultShowStyleData = new ShowStyleData();

	private void InitLabPrefab()
	{
		ResPrefabObj resPrefabObj = Util.LoadPrefabObj("FlyLab");
		if (resPrefabObj == null)
		{
			return;
		}
		// The loaded object is set to unit scale and zero position so that instances copied from
		// it start from a neutral transform.
		this.LabPrefab = resPrefabObj.resObj;
		this.LabPrefab.transform.localScale = Vector3.one;
		this.LabPrefab.transform.localPosition = Vector3.zero;
		Util.AddToDontDestroy(this.LabPrefab.transform);
	}

	public Transform FlyRoot
	{
		get
		{
			// Unity's overloaded null check is also true when the cached transform was destroyed,
			// so the root is looked up or rebuilt again.
			if (null == this.mFlyRoot)
			{
				Transform uiRoot = MonoSingleton<FormManager>.Instance().UIRoot.transform;
				this.mFlyRoot = uiRoot.FindChild("FlyRoot");
				if (this.mFlyRoot == null)
				{
					// With no child named FlyRoot under the UI root, a new one gets its own
					// UIPanel at depth 9999 so that flying items draw above lower-depth panels.
					this.mFlyRoot = NGUITools.AddChild(uiRoot.gameObject).transform;
					this.mFlyRoot.name = "FlyRoot";
					UIPanel panel = Util.Add<UIPanel>(this.mFlyRoot.transform);
					panel.depth = 9999;
					this.mFlyRoot.transform.localPosition = Vector3.zero;
					this.mFlyRoot.transform.localRotation = Quaternion.Euler(Vector3.zero);
					this.mFlyRoot.transform.localScale = Vector3.one;
					panel.cullWhileDragging = false;
					panel.softBorderPadding = false;
					panel.showInPanelTool = false;
				}
			}
			return this.mFlyRoot;
		}
	}

	public void ShowLabOnScene(GameObject target, string msg, ResLabelFormatCryptoInfo formatData, Vector3 offsetPos, bool randomPosition = false)
	{
		// In the PVPDOTA game mode the call returns before any pooled label is taken.
		if (Assets.Scripts.Info.CurrentLevelInfo.GameMode == (int)GAME_MODE.GAME_MODE_PVPDOTA)
		{
			return;
		}
		this.FlyRoot.gameObject.SetActive(true);
		ResourceLabelFly flyLabel = this.GetFlyLabel();
		// RecycleLable is the label's finish callback, which puts the label back into the idle
		// pool.
		flyLabel.SetInfo(target, msg, formatData, new Action<ResourceLabelFly>(this.RecycleLable), randomPosition, offsetPos);
	}

	private ResourceLabelFly GetFlyLabel()
	{
		ResourceLabelFly resourceLabelFly;
		if (this.mResourceLabels.Count > 0)
		{
			resourceLabelFly = this.mResourceLabels[0];
			this.mResourceLabels.RemoveAt(0);
		}
		else
		{
			GameObject labelObject = null;
			if (this.LabPrefab == null)
			{
				this.InitLabPrefab();
			}
			// InitLabPrefab can leave LabPrefab null, which is why it is checked again here.
			if (this.LabPrefab != null)
			{
				labelObject = (UnityEngine.Object.Instantiate(this.LabPrefab) as GameObject);
			}
			if (labelObject != null)
			{
				resourceLabelFly = labelObject.GetComponent<ResourceLabelFly>();
			}
			else
			{
				labelObject = new GameObject();
				resourceLabelFly = labelObject.AddComponent<ResourceLabelFly>();
			}
			// Only new labels pass through here; Init builds the content and label children once.
			resourceLabelFly.Init();
			this.FlyRoot.gameObject.SetActive(true);
			resourceLabelFly.transform.parent = this.FlyRoot;
			resourceLabelFly.transform.localScale = Vector3.one;
			// Recorded here so ClearAllFlyLabels can destroy the label later, even while it is on
			// screen.
			this.AllLabelSources.Add(resourceLabelFly);
		}
		return resourceLabelFly;
	}

	private void RecycleLable(ResourceLabelFly lab)
	{
		this.mResourceLabels.Add(lab);
	}

	public void ShowFlyLab(Vector3 postion, string msg, ResLabelFormatCryptoInfo formatData, Vector3 offsetPos, bool randomPosition = true)
	{
		if (Assets.Scripts.Info.CurrentLevelInfo.GameMode == (int)GAME_MODE.GAME_MODE_PVPDOTA)
		{
			return;
		}
		this.FlyRoot.gameObject.SetActive(true);
		ResourceLabelFly flyLabel = this.GetFlyLabel();
		flyLabel.SetInfo(postion, msg, formatData, new Action<ResourceLabelFly>(this.RecycleLable), randomPosition, offsetPos);
	}

	public void ClearAllFlyLabels()
	{
		// Each object is destroyed at once; both lists are then cleared, so the pool never hands
		// out a destroyed label.
		for (int i = this.AllLabelSources.Count - 1; i >= 0; i--)
		{
			if (null != this.AllLabelSources[i] && null != this.AllLabelSources[i].gameObject)
			{
				UnityEngine.Object.DestroyImmediate(this.AllLabelSources[i].gameObject);
			}
		}
		this.AllLabelSources.Clear();
		this.mResourceLabels.Clear();
	}

	public void ClearAllIconSources()
	{
		for (int i = this.AllIconSources.Count - 1; i >= 0; i--)
		{
			if (null != this.AllIconSources[i] && null != this.AllIconSources[i].gameObject)
			{
				UnityEngine.Object.DestroyImmediate(this.AllIconSources[i].gameObject);
			}
		}
		this.AllIconSources.Clear();
		this.mResourceIcons.Clear();
	}

	public void ClearAllFlySources()
	{
		this.ClearAllFlyLabels();
		this.ClearAllIconSources();
	}

	/// <summary>
	/// Flies one icon from positon to target, reusing an idle icon when one exists. When the flight
	/// ends, callBack receives amount and the icon goes back to the idle list.
	/// </summary>
	public void SetFlyRes(uint amount, Vector3 positon, UISprite target, Vector3 scale, float duretion = 0.8f, float delay = 0f, Action<uint> callBack = null, ShakeType type = ShakeType.ShakeType_Scale, UISprite specilsprite = null)
	{
		ResourceFly resourceFly = null;
		if (this.mResourceIcons.Count > 0)
		{
			resourceFly = this.mResourceIcons[0];
			this.mResourceIcons.RemoveAt(0);
		}
		else
		{
			GameObject iconObject = new GameObject();
			// New icons are put on the UILayer so the UI camera renders them.
			Util.ChangeLayer(iconObject, LayerMask.NameToLayer("UILayer"));
			resourceFly = iconObject.AddComponent<ResourceFly>();
			this.AllIconSources.Add(resourceFly);
		}
		this.FlyRoot.gameObject.SetActive(true);
		resourceFly.transform.parent = this.FlyRoot;
		// The delegate captures amount and callBack, so each icon reports its own share first and
		// then returns itself to the pool through FlyEnd.
		resourceFly.SetInfo(positon, target, delegate(ResourceFly resouceIcon)
		{
			if (callBack != null)
			{
				callBack(amount);
			}
			this.FlyEnd(resouceIcon);
		}, delay, scale, duretion, type, specilsprite);
	}

	private void FlyEnd(ResourceFly res)
	{
		res.transform.parent = this.FlyRoot;
		this.mResourceIcons.Add(res);
	}

	public bool SetFlyRes(uint cur, uint before, UISprite spr, BUILDING_TYPE_DEF type, Action<uint> callback)
	{
		// The gain is computed in long so that a cur below before gives a negative number instead
		// of a wrapped uint; for example, cur 5 and before 8 give -3 and the method returns false.
		long gain = (long)cur - (long)before;
		if (gain <= 0L)
		{
			return false;
		}
		// This branch runs only when OreMgr holds a queued building position for the type. The
		// first entry is removed, so each call uses up one building.
		if (ResDataSingleton<OreMgr>.Instance().GetResPostionList.ContainsKey(type) && ResDataSingleton<OreMgr>.Instance().GetResPostionList[type].Count > 0)
		{
			BuildInfo buildInfo = ResDataSingleton<OreMgr>.Instance().GetResPostionList[type][0];
			ResDataSingleton<OreMgr>.Instance().GetResPostionList[type].RemoveAt(0);
			GameObject buildingByPos = SingleObj<CityMgr>.Inst.GetBuildingByPos(buildInfo.Pos);
			ResLabelFormatCryptoInfo resLabelFormatCryptoInfo = new ResLabelFormatCryptoInfo(ResDataSingleton<SkillDataManager>.Instance().GetResLabelFormatDataById(11u));
			this.ShowLabOnScene(buildingByPos, "+" + gain, resLabelFormatCryptoInfo, Vector3.zero, false);
			RESINFO.ResOreConfig oreConfigByTypeAndLevel = ResDataSingleton<OreMgr>.Instance().GetOreConfigByTypeAndLevel(buildInfo.Type, buildInfo.Level);
			// One icon carries a tenth of the ore's output; for example, a dwOutputNum of 250
			// gives 25. Outputs below 10 give 0, which the call below replaces with 1.
			int amountPerIcon = (int)(oreConfigByTypeAndLevel.dwOutputNum / 10u);
			// The building's world position goes to a screen point through the main camera, z is
			// zeroed, and the point is then mapped into UI-camera world space so the icons start
			// over the building.
			Vector3 position = UnityEngine.Camera.main.WorldToScreenPoint(buildingByPos.transform.position);
			position.z = 0f;
			position = UICamera.mainCamera.ScreenToWorldPoint(position);
			return this.FlyItemResIcon(spr, gain, (amountPerIcon <= 0) ? 1 : amountPerIcon, position, callback);
		}
		return false;
	}

	public bool FlyItemResIcon(UISprite spr, long changeCnt, int addNumOneTime, Vector3 pos, Action<uint> callback)
	{
		if (changeCnt <= 0L)
		{
			return false;
		}
		// The icon count is the gain divided by the amount per icon, truncated and clamped to
		// between 1 and 10; for example, 130 with 25 per icon gives 5.2, so 5 icons.
		int iconCount = (int)((float)changeCnt / addNumOneTime);
		if (iconCount <= 0)
		{
			iconCount = 1;
		}
		else if (iconCount > 10)
		{
			iconCount = 10;
		}
		uint amountSent = 0u;
		uint amountPerIcon = (uint)((float)changeCnt / iconCount);
		for (int i = 0; i < iconCount; i++)
		{
			// The last icon carries the remainder so the amounts add up to changeCnt; for example,
			// 100 with 30 per icon gives 3 icons of 33, 33 and 34.
			uint amount = (i + 1 != iconCount) ? amountPerIcon : ((uint)(changeCnt - amountSent));
			// Each icon starts 0.2 s after the one before it, so the icons fly one after another.
			this.SetFlyRes(amount, pos, spr, Vector3.one, 0.8f, i * 0.2f, callback, ShakeType.ShakeType_Scale, null);
			amountSent += amount;
		}
		return true;
	}
}
