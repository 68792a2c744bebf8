/// <summary>
/// A hurt hero that can be put into the hospital's cure queue.
/// </summary>
public class HospitalTowerData : UIItemData
{
    public TowerCard card;
}
