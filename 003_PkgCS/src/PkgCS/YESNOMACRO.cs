/*
 * Integer yes/no flag: MACRO_NO is 0 and MACRO_YES is 1.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum YESNOMACRO
	{
		MACRO_NO = 0,
		MACRO_YES = 1
	};
}
