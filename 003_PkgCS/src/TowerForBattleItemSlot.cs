
/// <summary>
/// Item slot that on reset stores the tower info from its item data in a public field and fills no
/// widgets.
/// </summary>
public class TowerForBattleItemSlot : UIItemSlot
{
    public UILabel lbl_level = null;
    public UITexture model = null;
    public TowerDataManager.TowerInfo towerinfo;

    protected override void OnReset()
    {
        base.OnReset();
        towerinfo = this.GetItemData<TowerDataManager.TowerInfo>();
        if (towerinfo == null)
        {
            return;
        }
    }
}
