
/// <summary>
/// College prosperity: for each skill id in the college's level table, looks up the upgrade config
/// for its current level and sums the config values, skipping missing configs. Its building
/// position is the study building's, or 0 when that building is absent.
/// </summary>
public class CollegeBoomValueProvider : BoomValueProvider
{
    public CollegeBoomValueProvider() : base(BoomValueType.BVT_College)
    {
    }

    protected override uint CalculationBoomValue()
    {
        uint boomValue = 0;
        foreach (var skillId in SingleObj<CollegeMgr>.Inst.SkillLevels.Keys)
        {
            var skillLevel = SingleObj<CollegeMgr>.Inst.SkillLevels[skillId];
            var skillConfig = SingleObj<CollegeMgr>.Inst.GetSkillUpConfig(skillId, skillLevel);

            if (null != skillConfig)
            {
                boomValue += skillConfig.dwBoomValue;
            }
        }

        return boomValue;
    }

    public override ushort GetProviderBuildingPos()
    {
        var building = SingleObj<CityMgr>.Inst.GetBuildInfo(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY);
        return null != building ? building.Pos : (ushort)0;
    }
}
