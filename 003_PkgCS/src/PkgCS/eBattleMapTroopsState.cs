/*
 * Two battle-map troop states: garrison at 1 and marching at 2.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum eBattleMapTroopsState
	{
		eBattleMapTroopsState_Garrison = 1,
		eBattleMapTroopsState_Marching = 2
	};
}
