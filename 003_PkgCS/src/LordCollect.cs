/*
 * Shows a lord profile, either another player's or the local player's. SetInfo copies a
 * LordCollectFormData into the header labels, the two-digit VIP sprites and a statistics grid, and
 * enables the bottom buttons by whether the profile is the local player's and whether it belongs
 * to a gang. The button handlers then act on that stored data to open gang info, a private chat or
 * a mail draft, so SetInfo must run before any of them. LordCollectFormData builds the grid rows
 * in InitLordSlot, and lordSlotData is the row item that Gridtextslot renders.
 */
using PkgCS;
using RESINFO;
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.Common;

public class LordCollect : Form
{
    private UISprite _TopRight_btnclose;
    private UISprite _Bottom_btn_btnborther;
    private UISprite _Bottom_btn_btnTake;
    private UISprite _Bottom_btn_btnMessage;
    private UILabel _Top_TopSprite_Lv_lbllevel;
    private UISprite _Top_TopSprite_VipLv_SpLv1;
    private UISprite _Top_TopSprite_VipLv_SprLv2;
    private UILabel _Top_TopSprite_spr_right_bg_name;
    private UISprite _Top_TopSprite_spr_right_bg_sprheadicon;
    private UIItemGrid _Top_TopSprite_spr_text_Gridcollecttext;
    private Transform _Top_TopSprite_spr_text_Gridcollecttext_slot_Gridtextslot;
    private UILabel _Top_TopSprite_spr_text_grid_static_text_lv_lblpronum;
    private UILabel _Top_TopSprite_spr_text_grid_static_text_killnum_lblpronum;
    private UILabel _Top_TopSprite_spr_text_grid_static_text_prosperous_lblpronum;
    /// <summary>
    /// Holds the data last passed to SetInfo. Every bottom-button handler reads it, and SetInfo
    /// also writes Ismy back into it.
    /// </summary>
    private LordCollectFormData _data;
    public UISprite TopRight_btnclose
    {
        get
        {
            return _TopRight_btnclose;
        }
    }
    public UISprite Bottom_btn_btnborther
    {
        get
        {
            return _Bottom_btn_btnborther;
        }
    }
    public UISprite Bottom_btn_btnTake
    {
        get
        {
            return _Bottom_btn_btnTake;
        }
    }
    public UISprite Bottom_btn_btnMessage
    {
        get
        {
            return _Bottom_btn_btnMessage;
        }
    }
    public UILabel Top_TopSprite_Lv_lbllevel
    {
        get
        {
            return _Top_TopSprite_Lv_lbllevel;
        }
    }
    public UISprite Top_TopSprite_VipLv_SpLv1
    {
        get
        {
            return _Top_TopSprite_VipLv_SpLv1;
        }
    }
    public UISprite Top_TopSprite_VipLv_SprLv2
    {
        get
        {
            return _Top_TopSprite_VipLv_SprLv2;
        }
    }
    public UILabel Top_TopSprite_spr_right_bg_name
    {
        get
        {
            return _Top_TopSprite_spr_right_bg_name;
        }
    }
    public UISprite Top_TopSprite_spr_right_bg_sprheadicon
    {
        get
        {
            return _Top_TopSprite_spr_right_bg_sprheadicon;
        }
    }
    public UIItemGrid Top_TopSprite_spr_text_Gridcollecttext
    {
        get
        {
            return _Top_TopSprite_spr_text_Gridcollecttext;
        }
    }
    public Transform Top_TopSprite_spr_text_Gridcollecttext_slot_Gridtextslot
    {
        get
        {
            return _Top_TopSprite_spr_text_Gridcollecttext_slot_Gridtextslot;
        }
    }
    public UILabel Top_TopSprite_spr_text_grid_static_text_lv_lblpronum
    {
        get
        {
            return _Top_TopSprite_spr_text_grid_static_text_lv_lblpronum;
        }
    }
    public UILabel Top_TopSprite_spr_text_grid_static_text_killnum_lblpronum
    {
        get
        {
            return _Top_TopSprite_spr_text_grid_static_text_killnum_lblpronum;
        }
    }
    public UILabel Top_TopSprite_spr_text_grid_static_text_prosperous_lblpronum
    {
        get
        {
            return _Top_TopSprite_spr_text_grid_static_text_prosperous_lblpronum;
        }
    }
    private void DoRegisterItem()
    {
        _TopRight_btnclose = Util.Get<UISprite>(gameObject, "TopRight/out_btnclose");
        UIEventListener.Get(_TopRight_btnclose.gameObject).onClick = TopRight_btncloseClick;
        _Bottom_btn_btnborther = Util.Get<UISprite>(gameObject, "Bottom/btn/out_btnborther");
        UIEventListener.Get(_Bottom_btn_btnborther.gameObject).onClick = Bottom_btn_btnbortherClick;
        _Bottom_btn_btnTake = Util.Get<UISprite>(gameObject, "Bottom/btn/out_btnTake");
        UIEventListener.Get(_Bottom_btn_btnTake.gameObject).onClick = Bottom_btn_btnTakeClick;
        _Bottom_btn_btnMessage = Util.Get<UISprite>(gameObject, "Bottom/btn/out_btnMessage");
        UIEventListener.Get(_Bottom_btn_btnMessage.gameObject).onClick = Bottom_btn_btnMessageClick;
        _Top_TopSprite_Lv_lbllevel = Util.Get<UILabel>(gameObject, "Top/TopSprite/Lv/out_lbllevel");
        _Top_TopSprite_VipLv_SpLv1 = Util.Get<UISprite>(gameObject, "Top/TopSprite/VipLv/out_SpLv1");
        _Top_TopSprite_VipLv_SprLv2 = Util.Get<UISprite>(gameObject, "Top/TopSprite/VipLv/out_SprLv2");
        _Top_TopSprite_spr_right_bg_name = Util.Get<UILabel>(gameObject, "Top/TopSprite/spr_right_bg/out_name");
        _Top_TopSprite_spr_right_bg_sprheadicon = Util.Get<UISprite>(gameObject, "Top/TopSprite/spr_right_bg/out_sprheadicon");
        UIEventListener.Get(_Top_TopSprite_spr_right_bg_sprheadicon.gameObject).onClick = Top_TopSprite_spr_right_bg_sprheadiconClick;
        _Top_TopSprite_spr_text_Gridcollecttext = Util.Get<UIItemGrid>(gameObject, "Top/TopSprite/spr_text/out_Gridcollecttext");
        _Top_TopSprite_spr_text_Gridcollecttext_slot_Gridtextslot = Util.Get<Transform>(gameObject, "Top/TopSprite/spr_text/out_Gridcollecttext/out_slot_Gridtextslot");
        _Top_TopSprite_spr_text_grid_static_text_lv_lblpronum = Util.Get<UILabel>(gameObject, "Top/TopSprite/spr_text/grid_static_text/lv/out_lblpronum");
        _Top_TopSprite_spr_text_grid_static_text_killnum_lblpronum = Util.Get<UILabel>(gameObject, "Top/TopSprite/spr_text/grid_static_text/killnum/out_lblpronum");
        _Top_TopSprite_spr_text_grid_static_text_prosperous_lblpronum = Util.Get<UILabel>(gameObject, "Top/TopSprite/spr_text/grid_static_text/prosperous/out_lblpronum");
    }
    public static LordCollect Instance { get; private set; }
    private void Awake()
    {
        // The static Instance gives other code access to the open profile form and is reset in
        // DoDestroy.
        Instance = this;
        DoRegisterItem();
        // The first child under the statistics grid becomes its item template, so the prefab needs
        // at least one child there.
        Top_TopSprite_spr_text_Gridcollecttext.m_template = Top_TopSprite_spr_text_Gridcollecttext.GetChild(0).gameObject;
    }

