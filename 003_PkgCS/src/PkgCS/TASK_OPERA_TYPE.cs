/*
 * Names the task operations ADD, DEL and CHANGE as 1 to 3, with MIN 0 and MAX 4 as bounds.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum TASK_OPERA_TYPE
	{
		TASK_OPERA_MIN = 0,
		TASK_OPERA_ADD = 1,
		TASK_OPERA_DEL = 2,
		TASK_OPERA_CHANGE = 3,
		TASK_OPERA_MAX = 4
	};
}
