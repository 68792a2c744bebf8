/*
 * Castle move kinds 0 to 8 cover every ordered pair of Personal, Gang and Combat. The three
 * same-kind moves come first, at 0 to 2.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum eMoveCastleType
	{
		eMoveCastleType_Personal2Personal = 0,
		eMoveCastleType_Gang2Gang = 1,
		eMoveCastleType_Combat2Combat = 2,
		eMoveCastleType_Personal2Gang = 3,
		eMoveCastleType_Gang2Personal = 4,
		eMoveCastleType_Personal2Combat = 5,
		eMoveCastleType_Combat2Personal = 6,
		eMoveCastleType_Gang2Combat = 7,
		eMoveCastleType_Combat2Gang = 8
	};
}
