/*
 * VIP attribute kinds multi, repeat and unique, numbered 1 to 3.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum VIP_ATTRIBUTE_TYPE
	{
		VIP_ATTRIBUTE_MULTI = 1,
		VIP_ATTRIBUTE_REPEAT = 2,
		VIP_ATTRIBUTE_UNIQUE = 3
	};
}
