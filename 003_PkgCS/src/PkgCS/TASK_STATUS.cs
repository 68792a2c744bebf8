/*
 * Task states 1 to 3, with MIN 0 and MAX 4 bounding them.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum TASK_STATUS
	{
		TASK_STATUS_MIN = 0,
		TASK_STATUS_ACCEPT = 1,
		TASK_STATUS_FINISH = 2,
		TASK_STATUS_HASAWARD = 3,
		TASK_STATUS_MAX = 4
	};
}
