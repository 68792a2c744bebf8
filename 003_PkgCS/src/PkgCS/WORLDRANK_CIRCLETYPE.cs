/*
 * Rank cycle kinds date and week at 1 and 2, with MIN 0 and MAX 3 as bounds.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum WORLDRANK_CIRCLETYPE
	{
		WORLDRANK_CIRCLETYPE_MIN = 0,
		WORLDRANK_CIRCLETYPE_DATE = 1,
		WORLDRANK_CIRCLETYPE_WEEK = 2,
		WORLDRANK_CIRCLETYPE_MAX = 3
	};
}
