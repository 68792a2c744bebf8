/*
 * Builds one NGUI item cell under a parent object and repaints it later for different items. The
 * constructor creates a root child with an optional box collider and five children: scroll
 * backdrop, icon, quality frame, corner mark and count label. Their draw order comes from offsets
 * on the caller's base depth: scroll +1, icon +2, frame +3, mark +4, count +5. SetItemInfo clears
 * the per-type parts, then fills atlases, sprite names and the count from ItemMgr based on the
 * item's type, quality and count. SetItemNum overrides only the count text, and SetDrag hooks the
 * cell into a scroll view.
 */
using Assets.Scripts.Common;
using UnityEngine;

/// <summary>
/// CItemGrid这个类做成不能销毁,这样让资源的管理容易于其中.
/// </summary>
public class CItemGrid
{
	/// <summary>
	/// Root of the cell; every sprite and the label are its children, so moving, scaling or
	/// destroying it affects the whole cell.
	/// </summary>
	public GameObject ItemObj = null;                       // 用于赋值icon

    private UISprite Icon = null;
    private UISprite Frame = null;
    private UISprite Mark = null;
    private UISprite Scroll = null;                         //滚轴
    private UILabel Num = null;
	
	public CItemGrid(GameObject parent, Vector3 vPos, float fScale, int depth, bool bBox = true)
	{
		ItemObj = NGUITools.AddChild(parent);
        if (bBox)
        {
            BoxCollider boxColl = ItemObj.AddComponent<BoxCollider>();
            // The collider sits on the scaled root, so with fScale 0.8 the 120-unit box covers 96
            // units in the parent's space.
            boxColl.size = Vector3.one * 120;
        }
        ItemObj.transform.localPosition = vPos;
        ItemObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
        ItemObj.transform.localScale = Vector3.one * fScale;
        ItemObj.name = "ItemGrid";

        Icon = NGUITools.AddChild<UISprite>(ItemObj);
        Icon.height = Icon.width = 90;
        Icon.name = "Icon";
        Icon.spriteName = "";
        Icon.depth = depth + 2;
        Icon.transform.localPosition = Vector3.zero;

        Frame = NGUITools.AddChild<UISprite>(ItemObj);
        Frame.height = Frame.width = 100;
        Frame.depth = depth + 3;
        Frame.type = UIBasicSprite.Type.Sliced;
        Frame.transform.localPosition = Vector3.zero;
        Frame.name = "Frame";
        Frame.spriteName = "";

        Mark = NGUITools.AddChild<UISprite>(ItemObj);
        Mark.height = Mark.width = 28;
        Mark.depth = depth + 4;
        // Top-left corner badge; the count label below sits bottom-right at (23, -41).
        Mark.transform.localPosition = new Vector3(-33, 33);
        // The mark's atlas is set only here; SetItemInfo changes just its sprite name and size, so
        // every badge sprite must come from the fight atlas.
        Mark.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eFight);
        Mark.name = "Mark";
        Mark.spriteName = "";

        Scroll = NGUITools.AddChild<UISprite>(ItemObj);
        Scroll.width = 95;
        Scroll.height = 90;
        Scroll.depth = depth + 1;
        Scroll.transform.localPosition = Vector3.zero;
        Scroll.name = "Scroll";
        Scroll.spriteName = "";

        Num = NGUITools.AddChild<UILabel>(ItemObj);
        Num.width = 50;
        Num.height = 20;
        Num.depth = depth + 5;
        Num.name = "Num";
        Num.trueTypeFont = MonoSingleton<FormManager>.Instance().MSYH;
        Num.fontSize = 18;
        Num.effectStyle = UILabel.Effect.Outline;
        Num.effectColor = Color.black;
        // Right alignment makes a longer count grow leftward from the bottom-right corner.
        Num.alignment = NGUIText.Alignment.Right;
        Num.transform.localPosition = new Vector3(23, -41, 0);
        Num.text = "";
	}

    public void SetItemNum(string sNum)
    {
        if(Num != null)
            Num.text = sNum;
    }
	
    public void SetItemInfo(ItemCell cell, string sName = "ItemGrid")
    {
        ItemObj.name = sName;
        // Cleared before the switch so a cell reused for a plain item drops the backdrop, badge
        // and 70-unit icon left by an earlier scroll or fragment.
        Scroll.spriteName = "";
        Mark.spriteName = "";
        Icon.height = Icon.width = 90;

        switch (cell.ItemType)
        {
            case PkgCS.ITEM_TYPE.ITEM_TYPE_SCROLL:
                // Shrunk to 70 so the icon fits inside the 95x90 scroll backdrop, which is drawn
                // beneath it.
                Icon.height = Icon.width = 70;//图片变小
                Scroll.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eEquipment);
                Scroll.spriteName = "equipment_icon_04";
                break;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_SCROLL_FRAGMENT:
                Icon.height = Icon.width = 70;//图片变小
                Scroll.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eEquipmentCut);
                Scroll.spriteName = "equipment_icon_04";

                Mark.spriteName = "interface_175";//碎片角标
                Mark.height = 28;
                Mark.width = 30;
                break;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_CHIP_TOWER:
                Mark.height = 30;
                Mark.width = 28;
                Mark.spriteName = "interface_176";//积分

                break;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_FRAGMENT://坦克或者英雄碎片
                Mark.spriteName = "interface_175";//碎片角标
                break;
            default:
                break;
        }
        // Icon and frame are set after the switch, so they are filled for every item type,
        // including the default case.
        Icon.atlas = SingleObj<ItemMgr>.Inst.GetItemAtlas(cell.ItemType);
        Icon.spriteName = cell.ItemObj.Icon;

        Frame.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eFight);
        Frame.spriteName = SingleObj<ItemMgr>.Inst.GetFrame(cell.ItemQuality, cell.ItemType);

        // Counts of 1 or less show nothing; a count of 5 shows "5".
        if (cell.Count > 1)
            Num.text = cell.Count.ToString();
        else
            Num.text = "";
    }

    /// <summary>
    /// Reuses an existing drag component. The scroll view is only bound if scrollViewObj actually has one.
    /// </summary>
    public void SetDrag(GameObject scrollViewObj)
    {
        UIDragScrollView dragScroolView = ItemObj.GetComponent<UIDragScrollView>();
        if (dragScroolView == null)
            dragScroolView = ItemObj.AddComponent<UIDragScrollView>();
        UIScrollView scroollView = scrollViewObj.GetComponent<UIScrollView>();
        // When scrollViewObj has no UIScrollView, any scroll view bound by an earlier call stays
        // in place.
        if (scroollView != null)
            dragScroolView.scrollView = scroollView;
    }

}
