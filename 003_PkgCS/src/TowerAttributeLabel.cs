/*
 * Item data holding one attribute name and its value as strings.
 */
using UnityEngine;

public class TowerAttributeLabel : UIItemData
{
    public string Attribute;
    public string AttributeValue;
}
