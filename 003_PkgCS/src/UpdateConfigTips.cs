/*
 * Carries the icon, text, flag, key and limit type for one building level-up tip.
 */
using UnityEngine;
using PkgCS;

public class UpdateConfigTips {
    public string sIcon;
    public string sInfo;
    public bool Mark;
    public string key;
    public BUILDING_LVUP_LIMIT_DEF limiteType;

}
