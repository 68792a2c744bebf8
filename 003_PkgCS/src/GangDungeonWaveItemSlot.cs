using UnityEngine;

/// <summary>
/// One wave of a guild dungeon chapter: its number and whether it is passed; choosing it shows
/// the wave in the prepare form.
/// </summary>
public class GangDungeonWaveItemSlot : UIItemSlot
{
    public UILabel lbl_Index = null;
    public GameObject obj_Passed = null;

    public GangDungeonInfo GetSlotData()
    {
        return GetItemData<GangDungeonInfo>();
    }

    protected override void OnReset()
    {
        base.OnReset();
        GangDungeonInfo data = GetSlotData();
        if (data == null)
            return;
        lbl_Index.text = (data.Index + 1).ToString();
        obj_Passed.SetActive(data.Passed);
    }

    protected override void OnSelected()
    {
        base.OnSelected();
        GangDungeonInfo data = GetSlotData();
        if (data != null && GangDungeonPrepareForm.Instance != null)
            GangDungeonPrepareForm.Instance.RefreshGangDungeonWaveInfo(data);
    }
}
