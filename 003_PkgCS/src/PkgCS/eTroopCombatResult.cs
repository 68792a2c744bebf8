/*
 * Troop combat result: Loss is 1 and Win is 2; 0 is unnamed.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum eTroopCombatResult
	{
		eTroopCombatResult_Loss = 1,
		eTroopCombatResult_Win = 2
	};
}
