/*
 * Presents the result of a summon: it plays a sound, shows the tower's localized name and 3D
 * model, and says when the tower was already owned and how many materials it became. The confirm
 * button pops the form, and closing clears the model and runs the callback passed to
 * ShowSummonResult.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.UI;

public class SummonTowerForm : Form
{
	public UITexture tex_model;

	public UILabel lbl_name;
	public GameObject btn_confirm;
	public UILabel lbl_have;

	DoneCallBack	_callBack;
	/// <summary>
	/// Set in Awake, so Instance refers to the most recently awakened form.
	/// </summary>
	static SummonTowerForm instance;

	public static SummonTowerForm Instance
	{
		get{return instance;}
		private set{instance = value;}
	}
	void Awake()
	{
		Instance = this;
		_callBack = null;
		lbl_have.gameObject.SetActive(false);
		UIEventListener.Get(btn_confirm).onClick = OnClickConfirm;
	}

	public override FormType GetFormType()
	{
		return FormType.FORM_TYPE_SUMMONTOWER;
	}

	protected override void  OnClose()
	{
		SingleObj<UIModelMgr>.Inst.ClearSingleModel();
		if (_callBack != null)
		{
			_callBack();
		}
	}

	public void ShowSummonResult(TowerDataManager.TowerInfo info, DoneCallBack call = null)
	{
		if (info == null || info.BaseInfo == null)
		{
			return;
		}

		// Stored even when null, so a callback from an earlier call is never carried over.
		_callBack = call;

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_hero_recruit");
		lbl_name.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(info.BaseInfo.aszName));
		DrawModel(tex_model, info.BaseInfo.PrefabPath);

        // An id in NewTowerList marks a newly obtained tower; removing it means a later result for
        // the same tower shows the already-owned message instead.
        if (ResDataSingleton<TowerDataManager>.Instance().NewTowerList.Contains(info.BaseInfo.wId))
		{
			lbl_have.gameObject.SetActive(false);
			ResDataSingleton<TowerDataManager>.Instance().NewTowerList.Remove(info.BaseInfo.wId);
		}
		else
		{
			lbl_have.gameObject.SetActive(true);
			RESINFO.ResTowerInfo resInfo;
			// TryGetValue leaves resInfo null when the id is missing, which blanks the label.
			ResDataSingleton<TowerDataManager>.Instance().TowerConfigInfo.TryGetValue((ushort)info.BaseInfo.wId, out resInfo);
			if (resInfo != null)
			{
				lbl_have.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("您已拥有该英雄，自动为你转换为{0}个灵魂石"), resInfo.dwMatCount);
			}
			else
			{
				lbl_have.text = "";
			}
		}
	}

	void DrawModel(UITexture texture, string path)
	{
		SingleObj<UIModelMgr>.Inst.DrawSingleModel(texture, path, 3.9f);
		SingleObj<UIModelMgr>.Inst.PlaySingleModelAnimation("pose");
	}
	
	void OnClickConfirm(GameObject button)
	{
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
		MonoSingleton<FormManager>.Instance().PopForm();
	}
}
