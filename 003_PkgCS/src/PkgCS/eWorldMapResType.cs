/*
 * World map resource kinds run from 1 to 9 with no zero member. eWorldMapResType_Num, at 10, is
 * one past the last value rather than the member count.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum eWorldMapResType
	{
		eWorldMapResType_WOOD = 1,
		eWorldMapResType_IRON = 2,
		eWorldMapResType_CRYSTAL = 3,
		eWorldMapResType_DIAMOND = 4,
		eWorldMapResType_FARMLAND = 5,
		eWorldMapResType_Monster = 6,
		eWorldMapResType_Role = 7,
		eWorldMapResType_Visitor = 8,
		eWorldMapResType_Door = 9,
		eWorldMapResType_Num = 10
	};
}
