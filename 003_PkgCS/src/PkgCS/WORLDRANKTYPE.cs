/*
 * World rank kinds: by index at 1, by percent at 2.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum WORLDRANKTYPE
	{
		WORLDRANK_TYPE_IDX = 1,
		WORLDRANK_TYPE_PERCENT = 2
	};
}
