/*
 * Camp sides self at 0 and enemy at 1; VEDIO_CAMP_MAX, at 2, equals their count.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum VEDIO_CAMP_DEF
	{
		VEDIO_CAMP_SELF = 0,
		VEDIO_CAMP_ENEMY = 1,
		VEDIO_CAMP_MAX = 2
	};
}
