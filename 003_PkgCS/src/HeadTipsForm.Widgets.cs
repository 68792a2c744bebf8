/*
 * Binds the tooltip's arrow sprite, background sprite, and the head and tower grids with their
 * template children, all by child path.
 */
using UnityEngine;
using System.Linq;
using Assets.Scripts.Common;

public partial class HeadTipsForm : Form
{
    /// <summary>
    /// Must run before any property is read. Awake in the other part of HeadTipsForm calls it
    /// first, then uses the ignore_tower child as the tower grid's template.
    /// </summary>
    private void DoRegisterItem()
    {
	    _sprArr = Util.Get<UISprite>(gameObject, "out_sprArr");
	    _sprBg = Util.Get<UISprite>(gameObject, "out_sprBg");
	    _gridHeads = Util.Get<UIItemGrid>(gameObject, "out_sprBg/out_gridHeads");
	    _ignore_slot_HeroSlot = Util.Get<Transform>(gameObject, "out_sprBg/out_gridHeads/out_ignore_slot_HeroSlot");
	    _gridTowers = Util.Get<UIItemGrid>(gameObject, "out_sprBg/out_gridTowers");
	    _ignore_tower = Util.Get<Transform>(gameObject, "out_sprBg/out_gridTowers/out_ignore_tower");
    }

	#region UI specific code. Don't modify manually! Generated from UIItemRegister
    private UISprite _sprArr;
    private UISprite _sprBg;
    private UIItemGrid _gridHeads;
    private Transform _ignore_slot_HeroSlot;
    private UIItemGrid _gridTowers;
    private Transform _ignore_tower;

    public UISprite sprArr { get { return _sprArr; } }
    public UISprite sprBg { get { return _sprBg; } }
    public UIItemGrid gridHeads { get { return _gridHeads; } }
    public Transform ignore_slot_HeroSlot { get { return _ignore_slot_HeroSlot; } }
    public UIItemGrid gridTowers { get { return _gridTowers; } }
    public Transform ignore_tower { get { return _ignore_tower; } }
	#endregion
}
