using ComTool;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	/// <summary>
	/// Troop activity states start at 1, so a zero value names no state.
	/// </summary>
	public enum TROOP_STATE
	{
		TROOP_STATE_GETRES = 1,
		TROOP_STATE_GATHER_OPEN = 2,
		TROOP_STATE_GATHER = 3,
		TROOP_STATE_HELP = 4,
		TROOP_STATE_COMBAT = 5,
		TROOP_STATE_NORMARL = 6,
		TROOP_STATE_DETECT = 7,
		TROOP_STATE_MONSTER = 8,
		TROOP_STATE_DETECT_MONSTER = 9,
		TROOP_STATE_MONSTER_ATTACK = 10
	};
}
