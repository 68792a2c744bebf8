/*
 * Update kinds: base at 0, append at 1 and hero at 2.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum eUpdateType
	{
		eUpdateTypeBase = 0,
		eUpdateTypeAppend = 1,
		eUpdateTypeHero = 2
	};
}
