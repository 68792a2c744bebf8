/*
 * Exit-map results: 0 is Ok and 1 is auto time-out. The other outcomes are negative, with Unknown
 * set apart at -100.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum eExitMapResult
	{
		eExitMapResult_Unknown = -100,
		eExitMapResult_NoHaveCombatMap = -3,
		eExitMapResult_NoDiamons = -2,
		eExitMapResult_IsTarget = -1,
		eExitMapResult_Ok = 0,
		eExitMapResult_Auto_TimeOut = 1
	};
}
