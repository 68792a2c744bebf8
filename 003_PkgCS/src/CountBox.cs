/*
 * A quantity picker dialog. The static PopBox checks that min ≤ cur ≤ max, fetches the "CountBox"
 * form from FormManager, fills its labels and range, and pushes it. Awake wires the buttons and
 * the slider. OnOpen calls Set, then OnSliederValueChange, which maps the slider position back to
 * _cur. The add and subtract buttons step _cur and call Set to clamp it. OK passes _cur to _onOk
 * before closing, and the gain label always shows _cur times the stored specification.
 */
using UnityEngine;
using Assets.Scripts.Common;

public class CountBox : Form
{
    public delegate void OnOk(int curNum);
    /// <summary>
    /// Multiplier for the gain label; every place that refreshes _GetTypeNum multiplies _cur by it.
    /// </summary>
    private int m_specification;
    public UILabel _title;
	public UILabel _btnText;
    public UILabel _GetType;
    public UILabel _GetTypeNum;
	public UILabel _curNumText;
	public UILabel _maxNumText;
	
	public GameObject _goOKbtn;
	public GameObject _goCancleBtn;
	
	public UISlider _slider;
    public GameObject _goSub;
    public GameObject _goAdd;
	
	[System.NonSerialized]public int _min = 0;
	[System.NonSerialized]public int _max = 0;
	[System.NonSerialized]public int _cur = 0; 
	
	public OnOk _onOk;
	
	public static CountBox PopBox(string title, string strBtn, int min, int max, int cur, OnOk onOk, int type, int specification)
	{
		// Invalid ranges are rejected before any form is touched, e.g. min=1, max=5, cur=0 logs an
		// error and returns null.
		if(max < min || cur < min || cur > max)
		{
			ssLogger.LogError(string.Format("CountBox invalid parm: min={0}, max={1}, cur={2}", min, max, cur));
			return null;
		}
		
		var formManger = MonoSingleton<FormManager>.Instance();
		
		var form = formManger.GetForm("CountBox");
		
		CountBox box = form as CountBox;
		
		// Returns null when the registered form is not a CountBox.
		if(box == null)
			return null;

        // ChangeType yields an empty name for codes it does not match, so only the prefix text
        // remains.
        box._GetType.text ="获得" + ChangeType(type) + ":";
		box._title.text = title;
		box._btnText.text = strBtn;
		box._min = min;
		box._max = max;
		box._cur = cur;
		box._onOk = onOk;
        // Worked example: cur=3 with specification=10 shows 30.
        box._GetTypeNum.text = (cur * specification).ToString();
        box.m_specification = specification;
		
		formManger.PushForm(box, true);
		
		return box;
	}
	
	public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_COUNTBOX;
    }
	
	void Awake()
	{

		UIEventListener.Get(_goOKbtn).onClick = OnClickOK;
		UIEventListener.Get(_goCancleBtn).onClick = OnClickCancle;
        UIEventListener.Get(_goSub).onClick = OnClickSub;
        UIEventListener.Get(_goAdd).onClick = OnClickAdd;

        _slider.onChange.Add(new EventDelegate(OnSliederValueChange));


	}
	
	protected override void OnOpen()
	{	
		base.OnOpen();
		
		Set();
		
		OnSliederValueChange();
	}
	
	public override void Close()
	{
		base.Close();		
	}
	
	public void Set()
	{
		// Add and Sub can push _cur one past either end; these clamps pull it back, so pressing
		// Add at _max leaves it at _max.
		if(_cur > _max)
			_cur = _max;
		
		if(_cur < _min)
			_cur = _min;

        _GetTypeNum.text = (_cur * m_specification).ToString();
		
		_slider.numberOfSteps = 1;

		// An empty range (max == min) would divide by zero, so the slider is parked at its end
		// instead. For example, min=2, max=6, cur=4 gives 0.5.
		if(_max == _min)
			_slider.value = 1;
		else
			_slider.value = (float)(_cur - _min)/ (float)(_max - _min);
	}

    private void OnClickOK(GameObject go)
	{	
		// The callback is optional; the box closes either way.
		if(_onOk != null)
		{
			_onOk(_cur);
		}
		
		Form.SafeClose(this);
	}
	
	private void OnClickCancle(GameObject go)
	{
		Form.SafeClose(this);
	}

    private void OnClickAdd(GameObject go)
    {
    	 _cur++;
        Set();
    }

    private void OnClickSub(GameObject go)
    {
    	_cur--;
        Set();
    }
	
	private void OnSliederValueChange()
	{
		// Inverse of the mapping in Set, e.g. min=2, max=6, value 0.6 gives 2 + RoundToInt(2.4) =
		// 4.
		_cur = _min + Mathf.RoundToInt(_slider.value * (_max -_min));
		
		if(_maxNumText != null)
			_maxNumText.text = _max.ToString();
		
		if(_curNumText != null)
			_curNumText.text = _cur.ToString();

        _GetTypeNum.text =(_cur * m_specification).ToString();
	}



    /// <summary>
    /// Accepts either an item function code or an item type code for the same material, and returns
    /// an empty string otherwise.
    /// </summary>
    public static string ChangeType(int typeCode )
	{
		string materialName = "";
				
		if(typeCode == (int)PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_ADD_WOOD || typeCode == (int)PkgCS.ITEM_TYPE.ITEM_TYPE_WOOD)
			materialName = "木材";
		else if(typeCode == (int)PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_ADD_IRON || typeCode == (int)PkgCS.ITEM_TYPE.ITEM_TYPE_IRON)
			materialName = "铁" ;
		else if(typeCode == (int)PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_ADD_CRYSTAL || typeCode == (int)PkgCS.ITEM_TYPE.ITEM_TYPE_CRYSTAL)
			materialName = "水晶";
		else if(typeCode == (int)PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_ADD_GOLDCOIN || typeCode == (int)PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN)
			materialName = "金币" ;
		else if(typeCode == (int)PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_ADD_GRAIN || typeCode == (int)PkgCS.ITEM_TYPE.ITEM_TYPE_GRAIN)
			materialName = "粮食";

		return materialName;
	}
}
