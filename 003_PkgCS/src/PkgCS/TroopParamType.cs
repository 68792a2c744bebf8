/*
 * One troop parameter kind, TPT_REPATRIATE at 1; there is no zero member.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum TroopParamType
	{
		TPT_REPATRIATE = 1
	};
}
