/*
 * Holds the fastest-clear and first-clear records; both are created at construction, so neither
 * starts null.
 */
using Assets.Scripts.Common;

public class GlobalGangDungeonTopPage
{
    public PkgCS.GlobalGangDungeonFast FastGangInfo = new PkgCS.GlobalGangDungeonFast();      //最速通关
    public PkgCS.GlobalGangDungeonFirst FirstGangInfo = new PkgCS.GlobalGangDungeonFirst();  //最先通关
}
