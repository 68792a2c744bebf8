/*
 * Shows the details of the copy clicked in the King grid. Awake sets the static Instance, caches
 * the labels, builds a non-clickable equipment slot as the item grid's template and hooks the
 * background to close the form. OnOpen finds the CopyData whose CopyID equals
 * KingData.ClickCopyID. It fills the title, the time and the localized description, and turns the
 * copy's item cells into item data for the grid.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.Common;
using System.Linq;

///
///讨伐界面 
/// 
public class KingTimeForm : MonoBehaviour
{
    private GameObject objFrist;
    private GameObject objTwo;
    public UIItemGrid objItems;
    private UILabel Time;
    private UILabel Describe;
    private UILabel Title;
    private static KingTimeForm mInstance;

    #region static instance
    public static KingTimeForm Instance
    {
        get
        {
            return mInstance;
        }
    }
    #endregion

    void Awake()
    {
        mInstance = this;
        Time = transform.FindChild("Label/Time").GetComponent<UILabel>();
        Describe = transform.FindChild("Label/Award").GetComponent<UILabel>();
        Title = transform.FindChild("Label/Title").GetComponent<UILabel>();
        objFrist = transform.FindChild("Bg").gameObject;
        // objItems must already be assigned when Awake runs, since the template slot is created on
        // its game object.
        UIEquipmentSlot com = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(objItems.gameObject, 
            Vector3.zero, 1f, false, true, true);
        com.ClickEnable = false;

        objItems.m_template = com.gameObject;
        if (objFrist != null)
        {
            UIEventListener.Get(objFrist).onClick = this.OnClickMenu;
        }

    }
    private void OnClickMenu(GameObject obj)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        NGUITools.SetActive(gameObject, false);
    }
 
    public void OnOpen()
    {

        List<CopyData> copyDatas = KingData.Instance.CopydataArr;

        CopyData datext = copyDatas.FirstOrDefault(data => data.CopyID == KingData.Instance.ClickCopyID);
        // With no matching copy the form keeps whatever it showed before.
        if (null == datext)
            return;
        if (null != Title)
        {
            Title.text = datext.m_Title;
        }

        if (null != Time)
        {
            Time.text = datext.m_Time;
        }

        if (null != Describe)
        {
            Describe.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(datext.m_Describe);
        }

        List<UIItemData> dataList = new List<UIItemData>();
        foreach (ItemCell itemData in datext.m_ItemList)
        {
            dataList.Add(SingleObj<ItemMgr>.Inst.GetBaseItemData(itemData.ItemType
                , itemData.Index, itemData.Count));
        }
        this.objItems.DataProvider = dataList;
    }


}
