/*
 * Display data for one guild technology. TechName and TechIcon start as empty strings. The other
 * numbers, including Status, start at 0.
 */
using Assets.Scripts.Common;
using UnityEngine;
using PkgCS;

public class GangTechInfo : UIItemData                                  //公会科技信息
{
    public uint TechIndex;                                               //科技Id
    public string TechName = "";                                         //科技名称
    public string TechIcon = "";                                         //科技图标
    public uint TechLevel;                                               //科技等级
    public uint TechMainLevel;                                           //科技主等级
    public uint TechExp;                                                 //科技经验
    public uint TechUpgradeTime;                                         //科技升级时间
    /// <summary>
    /// Both effect arrays are fixed at three entries and created with each instance, so they are
    /// never null.
    /// </summary>
    public uint[] TechEffectType = new uint[3];                          //科技效果种类
    public uint[] TechEffectValue = new uint[3];                         //科技效果数值
    public uint Status;                                                  //科技解锁状态
}
