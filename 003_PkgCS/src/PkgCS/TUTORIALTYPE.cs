/*
 * Holds a single tutorial value, TUTORIAL_GETSTRCARD, at 0.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum TUTORIALTYPE
	{
		TUTORIAL_GETSTRCARD = 0
	};
}
