/*
 * Army size kinds, from NULL at 0 through VERYBIG at 4.
 */
namespace RESINFO
{
	public enum ARMY_SIZE_TYPE
	{
		ARMY_SIZE_TYPE_NULL = 0,
		ARMY_SIZE_TYPE_SMALL = 1,
		ARMY_SIZE_TYPE_NORMAL = 2,
		ARMY_SIZE_TYPE_BIG = 3,
		ARMY_SIZE_TYPE_VERYBIG = 4,
	};
}
