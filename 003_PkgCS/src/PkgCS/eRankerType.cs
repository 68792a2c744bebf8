/*
 * Ranker kinds Player and Robit at 1 and 2, followed by the platform kinds at 3 to 5 in the same
 * enum.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum eRankerType
	{
		eRankerTypePlayer = 1,
		eRankerTypeRobit = 2,
		ePlatTypeAll = 3,
		ePlatTypeIOS = 4,
		ePlatTypeAndroid = 5
	};
}
