using UnityEngine;

/// <summary>
/// One row of the main city level-up list: a gain (its type, name, value and icon) and the row
/// object made for it.
/// </summary>
public class MainCityLvUpAttr
{
    public int Id;
    public PkgCS.ITEM_TYPE attrType;
    public string attrName;
    public string attrValue;
    public string iconName;
    public string attrIconAtlasName;
    public int iconWidth;
    public bool isShowBackground;
    public Vector3 localPosition;
    public GameObject selfGameobject;
}
