/*
 * Resolves the widgets of one search result slot. These are an ore-resource group with hold,
 * detect and attack buttons plus an ore count and sprite; a join group with a name, flag, join
 * button and cost; and a level label, a head sprite with two number sprites, and a time label.
 * Awake runs the lookup once, and each of the four buttons has its click bound to its own handler
 * on this slot.
 */
using UnityEngine;


public class WarSearchSlot : UIItemSlot {


    private Transform _objOreRes;
    public Transform objOreRes
    {
        get
        {
            return _objOreRes;
        }
    }

    private UIButton _btnHold;
    public UIButton btnHold
    {
        get
        {
            return _btnHold;
        }
    }

    private UIButton _btnDetect;
    public UIButton btnDetect
    {
        get
        {
            return _btnDetect;
        }
    }

    private UIButton _btnAtk;
    public UIButton btnAtk
    {
        get
        {
            return _btnAtk;
        }
    }

    private UILabel _lblOreNum;
    public UILabel lblOreNum
    {
        get
        {
            return _lblOreNum;
        }
    }

    private UISprite _sprOre;
    public UISprite sprOre
    {
        get
        {
            return _sprOre;
        }
    }

    private Transform _objJoin;
    public Transform objJoin
    {
        get
        {
            return _objJoin;
        }
    }

    private UILabel _lblName;
    public UILabel lblName
    {
        get
        {
            return _lblName;
        }
    }

    private UISprite _sprFlag;
    public UISprite sprFlag
    {
        get
        {
            return _sprFlag;
        }
    }

    private UIButton _btnJoin;
    public UIButton btnJoin
    {
        get
        {
            return _btnJoin;
        }
    }

    private UILabel _lblJoinCost;
    public UILabel lblJoinCost
    {
        get
        {
            return _lblJoinCost;
        }
    }

    private UILabel _lblLevel;
    public UILabel lblLevel
    {
        get
        {
            return _lblLevel;
        }
    }

    private UISprite _sprHead;
    public UISprite sprHead
    {
        get
        {
            return _sprHead;
        }
    }

    private UISprite _Num2;
    public UISprite Num2
    {
        get
        {
            return _Num2;
        }
    }

    private UISprite _Num1;
    public UISprite Num1
    {
        get
        {
            return _Num1;
        }
    }

    private UILabel _lblTime;
    public UILabel lblTime
    {
        get
        {
            return _lblTime;
        }
    }

    #region uitemslot事件

	/// <summary>
	/// The paths show the nesting. The three action buttons, ore label and ore sprite sit under
	/// out_objOreRes, the join widgets sit under out_objJoin, and the cost label is inside the join
	/// button itself. Showing or hiding a group's root therefore affects all its children.
	/// </summary>
	private void DoRegisterItem()
	{
		this._objOreRes = Util.Get<Transform>(gameObject, ("out_objOreRes"));

		this._btnHold = Util.Get<UIButton>(gameObject, ("out_objOreRes/out_btnHold"));
		// Each button gets its own handler. The handlers are assigned to onClick, so each replaces
		// any handler already set on that listener.
		UIEventListener.Get(this._btnHold.gameObject).onClick = btnHoldClick;
		this._btnDetect = Util.Get<UIButton>(gameObject, ("out_objOreRes/out_btnDetect"));
		UIEventListener.Get(this._btnDetect.gameObject).onClick = btnDetectClick;
		this._btnAtk = Util.Get<UIButton>(gameObject, ("out_objOreRes/out_btnAtk"));
		UIEventListener.Get(this._btnAtk.gameObject).onClick = btnAtkClick;
		this._lblOreNum = Util.Get<UILabel>(gameObject, ("out_objOreRes/out_lblOreNum"));

		this._sprOre = Util.Get<UISprite>(gameObject, ("out_objOreRes/out_sprOre"));

		this._objJoin = Util.Get<Transform>(gameObject, ("out_objJoin"));

		this._lblName = Util.Get<UILabel>(gameObject, ("out_objJoin/out_lblName"));

		this._sprFlag = Util.Get<UISprite>(gameObject, ("out_objJoin/out_sprFlag"));

		this._btnJoin = Util.Get<UIButton>(gameObject, ("out_objJoin/out_btnJoin"));
		UIEventListener.Get(this._btnJoin.gameObject).onClick = btnJoinClick;
		this._lblJoinCost = Util.Get<UILabel>(gameObject, ("out_objJoin/out_btnJoin/out_lblJoinCost"));

		this._lblLevel = Util.Get<UILabel>(gameObject, ("out_lblLevel"));

		this._sprHead = Util.Get<UISprite>(gameObject, ("out_sprHead"));

		// Num2 and Num1 sit under spr_vip, a child of the head sprite that has no field of its own
		// here.
		this._Num2 = Util.Get<UISprite>(gameObject, ("out_sprHead/spr_vip/out_Num2"));

		this._Num1 = Util.Get<UISprite>(gameObject, ("out_sprHead/spr_vip/out_Num1"));

		this._lblTime = Util.Get<UILabel>(gameObject, ("out_lblTime"));
	}

    // -- Awake(...) 激发来自系统.
	void Awake()
	{
		// All cached fields stay null until this lookup has run.
		this.DoRegisterItem();
	}

    void btnHoldClick(GameObject button)
    {

    }

    void btnDetectClick(GameObject button)
    {

    }

    void btnAtkClick(GameObject button)
    {

    }

    void btnJoinClick(GameObject button)
    {

    }

	#endregion
}
