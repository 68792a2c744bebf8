/*
 * Grid slot that shows a BaseItemData as an icon and a count label.
 */
using UnityEngine;

public class UIRewardSlot : UIItemSlot
{
    public UIEquipmentSlot ItemIcon;
    UILabel _lblCnt;
    public bool ShowName;

    void Awake()
    {
        _lblCnt = Util.Get<UILabel>(gameObject, "lblCnt");
    }
    protected override void OnReset()
    {
        base.OnReset();
        BaseItemData data = GetItemData<BaseItemData>();
        if (data == null)
            return;
        ItemIcon.SetInfo(data.GetItemType(), data.Id, 1);
        string name = ShowName ? ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(data.GetName()) + " ": "";
        // The label is the localized name plus a space when ShowName is set, then data.Symbol,
        // then the count.
        _lblCnt.text = name + data.Symbol + data.Count;
    }
}