    public override void DoDestroy()
    {
        Instance = null;
        base.DoDestroy();
    }

    public void SetInfo(LordCollectFormData data)
    {
        _data = data;
        // InitLordSlot should fill listdata before SetInfo runs, because the grid is bound to the
        // list at this point.
        Top_TopSprite_spr_text_Gridcollecttext.DataProvider = data.listdata;
        Top_TopSprite_Lv_lbllevel.text = data.lv + "";
        // VIP levels from 10 up use two sprites, one for tens and one for units. VipLv 12 sets the
        // first to interface_134_1 and the second to interface_134_2, while VipLv 7 hides the
        // first and shows interface_134_7.
        if (data.VipLv > 9)
        {
            _Top_TopSprite_VipLv_SpLv1.spriteName = "interface_134_" + data.VipLv / 10;
        }
        else
        {
            NGUITools.SetActive(_Top_TopSprite_VipLv_SpLv1.gameObject, false);
        }
        Top_TopSprite_VipLv_SprLv2.spriteName = "interface_134_" + data.VipLv % 10;
        Top_TopSprite_spr_right_bg_name.text = data.Name;
        Top_TopSprite_spr_text_grid_static_text_prosperous_lblpronum.text = data.Prosper + "";
        Top_TopSprite_spr_text_grid_static_text_lv_lblpronum.text = data.lv + "";
        // The profile counts as the local player's when its name equals the local nickname. For
        // the local player the chat and mail buttons are disabled; for anyone else they are
        // enabled.
        if (data.Name == Singleton<PlayerGameInfo>.Instance().Nickname)
        {
            _data.Ismy = true;
            Util.SetButtonEnable(_Bottom_btn_btnMessage.gameObject, false);
            Util.SetButtonEnable(_Bottom_btn_btnTake.gameObject, false);
        }
        else
        {
            _data.Ismy = false;
            Util.SetButtonEnable(_Bottom_btn_btnMessage.gameObject, true);
            Util.SetButtonEnable(_Bottom_btn_btnTake.gameObject, true);
        }
        // A GangId of 0 means no gang, which disables the gang button; any other value enables it.
        if (data.GangId != 0)
        {
            Util.SetButtonEnable(_Bottom_btn_btnborther.gameObject, true);
        }
        else
        {
            Util.SetButtonEnable(_Bottom_btn_btnborther.gameObject, false);
        }
    }

