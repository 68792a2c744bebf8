/*
 * Clear result codes: 0 is OK, and 1 to 4 name the other outcomes.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum eClearType
	{
		eClearType_OK = 0,
		eClearType_Cnt_Err = 1,
		eClearType_No_Money = 2,
		eClearType_No_Time = 3,
		eClearType_Buy_Over = 4
	};
}
