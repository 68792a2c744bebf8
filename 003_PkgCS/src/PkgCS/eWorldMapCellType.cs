/*
 * World map cell kinds Once, Four and Nine, with values 1, 4 and 9.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum eWorldMapCellType
	{
		eWorldMapCellType_Once = 1,
		eWorldMapCellType_Four = 4,
		eWorldMapCellType_Nine = 9
	};
}