    private void TopRight_btncloseClick(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    private void Bottom_btn_btnbortherClick(GameObject button)
    {
        // With no gang nothing is requested. For another player, the target gang's brief info and
        // member list are requested by id and the id is stored on GangInfo.TargetGang; the local
        // player's own profile requests only the local gang's brief info.
        if (_data.GangId != 0)
        {
            if (!_data.Ismy)
            {
                // GangId is an int, so it is cast to uint for the gang requests; a negative id
                // would wrap to a large unsigned value.
                GangInfo.RequestTargetGangBriefInfo((uint)_data.GangId);
                GangInfo.TargetGang.GangId = (uint)_data.GangId;
                GangInfo.RequestGangMemberList((uint)_data.GangId);
            }
            else GangInfo.RequestMyGangBriefInfo();
        }
    }

    private void Bottom_btn_btnTakeClick(GameObject button)
    {
        // Starts a private chat with this profile's player, passing its OpenID, its name and its
        // level cast from int to uint.
        SingleObj<ChatManager>.Inst.ChatToSomeOne(_data.Openid, _data.Name, (uint)_data.lv, "");
    }

    private void Bottom_btn_btnMessageClick(GameObject button)
    {
        // The recipient name is stored on the mail manager before the mail edit form is pushed, so
        // it is already in place when that form opens.
        SingleObj<MailMgr>.Inst.LastEditPlayer = _data.Name;
        MonoSingleton<FormManager>.Instance().PushForm("MailEditForm", true);
    }

    private void Top_TopSprite_spr_right_bg_sprheadiconClick(GameObject button)
    {
    }
}
public class LordCollectFormData
{
    /// <summary>
    /// ListString[i] is looked up for each number in InitLordSlot, so that method accepts at most
    /// eight numbers; a ninth throws IndexOutOfRangeException.
    /// </summary>
    private string[] ListString = new string[8] { "战队胜利次数", "战队失败次数", "进攻胜利次数", "进攻失败次数", "防御胜利次数", "防御失败次数", "胜率", "侦察次数" };
    /// <summary>
    /// Holds the rows built by InitLordSlot, which SetInfo binds to the statistics grid.
    /// </summary>
    public List<UIItemData> listdata = new List<UIItemData>();
    public int lv;
    public int VipLv;
    public string Name;
    public int Prosper;
    public string Openid;//账号OPenID
    public int GangId;
    /// <summary>
    /// SetInfo sets this, not the caller: it is true when Name matches the local player's nickname.
    /// </summary>
    public bool Ismy;

    /// <summary>
    /// Appends one row per number, so calling it twice doubles the rows. Row i gets caption i and a
    /// flag that is true on even indices, so rows 0, 2, 4 and 6 show Gridtextslot's background and
    /// the odd rows do not.
    /// </summary>
    public void InitLordSlot(List<int> listnum)
    {
        for (int i = 0; i < listnum.Count; i++)
        {
            listdata.Add(new lordSlotData(listnum[i], ListString[i], (i % 2 > 0 ? false : true)));
        }
    }
}

/// <summary>
/// A single statistics row, holding its caption, its number and whether its background is shown.
/// </summary>
public class lordSlotData : UIItemData
{
    public string _name;
    public int _num;
    public bool _flag;
    public lordSlotData(int num, string name, bool flag)
    {
        _flag = flag;
        _name = name;
        _num = num;
    }
}
