
/// <summary>
/// City prosperity: sums the config value for each building's type and level, skipping buildings
/// without a config, then adds the military prosperity. It keeps the base building position of 0.
/// </summary>
public class CityBoomValueProvider : BoomValueProvider
{
    public CityBoomValueProvider():base(BoomValueType.BVT_City)
    {
        
    }

    protected override uint CalculationBoomValue()
    {
        uint boomValue = 0;
        foreach(var buildingInfo in SingleObj<CityMgr>.Inst.BuildInfoList.Values)
        {
            var config = SingleObj<CityMgr>.Inst.GetBuildUpConfig(buildingInfo.Type, buildingInfo.Level);
            if (null != config)
            {
                boomValue += config.dwBoomValue;
            }
        }

        //add military boom
        boomValue += SingleObj<MilitaryMgr>.Inst.GetBoomValue();
        return boomValue;
    }
}
