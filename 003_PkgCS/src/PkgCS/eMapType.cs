/*
 * Map kinds 0 to 5, with eMapTypeAuto set apart at 255, the largest byte value.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum eMapType
	{
		eMapTypeGang = 0,
		eMapTypePerson = 1,
		eMapTypeCombat = 2,
		eMapTypeOpera = 3,
		eMapTypeExit = 4,
		eMapTypeWorld = 5,
		eMapTypeAuto = 255
	};
}
