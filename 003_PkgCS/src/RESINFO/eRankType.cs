/*
 * Holds the same members and values as the PkgCS eRankType, but in the RESINFO namespace.
 */
namespace RESINFO
{
	public enum eRankType
	{
		eRankTypeRealTime = 0,
		eRankTypeDaily = 1,
		eRankTypeNum = 2,
	};
}
