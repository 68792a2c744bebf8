/*
 * Rank kinds are real-time at 0 and daily at 1; eRankTypeNum, at 2, equals their count.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum eRankType
	{
		eRankTypeRealTime = 0,
		eRankTypeDaily = 1,
		eRankTypeNum = 2
	};
}
