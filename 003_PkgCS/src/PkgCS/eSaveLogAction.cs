/*
 * Saved log actions Use, Add and Dec, numbered 1 to 3.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum eSaveLogAction
	{
		eSaveLogAction_Use = 1,
		eSaveLogAction_Add = 2,
		eSaveLogAction_Dec = 3
	};
}
