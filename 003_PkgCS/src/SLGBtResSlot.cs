/*
 * Shows one resource entry. Awake caches the icon sprite and three labels, and OnReset turns the
 * attached UIBtResData into an icon, a name, an owned count and a not-yet-obtained count.
 */
using UnityEngine;
using GameRes;

public class SLGBtResSlot : UIItemSlot
{
    private UILabel _lblNotGet;
    private UILabel _lblHaveNum;
    private UILabel _lblName;
    private UISprite _sprRes;
    
   public UILabel lblNotGet{ get { return _lblNotGet; } }
   public UILabel lblHaveNum{ get { return _lblHaveNum; } }
   public UILabel lblName{ get { return _lblName; } }
   public UISprite sprRes{ get { return _sprRes; } }
    void DoRegisterItem()
	{
		_lblNotGet = Util.Get<UILabel>(this.gameObject,"out_lblNotGet");
		_lblHaveNum = Util.Get<UILabel>(this.gameObject,"out_lblHaveNum");
		_lblName = Util.Get<UILabel>(this.gameObject,"out_lblName");
		_sprRes = Util.Get<UISprite>(this.gameObject,"out_sprRes");
	}
    void Awake()
    {
        DoRegisterItem();
        
    }
    protected override void OnReset()
    {
        base.OnReset();
        UIBtResData _data = GetItemData<UIBtResData>();
        if(_data==null)return;
        // Icon and name come from the item manager's base item record for ItemType; the two counts
        // come straight from the data record.
        BaseItemData itemdata = SingleObj<ItemMgr>.Inst.GetBaseItemData(_data.ItemType, 0, 1);
        sprRes.spriteName = itemdata.GetIconSpriteName();
        lblName.text = itemdata.GetName();
        lblHaveNum.text = _data.HaveNum.ToString();
        lblNotGet.text = _data.NotGetNum.ToString();
    }
}

/// <summary>
/// Data record read by SLGBtResSlot; both counts are unsigned, so they never display as negative.
/// </summary>
public class UIBtResData : UIItemData
{
    public PkgCS.ITEM_TYPE ItemType;
    public uint HaveNum;
    public uint NotGetNum;
}
