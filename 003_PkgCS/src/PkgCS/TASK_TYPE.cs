/*
 * Task kinds 1 to 3, with MIN 0 and MAX 4 bounding them.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum TASK_TYPE
	{
		TASK_TYPE_MIN = 0,
		TASK_TYPE_TRUNK = 1,
		TASK_TYPE_DALIY = 2,
		TASK_TYPE_ACTIVITY = 3,
		TASK_TYPE_MAX = 4
	};
}
