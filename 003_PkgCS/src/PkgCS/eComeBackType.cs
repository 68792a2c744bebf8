/*
 * Come-back kinds Me, Assistance and Gather, numbered 1 to 3.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum eComeBackType
	{
		eComeBackType_Me = 1,
		eComeBackType_Assistance = 2,
		eComeBackType_Gather = 3
	};
}
