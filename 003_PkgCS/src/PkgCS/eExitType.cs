/*
 * Two exit kinds: WaitTime at 1 and Direct at 2.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum eExitType
	{
		eExitType_WaitTime = 1,
		eExitType_Direct = 2
	};
}
