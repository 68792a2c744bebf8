/*
 * Shows the first-clear panel for the gang dungeon: on open it fills the time, diamond and gold
 * labels with fixed literal values, and its close button closes the form by type.
 */
using Assets.Scripts.Common;
using UnityEngine;

/// <summary>
/// 巅峰战场首通界面 - 靠近副本
/// </summary>
public class GangDungeonFirstDownForm : Form
{
    public UILabel  lbl_firstDownTime;          // 首通时间
    public UILabel  lbl_rewardDiamond;          // 奖励钻石
    public UILabel  lbl_rewardGold;             // 奖励金币
    public GameObject btn_close;                // 关闭按钮

    private void Awake()
    {
        UIEventListener.Get(btn_close).onClick              = OnClickClose;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        RefreshPanel();
    }

    public void RefreshPanel()
    {
        // These values are constants in code rather than data, so every opening shows the same
        // text.
        lbl_firstDownTime.text = "春暖花开日";
        lbl_rewardDiamond.text = "250";
        lbl_rewardGold.text = "2500";
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_GANGDUNGEONFIRSTDOWN;
    }

    #region 按钮响应事件

    private void OnClickClose(GameObject button)
    {
        Form.SafeClose(FormType.FORM_TYPE_GANGDUNGEONFIRSTDOWN);
    }

    #endregion
}
