using ComTool;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	/// <summary>
	/// Troop progress values start at 1. A zero value matches none of them.
	/// </summary>
	public enum TROOP_PROGRESS
	{
		TROOP_PROGRESS_START = 1,
		TROOP_STATE_COMBAT_WAIT = 2,
		TROOP_PROGRESS_TODO = 3,
		TROOP_PROGRESS_DOING = 4,
		TROOP_PROGRESS_DONE = 5,
		TROOP_PROGRESS_DELETE = 6
	};
}
