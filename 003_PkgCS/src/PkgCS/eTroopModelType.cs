/*
 * Troop model kinds each hold a single bit, so members can be combined with bitwise OR without
 * overlapping. The value 16 is skipped between 8 and 32.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum eTroopModelType
	{
		eTroopModelType_Small_Big = 1,
		eTroopModelType_Small_Small = 2,
		eTroopModelType_Normarl_Big = 4,
		eTroopModelType_Normarl_Small = 8,
		eTroopModelType_Big_Big = 32,
		eTroopModelType_Big_Small = 64,
		eTroopModelType_Too_Big_Big = 128,
		eTroopModelType_Too_Big_Small = 256,
		eTroopModelType_GetRes = 512,
		eTroopModelType_Detect = 1024
	};
}
