/*
 * Tower prosperity: only owned cards that are TowerCard count. Each adds its army upgrade config's
 * intensity times the number of armies held, and cards without a config are skipped. The building
 * position is the hospital's, or 0 when absent.
 */
using Assets.Scripts.Framework.ResDataModule;

public class TowersBoomValueProvider : BoomValueProvider
{
    public TowersBoomValueProvider()
        : base(BoomValueType.BVT_Towers)
    {
    }

    protected override uint CalculationBoomValue()
    {
        uint boomValue = 0;

        //calculate cards which owned
        foreach (var card in CardPack.GetAllOwnedCards())
        {
            var towerCard = card as TowerCard;
            if (null == towerCard)
                continue;

            var armyId = towerCard.GetArmyId();
            var armyLevel = towerCard.GetArmyLevel();
            var armyConfig = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyUpgradeConfigByIdANDLevel(armyId, armyLevel);
            if (null != armyConfig)
            {
                // Truncated per card before summing, e.g. intensity 2.5 with 3 armies adds 7, not
                // 7.5.
                boomValue += (uint)(armyConfig.fIntensity * towerCard.GetHaveArmyNum());
            }
        }

        return boomValue;
    }

    public override ushort GetProviderBuildingPos()
    {
        var building = SingleObj<CityMgr>.Inst.GetBuildInfo(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_HOSPITAL);
        return null != building ? building.Pos : (ushort)0;
    }
}
