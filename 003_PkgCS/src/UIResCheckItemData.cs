/*
 * Resource requirement data; a _forgingItemID above 0 marks the entry as being forged.
 */
using UnityEngine;

public class UIResCheckItemData : UIResItemData
{
    public int _time;
    public int _forgingItemID = -1;
}
