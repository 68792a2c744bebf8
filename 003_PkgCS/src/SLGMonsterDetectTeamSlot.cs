/*
 * Item slot that only resolves references to its child widgets when it wakes and fills none of
 * them itself. The monster widgets are the ones under the first head, monsterhead1, of
 * grid_monstericongroup. The tower army slot child sits inside the team grid.
 */
using Assets.Scripts.UI;
using UnityEngine;

public class SLGMonsterDetectTeamSlot : UIItemSlot
{
    public UISprite goDetail
    {
        get
        {
            return this._goDetail;
        }
    }

    public Transform gridTeam
    {
        get
        {
            return this._gridTeam;
        }
    }

    public UIGrid gridMonsterStarArmy
    {
        get
        {
            return this._gridMonsterStarArmy;
        }
    }

    public UISprite sprFrameMonsterArmy
    {
        get
        {
            return this._sprFrameMonsterArmy;
        }
    }

    public UISprite sprIconMonsterArmy
    {
        get
        {
            return this._sprIconMonsterArmy;
        }
    }

    public Transform slot_SLGTowerArmySlot
    {
        get
        {
            return this._slot_SLGTowerArmySlot;
        }
    }

    /// <summary>
    /// Paths are relative to the slot root. The three monster widgets share the monsterhead1
    /// parent, so moving that node breaks all three lookups.
    /// </summary>
    private void DoRegisterItem()
    {
        this._goDetail = Util.Get<UISprite>(base.gameObject, "out_goDetail");
        this._gridTeam = Util.Get<Transform>(base.gameObject, "out_goDetail/out_gridTeam");
        this._gridMonsterStarArmy = Util.Get<UIGrid>(base.gameObject, "out_goDetail/out_gridTeam/grid_monstericongroup/monsterhead1/out_gridMonsterStarArmy");
        this._sprFrameMonsterArmy = Util.Get<UISprite>(base.gameObject, "out_goDetail/out_gridTeam/grid_monstericongroup/monsterhead1/out_sprFrameMonsterArmy");
        this._sprIconMonsterArmy = Util.Get<UISprite>(base.gameObject, "out_goDetail/out_gridTeam/grid_monstericongroup/monsterhead1/out_sprIconMonsterArmy");
        this._slot_SLGTowerArmySlot = Util.Get<Transform>(base.gameObject, "out_goDetail/out_gridTeam/out_slot_SLGTowerArmySlot");
    }

    /// <summary>
    /// Binding in Awake means the properties stay null until the object has been activated once.
    /// </summary>
    private void Awake()
    {
        this.DoRegisterItem();
    }

    private UISprite _goDetail;

    private Transform _gridTeam;

    private UIGrid _gridMonsterStarArmy;

    private UISprite _sprFrameMonsterArmy;

    private UISprite _sprIconMonsterArmy;

    private Transform _slot_SLGTowerArmySlot;
}
