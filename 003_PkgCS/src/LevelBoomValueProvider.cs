/*
 * Prosperity from the player's level config for the current level; a missing config gives 0.
 */
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Common;
public class LevelBoomValueProvider : BoomValueProvider
{
    public LevelBoomValueProvider():base(BoomValueType.BVT_Level)
    {
    }

    protected override uint CalculationBoomValue()
    {
        var config = ResDataSingleton<PlayerLevelDataManager>.Instance()[Singleton<PlayerGameInfo>.Instance().Level.Value];
        return null != config ? config.dwBoomValue : 0;
    }
}
