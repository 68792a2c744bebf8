/*
 * Item slot showing one army group of a team: its army icon, frame, star row, name, soldier count
 * and a grid of the head icons in HeadinfoSlot. OnReset reads the bound GridTeamSlotData and keeps
 * it in _data for the press handler. Pressing the help button opens HeadTipsForm with the full
 * card list, and releasing it pops that form.
 */
using System;
using System.Linq;
using Assets.Scripts.Common;
using UnityEngine;

//队伍编辑里面 用于出征的英雄
public class gridArmySlot : UIItemSlot
{
    private UIGrid _head_gridStar;
    private UISprite _head_sprFrame;
    private UISprite _head_sprIcon;
    private UIItemGrid _mGrid;
    private Transform _mGrid_slot_HeroSlot;
    private UIButton _btnHelp;
    private UILabel _lblName;
    private UILabel _lblArmyNum;
    private GridTeamSlotData _data;

    public UIGrid head_gridStar
    {
        get
        {
            return _head_gridStar;
        }
    }

    public UISprite head_sprFrame
    {
        get
        {
            return _head_sprFrame;
        }
    }

    public UISprite head_sprIcon
    {
        get
        {
            return _head_sprIcon;
        }
    }

    public UIItemGrid mGrid
    {
        get
        {
            return _mGrid;
        }
    }

    public Transform mGrid_slot_HeroSlot
    {
        get
        {
            return _mGrid_slot_HeroSlot;
        }
    }

    public UIButton btnHelp
    {
        get
        {
            return _btnHelp;
        }
    }

    public UILabel lblName
    {
        get
        {
            return _lblName;
        }
    }

    public UILabel lblArmyNum
    {
        get
        {
            return _lblArmyNum;
        }
    }

    private void DoRegisterItem()
    {
        _head_gridStar = Util.Get<UIGrid>(base.gameObject, "head/out_gridStar");
        _head_sprFrame = Util.Get<UISprite>(base.gameObject, "head/out_sprFrame");
        _head_sprIcon = Util.Get<UISprite>(base.gameObject, "head/out_sprIcon");
        _mGrid = Util.Get<UIItemGrid>(base.gameObject, "out_mGrid");
        _mGrid_slot_HeroSlot = Util.Get<Transform>(base.gameObject, "out_mGrid/out_slot_HeroSlot");
        _btnHelp = Util.Get<UIButton>(base.gameObject, "out_btnHelp");
        UIEventListener.Get(_btnHelp.gameObject).onClick = this.btnHelpClick;
        _lblName = Util.Get<UILabel>(base.gameObject, "out_lblName");
        _lblArmyNum = Util.Get<UILabel>(base.gameObject, "out_lblArmyNum");
    }

    private void Awake()
    {
        this.DoRegisterItem();
        // The hero grid's template is its first child. The help button reacts to press and release
        // through onPress.
        this.mGrid.m_template = this.mGrid.GetChild(0).gameObject;
        UIEventListener.Get(btnHelp.gameObject).onPress = OnPressMore;
    }

    protected override void OnReset()
    {
        base.OnReset();
        var data = this.GetItemData<GridTeamSlotData>();
        // An unbound slot keeps its previous display. Otherwise armyConfig must be set, because
        // its icon and name are read unchecked.
        if (data == null)
            return;

        _data = data;
        this.head_sprIcon.spriteName = StringUtility.UTF8BytesToString(data.armyConfig.szIcon);
        if (this.head_sprFrame != null)
        {
            this.head_sprFrame.spriteName = SingleObj<ArmyMgr>.Inst.GetArmyFrameNameByLevel(data.ArmyLevel);
        }

        if (this.head_gridStar != null)
        {
            //根据兵种的星级显示，通常情况都最多显示1颗星
            for (int i = 0; i < this.head_gridStar.transform.childCount; i++)
            {
                // Star i lights when i is below ArmyLevel minus Const.ArmyStartLevel. E.g. a level
                // one above the start level lights only the first star.
                NGUITools.SetActive(this.head_gridStar.transform.GetChild(i).gameObject, i < data.ArmyLevel - Const.ArmyStartLevel);
            }
            this.head_gridStar.repositionNow = true;
        }

        this.lblName.text = StringUtility.UTF8BytesToString(data.armyConfig.szName);
        this.lblArmyNum.text = data.ArmyNum.ToString();
        // The help button appears only when there are more than three heads. LeadCards is counted
        // first, and HeadinfoSlot only when LeadCards is null. HeadinfoSlot must still be
        // non-null, since the grid is always fed from it.
        if (data.LeadCards != null)
        {
            if (!(data.LeadCards.Count > 3))
                NGUITools.SetActive(this.btnHelp.gameObject, false);
            else
                NGUITools.SetActive(this.btnHelp.gameObject, true);
        }
        else if (data.HeadinfoSlot != null)
        {
            NGUITools.SetActive(this.btnHelp.gameObject, ((data.HeadinfoSlot.Count) > 3));
        }
        this.mGrid.DataProvider = data.HeadinfoSlot.Cast<UIItemData>().ToList();
    }


    private void mGrid_slot_HeroSlotClick(GameObject button)
    {
    }

    private void btnHelpClick(GameObject button)
    {
    }

    /// <summary>
    /// Press pushes HeadTipsForm and places it at the button with the cards or head data. Release
    /// pops the top form, so the tip lasts only while the button is held.
    /// </summary>
    private void OnPressMore(GameObject btn, bool pressed)
    {
        if (pressed)
        {
            MonoSingleton<FormManager>.Instance().PushForm("HeadTipsForm", true);
            if (_data.LeadCards != null)
                HeadTipsForm.Instance.SetTowersData(btn.transform.position, _data.LeadCards);
            else if (_data.HeadinfoSlot != null)
                HeadTipsForm.Instance.SetMonsterTowersData(btn.transform.position, _data.HeadinfoSlot);
        }
        else
        {
            MonoSingleton<FormManager>.Instance().PopForm();
        }
    }
}
