/*
 * Caches the child widgets of a war team panel by path and prepares its head grid. Awake runs
 * DoRegisterItem first, because every property returns a field set there, and then makes the
 * head-slot child the grid's row template.
 */
using UnityEngine;

public class WarTeamInfo : UBehaviorEx
{
	private Transform _objTeam;
	public Transform objTeam
	{ get { return _objTeam; } }
	private UIItemGrid _mHeadGrid;
	public UIItemGrid mHeadGrid
	{ get { return _mHeadGrid; } }
	private Transform _slot_PlayerHeadSlot;
	public Transform slot_PlayerHeadSlot
	{ get { return _slot_PlayerHeadSlot; } }
	private UILabel _lblPoint;
	public UILabel lblPoint
	{ get { return _lblPoint; } }
	private UILabel _lblJoinCnt;
	public UILabel lblJoinCnt
	{ get { return _lblJoinCnt; } }
	private Transform _objAlone;
	public Transform objAlone
	{ get { return _objAlone; } }
	private UILabel _lblName;
	public UILabel lblName
	{ get { return _lblName; } }
	private UILabel _lblLevel;
	public UILabel lblLevel
	{ get { return _lblLevel; } }
	private UISprite _sprFlag;
	public UISprite sprFlag
	{ get { return _sprFlag; } }
	private UISprite _sprHead;
	public UISprite sprHead
	{ get { return _sprHead; } }
	private UISprite _Num2;
	public UISprite Num2
	{ get { return _Num2; } }
	private UISprite _Num1;
	public UISprite Num1
	{ get { return _Num1; } }

	/// <summary>
	/// Paths are relative to this object, and the two number sprites sit under the head's VIP node.
	/// </summary>
	private void DoRegisterItem()
	{
		_objTeam = Util.Get<Transform>(gameObject, "out_objTeam");
		_mHeadGrid = Util.Get<UIItemGrid>(gameObject, "out_objTeam/out_mHeadGrid");
		_slot_PlayerHeadSlot = Util.Get<Transform>(gameObject, "out_objTeam/out_mHeadGrid/out_slot_PlayerHeadSlot");
		_lblPoint = Util.Get<UILabel>(gameObject, "out_objTeam/out_lblPoint");
		_lblJoinCnt = Util.Get<UILabel>(gameObject, "out_objTeam/out_lblJoinCnt");
		_objAlone = Util.Get<Transform>(gameObject, "out_objAlone");
		_lblName = Util.Get<UILabel>(gameObject, "out_objAlone/out_lblName");
		_lblLevel = Util.Get<UILabel>(gameObject, "out_objAlone/out_lblLevel");
		_sprFlag = Util.Get<UISprite>(gameObject, "out_sprFlag");
		_sprHead = Util.Get<UISprite>(gameObject, "out_sprHead");
		_Num2=Util.Get<UISprite>(gameObject, "out_sprHead/spr_vip/out_Num2");
		_Num1=Util.Get<UISprite>(gameObject, "out_sprHead/spr_vip/out_Num1");
	}

    void Awake()
    {
        DoRegisterItem();

        // The PlayerHeadSlot component is added only when missing, so the template never holds two
        // of them and cloned rows can show player heads.
        mHeadGrid.m_template = slot_PlayerHeadSlot.gameObject;
        if (mHeadGrid.m_template.GetComponent<PlayerHeadSlot>() == null)
            mHeadGrid.m_template.AddComponent<PlayerHeadSlot>();
    }
}
