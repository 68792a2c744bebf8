/*
 * Position kinds 1 to 5, random or fixed, tied to an item, free use, the gang or diamonds.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum ePosType
	{
		ePosTypeRandomByItem = 1,
		ePosTypeRandomForFree = 2,
		ePosTypeFixedToGang = 3,
		ePosTypeFixedByItem = 4,
		ePosTypeFixedByDiamond = 5
	};
}
