/*
 * Troop action outcomes: TAR_None is 0, then win, lose and repatriate at 1 to 3.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum TROOP_ACTION_RESULT
	{
		TAR_None = 0,
		TAR_Win = 1,
		TAR_LOSE = 2,
		TAR_REPATRIATE = 3
	};
}
