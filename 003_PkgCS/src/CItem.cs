/*
 * Wraps one item's config row. The constructor looks the index up in ItemMgr once and copies the
 * row's UTF-8 name, icon and description strings, and its type, effect type, colour and
 * specification numbers, into fields. The read-only properties return those fields.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

public class CItem
{
    string m_Name = "";
    string m_Icon = "";
    string m_FunDesc = "";
    string m_Desc = "";
    uint m_Type = 0;//商品1-粮食，2-木材，3-铁矿，4- 水晶 5-威望 7-公会贡献值 100-金币，101-钻石，102-斗魂点，103-积分,999-重铸石
    uint m_Quality = 0;
    uint m_FunType = 0;
    RESINFO.ResItemConfig m_ConfigInfo = null;
    uint m_Specification = 0;
    uint m_Assistspecification = 0;

    /// <summary>
    /// When GetItemConfig returns null, every string stays empty, every number stays 0 and
    /// ConfigInfo is null, so a missing item reads as an item with type 0.
    /// </summary>
    public CItem(uint Index)
    {
        m_ConfigInfo = SingleObj<ItemMgr>.Inst.GetItemConfig(Index, true);
        if (m_ConfigInfo != null)
        {
            m_Name = StringUtility.UTF8BytesToString(m_ConfigInfo.szName);
            m_Icon = StringUtility.UTF8BytesToString(m_ConfigInfo.szIcon);
            m_FunDesc = StringUtility.UTF8BytesToString(m_ConfigInfo.szFuncDesc);
            m_Desc = StringUtility.UTF8BytesToString(m_ConfigInfo.szInfoDesc);

            m_Type = m_ConfigInfo.dwItemtpye;
            m_FunType = m_ConfigInfo.dwEffectTpye;
            // Quality is filled from the row's dwColor field, so Quality and the colour are the
            // same number.
            m_Quality = m_ConfigInfo.dwColor;
            m_Specification = m_ConfigInfo.dwSpecification;
            m_Assistspecification = m_ConfigInfo.dwAssistspecification;
        }
    }

    public uint Specification
    {
        get
        {
            return m_Specification;
        }
    }
    public uint Assistspecification
    {
        get
        {
            return m_Assistspecification;
        }
    }

    /// <summary>
    /// The row itself, null when the lookup failed; the other properties hold the values taken at
    /// construction.
    /// </summary>
    public RESINFO.ResItemConfig ConfigInfo
    {
        get
        {
            return m_ConfigInfo;
        }
    }
    public uint FunType
    {
        get
        {
            return m_FunType;
        }
    }
    public uint Quality
    {
        get
        {
            return m_Quality;
        }
    }
    public string Name
    {
        get
        {
            return m_Name;
        }
    }
    public string Icon
    {
        get
        {
            return m_Icon;
        }
    }
    public uint Type
    {
        get
        {
            return m_Type;
        }
    }
    public string FunDesc
    {
        get
        {
            return m_FunDesc;
        }
    }
    public string InfoDesc
    {
        get
        {
            return m_Desc;
        }
    }
}
