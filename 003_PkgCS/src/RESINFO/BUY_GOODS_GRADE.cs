/*
 * Purchase grades GRADE_0 to GRADE_2, each valued at its own suffix.
 */
namespace RESINFO
{
	public enum BUY_GOODS_GRADE
	{
		GRADE_0 = 0,
		GRADE_1 = 1,
		GRADE_2 = 2,
	};
}
