/*
 * Tower quality grades from B at 1 up to SSS at 5; no member has value 0.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum TOWER_QUALITY_DEF
	{
		TOWER_QUALITY_B = 1,
		TOWER_QUALITY_A = 2,
		TOWER_QUALITY_S = 3,
		TOWER_QUALITY_SS = 4,
		TOWER_QUALITY_SSS = 5
	};
}
