/*
 * Map creation kinds numbered from 0: Res, Boss and NewPlayer.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum eCreateMapType
	{
		eCreateMapType_Res = 0,
		eCreateMapType_Boss = 1,
		eCreateMapType_NewPlayer = 2
	};
}
