using UnityEngine;
using PkgCS;

public class UIResItemData : UIItemData
{ 
    public ITEM_TYPE _resType;
    /// <summary>
    /// Amount required; compared against the player's current stock in the check slot.
    /// </summary>
    public int _resNum;
}
