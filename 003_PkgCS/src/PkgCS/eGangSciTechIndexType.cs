/*
 * Gang science-tech index kinds are numbered 1 to 29 without gaps, and there is no zero member.
 * Add-prefixed and Dec-prefixed members are mixed in one sequence rather than grouped by sign.
 * AddMember2, AddBuildSpeed2 and AddWareHouseProtect2 are distinct values from AddMember,
 * AddBuildingSpeed and AddWareHouseProtect, so code that matches one of these members does not
 * match its counterpart.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum eGangSciTechIndexType
	{
		eGangSciTechIndexType_AddMember = 1,
		eGangSciTechIndexType_AddBuildingSpeed = 2,
		eGangSciTechIndexType_AddTroopNum = 3,
		eGangSciTechIndexType_AddHeroNum = 4,
		eGangSciTechIndexType_AddResRandomLv = 5,
		eGangSciTechIndexType_AddFlowerNum = 6,
		eGangSciTechIndexType_DecHelpTime = 7,
		eGangSciTechIndexType_AddInfantryAtk = 8,
		eGangSciTechIndexType_AddCavalryAtk = 9,
		eGangSciTechIndexType_AddArcherAtk = 10,
		eGangSciTechIndexType_AddChariotAtk = 11,
		eGangSciTechIndexType_DecInfantryDef = 12,
		eGangSciTechIndexType_DecCavalryDef = 13,
		eGangSciTechIndexType_DecArcherDef = 14,
		eGangSciTechIndexType_DecChariotDef = 15,
		eGangSciTechIndexType_AddTechSpeed = 16,
		eGangSciTechIndexType_AddGatherSpeed = 17,
		eGangSciTechIndexType_AddWareHouseProtect = 18,
		/// <summary>
		/// This is a separate value from AddMember at 1, so it needs its own case wherever members
		/// are matched.
		/// </summary>
		eGangSciTechIndexType_AddMember2 = 19,
		eGangSciTechIndexType_AddWoodNum = 20,
		eGangSciTechIndexType_AddIronNum = 21,
		eGangSciTechIndexType_AddDiamondNum = 22,
		eGangSciTechIndexType_AddRecoverSpeed = 23,
		eGangSciTechIndexType_AddBuildSpeed2 = 24,
		eGangSciTechIndexType_AddWareHouseProtect2 = 25,
		eGangSciTechIndexType_DecForgingTime = 26,
		eGangSciTechIndexType_AddHelpNum = 27,
		eGangSciTechIndexType_DecDurableTime = 28,
		eGangSciTechIndexType_DecTroopSpeedTime = 29
	};
}
